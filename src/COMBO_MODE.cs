using System.Runtime.CompilerServices;

/// <summary>
/// Combo modes represent ingame messages to display based on the kill chain the player has done.
/// </summary>
public enum COMBO_MODE {
    /// <summary>
    /// NONE is 0, the default, so an unset combo shows no message.
    /// </summary>
    NONE,
    WOW,
    MUCH_HIT,
    VERY_COMBO,
    SUCH_SCORE,
    SO_PURRFECT
}
