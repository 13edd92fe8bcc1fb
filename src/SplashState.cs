/// <summary>
/// Seven named states valued zero to six; NONE is the enum's default.
/// </summary>
public enum SplashState
{
    NONE = 0,
    DEBUG_WINDOW = 1,
    SDK_INIT = 2,
    LIVE_OPS_INIT = 3,
    ASSET_DOWNLOAD = 4,
    GO_GAME = 5,
    RESTART_APP = 6,
}
