/*
 * Holds a display color and a gray range for color correlation, defaulting to cyan over 0 to 255.
 */
using System;
using System.Drawing.Drawing2D;
using System.Drawing;

namespace Rendario.Applications.Perseus.Project
{
    [Serializable]
    public class ColorCorrelationData
    {
        public ColorCorrelationData()
        {
        }

        #region private fields
        private Color color = Color.Cyan;
        /// <summary>
        /// The setters store any int without checking that GrayMin stays at or below GrayMax.
        /// </summary>
        int grayMin = 0;
        int grayMax = 255;
        #endregion

        #region properties
        public Color Color
        {
            get
            {
                return this.color;
            }

            set
            {
                this.color = value;
            }
        }
        public int GrayMin
        {
            get
            {
                return this.grayMin;
            }

            set
            {
                this.grayMin = value;
            }
        }

        public int GrayMax
        {
            get
            {
                return this.grayMax;
            }

            set
            {
                this.grayMax = value;
            }
        }
        #endregion
    }
}
