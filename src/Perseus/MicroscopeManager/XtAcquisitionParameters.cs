/*
 * Gives typed access to a set of beam and scan settings stored in a string-keyed dictionary owned
 * by the caller. Every getter returns null when its key is absent; otherwise it reads the stored
 * object. Reference types are read with as, so a wrong type gives null. Nullable value types are
 * read with a cast, so a wrong type throws InvalidCastException. Setters write straight into the
 * dictionary, and the key names come from XtParameterKeys.
 */
namespace Rendario.Applications.Perseus.MicroscopeManager
{
    using System.Collections.Generic;
    using System.Windows;
    using Rendario.Applications.Perseus.Project;
    using Rendario.Applications.SAL;
    using Rendario.Common;
    using Rendario.Common.Metadata;
    using Rendario.Types;

    public class XtAcquisitionParameters
    {
        /// <summary>
        /// The caller's dictionary is held by reference and is neither copied nor checked, so a
        /// null dictionary makes every accessor throw.
        /// </summary>
        private readonly IDictionary<string, object> parameters;

        public XtAcquisitionParameters(IDictionary<string, object> parameters)
        {
            this.parameters = parameters;
        }

        public Dwell DwellTime
        {
            get
            {
                if (!this.parameters.ContainsKey(XtParameterKeys.DwellTime))
                {
                    return null;
                }

                // Dwell is read with as, so an object of another type under this key reads as
                // null.
                return this.parameters[XtParameterKeys.DwellTime] as Dwell;
            }

            // A null assignment keeps the key with a null value; the getter cannot tell that case
            // from a missing key.
            set { this.parameters[XtParameterKeys.DwellTime] = value; }
        }

        public ScanResolution? ScanResolution
        {
            get
            {
                if (!this.parameters.ContainsKey(XtParameterKeys.ScanResolution))
                {
                    return null;
                }

                // A boxed ScanResolution or a stored null unboxes to ScanResolution?; any other
                // stored type throws.
                return (ScanResolution?)this.parameters[XtParameterKeys.ScanResolution];
            }

            set { this.parameters[XtParameterKeys.ScanResolution] = value; }
        }

        public int? NumberOfFrames
        {
            get
            {
                if (!this.parameters.ContainsKey(XtParameterKeys.NumberOfFrames))
                {
                    return null;
                }

                // The stored value must be a boxed int. For example, a boxed long 5 throws
                // InvalidCastException here.
                return (int?)this.parameters[XtParameterKeys.NumberOfFrames];
            }

            set { this.parameters[XtParameterKeys.NumberOfFrames] = value; }
        }

        public BeamType? BeamType
        {
            get
            {
                if (!this.parameters.ContainsKey(XtParameterKeys.BeamType))
                {
                    return null;
                }

                return (BeamType?)this.parameters[XtParameterKeys.BeamType];
            }

            set { this.parameters[XtParameterKeys.BeamType] = value; }
        }

        public bool? AutoContrastBrightnessEnabled
        {
            get
            {
                if (!this.parameters.ContainsKey(XtParameterKeys.AutoContrastBrightnessEnabled))
                {
                    return null;
                }

                return (bool?)this.parameters[XtParameterKeys.AutoContrastBrightnessEnabled];
            }

            set { this.parameters[XtParameterKeys.AutoContrastBrightnessEnabled] = value; }
        }

        public WorkingDistanceOption? WorkingDistanceOption
        {
            get
            {
                if (!this.parameters.ContainsKey(XtParameterKeys.WorkingDistanceOption))
                {
                    return null;
                }

                return (WorkingDistanceOption?)this.parameters[XtParameterKeys.WorkingDistanceOption];
            }

            set { this.parameters[XtParameterKeys.WorkingDistanceOption] = value; }
        }

        public Length FixedWorkingDistance
        {
            get
            {
                if (!this.parameters.ContainsKey(XtParameterKeys.FixedWorkingDistance))
                {
                    return null;
                }

                return this.parameters[XtParameterKeys.FixedWorkingDistance] as Length;
            }

            set { this.parameters[XtParameterKeys.FixedWorkingDistance] = value; }
        }

