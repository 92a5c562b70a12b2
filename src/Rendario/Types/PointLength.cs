/*
 * Pairs two Length coordinates in a point whose coordinate references never change. The unit
 * constructor converts both numbers to meters.
 */
using System;

namespace Rendario.Types
{
    /// <summary>
    /// A point whose coordinates are lengths.
    /// </summary>
    [Serializable]
    public class PointLength
    {
        private readonly Length x;
        private readonly Length y;

        public PointLength(Length x, Length y)
        {
            this.x = x;
            this.y = y;
        }

        public PointLength(double x, double y, LinearUnit unit)
            : this(new Length(x, unit), new Length(y, unit))
        {
        }

        /// <summary>
        /// Empty uses Length.Empty for both coordinates, which is the origin at zero meters.
        /// </summary>
        public static readonly PointLength Empty = new PointLength(Length.Empty, Length.Empty);

        public Length X
        {
            get { return x; }
        }

        public Length Y
        {
            get { return y; }
        }
    }
}
