using System;
using UnityEngine;

/// <summary>
/// Type of freedom dialog that's used 
/// </summary>
public enum FreedomDialogType {
	/// <summary>
	/// YES_NO_DIALOG is 0, the default for an unset field.
	/// </summary>
	YES_NO_DIALOG,
	OK_DIALOG
};
