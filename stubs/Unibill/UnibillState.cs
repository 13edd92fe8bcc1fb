// Stand-in for Unibill's UnibillState: the outcome of Unibiller.Initialise.
/// <summary>How billing initialisation went.</summary>
public enum UnibillState
{
	SUCCESS,
	SUCCESS_WITH_ERRORS,
	CRITICAL_ERROR
}
