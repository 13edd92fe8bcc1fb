using System.Runtime.CompilerServices;

using UnityEngine;

/// <summary>
/// Takes no arguments; a subscriber must already know which effect it listens to.
/// </summary>
