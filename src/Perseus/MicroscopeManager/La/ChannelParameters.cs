namespace Rendario.Applications.Perseus.MicroscopeManager.La
{
    using System.Collections.Generic;
    using System.Windows.Media;
    using Rendario.Applications.Perseus.Interfaces;
    using Rendario.Types;

    public class ChannelParameters
    {
        private readonly IDictionary<string, object> parameters;

        public ChannelParameters(IDictionary<string, object> parameters)
        {
            this.parameters = parameters;
        }

        public bool IsTransmittedLight
        {
            get
            {
                if (!this.parameters.ContainsKey("IsTransmittedLight"))
                {
                    return false;
                }

                return (bool)this.parameters["IsTransmittedLight"];
            }

            set { this.parameters["IsTransmittedLight"] = value; }
        }

        public LaAcquisitionMode AcquisitionMode
        {
            get
            {
                if (!this.parameters.ContainsKey("AcquisitionMode"))
                {
                    return default(LaAcquisitionMode);
                }

                return (LaAcquisitionMode)this.parameters["AcquisitionMode"];
            }

            set { this.parameters["AcquisitionMode"] = value; }
        }

        public string Name
        {
            get
            {
                if (!this.parameters.ContainsKey("Name"))
                {
                    return string.Empty;
                }

                return (string)this.parameters["Name"];
            }

            set { this.parameters["Name"] = value; }
        }

        public bool IsEnabled
        {
            get
            {
                if (!this.parameters.ContainsKey("IsEnabled"))
                {
                    return false;
                }

                return (bool)this.parameters["IsEnabled"];
            }

            set { this.parameters["IsEnabled"] = value; }
        }

        public bool IsVisible
        {
            get
            {
                if (!this.parameters.ContainsKey("IsVisible"))
                {
                    return false;
                }

                return (bool)this.parameters["IsVisible"];
            }

            set { this.parameters["IsVisible"] = value; }
        }

        public Color Color
        {
            get
            {
                if (!this.parameters.ContainsKey("Color"))
                {
                    return Colors.Black;
                }

                return (Color)this.parameters["Color"];
            }

            set { this.parameters["Color"] = value; }
        }

        public Percentage Intensity
        {
            get
            {
                if (!this.parameters.ContainsKey("Intensity"))
                {
                    return Percentage.Zero;
                }
                
                return (Percentage)this.parameters["Intensity"];
            }

            set { this.parameters["Intensity"] = value; }
        }

        public Dwell Exposure
        {
            get
            {
                if (!this.parameters.ContainsKey("Exposure"))
                {
                    return Dwell.Empty;
                }

                return (Dwell)this.parameters["Exposure"];
            }

            set { this.parameters["Exposure"] = value; }
        }

        public ushort PixelMin
        {
            get
            {
                if (!this.parameters.ContainsKey("PixelMin"))
                {
                    return 0;
                }

                return (ushort)this.parameters["PixelMin"];
            }

            set { this.parameters["PixelMin"] = value; }
        }

        public ushort PixelMax
        {
            get
            {
                if (!this.parameters.ContainsKey("PixelMax"))
                {
                    return ushort.MaxValue;
                }

                return (ushort)this.parameters["PixelMax"];
            }

            set { this.parameters["PixelMax"] = value; }
        }

        public ushort ComputedPixelMin
        {
            get
            {
                if (!this.parameters.ContainsKey("ComputedPixelMin"))
                {
                    return 0;
                }

                return (ushort)this.parameters["ComputedPixelMin"];
            }

            set { this.parameters["ComputedPixelMin"] = value; }
        }

        public ushort ComputedPixelMax
        {
            get
            {
                if (!this.parameters.ContainsKey("ComputedPixelMax"))
                {
                    return ushort.MaxValue;
                }

                return (ushort)this.parameters["ComputedPixelMax"];
            }

            set { this.parameters["ComputedPixelMax"] = value; }
        }

        public Color CorrelationColor
        {
            get
            {
                if (!this.parameters.ContainsKey("CorrelationColor"))
                {
                    return Colors.Black;
                }

                return (Color) this.parameters["CorrelationColor"];
            }

            set { this.parameters["CorrelationColor"] = value; }
        }

        public double Opacity
        {
            get
            {
                if (!this.parameters.ContainsKey("Opacity"))
                {
                    return 1.0;
                }

                return (double)this.parameters["Opacity"];
            }

            set { this.parameters["Opacity"] = value; }
        }

        public bool IsActive { get { return false; } }

        private static class ChannelParameterKeys
        {
            public const string AcquisitionMode = "AcquisitionMode";
            public const string Name = "Name";
            public const string IsTransmittedLight = "IsTransmittedLight";
            public const string IsEnabled = "IsEnabled";
            public const string Color = "Color";
            public const string Intensity = "Intensity";
            public const string Exposure = "Exposure";
            public const string PixelMin = "PixelMin";
            public const string PixelMax = "PixelMax";
            public const string CorrelationColor = "CorrelationColor";
            public const string Opacity = "Opacity";
            public const string IsVisible = "IsVisible";
            public const string ComputedPixelMin = "ComputedPixelMin";
            public const string ComputedPixelMax = "ComputedPixelMax";
        }
    }
}
