/// <summary>
/// The rankings window of the side menu: a tab window (social, global, ...) opened and closed by the
/// main menu.
/// </summary>
public class Archer_LeaderBoard : FreedomTabWindow
{
}
