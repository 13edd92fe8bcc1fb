/*
 * Callback signatures for a buff's end and start, each receiving its condition.
 */
using UnityEngine;


public delegate void BuffEndHandler(BuffAttributeList.EndCondition endType);
public delegate void BuffStartHandler(BuffAttributeList.StartCondition startType);
