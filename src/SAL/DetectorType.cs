using System;

namespace Rendario.Applications.SAL
{
    /// <summary>
    /// Defines named detectors.
    /// </summary>
    [Serializable]
    public enum DetectorType
    {
        /// <summary>
        /// Represents a detector that is not instanced.
        /// </summary>
        None,

        /// <summary>
        /// A SCI Through-the-Lens Detector.
        /// </summary>
        TLD,

        /// <summary>
        /// An XT Secondary Electron Detector.
        /// </summary>
        SED,

        /// <summary>
        /// An XT Scanning Transmission Electron Microscope (STEM) Detector.
        /// </summary>
        CDEM,

        /// <summary>
        /// An XT Backscatter Electron Detector, 2 segment.
        /// </summary>
        DualBSD,

        /// <summary>
        /// An XT Backscatter Electron Detector, 4 segment.
        /// </summary>
        QuadBSD,

        /// <summary>
        /// A SCI Scanning Transmission Electron Microscope (STEM) Detector.
        /// </summary>
        STEM,

        /// <summary>
        /// A SCI Infrared Camera.
        /// </summary>
        IR,

        /// <summary>
        /// A SCI Optical Microscopy Camera.
        /// </summary>
        OM,

        /// <summary>
        /// A SCI Detector mixing a Secondary Ion detector using Color data and an Infrared camera detector providing gray scale data.
        /// </summary>
        Mix,

        /// <summary>
        /// BSD detector located at the pole piece of the final apperture of Magellan and Helios.
        /// </summary>
        BSD,
        /// <summary>
        /// Large field deceleration mode detector.
        /// </summary>
        LFD,

        /// <summary>
        /// Generalized XT Backscatter Electron Detector, morphological diode description.
        /// </summary>
        GBSD,

        /// <summary>
        /// Generalized XT Secondary Electron Detector, morphological diode description.
        /// </summary>
        GSED,

        /// <summary>
        /// An XT Everhart-Thornley Detector (ETD).
        /// </summary>
        ETD,

        /// <summary>
        /// An Photomultipler Tube camera.
        /// </summary>
        PMT,

        /// <summary>
        /// External Detector
        /// </summary>
        External,

        /// <summary>
        /// A SCI Infrared Camera 2.
        /// </summary>
        IR2,

        /// <summary>
        /// Helios STEM, 3 segment
        /// </summary>
        STEM3,

        /// <summary>
        /// Generalized annular detector
        /// </summary>
        GAD,

        /// <summary>
        /// Generalized LVD: Low Vacuum Detector
        /// </summary>
        LVD,

        /// <summary>
        /// Generalized CRD: Chamber Radiation Detector
        /// </summary>
        CRD,

        /// <summary>
        /// A SCI Through-the-Lens Detector 2.
        /// </summary>
        TLD2,

        /// <summary>
        /// An XT In-column Backscatter Electron Detector, 5 segment.
        /// </summary>
        InColumnBSD,

        /// <summary>
        /// Generalized LVSED detector: Low voltage secondary electron detector.
        /// </summary>
        LVSED,

        /// <summary>
        /// XT Single Backscatter Electron Detector.
        /// </summary>
        SingleBSD,

        /// <summary>
        /// Resolve's IR Camera detector.
        /// </summary>
        IRCameraDetector,

        /// <summary>
        /// An XT HiResolution Optical Camera.
        /// </summary>
        HiResOptical,

        /// <summary>
        /// An XT HiResolution Optical Camera at low magnification
        /// </summary>
        HiResOpticalLowMag,

        /// <summary>
        /// ICE (In-Column Electron) detector for the Helios 5 CX
        /// </summary>
        ICE,

        /// <summary>
        /// Nav Cam detector for Helios 5 CX
        /// </summary>
        NOC,

        /// <summary>
        /// Ascending Backscatter detector for  Helios 5 CX
        /// </summary>
        ABS,

        /// <summary>
        /// Column Backscatter detector for Helios 5 CX
        /// </summary>
        CBS,

        /// <summary>
        /// Generalized XT Annular Backscatter Electron Detector
        /// </summary>
        GAD2,

        /// <summary>
        /// Helios 5 CX Single Ion Conversion Detector
        /// </summary>
        SICD
    }
}
