/// <summary>
/// Statuses run 0 to 2 in discovery order; reordering them would change the meaning of stored
/// numbers.
/// </summary>
public enum CameoStatus
{
    /// <summary>
    /// Represents the state where the cameo character is not found or otherwise collectable.
    /// </summary>
    UNDISCOVERED,

    /// <summary>
    /// Represents the state where the cameo character is available to be picked up.
    /// </summary>
    FOUND,

    /// <summary>
    /// Represents the state where the cameo has already been collected and can no longer appear in the game.
    /// </summary>
    CLAIMED
};
