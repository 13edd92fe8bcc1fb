/// <summary>
/// Eighteen debug categories by game area; ALL_FEATURES is first, so it holds zero.
/// </summary>
public enum DebugFeature
{
    ALL_FEATURES,
    GAMEPLAY,
    GAMEPLAY_ENVIRONMENT,
    UI,
    MISSIONS,
    GAME_DATA,
    ABILITIES,
    ANALYTICS,
    ONLINE_IO,
    IAP,
    ASSET_LOADER,
    TUTORIAL,
    LEADERBOARD,
    INVENTORY,
    DATABASE,
    SYSTEM,
    EXP,
    MESSAGING
}
