using System;

namespace Rendario.Applications.SAL
{
    /// <summary>
    /// Defines named detector modes.
    /// </summary>
    [Serializable]
    public enum DetectorMode
    {
        /// <summary>
        /// A detector mode is not selected.
        /// </summary>
        None,

        /// <summary>
        /// Corresponds to a secondary electrons image.
        /// </summary>
        SecondaryElectrons,

        /// <summary>
        /// Corresponds to a secondary ions image.
        /// </summary>
        SecondaryIons,

        /// <summary>
        /// Corresponds to a backscatter electrons image.
        /// </summary>
        BackscatterElectrons,

        /// <summary>
        /// Corresponds to an charge neutralization image.
        /// </summary>
        ChargeNeutralization,

        /// <summary>
        /// Corresponds to a downhole visibility image.
        /// </summary>
        DownHoleVisibility,

        /// <summary>
        /// Corresponds to some custom image.
        /// </summary>
        Custom,

        /// <summary>
        /// Corresponds to a segment A image.
        /// </summary>
        SegmentA,

        /// <summary>
        /// Corresponds to a segment B image.
        /// </summary>
        SegmentB,

        /// <summary>
        /// Corresponds to a z-contrast image.
        /// </summary>
        ZContrast,

        /// <summary>
        /// Corresponds to a topography image.
        /// </summary>
        Topography,

        /// <summary>
        /// Corresponds to a cathodoluminescence image.
        /// </summary>
        CathodoLuminescence,

        /// <summary>
        /// Corresponds to a mix of detectors.
        /// </summary>
        Mix,

        /// <summary>
        /// Corresponds to a bright field image (located on axis).
        /// </summary>
        BrightField,

        /// <summary>
        /// Corresponds to a dark field image (not located on axis).
        /// </summary>
        DarkField,

        /// <summary>
        /// Corresponds to an angular mode.
        /// </summary>
        Angular,

        /// <summary>
        /// Corresponds to an angular mode for a select range of angles.
        /// </summary>
        AngularPartial,

        /// <summary>
        /// Corresponds to an angular mode for a select range of angles .
        /// </summary>
        AngularPartialComplement,

        /// <summary>
        /// Represents a custom detector mode type #2.
        /// </summary>
        Custom2,

        /// <summary>
        /// Represents a custom detector mode type #3.
        /// </summary>
        Custom3,

        /// <summary>
        /// Represents a custom detector mode type where the content of the detectors are summed together.
        /// </summary>
        AplusB,

        /// <summary>
        /// Represents a custom detector mode type where the content of detectors 6 and 7 are subtracted from each other.
        /// </summary>
        AminusB,

        /// <summary>
        /// Corresponds to a beam deceleration mode.
        /// </summary>
        BeamDeceleration,

        /// <summary>
        /// Corresponds to a Low Angle detector.
        /// </summary>
        LowAngle,

        /// <summary>
        /// Corresponds to a High Angle detector.
        /// </summary>
        HighAngle,

        /// <summary>
        /// Corresponds to an annular B detector.
        /// </summary>
        AnularB,

        /// <summary>
        /// Corresponds to an annular C detector.
        /// </summary>
        AnularC,

        /// <summary>
        /// Corresponds to an annular A detector.
        /// </summary>
        AnularA,

        /// <summary>
        /// Corresponds to an Type6Minus7 detector.
        /// </summary>
        InnerMinusOuter,

        /// <summary>
        /// Represents all the detectors.
        /// </summary>
        All,

        /// <summary>
        /// Corresponds to an annular D detector.
        /// </summary>
        AnularD,

        /// <summary>
        /// Corresponds to an Scintillation detector.
        /// </summary>
        Scintillation
    }
}
