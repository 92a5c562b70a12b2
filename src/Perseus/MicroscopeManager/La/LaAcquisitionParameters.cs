/*
 * Gives typed access to acquisition settings held in a string-keyed dictionary owned by the
 * caller. The constructor makes sure a Channels entry exists, adding an empty nested dictionary if
 * needed. It then wraps each per-channel dictionary in a ChannelParameters and keeps that list for
 * the life of the object. Each other getter returns null when its key is absent, and each setter
 * writes into the shared dictionary.
 */
using System.Collections.Generic;
using Rendario.Applications.Perseus.Interfaces;
using System.Collections.ObjectModel;

namespace Rendario.Applications.Perseus.MicroscopeManager.La
{
    using Rendario.Applications.Perseus.Project;
    using Rendario.Types;

    public class LaAcquisitionParameters
    {
        /// <summary>
        /// Held by reference, so reads and writes reach the caller's dictionary directly.
        /// </summary>
        private readonly IDictionary<string, object> parameters;

        public LaAcquisitionParameters(IDictionary<string, object> parameters)
        {
            this.parameters = parameters;
            // This changes the caller's dictionary: after construction it always contains a
            // Channels entry.
            if(!parameters.ContainsKey(LaParameterKeys.Channels))
            {
                parameters.Add(LaParameterKeys.Channels, new ObservableDictionary<string, ObservableDictionary<string, object>>());
            }

            // If Channels already holds an object that is not this dictionary type, the cast
            // throws InvalidCastException and construction fails.
            var channels = (IDictionary<string, ObservableDictionary<string, object>>)parameters[LaParameterKeys.Channels];
            var channelParameters = new List<ChannelParameters>();

            // Channels are taken in the order that Values returns them. The list is built only
            // here, so channels added to the dictionary later do not appear in Channels.
            foreach(var channel in channels.Values)
            {
                channelParameters.Add(new ChannelParameters(channel));
            }

            // The read-only wrapper stops changes to the list itself. Each ChannelParameters still
            // writes through to its channel dictionary.
            this.Channels = channelParameters.AsReadOnly();
        }

        public ushort? MinPixelValue
        {
            get
            {
                if (!this.parameters.ContainsKey(LaParameterKeys.MinPixelValue))
                {
                    return null;
                }

                // A stored null, or a boxed ushort, both unbox to ushort?. A value of any other
                // type throws InvalidCastException.
                return (ushort?)this.parameters[LaParameterKeys.MinPixelValue];
            }

            // Assigning null keeps the key with a null value instead of removing it; the getter
            // returns null in either case.
            set { this.parameters[LaParameterKeys.MinPixelValue] = value; }
        }

        public ushort? MaxPixelValue
        {
            get
            {
                if (!this.parameters.ContainsKey(LaParameterKeys.MaxPixelValue))
                {
                    return null;
                }

                return (ushort?)this.parameters[LaParameterKeys.MaxPixelValue];
            }

            set { this.parameters[LaParameterKeys.MaxPixelValue] = value; }
        }

        public LaAcquisitionMode? AcquisitionMode
        {
            get
            {
                if (!this.parameters.ContainsKey(LaParameterKeys.AcquisitionMode))
                {
                    return null;
                }

                return (LaAcquisitionMode?)this.parameters[LaParameterKeys.AcquisitionMode];
            }

            set { this.parameters[LaParameterKeys.AcquisitionMode] = value; }
        }

        public LaFocusOption? FocusOption
        {
            get
            {
                if (!this.parameters.ContainsKey(LaParameterKeys.FocusOption))
                {
                    return null;
                }

                return (LaFocusOption?)this.parameters[LaParameterKeys.FocusOption];
            }

            set { this.parameters[LaParameterKeys.FocusOption] = value; }
        }

        public Length Focus
        {
            get
            {
                if (!this.parameters.ContainsKey(LaParameterKeys.Focus))
                {
                    return null;
                }

                // Reference-type settings are read with as, so a stored object of another type
                // gives null instead of throwing. This is unlike the cast-based nullable getters.
                return this.parameters[LaParameterKeys.Focus] as Length;
            }

            set { this.parameters[LaParameterKeys.Focus] = value; }
        }

        public string ObjectiveMagnification
        {
            get
            {
                if (!this.parameters.ContainsKey(LaParameterKeys.ObjectiveMagnification))
                {
                    return null;
                }

                return this.parameters[LaParameterKeys.ObjectiveMagnification] as string;
            }

            set { this.parameters[LaParameterKeys.ObjectiveMagnification] = value; }
        }

        /// <summary>
        /// Assigned only in the constructor.
        /// </summary>
        public ReadOnlyCollection<ChannelParameters> Channels { get; private set; }

        public ZStackOption? ZStackOption
        {
            get
            {
                if (!this.parameters.ContainsKey(LaParameterKeys.ZStackOption))
                {
                    return null;
                }

                return (ZStackOption?)this.parameters[LaParameterKeys.ZStackOption];
            }

            set { this.parameters[LaParameterKeys.ZStackOption] = value; }
        }

        public SpacingOption? SpacingOption
        {
            get
            {
                if (!this.parameters.ContainsKey(LaParameterKeys.SpacingOption))
                {
                    return null;
                }

                return (SpacingOption?)this.parameters[LaParameterKeys.SpacingOption];
            }

            set { this.parameters[LaParameterKeys.SpacingOption] = value; }
        }

        public Length UserDefinedSpacing
        {
            get
            {
                if (!this.parameters.ContainsKey(LaParameterKeys.UserDefinedSpacing))
                {
                    return null;
                }

                return this.parameters[LaParameterKeys.UserDefinedSpacing] as Length;
            }

            set { this.parameters[LaParameterKeys.UserDefinedSpacing] = value; }
        }

        public Length RelativeZStackFocusMidpoint
        {
            get
            {
                if (!this.parameters.ContainsKey(LaParameterKeys.RelativeZStackFocusMidpoint))
                {
                    return null;
                }

                return this.parameters[LaParameterKeys.RelativeZStackFocusMidpoint] as Length;
            }

            set { this.parameters[LaParameterKeys.RelativeZStackFocusMidpoint] = value; }
        }

        public int? RelativeZStackNumberOfPlanes
        {
            get
            {
                if (!this.parameters.ContainsKey(LaParameterKeys.RelativeZStackNumberOfPlanes))
                {
                    return null;
                }

                // Because this uses as with int?, a stored value that is not an int, such as a
                // long, gives null instead of an exception.
                return this.parameters[LaParameterKeys.RelativeZStackNumberOfPlanes] as int?;
            }

            set { this.parameters[LaParameterKeys.RelativeZStackNumberOfPlanes] = value; }
        }

        public Length AbsoluteZStackFocusStart
        {
            get
            {
                if (!this.parameters.ContainsKey(LaParameterKeys.AbsoluteZStackFocusStart))
                {
                    return null;
                }

                return this.parameters[LaParameterKeys.AbsoluteZStackFocusStart] as Length;
            }

            set { this.parameters[LaParameterKeys.AbsoluteZStackFocusStart] = value; }
        }

        public Length AbsoluteZStackFocusEnd
        {
            get
            {
                if (!this.parameters.ContainsKey(LaParameterKeys.AbsoluteZStackFocusEnd))
                {
                    return null;
                }

                return this.parameters[LaParameterKeys.AbsoluteZStackFocusEnd] as Length;
            }

            set { this.parameters[LaParameterKeys.AbsoluteZStackFocusEnd] = value; }
        }
    }
}
