using UnityEngine;

/// <summary>
/// Handlers a yes-no button when alerted that the user has clicked a button.
/// </summary>
public delegate void DialogPositiveHandler();

/// <summary>
/// Handlers a yes-no button when alerted that the user has clicked a button.
/// </summary>
public delegate void DialogNegativeHandler();
