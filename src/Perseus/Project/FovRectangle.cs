/*
 * Represents a field of view as a center location, a size and a rotation angle, all in length
 * units. Edges are derived from the center and half the size, with Top above Bottom, so Y grows
 * upward. The point-array constructors build the axis-aligned bounding box of a point set.
 * Intersection rotates each rectangle's corners by its angle into a closed five-point outline and
 * runs a separating-axis test over the edges of both outlines, while Contains checks only the
 * unrotated edges.
 */
using System.Drawing;
using System.Windows;
using System.Windows.Media;
using Rendario.Types;

namespace Rendario.Applications.Perseus.Project
{
    public struct FovRectangle
    {
        public static readonly FovRectangle Empty = new FovRectangle(PointLength.Empty, SizeLength.Empty, Angle.Empty);

        private SizeLength size;
        private PointLength location;
        private Angle angle;

        public FovRectangle(PointLength location, SizeLength size)
            : this(location, size, Angle.Empty)
        {
        }

        public FovRectangle(PointLength location, SizeLength size, Angle angle)
        {
            this.size = size;
            this.location = location;
            this.angle = angle;
        }

        public FovRectangle(Length x, Length y, Length width, Length height)
            : this(x, y, width, height, Angle.Empty)
        {
        }

        public FovRectangle(Length x, Length y, Length width, Length height, Angle angle)
        {
            size = new SizeLength(width, height);
            location = new PointLength(x, y);
            this.angle = angle;
        }
        /// <summary>
        /// Takes the bounding box of the points, converting each float with the given unit, and
        /// drops any angle. Example: points (1,2), (5,3) and (2,8) give width 4, height 6 and
        /// center (3,5). The array needs at least one point, because points[0] seeds the extremes.
        /// </summary>
        public FovRectangle(System.Drawing.PointF[] points, LinearUnit unit)
        {
            float minX = points[0].X;
            float maxX = points[0].X;
            float minY = points[0].Y;
            float maxY = points[0].Y;

            foreach (PointF p in points)
            {
                if (p.X < minX)
                    minX = p.X;

                if (p.X > maxX)
                    maxX = p.X;

                if (p.Y < minY)
                    minY = p.Y;

                if (p.Y > maxY)
                    maxY = p.Y;
            }

            var width = new Length(maxX - minX, unit);
            var height = new Length(maxY - minY, unit);

            size = new SizeLength(width, height);
            // Location is the box center, not its corner, to match how Left, Right, Top and Bottom
            // subtract and add half the size.
            location = new PointLength(new Length(minX, unit) + (width / 2), new Length(minY, unit) + (height / 2));
            angle = Angle.Empty;
        }

        /// <summary>
        /// Same bounding-box construction for points that already carry units; the comparisons and
        /// arithmetic rely on Length's operators.
        /// </summary>
        public FovRectangle(PointLength[] points)
        {
            var minX = points[0].X;
            var maxX = points[0].X;
            var minY = points[0].Y;
            var maxY = points[0].Y;

            foreach (PointLength p in points)
            {
                if (p.X < minX)
                    minX = p.X;

                if (p.X > maxX)
                    maxX = p.X;

                if (p.Y < minY)
                    minY = p.Y;

                if (p.Y > maxY)
                    maxY = p.Y;
            }

            var width = maxX - minX;
            var height = maxY - minY;

            size = new SizeLength(width, height);
            location = new PointLength(minX + (width / 2), minY + (height / 2));
            angle = Angle.Empty;
        }

        /// <summary>
        /// Because Location is the center, growing the width by w moves Left and Right outward by
        /// w/2 each, and the location itself does not move.
        /// </summary>
        public void Inflate(Length width, Length height)
        {
            this.size.Width += width;
            this.size.Height += height;
        }
        /// <summary>
        ///     Gets or sets the size.
        /// </summary>
        public SizeLength Size
        {
            get { return size; }
            set { size = value; }
        }

        /// <summary>
        ///     Gets or sets the location.
        /// </summary>
        public PointLength Location
        {
            get { return location; }
            set { location = value; }
        }

        /// <summary>
        ///     Gets width
        /// </summary>
        public Length Width
        {
            get { return size.Width; }
        }

        /// <summary>
        ///     Gets height
        /// </summary>
        public Length Height
        {
            get { return size.Height; }
        }

        public Length Left
        {
            get
            {
                // Edges need both Location and Size; if either is null, Length.Empty is returned
                // instead of throwing.
                if (Location != null && Size != null)
                    return Location.X - (Size.Width / 2);
                else
                    return Length.Empty;
            }
        }

        public Length Right
        {
            get
            {
                if (Location != null && Size != null)
                    return Location.X + (Size.Width / 2);
                else
                    return Length.Empty;
            }
        }

        public Length Top
        {
            get
            {
                // Top is the center plus half the height, so Y is taken to increase upward;
                // location (10,10) with size (4,2) gives Top 11 and Bottom 9.
                if (Location != null && Size != null)
                    return Location.Y + (Size.Height / 2);
                else
                    return Length.Empty;
            }
        }

