/*
 * Serializable currency kinds with explicit values fixed at 0 through 3.
 */
using System;
using System.Runtime.CompilerServices;

using UnityEngine;

[Serializable]
public enum Currency
{
	GEARS = 0,
	MINERAL = 1,
	AGENT_POINT = 2,
	REAL_MONEY = 3,
};
