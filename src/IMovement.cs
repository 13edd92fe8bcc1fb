/*
 * Movement state contract: velocity plus grounded and gravity flags, all settable.
 */
using UnityEngine;

public interface IMovement {
    Vector3 Velocity { get; set; }
    bool IsGrounded { get; set; }
    bool IsAffectedByGravity { get; set; }
}
