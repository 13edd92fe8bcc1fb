/*
 * Same shape as the end listener, keyed on a start condition and start value instead.
 */
using UnityEngine;

public interface IBuffStartListener{
	event BuffStartHandler onBuffStartE;
    IBuffEffect BuffEffect { get; set; }
	float StartTotalValue { get; set; }
	BuffAttributeList.StartCondition StartType { get; set; }
    GameObject ListenedObject { get; set; }
}
