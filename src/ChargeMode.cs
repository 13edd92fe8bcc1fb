using UnityEngine;

/// <summary>
/// Supports the given mode that the charge bar should be operating in. The given
/// mode decides the amount of charge (or discharge) per frame (given Time.deltaTime).
/// </summary>
public enum ChargeMode {
    /// <summary>
    /// The numbers -1, 0 and 1 can scale a per-frame rate directly, e.g. DISCHARGE times 5 gives
    /// -5.
    /// </summary>
    DISCHARGE = -1,
    NONE = 0,
    RECHARGE = 1,
}