        public uint? LineIntegration
        {
            get
            {
                if (!this.parameters.ContainsKey(XtParameterKeys.LineIntegration))
                {
                    return null;
                }

                // The stored value must be a boxed uint exactly. For example, storing the int
                // literal 2 instead of 2u makes this getter throw InvalidCastException.
                return (uint?)this.parameters[XtParameterKeys.LineIntegration];
            }

            set { this.parameters[XtParameterKeys.LineIntegration] = value; }
        }

        public uint? ScanInterlacing
        {
            get
            {
                if (!this.parameters.ContainsKey(XtParameterKeys.ScanInterlacing))
                {
                    return null;
                }

                return (uint?)this.parameters[XtParameterKeys.ScanInterlacing];
            }

            set { this.parameters[XtParameterKeys.ScanInterlacing] = value; }
        }

        public Detector DetectorSettings
        {
            get
            {
                if (!this.parameters.ContainsKey(XtParameterKeys.DetectorSettings))
                {
                    return null;
                }

                // Detector is read with as, so a value of another type gives null.
                return this.parameters[XtParameterKeys.DetectorSettings] as Detector;
            }

            set { this.parameters[XtParameterKeys.DetectorSettings] = value; }
        }

        public Ampere BeamCurrent
        {
            get
            {
                if (!this.parameters.ContainsKey(XtParameterKeys.BeamCurrent))
                {
                    return null;
                }

                return this.parameters[XtParameterKeys.BeamCurrent] as Ampere;
            }

            set { this.parameters[XtParameterKeys.BeamCurrent] = value; }
        }

        public Volt BeamHighVoltage
        {
            get
            {
                if (!this.parameters.ContainsKey(XtParameterKeys.BeamHighVoltage))
                {
                    return null;
                }

                return this.parameters[XtParameterKeys.BeamHighVoltage] as Volt;
            }

            set { this.parameters[XtParameterKeys.BeamHighVoltage] = value; }
        }

        public Point? BeamStigmation
        {
            get
            {
                if (!this.parameters.ContainsKey(XtParameterKeys.BeamStigmation))
                {
                    return null;
                }

                // Point is the WPF System.Windows.Point struct, so it must be stored boxed as that
                // type or as null.
                return (Point?)this.parameters[XtParameterKeys.BeamStigmation];
            }

            set { this.parameters[XtParameterKeys.BeamStigmation] = value; }
        }

        public TiltCorrectionData BeamTiltCorrection
        {
            get
            {
                if (!this.parameters.ContainsKey(XtParameterKeys.BeamTiltCorrection))
                {
                    return null;
                }

                // TiltCorrectionData, WdInterpolationData and the Length settings all use the as
                // pattern, so a mismatched type gives null.
                return this.parameters[XtParameterKeys.BeamTiltCorrection] as TiltCorrectionData;
            }

            set { this.parameters[XtParameterKeys.BeamTiltCorrection] = value; }
        }

        public ElectronBeamLensMode? LensMode
        {
            get
            {
                if (!this.parameters.ContainsKey(XtParameterKeys.LensMode))
                {
                    return null;
                }

                return (ElectronBeamLensMode?)this.parameters[XtParameterKeys.LensMode];
            }

            set { this.parameters[XtParameterKeys.LensMode] = value; }
        }

        public WdInterpolationData WdInterpolationData
        {
            get
            {
                if (!this.parameters.ContainsKey(XtParameterKeys.WdInterpolationData))
                {
                    return null;
                }

                return this.parameters[XtParameterKeys.WdInterpolationData] as WdInterpolationData;
            }

            set { this.parameters[XtParameterKeys.WdInterpolationData] = value; }
        }

        public Length Hfw
        {
            get
            {
                if (!this.parameters.ContainsKey(XtParameterKeys.Hfw))
                {
                    return null;
                }

                // Read with as, so Hfw gives null when the key is absent, when the value is null,
                // or when the value is not a Length.
                return this.parameters[XtParameterKeys.Hfw] as Length;
            }

            set { this.parameters[XtParameterKeys.Hfw] = value; }
        }
    }
}
