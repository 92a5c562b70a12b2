/*
 * Checks that the XT and LA parameter wrappers read and write through the dictionary they are
 * given. Typed properties read null for absent or mistyped entries and store the objects
 * themselves. LA channels come back as wrappers, in insertion order, that supply defaults for
 * missing keys and write changes back into each channel's inner dictionary.
 */
using System.Collections.Generic;
using Rendario.Applications.Perseus.Interfaces;
using Rendario.Applications.Perseus.MicroscopeManager;
using Rendario.Applications.Perseus.MicroscopeManager.La;
using Rendario.Applications.Perseus.Project;
using Rendario.Applications.SAL;
using Rendario.Types;
using Xunit;

namespace Perseus.Tests
{
    public class AcquisitionParametersTests
    {
        [Fact]
        public void XtSettingsAreTypedViewsOfTheDictionary()
        {
            var dictionary = new Dictionary<string, object>();
            // The wrapper works on the caller's dictionary, so later direct edits to dictionary
            // show through xt.
            var xt = new XtAcquisitionParameters(dictionary);

            // Keys that are not set read as null, not as defaults.
            Assert.Null(xt.ScanResolution);
            Assert.Null(xt.DetectorSettings);
            Assert.Null(xt.Hfw);

            xt.ScanResolution = new ScanResolution(1024, 884);
            xt.DetectorSettings = new DetectorETD { GridVoltage = 250 };
            xt.Hfw = new Length(50, LinearUnit.Micrometers);

            Assert.Equal(new ScanResolution(1024, 884), dictionary[XtParameterKeys.ScanResolution]);
            Assert.Equal(884, xt.ScanResolution.Value.Height);
            var detector = Assert.IsType<DetectorETD>(xt.DetectorSettings);
            // Assert.Same shows that the stored detector object itself is returned.
            Assert.Same(dictionary[XtParameterKeys.DetectorSettings], detector);
            Assert.Equal(DetectorType.ETD, detector.DetType);
            xt.DetectorSettings = new DetectorCBS();
            // Replacing the detector changes both the reported type and the name.
            Assert.Equal(DetectorType.CBS, xt.DetectorSettings.DetType);
            Assert.Equal("CBS", xt.DetectorSettings.Name);
            // 50 µm is stored as a Length of 50 / 1e6 = 5e-5 m.
            Assert.Equal(5e-5, ((Length)dictionary[XtParameterKeys.Hfw]).Value, 15);

            // A string under the Hfw key is not a Length, and the property gives null rather than
            // parsing it or throwing.
            dictionary[XtParameterKeys.Hfw] = "50 um";
            Assert.Null(xt.Hfw);
        }

        [Fact]
        public void LaSettingsWrapEachChannel()
        {
            var empty = new Dictionary<string, object>();
            Assert.Empty(new LaAcquisitionParameters(empty).Channels);
            // Wrapping an empty dictionary inserts a nested observable dictionary under the
            // Channels key, so the constructor changes the caller's dictionary.
            Assert.IsType<ObservableDictionary<string, ObservableDictionary<string, object>>>(empty[LaParameterKeys.Channels]);

            var channels = new ObservableDictionary<string, ObservableDictionary<string, object>>
            {
                { "First", new ObservableDictionary<string, object> { { "Name", "DAPI" }, { "AcquisitionMode", LaAcquisitionMode.SpinningDisk } } },
                { "Second", new ObservableDictionary<string, object> { { "Name", "GFP" }, { "Opacity", 0.5 } } }
            };
            var la = new LaAcquisitionParameters(new Dictionary<string, object> { { LaParameterKeys.Channels, channels } });

            // Channels are indexed in insertion order, so "First" is index 0.
            Assert.Equal(2, la.Channels.Count);
            Assert.Equal("DAPI", la.Channels[0].Name);
            Assert.Equal(LaAcquisitionMode.SpinningDisk, la.Channels[0].AcquisitionMode);
            Assert.Equal("GFP", la.Channels[1].Name);
            Assert.Equal(0.5, la.Channels[1].Opacity);

            var first = la.Channels[0];
            // Keys missing from a channel give defaults: PixelMax 65535, the shared Dwell.Empty
            // and Percentage.Zero instances, Opacity 1.0 and disabled.
            Assert.Equal(ushort.MaxValue, first.PixelMax);
            Assert.Same(Dwell.Empty, first.Exposure);
            Assert.Same(Percentage.Zero, first.Intensity);
            Assert.Equal(1.0, first.Opacity);
            Assert.False(first.IsEnabled);

            first.PixelMax = 4095;
            // The value is stored boxed as a ushort, so the cast is needed, because a boxed int
            // 4095 would not equal it.
            Assert.Equal((ushort)4095, channels["First"]["PixelMax"]);
        }
    }
}
