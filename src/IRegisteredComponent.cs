/*
 * Reports, as a Type, the base class a component registers under.
 */
using System;
using UnityEngine;

public interface IRegisteredComponent{
    Type GetRegisteredComponentBaseClassType();
}
