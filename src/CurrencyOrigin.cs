/*
 * Two currency origins, SYSTEM and IAP, implicitly numbered 0 and 1.
 */
using System.Runtime.CompilerServices;

using UnityEngine;

public enum CurrencyOrigin
{
    SYSTEM,
    IAP
}
