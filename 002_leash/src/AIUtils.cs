using System;
using UnityEngine;

/// <summary>
/// Small vector helpers.
/// </summary>
public static class AIUtils
{
    /// <summary>
    /// Rotates v counterclockwise about the origin by fRadians.
    /// </summary>
    public static Vector2 Rotate(Vector2 v, float fRadians)
    {
        float fCos = (float)Math.Cos(fRadians);
        float fSin = (float)Math.Sin(fRadians);
        return new Vector2(v.x * fCos - v.y * fSin, v.x * fSin + v.y * fCos);
    }
}
