/*
 * Serializable pairing of a Unity color with an integer emission burst value.
 */
using UnityEngine;

[System.Serializable]
public struct ColorEmission
{
    public Color m_Color;
    public int m_EmissionBurst;
}
