/// <summary>
/// Mission state: whether a priority mission is waiting to be run.
/// </summary>
public class PlayerProgressMissions
{
	public bool IsPriorityActive { get; set; }
}