        public Length Bottom
        {
            get
            {
                if (Location != null && Size != null)
                    return Location.Y - (Size.Height / 2);
                else
                    return Length.Empty;
            }
        }

        public Angle Angle
        {
            get { return angle; }
            set { angle = value; }
        }

        /// <summary>
        /// Two rectangles are equal when their angles and all four derived edges match, which needs
        /// both locations to be non-null; a rectangle with a null location equals nothing, not even
        /// itself.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is FovRectangle)
            {
                var other = (FovRectangle)obj;

                if (other.location != null && location != null)
                {
                    if (other.Angle == Angle &&
                        other.Left == Left &&
                        other.Right == Right &&
                        other.Top == Top &&
                        other.Bottom == Bottom)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// True only when all three fields are null; the constructors never produce that from non-null
        /// arguments.
        /// </summary>
        public bool IsNull()
        {
            return
                size == null &&
                location == null &&
                angle == null;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Inclusive on every edge and ignores Angle, so a rotated rectangle is tested as its
        /// unrotated box. With Left 8, Right 12, Bottom 9 and Top 11, the point (12,9) counts as
        /// contained.
        /// </summary>
        public bool Contains(PointLength stagePoint)
        {
            return
                Left <= stagePoint.X &&
                Right >= stagePoint.X &&
                Top >= stagePoint.Y &&
                Bottom <= stagePoint.Y;
        }

        /// <summary>
        /// Corners run clockwise from top-left, and the first corner is repeated so that
        /// consecutive pairs cover all four edges. Rotation is by Angle in degrees about the
        /// coordinate origin (0,0).
        /// </summary>
        private System.Windows.Point[] GetTransformedPoints()
        {
            var points =
                new System.Windows.Point[]
                {
                    new System.Windows.Point(Left.RawValue, Top.RawValue),
                    new System.Windows.Point(Right.RawValue, Top.RawValue),
                    new System.Windows.Point(Right.RawValue, Bottom.RawValue),
                    new System.Windows.Point(Left.RawValue, Bottom.RawValue),
                    new System.Windows.Point(Left.RawValue, Top.RawValue),
                };
            Matrix matrix = Matrix.Identity;
            matrix.RotateAt(Angle.GetValue(AngleUnit.Degrees), 0, 0);
            matrix.Transform(points);

            return points;
        }

        /// <summary>
        /// based on the Separating axis theorem (SAT-theorem)
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public bool IntersectsWith(FovRectangle other)
        {
            var a = GetTransformedPoints();
            var b = other.GetTransformedPoints();

            // The rectangles overlap only if no edge of either outline separates them. Each
            // AxisSeparation call checks only the edges of its first argument, so both orders are
            // needed to cover all eight edges.
            return AxisSeparation(a, b) && AxisSeparation(b, a);
        }
        
        /// <summary>
        /// Walks the edges a[0]-a[1] through a[3]-a[4], stops at the first one that separates, and
        /// returns true when none does. The third point passed is a corner of the same outline that
        /// lies off that edge: a[p+1], or a[2] for the last edge, where a[p+1] would run past the
        /// array. It tells which side of the edge the rectangle itself lies on.
        /// </summary>
        private bool AxisSeparation(System.Windows.Point[] a, System.Windows.Point[] b)
        {
            bool isOnSameSide = true;

            for (int processedPoints = 1; processedPoints < a.Length && isOnSameSide; ++processedPoints)
            {
                System.Windows.Point processed;

                if (processedPoints + 1 == a.Length)
                {
                    processed = a[processedPoints - 2];
                }
                else
                {
                    processed = a[processedPoints + 1];
                }

                isOnSameSide = isOnSameSide &&
                               !DoAxisSeparationTest(a[processedPoints - 1], a[processedPoints], processed, b);
            }

            return isOnSameSide;
        }

        /// <summary>
        /// Builds the normal (-dy, dx) of edge x1→x2 and signs each point by its dot product with
        /// the vector from x1. The edge separates only if every point of the other outline falls on
        /// the side opposite x3. Example: edge (0,0)→(2,0) gives normal (0,2); x3 at (2,2) scores
        /// 4, which is positive; another point at (5,-1) scores -2, the opposite side. A score of
        /// exactly zero counts as positive, so outlines that only touch are not separated.
        /// </summary>
        private static bool DoAxisSeparationTest(System.Windows.Point x1, System.Windows.Point x2, System.Windows.Point x3, System.Windows.Point[] otherQuadPoints)
        {
            var x1x2 = x2 - x1;

            var perpendicularAxis = new Vector(-x1x2.Y, x1x2.X);

            bool processedPointOnPositiveSide =
                perpendicularAxis.X * (x3.X - x1.X) + perpendicularAxis.Y * (x3.Y - x1.Y) >= 0;

            foreach (var otherPoint in otherQuadPoints)
            {

                bool checkedPointOnPositiveSide = perpendicularAxis.X * (otherPoint.X - x1.X) + perpendicularAxis.Y * (otherPoint.Y - x1.Y) >= 0;

                if (checkedPointOnPositiveSide == processedPointOnPositiveSide)
                {
                    return false;
                }
            }

            return true;

        }
    }
}
