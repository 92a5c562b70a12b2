/*
 * Checks that GenerateColorMap maps each gray level in the given ranges to a tint scaled by that
 * level, with wrapping ranges and averaged overlaps. It also checks that an annotation layer's
 * angle is its stage rotation, normalized.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Rendario.Applications.Perseus.Project;
using Rendario.Types;
using Xunit;

namespace Perseus.Tests
{
    public class LayerTests
    {
        [Fact]
        public void ColorMapTintsEachGrayRange()
        {
            // ToDictionary would throw on a repeated key, so the map must hold one entry per gray
            // level, even where ranges overlap.
            var maps = VisibleLayerBase.GenerateColorMap(new List<ColorCorrelationData>
            {
                new ColorCorrelationData { Color = Color.FromArgb(255, 0, 0), GrayMin = 10, GrayMax = 20 },
                new ColorCorrelationData { Color = Color.FromArgb(0, 0, 255), GrayMin = 250, GrayMax = 5 },
                new ColorCorrelationData { Color = Color.FromArgb(0, 255, 0), GrayMin = 18, GrayMax = 22 }
            }).ToDictionary(m => (int)m.OldColor.R, m => m.NewColor);

            // 10..22, then the wrapping range: 250..255 and 0..5.
            Assert.Equal(13 + 6 + 6, maps.Count);
            // Each tint is scaled by gray over 255, so level 15 of full red gives 15 * 255 / 255 =
            // 15.
            Assert.Equal(Color.FromArgb(15, 0, 0), maps[15]);
            Assert.Equal(Color.FromArgb(0, 0, 252), maps[252]);
            Assert.Equal(Color.FromArgb(0, 0, 3), maps[3]);
            Assert.Equal(Color.FromArgb(0, 0, 250), maps[250]);
            Assert.Equal(Color.FromArgb(0, 0, 255), maps[255]);
            Assert.Equal(Color.FromArgb(0, 0, 5), maps[5]);
            // Level 20 lies in both the red and green ranges, and the tints (20, 0, 0) and (0, 20,
            // 0) average to (10, 10, 0).
            Assert.Equal(Color.FromArgb(10, 10, 0), maps[20]);
            Assert.Equal(Color.FromArgb(0, 22, 0), maps[22]);
        }

        [Fact]
        public void AnnotationAngleIsTheStageRotation()
        {
            var layer = new AnnotationLayer();
            layer.StagePosition = new Rendario.Applications.SAL.Position { X = new Length(1, LinearUnit.Millimeters) };

            layer.Angle = new Angle(-Math.PI / 2);

            // -π/2 is stored as -π/2 + 2π = 3π/2, the getter returns that rotation, and X is kept.
            Assert.Equal(3 * Math.PI / 2, layer.StagePosition.R.Value, 12);
            Assert.Equal(layer.StagePosition.R, layer.Angle);
            Assert.Equal(0.001, layer.StagePosition.X.Value, 15);
            // A null angle is refused with ArgumentNullException.
            Assert.Throws<ArgumentNullException>(() => layer.Angle = null);

            layer.AcquisitionParameters["Hfw"] = new Length(1e-4);
            // Each layer has its own parameter dictionary, so writing to one leaves a new layer's
            // dictionary empty.
            Assert.Empty(new AnnotationLayer().AcquisitionParameters);
        }
    }
}
