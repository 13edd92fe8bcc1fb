using UnityEngine;

/// <summary>
/// The daily reward pop-up. iwWaitClaim is true while today's reward waits to be claimed.
/// </summary>
public class DailyRewardU_Controller : MonoBehaviour
{
	public bool iwWaitClaim;
}
