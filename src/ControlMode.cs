using System.Runtime.CompilerServices;

/// <summary>
/// enumeration of mobile game control schemes
/// </summary>
public enum ControlMode {
    /// <summary>
    /// NONE is 0, so a default field has no control scheme.
    /// </summary>
    NONE,
    ACCEL,
    BUTTON
}
