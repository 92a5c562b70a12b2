using System;

namespace Rendario.Types
{
    /// <summary>
    /// A width and a height given as lengths.
    /// </summary>
    [Serializable]
    public class SizeLength
    {
        private Length width;
        private Length height;

        public SizeLength(Length width, Length height)
        {
            this.width = width;
            this.height = height;
        }

        public SizeLength(double width, double height, LinearUnit unit)
            : this(new Length(width, unit), new Length(height, unit))
        {
        }

        /// <summary>
        /// A new zero size each time, since a size can be changed.
        /// </summary>
        public static SizeLength Empty
        {
            get { return new SizeLength(Length.Empty, Length.Empty); }
        }

        public Length Width
        {
            get { return width; }
            set { width = value; }
        }

        public Length Height
        {
            get { return height; }
            set { height = value; }
        }
    }
}
