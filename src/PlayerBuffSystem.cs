using System.Collections.Generic;

/// <summary>
/// The buff effects active on the player; Initialize removes them all for a fresh run.
/// </summary>
[System.Serializable]
public class PlayerBuffSystem {

	public List<IBuffEffect> activeBuffs = new List<IBuffEffect>();

	public void Initialize() {
		for (int i = 0; i < activeBuffs.Count; i++) {
			activeBuffs[i].Remove();
		}
		activeBuffs.Clear();
	}
}
