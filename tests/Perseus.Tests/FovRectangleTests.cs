/*
 * Checks FovRectangle geometry in millimeters, where the location is the center and Y grows toward
 * Top. Intersection takes the angle into account, while Contains tests only the unrotated box.
 * Bounding boxes are built from PointF or PointLength sets, and Inflate splits its growth over
 * both sides. Equality covers the edges and the angle, and the default value reports IsNull.
 */
using System.Drawing;
using Rendario.Applications.Perseus.Project;
using Rendario.Types;
using Xunit;

namespace Perseus.Tests
{
    public class FovRectangleTests
    {
        /// <summary>
        /// Builds a rectangle from a center and a size given in millimeters, plus an angle in
        /// degrees that defaults to 0.
        /// </summary>
        private static FovRectangle Rectangle(double x, double y, double width, double height, double degrees = 0)
        {
            return new FovRectangle(new PointLength(x, y, LinearUnit.Millimeters),
                new SizeLength(width, height, LinearUnit.Millimeters), new Angle(degrees, AngleUnit.Degrees));
        }

        private static PointLength Point(double x, double y)
        {
            return new PointLength(x, y, LinearUnit.Millimeters);
        }

        [Fact]
        public void IntersectsOnlyWhenTheOutlinesOverlap()
        {
            var a = Rectangle(0, 0, 2, 2);

            // a spans -1 to 1 on both axes, and the box at x 10 spans 9 to 11, so the two miss
            // each other in either order; the box at (1.5, 0.5) spans 0.5 to 2.5 and -0.5 to 1.5,
            // so it overlaps a.
            Assert.False(a.IntersectsWith(Rectangle(10, 0, 2, 2)));
            Assert.False(Rectangle(10, 0, 2, 2).IntersectsWith(a));
            Assert.True(a.IntersectsWith(Rectangle(1.5, 0.5, 2, 2)));
        }

        [Fact]
        public void RotationDecidesIntersection()
        {
            // A long thin strip about the origin, turned onto the diagonal, reaches a square that
            // its unrotated box misses; turned upright, it leaves a square that its box covers.
            var square = Rectangle(3, 3, 1, 1);
            // The strip spans x -5 to 5 and y -0.5 to 0.5, and the square spans 2.5 to 3.5 on both
            // axes; at 45° the strip's axis passes through (3, 3), about 4.24 mm from the center,
            // within its half length of 5.
            Assert.False(Rectangle(0, 0, 10, 1).IntersectsWith(square));
            Assert.True(Rectangle(0, 0, 10, 1, 45).IntersectsWith(square));

            var side = Rectangle(4, 0, 1, 1);
            // The side square spans x 3.5 to 4.5 inside the flat strip; turned 90°, the strip
            // spans only x -0.5 to 0.5.
            Assert.True(Rectangle(0, 0, 10, 1).IntersectsWith(side));
            Assert.False(Rectangle(0, 0, 10, 1, 90).IntersectsWith(side));
        }

        [Fact]
        public void ContainsCountsEdgesAndIgnoresTheAngle()
        {
            var strip = Rectangle(0, 0, 10, 1, 45);

            // (5, -0.5) is exactly the corner of the unrotated box, so edges count; y 0.6 lies
            // outside it; and (3, 3) lies on the rotated strip's axis, yet Contains still rejects
            // it.
            Assert.True(strip.Contains(Point(5, -0.5)));
            Assert.False(strip.Contains(Point(5, 0.6)));
            Assert.False(strip.Contains(Point(3, 3)));
        }

        [Fact]
        public void BoundingBoxOfPointsAndInflate()
        {
            // X runs from 1 to 5 and Y from 2 to 8 mm, giving a width of 4 mm, a height of 6 mm
            // and a center of (3, 5) mm, with Top at the larger Y.
            var box = new FovRectangle(new[] { new PointF(1, 2), new PointF(5, 3), new PointF(2, 8) }, LinearUnit.Millimeters);

            Assert.Equal(0.004, box.Width.Value, 15);
            Assert.Equal(0.006, box.Height.Value, 15);
            Assert.Equal(0.003, box.Location.X.Value, 15);
            Assert.Equal(0.005, box.Location.Y.Value, 15);
            Assert.Equal(0.008, box.Top.Value, 15);
            Assert.Equal(0.002, box.Bottom.Value, 15);

            // A width growth of 2 mm moves each side out by 1 mm, so Left goes from 1 to 0, Right
            // from 5 to 6, and the center stays at 3.
            box.Inflate(new Length(2, LinearUnit.Millimeters), Length.Empty);
            Assert.Equal(0.0, box.Left.Value, 15);
            Assert.Equal(0.006, box.Right.Value, 15);
            Assert.Equal(0.003, box.Location.X.Value, 15);

            // The order of the points does not matter: Left is the smallest X and Top the largest
            // Y.
            var fromLengths = new FovRectangle(new[] { Point(5, 3), Point(1, 2), Point(2, 8) });
            Assert.Equal(0.001, fromLengths.Left.Value, 15);
            Assert.Equal(0.008, fromLengths.Top.Value, 15);
        }

        [Fact]
        public void EqualsComparesEdgesAndAngle()
        {
            // Both rectangles describe a 4 by 6 mm box centered at (3, 5) mm, and the test expects
            // them to be equal.
            var fromPoints = new FovRectangle(new[] { new PointF(1, 2), new PointF(5, 8) }, LinearUnit.Millimeters);
            var fromLengths = new FovRectangle(new Length(3, LinearUnit.Millimeters), new Length(5, LinearUnit.Millimeters),
                new Length(4, LinearUnit.Millimeters), new Length(6, LinearUnit.Millimeters));

            Assert.True(fromPoints.Equals(fromLengths));
            // The edges match, but the 10° angle alone makes the rectangles unequal.
            Assert.False(fromPoints.Equals(Rectangle(3, 5, 4, 6, 10)));
            // The default value does not equal even itself and reports IsNull, while Empty is not
            // null.
            Assert.False(default(FovRectangle).Equals(default(FovRectangle)));
            Assert.True(default(FovRectangle).IsNull());
            Assert.False(FovRectangle.Empty.IsNull());
        }
    }
}
