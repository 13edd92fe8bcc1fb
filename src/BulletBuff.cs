/*
 * Four bullet buffs, implicitly numbered 0 through 3 in declaration order.
 */
using System.Runtime.CompilerServices;

public enum BulletBuff
{
	PIERCING,
	EXPLOSIVE,
	INSTANT,
	PIERCING_BOSS
}
