/*
 * Contract for a buff effect tied to a ParentObject. It holds an effect type, a total value and
 * active and one-shot flags, and has Apply and Remove plus parameterless applied and removed
 * events.
 */
using UnityEngine;

public delegate void EffectAppliedHandler();

public delegate void EffectRemovedHandler();

public interface IBuffEffect{
    event EffectAppliedHandler onEffectAppliedE;
    event EffectRemovedHandler onEffectRemovedE;
    BuffAttributeList.Effect EffectType { get; set; }
	float EffectTotalValue { get; set; }
    GameObject ParentObject { get; set; }
    bool IsEffectActive { get; set; }
    bool IsOneShot { get; set; }

    void InitializeBuff();
    void Apply ();
    void Remove ();
    void OnEffectApplied();
    void OnEffectRemoved ();
}
