/*
 * Serializable enum of waypoint rotation options, valued 0 to 2.
 */
using System;
using UnityEngine;

[Serializable]
public enum WaypointRotationMode 
{
    None = 0,
    Snap = 1,
    Slerp = 2
}
