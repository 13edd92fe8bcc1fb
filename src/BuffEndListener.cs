/*
 * Contract that links an IBuffEffect to a watched GameObject's end condition and value.
 */
using UnityEngine;

public interface IBuffEndListener{

	event BuffEndHandler onBuffEndE;
    IBuffEffect BuffEffect { get; set; }
	float EndTotalValue { get; set; }
    BuffAttributeList.EndCondition EndType { get; set; }
    GameObject ListenedObject { get; set; }

}
