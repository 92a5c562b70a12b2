/*
 * Checks that ProjectImporter rebuilds projects from serialized XML: one test walks a sample file
 * beside the test assembly through its layers, tile grid, jobs and transform history, and the
 * other round-trips a pyramid job through DataContractSerializer.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.IO;
using System.Runtime.Serialization;
using Rendario.Applications.Perseus.Import_2_0_26;
using Rendario.Applications.Perseus.Project;
using Xunit;

namespace Perseus.Tests
{
    public class ProjectImporterTests
    {
        [Fact]
        public void ReadsTheSampleProject()
        {
            var project = ProjectImporter.Read(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sample-project.xml"));

            var group = Assert.Single(project.LayerGroups);
            var tiles = Assert.IsType<TileLayer>(group.Layers[0]);
            Assert.IsType<AnnotationLayer>(group.Layers[1]);
            var stitch = Assert.IsType<StitchJob>(Assert.Single(project.QueuedJobs));
            // The stitch job must point at the same TileLayer instance, not an equal copy.
            Assert.Same(tiles, stitch.TileLayer);
            Assert.True(project.HolderDefinition.IsEmpty);

            Assert.Equal(2, tiles.Tiles.GetLength(0));
            Assert.Equal(2, tiles.Tiles.GetLength(1));
            for (int row = 0; row < 2; row++)
            {
                for (int column = 0; column < 2; column++)
                {
                    // The grid is indexed [column, row], while the file name below puts the row
                    // first.
                    var tile = tiles.Tiles[column, row];
                    Assert.Equal(column, tile.Column);
                    Assert.Equal(row, tile.Row);
                    Assert.Equal(string.Format(@"Tiles\Overview_r{0}_c{1}.tif", row, column), tile.GetImageFilename(0, 0));
                }
            }

            // Each new TileData gets its own RegistrationDetails, so setting it on one must not
            // show on another.
            new TileData().RegistrationDetails.IsRegistered = true;
            Assert.False(new TileData().RegistrationDetails.IsRegistered);

            // In this 2 by 2 grid, location (0, 1) encodes to 2 and decodes back to the same
            // point.
            int index = tiles.Tiles.EncodeTileLocation(0, 1);
            Assert.Equal(2, index);
            Assert.Equal(new Point(0, 1), tiles.Tiles.DecodeTileLocation(index));

            // A shift by (12.5, -8) followed by a quarter turn.
            Assert.Equal(new float[] { 0, 1, -1, 0, 8, 12.5f }, tiles.TransformHistory.Aggregate().Elements);
            // In the aggregate above, Elements are m11, m12, m21, m22, dx, dy, so the turn maps
            // the shift (12.5, -8) to the offset (8, 12.5).
            Assert.Equal(2, tiles.TransformHistory.LatestNumberOfPoints());
            Assert.Equal(new PointF(10, 20), tiles.TransformHistory.LatestPoints()[0].Reference);

            Assert.Equal(100e-6 * 884 / 1024, tiles.TileVfw.Value, 15);
        }

        [Fact]
        public void QueuedPyramidJobKeepsItsScaling()
        {
            var job = new PyramidDrawImageJob { SourceData = new PyramidSourceData { Scaling = new Matrix(2, 0, 0, 3, 4, 5) } };
            var project = new PerseusProject();
            typeof(PerseusProject).GetProperty("QueuedPyramidUpdates").SetValue(project, new Queue<PyramidUpdateJob>(new[] { job }));
            string path = Path.GetTempFileName();
            using (var stream = File.Create(path))
            {
                // The serializer takes no known types, an unlimited object graph, keeps extension
                // data and preserves object references.
                new DataContractSerializer(typeof(PerseusProject), null, int.MaxValue, false, true, null).WriteObject(stream, project);
            }

            var read = ProjectImporter.Read(path);
            File.Delete(path);

            var source = Assert.IsType<PyramidDrawImageJob>(read.QueuedPyramidUpdates.Peek()).SourceData;
            // All six matrix elements must come back as they were written.
            Assert.Equal(new float[] { 2, 0, 0, 3, 4, 5 }, source.Scaling.Elements);
        }
    }
}
