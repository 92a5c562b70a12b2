/*
 * Checks how HolderDefinition reads sample-holder.xml: its fields and meter units, parsing that
 * holds under another culture, and error messages naming the holder. It also covers the empty
 * holder, equality by Guid, moving the outline, and building fiducial marks, jobs and layers from
 * a parsed holder. Each test loads its own fresh copy of the document, so edits made by one test
 * never reach another.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Xml;
using Rendario.Applications.Perseus.HolderManager;
using Rendario.Applications.Perseus.Project;
using Rendario.Applications.SAL;
using Rendario.Common.Metadata;
using Rendario.Types;
using Xunit;

namespace Perseus.Tests
{
    public class HolderTests
    {
        private static XmlDocument SampleDocument()
        {
            var document = new XmlDocument();
            // The sample file is read from the test's base directory.
            document.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sample-holder.xml"));
            return document;
        }

        private static HolderDefinition Read(XmlDocument document)
        {
            return new HolderDefinition(document.DocumentElement);
        }

        [Fact]
        public void ReadsTheSampleHolder()
        {
            var holder = Read(SampleDocument());

            // ToString gives the name that the error messages below quote.
            Assert.Equal(new Guid("3b9f6a2e-8c41-4d7b-a5e2-1f0c9d8e7b64"), holder.Guid);
            Assert.Equal("Grid holder for two 3 mm grids", holder.ToString());
            Assert.Equal(new DateTime(2014, 3, 11, 14, 22, 5), holder.TimeStamp);
            Assert.Equal("1.2", holder.VersionNumber);
            Assert.Equal("GH-3-02", holder.MfrPartNumber);
            Assert.True(holder.UserDefined);

            Assert.Equal(2, holder.FiducialDefinitions.Count);
            var image = holder.FiducialDefinitions[0].XtSalReferenceImage;
            Assert.Equal(new Size(1024, 884), image.PixelSize);
            Assert.Equal(0.65, image.Threshold);
            // The second fiducial has no reference image and no Guid, which read as null and
            // Guid.Empty, unlike a missing holder Guid, which throws.
            Assert.Null(holder.FiducialDefinitions[1].XtSalReferenceImage);
            Assert.Equal(Guid.Empty, holder.FiducialDefinitions[1].Guid);

            var area = Assert.Single(holder.SampleAreaDefinitons);
            // -2.5 mm is -0.0025 m, and a width of 3 mm is 0.003 m.
            Assert.Equal(-0.0025, area.Location.X.Value, 15);
            Assert.Equal(0.003, area.Size.Width.Value, 15);

            // An absent TILL-LA offset is null, while the XT SAL offset carries a rotation of π/2
            // radians and an X of 1.5 mm.
            Assert.Null(holder.TillLaOffset);
            Assert.Equal(Math.PI / 2, holder.XtSalOffset.Value.R.Value, 12);
            Assert.Equal(0.0015, holder.XtSalOffset.Value.X.Value, 15);

            // The outline is the only vector graphic, a five-point polyline starting at (-8, -5)
            // mm.
            var outline = Assert.IsType<PolyLine>(Assert.Single(holder.VectorGraphics));
            Assert.Equal(5, outline.Points.Count);
            Assert.Equal(-0.008, outline.Points[0].X.Value, 15);
            Assert.Equal(-0.005, outline.Points[0].Y.Value, 15);

            var culture = Thread.CurrentThread.CurrentCulture;
            // Under German formatting, where a comma is the decimal separator, the numbers must
            // still read the same; finally restores the culture for other tests on this thread.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                var german = Read(SampleDocument());
                Assert.Equal(0.65, german.FiducialDefinitions[0].XtSalReferenceImage.Threshold);
                Assert.Equal(-0.0025, Assert.Single(german.SampleAreaDefinitons).Location.X.Value, 15);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void BadDefinitionsThrowNamingTheHolder()
        {
            var document = SampleDocument();
            // A dotted date is rejected, and the error names the holder and its Guid in brackets.
            document.SelectSingleNode("Holder/TimeStamp").InnerText = "11.03.2014";
            // Assert.Throws matches the exact type, so a subclass of Exception would fail here.
            var error = Assert.Throws<Exception>(() => Read(document));
            Assert.Contains("'Grid holder for two 3 mm grids' [3b9f6a2e-8c41-4d7b-a5e2-1f0c9d8e7b64]", error.Message);
            Assert.Contains("Incorrect format of timestamp", error.Message);

            document = SampleDocument();
            // A threshold of 1.5 lies outside 0 to 1, and the message names both the holder and
            // the fiducial.
            document.SelectSingleNode("//XTSalReferenceImage/Threshold").InnerText = "1.5";
            error = Assert.Throws<Exception>(() => Read(document));
            Assert.Contains("'Grid holder for two 3 mm grids'", error.Message);
            Assert.Contains("fiducial 'Cross A'", error.Message);
            Assert.Contains("between 0.0 and 1.0", error.Message);

            document = SampleDocument();
            document.DocumentElement.RemoveChild(document.SelectSingleNode("Holder/Guid"));
            error = Assert.Throws<Exception>(() => Read(document));
            Assert.Contains("Guid node not defined", error.Message);
        }

        [Fact]
        public void EmptyDefinitionAndEqualityByGuid()
        {
            var empty = HolderDefinition.GetEmptyHolderDefinition();
            // The empty holder reports IsEmpty and prints as "none".
            Assert.True(empty.IsEmpty);
            Assert.Equal("none", empty.ToString());

            var document = SampleDocument();
            var first = Read(document);
            // Renaming leaves the Guid unchanged, so the two reads still compare equal; comparing
            // with null gives false, and null == null gives true.
            document.SelectSingleNode("Holder/Name").InnerText = "Renamed";
            Assert.True(first == Read(document));
            Assert.True(first != empty);
            Assert.False(first == null);
            Assert.True((HolderDefinition)null == null);
        }

        [Fact]
        public void OutlineMovesByTheOffsetInMeters()
        {
            var holder = Read(SampleDocument());
            var outline = (PolyLine)holder.VectorGraphics[0];

            // The first point moves by 1.5 mm in X and -0.75 mm in Y, to (-6.5, -5.75) mm, in a
            // new polyline, while the original stays unchanged.
            var moved = (PolyLine)outline.GetTranslatedObject(holder.XtSalOffset.Value);

            Assert.NotSame(outline, moved);
            Assert.Equal(-0.008 + 0.0015, moved.Points[0].X.Value, 15);
            Assert.Equal(-0.005 - 0.00075, moved.Points[0].Y.Value, 15);
            Assert.Equal(-0.008, outline.Points[0].X.Value, 15);
            var ellipse = new Ellipse();
            // An ellipse returns itself rather than a moved copy.
            Assert.Same(ellipse, ellipse.GetTranslatedObject(holder.XtSalOffset.Value));
        }

        [Fact]
        public void FiducialMarksJobAndLayer()
        {
            var holder = Read(SampleDocument());
            var layer = new HolderLayer();
            var mark = new FiducialInfo(holder.FiducialDefinitions[0], layer, 0);
            // The mark's X is -6.25 mm, and it is not initialized yet.
            Assert.Equal(-0.00625, mark.Location.X.Value, 15);
            Assert.Same(layer, mark.Holder);
            Assert.False(mark.Initialized);

            var marks = new List<FiducialInfo> { mark };
            var parameters = new Dictionary<string, object>();
            var stage = new Position { X = new Length(1, LinearUnit.Millimeters) };
            var hfw = new Length(500, LinearUnit.Micrometers);
            // A null beam type gives Electron, while an explicit Ion is kept; the list and the
            // parameters are stored as the same instances, and each job gets its own Guid.
            var job = new HolderFiducialAcquireJob(marks, MicroscopePlatform.XtSal, null, hfw, stage, parameters);
            Assert.Equal(stage.X, job.StagePostion.X);
            Assert.Same(marks, job.FiducialList);
            Assert.Same(parameters, job.AdditionalParameters);
            Assert.Equal(BeamType.Electron, job.BeamType);
            Assert.Equal("Fiducial acquisition", job.DisplayName);

            var other = new HolderFiducialAcquireJob(marks, MicroscopePlatform.XtSal, BeamType.Ion, hfw, stage, parameters);
            Assert.Equal(BeamType.Ion, other.BeamType);
            Assert.NotEqual(job.Guid, other.Guid);

            // The fiducial layer wraps the holder layer, is fixed, and is named "Fiducials".
            var fiducials = new HolderFiducialLayer(layer);
            Assert.Equal("Fiducials", fiducials.DisplayName);
            Assert.True(fiducials.IsFixed);
            Assert.Same(layer, fiducials.Holder);
        }
    }
}
