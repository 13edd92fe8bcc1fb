/*
 * Internal contract reporting whether this object acts as the singleton instance.
 */
using System;
using UnityEngine;

internal interface ISingletonMonoBehaviour{
    Boolean isSingletonObject{get;}
}
