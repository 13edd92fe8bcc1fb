/// <summary>
/// The targets window (missions). Opens and closes over AnimTime.
/// </summary>
public class StrikeTabWindow : FreedomTabWindow
{
	public void HideWindow()
	{
		HideAndDisable();
	}
}
