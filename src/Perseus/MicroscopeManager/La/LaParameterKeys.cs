/*
 * Defines the string keys that LaAcquisitionParameters uses to store each acquisition setting in
 * its dictionary. Each key's text is the same as its field name, so the stored data and the
 * property names line up.
 */
using System.Windows.Media;
using Rendario.Types;

using Colors = System.Windows.Media.Colors;

namespace Rendario.Applications.Perseus.MicroscopeManager.La
{
    public static class LaParameterKeys
    {
        public static readonly string MinPixelValue = "MinPixelValue";
        public static readonly string MaxPixelValue = "MaxPixelValue";
        public static readonly string AcquisitionMode = "AcquisitionMode";
        public static readonly string FocusOption = "FocusOption";
        public static readonly string Focus = "Focus";
        public static readonly string ObjectiveMagnification = "ObjectiveMagnification";
        /// <summary>
        /// The value under this key is the nested dictionary of per-channel dictionaries. The
        /// LaAcquisitionParameters constructor adds it when it is missing.
        /// </summary>
        public static readonly string Channels = "Channels";
        public static readonly string ZStackOption = "ZStackOption";
        public static readonly string SpacingOption = "SpacingOption";
        public static readonly string UserDefinedSpacing = "UserDefinedSpacing";
        public static readonly string RelativeZStackFocusMidpoint = "RelativeZStackFocusMidpoint";
        public static readonly string RelativeZStackNumberOfPlanes = "RelativeZStackNumberOfPlanes";
        public static readonly string AbsoluteZStackFocusStart = "AbsoluteZStackFocusStart";
        public static readonly string AbsoluteZStackFocusEnd = "AbsoluteZStackFocusEnd";
    }
}
