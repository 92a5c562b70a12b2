using System;

namespace Rendario.Applications.SAL
{
    /// <summary>
    /// Enumerates the stage axes.
    /// </summary>
    [Serializable]
    [Flags]
    public enum StageAxisMask
    {
        /// <summary>
        /// Indicates the X axis.
        /// </summary>
        X = (1 << 0),

        /// <summary>
        /// Indicates the Y axis.
        /// </summary>
        Y = (1 << 1),

        /// <summary>
        /// Indicates the Z axis.
        /// </summary>
        Z = (1 << 2),

        /// <summary>
        /// Indicates the rotation R axis.
        /// </summary>
        R = (1 << 3),

        /// <summary>
        /// Indicates the tilt alpha (AT) axis.
        /// </summary>
        AT = (1 << 4),

        /// <summary>
        /// Indicates the tilt beta (BT) axis.
        /// </summary>
        BT = (1 << 5),

        /// <summary>
        /// Indicates the XY horizon.
        /// </summary>
        AxesXY = (X | Y),

        /// <summary>
        /// Indicates all axes.
        /// </summary>
        AxesAll = (X | Y | Z | R | AT | BT)
    }
}
