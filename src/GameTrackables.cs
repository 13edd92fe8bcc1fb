using System;

/// <summary>
/// What one run recorded (waves, scores, distance, gears, time, kills, revives); reported online after the run.
/// </summary>
public class GameTrackables
{
	public int WaveCount { get; set; }
	public float BaseGameScore { get; set; }
	public float GameScore { get; set; }
	public float Distance { get; set; }
	public float Gears { get; set; }
	public DateTime SessionStartTime { get; set; }
	public TimeSpan GameplayTime { get; set; }
	public int TotalEnemiesDestroyed { get; set; }
	public int BossDestroyed { get; set; }
	public int ReviveAmount { get; set; }
	/// <summary>A priority run reached its target (the result shows the complete stamp, else the fail stamp).</summary>
	public bool IsPriorityComplete { get; set; }
}
