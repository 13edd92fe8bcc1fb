using System.Runtime.CompilerServices;

/// <summary>
/// The type of damage that the DealExactDamage function receives.
/// </summary>
public enum DamageSource
{
	/// <summary>
	/// The damage is purely given straight away.
	/// </summary>
	PURE,

	/// <summary>
	/// Projectiles deal bullet damage specifically.
	/// </summary>
	PROJECTILE,

	/// <summary>
	/// Impacts happen from collision actions, such as them reversing, or exploding.
	/// </summary>
	IMPACT,
}
