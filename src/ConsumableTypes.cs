/*
 * Six consumable kinds, implicitly numbered 0 through 5 in declaration order.
 */
using System.Runtime.CompilerServices;

public enum ConsumableTypes
{
    EXP_BOOST,
    HEALTH_BOOST,
    DURATION_BOOST,
    LAUNCH_BOOST,
    EXTENDED_LAUNCH_BOOST,
    AIR_SUPPORT
};
