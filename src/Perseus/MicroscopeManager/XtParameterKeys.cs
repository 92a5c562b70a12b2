/*
 * Defines the string keys that XtAcquisitionParameters uses to store each setting in its
 * dictionary; each key's text equals its field name. The fields are public, static and not
 * readonly, so any code can reassign one at run time. After that, all later reads and writes
 * through that property would use the new key.
 */
namespace Rendario.Applications.Perseus.MicroscopeManager
{
    public static class XtParameterKeys
    {
        public static string DwellTime = "DwellTime";

        public static string NumberOfFrames = "NumberOfFrames";

        public static string BeamType = "BeamType";

        public static string AutoContrastBrightnessEnabled = "AutoContrastBrightnessEnabled";

        public static string WorkingDistanceOption = "WorkingDistanceOption";

        public static string FixedWorkingDistance = "FixedWorkingDistance";

        public static string LineIntegration = "LineIntegration";

        public static string ScanInterlacing = "ScanInterlacing";

        public static string DetectorSettings = "DetectorSettings";

        public static string BeamCurrent = "BeamCurrent";

        public static string BeamHighVoltage = "BeamHighVoltage";

        public static string BeamStigmation = "BeamStigmation";

        public static string BeamTiltCorrection = "BeamTiltCorrection";

        public static string LensMode = "LensMode";

        public static string WdInterpolationData = "WdInterpolationData";

        /// <summary>
        /// Declared near the end, but XtAcquisitionParameters looks up keys by name, so their order
        /// here has no effect.
        /// </summary>
        public static string ScanResolution = "ScanResolution";

        public static string Hfw = "Hfw";
    }
}
