using System.Runtime.CompilerServices;
using System.Linq;

using UnityEngine;

/// <summary>
/// Allows for locking and unlocking special features for game progression and phase usage.
/// Also, available to lock down during testing phases, before commiting.
/// </summary>
public enum FeatureAccessLevel {
    // Access Denied
    NONE,

    // Access for first game
    START,

    // Enable shops to be accessible
    MAIN_SHOPS,

    // Enable Database to be accessible
    MAIN_DATABASE,

    // Enable armory to be accessible
    MAIN_ARMORY,

    // Unlocks extra features away from main branch features
    ARMORY_GACHA,
    /// <summary>
    /// Numbers grow in declared order, so a range or greater-than check on levels depends on this
    /// ordering.
    /// </summary>
    ARMORY_FUSION,
    ARMORY_UPGRADES,
    ARMORY_EXTRA_SLOT,

    // Markets the "more" screen as being unlocked and accessible
    SIDE_SETTINGS,
    /// <summary>
    /// The side screens take consecutive numbers 10 to 13.
    /// </summary>
    SIDE_NEWS_MESSAGES,
    SIDE_LEADERBOARDS,
    SIDE_PROGRESSION,

    // Unlocks gameplay level selection screens
    GAME_MODE_SELECTION,

    // Unlocks access to stage loadout preparation
    LOADOUT_WINDOW,
    /// <summary>
    /// Loadout levels come last, 15 to 17; new levels appended later get higher numbers.
    /// </summary>
    LOADOUT_TECH_BOOST,
    LOADOUT_DRONE
}
