/// <summary>
/// The player's money: gears (earned in runs), minerals (bought) and agent points.
/// </summary>
public class PlayerProgressCurrencies
{
	public int Gears { get; set; }
	public int Minerals { get; set; }
	public int AgentPoints { get; set; }

	/// <summary>Adds gears; a negative amount spends them.</summary>
	public void AddGears(int amount)
	{
		Gears += amount;
	}

	public void UseMinerals(int amount)
	{
		Minerals -= amount;
	}
}
