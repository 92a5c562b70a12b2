using System;

namespace Rendario.Types
{
    /// <summary>
    /// Units in which a length can be given; lengths are kept in meters.
    /// </summary>
    [Serializable]
    public enum LinearUnit
    {
        Meters,
        Millimeters,
        Micrometers
    }

    /// <summary>
    /// Units in which an angle can be given; angles are kept in radians.
    /// </summary>
    [Serializable]
    public enum AngleUnit
    {
        Radians,
        Degrees
    }
}
