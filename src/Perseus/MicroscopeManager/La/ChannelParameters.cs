/*
 * Gives typed access to one channel's settings stored in a string-keyed dictionary. The dictionary
 * belongs to the caller: LaAcquisitionParameters passes each channel dictionary to a new instance.
 * Each getter returns a fixed default when its key is absent and otherwise casts the stored
 * object. Each setter writes into the dictionary, so whoever holds that dictionary sees the change
 * at once.
 */
namespace Rendario.Applications.Perseus.MicroscopeManager.La
{
    using System.Collections.Generic;
    using System.Windows.Media;
    using Rendario.Applications.Perseus.Interfaces;
    using Rendario.Types;

    public class ChannelParameters
    {
        /// <summary>
        /// Holds the caller's dictionary by reference; the constructor does not copy it.
        /// </summary>
        private readonly IDictionary<string, object> parameters;

        public ChannelParameters(IDictionary<string, object> parameters)
        {
            this.parameters = parameters;
        }

        public bool IsTransmittedLight
        {
            get
            {
                // A stored value of the wrong type throws InvalidCastException. A stored null
                // throws when it is unboxed to bool.
                if (!this.parameters.ContainsKey(ChannelParameterKeys.IsTransmittedLight))
                {
                    return false;
                }

                return (bool)this.parameters[ChannelParameterKeys.IsTransmittedLight];
            }

            // The indexer adds the key if it is missing or replaces its value if it exists.
            set { this.parameters[ChannelParameterKeys.IsTransmittedLight] = value; }
        }

        public LaAcquisitionMode AcquisitionMode
        {
            get
            {
                if (!this.parameters.ContainsKey(ChannelParameterKeys.AcquisitionMode))
                {
                    // default gives the enum's zero value.
                    return default(LaAcquisitionMode);
                }

                return (LaAcquisitionMode)this.parameters[ChannelParameterKeys.AcquisitionMode];
            }

            set { this.parameters[ChannelParameterKeys.AcquisitionMode] = value; }
        }

        public string Name
        {
            get
            {
                if (!this.parameters.ContainsKey(ChannelParameterKeys.Name))
                {
                    // An absent key gives an empty string, but a key stored with null gives null.
                    return string.Empty;
                }

                return (string)this.parameters[ChannelParameterKeys.Name];
            }

            set { this.parameters[ChannelParameterKeys.Name] = value; }
        }

        public bool IsEnabled
        {
            get
            {
                if (!this.parameters.ContainsKey(ChannelParameterKeys.IsEnabled))
                {
                    return false;
                }

                return (bool)this.parameters[ChannelParameterKeys.IsEnabled];
            }

            set { this.parameters[ChannelParameterKeys.IsEnabled] = value; }
        }

        public bool IsVisible
        {
            get
            {
                if (!this.parameters.ContainsKey(ChannelParameterKeys.IsVisible))
                {
                    return false;
                }

                return (bool)this.parameters[ChannelParameterKeys.IsVisible];
            }

            set { this.parameters[ChannelParameterKeys.IsVisible] = value; }
        }

        public Color Color
        {
            get
            {
                if (!this.parameters.ContainsKey(ChannelParameterKeys.Color))
                {
                    // Both Color and CorrelationColor fall back to black.
                    return Colors.Black;
                }

                return (Color)this.parameters[ChannelParameterKeys.Color];
            }

            set { this.parameters[ChannelParameterKeys.Color] = value; }
        }

        public Percentage Intensity
        {
            get
            {
                if (!this.parameters.ContainsKey(ChannelParameterKeys.Intensity))
                {
                    return Percentage.Zero;
                }
                
                return (Percentage)this.parameters[ChannelParameterKeys.Intensity];
            }

            set { this.parameters[ChannelParameterKeys.Intensity] = value; }
        }

        public Dwell Exposure
        {
            get
            {
                if (!this.parameters.ContainsKey(ChannelParameterKeys.Exposure))
                {
                    return Dwell.Empty;
                }

                return (Dwell)this.parameters[ChannelParameterKeys.Exposure];
            }

            set { this.parameters[ChannelParameterKeys.Exposure] = value; }
        }

        public ushort PixelMin
        {
            get
            {
                if (!this.parameters.ContainsKey(ChannelParameterKeys.PixelMin))
                {
                    return 0;
                }

                // Unboxing requires a boxed ushort exactly. For example, an int 100 stored under
                // this key throws InvalidCastException, although the value would fit.
                return (ushort)this.parameters[ChannelParameterKeys.PixelMin];
            }

            set { this.parameters[ChannelParameterKeys.PixelMin] = value; }
        }

        public ushort PixelMax
        {
            get
            {
                if (!this.parameters.ContainsKey(ChannelParameterKeys.PixelMax))
                {
                    // With the defaults 0 and ushort.MaxValue, an unset range covers the full
                    // 16-bit span of 0 to 65535.
                    return ushort.MaxValue;
                }

                return (ushort)this.parameters[ChannelParameterKeys.PixelMax];
            }

            set { this.parameters[ChannelParameterKeys.PixelMax] = value; }
        }

        /// <summary>
        /// The computed range is stored under its own keys, separate from PixelMin and PixelMax,
        /// and has the same 0 to 65535 defaults.
        /// </summary>
        public ushort ComputedPixelMin
        {
            get
            {
                if (!this.parameters.ContainsKey(ChannelParameterKeys.ComputedPixelMin))
                {
                    return 0;
                }

                return (ushort)this.parameters[ChannelParameterKeys.ComputedPixelMin];
            }

            set { this.parameters[ChannelParameterKeys.ComputedPixelMin] = value; }
        }

        public ushort ComputedPixelMax
        {
            get
            {
                if (!this.parameters.ContainsKey(ChannelParameterKeys.ComputedPixelMax))
                {
                    return ushort.MaxValue;
                }

                return (ushort)this.parameters[ChannelParameterKeys.ComputedPixelMax];
            }

            set { this.parameters[ChannelParameterKeys.ComputedPixelMax] = value; }
        }

        public Color CorrelationColor
        {
            get
            {
                if (!this.parameters.ContainsKey(ChannelParameterKeys.CorrelationColor))
                {
                    return Colors.Black;
                }

                return (Color) this.parameters[ChannelParameterKeys.CorrelationColor];
            }

            set { this.parameters[ChannelParameterKeys.CorrelationColor] = value; }
        }

        public double Opacity
        {
            get
            {
                if (!this.parameters.ContainsKey(ChannelParameterKeys.Opacity))
                {
                    // An unset opacity reads as fully opaque (1.0).
                    return 1.0;
                }

                return (double)this.parameters[ChannelParameterKeys.Opacity];
            }

            set { this.parameters[ChannelParameterKeys.Opacity] = value; }
        }

        /// <summary>
        /// Always returns false; the dictionary holds no entry for it.
        /// </summary>
        public bool IsActive { get { return false; } }

        /// <summary>
        /// These strings are the keys in each channel dictionary. Changing one means that entries
        /// stored under the old name are no longer found.
        /// </summary>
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
