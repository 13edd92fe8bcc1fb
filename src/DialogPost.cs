/*
 * Eight dialog positions: four corners, then the same corners in cinematic form.
 */
using System.Runtime.CompilerServices;

using UnityEngine;

public enum DialogPost
{
    TOP_LEFT,
    TOP_RIGHT,
    BOT_LEFT,
    BOT_RIGHT,

    TOP_LEFT_CINEMATIC,
    TOP_RIGHT_CINEMATIC,
    BOT_LEFT_CINEMATIC,
    BOT_RIGHT_CINEMATIC
}
