using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Drawing;

namespace Rendario.Applications.Perseus.Project
{
    /// <summary> Contains data, which is displayed in the CorrelationControl and used for LM-TEM correlation.
    /// For each fiducial there is one zero or more points located in the LM image and the same number of
    /// points in the TEM image. The points in one image need not be in the same order as in the other image.
    /// This makes it possible to flip one of the images and drag the points as if they were on the same side
    /// of the sample. </summary>
    [Serializable]
    public class CorrelationData
    {
        #region public fields
        public const int SupportedPoints = 3;
        #endregion

        #region public properties
        public IList<KeyValuePair<PointF, PointF>> Points
        {
            get { return this.points.AsReadOnly(); }
        }

        public bool IsReflectedX
        {
            get { return this.isReflectedX; }
            set { this.isReflectedX = value; }
        }

        public bool IsReflectedY
        {
            get { return this.isReflectedY; }
            set { this.isReflectedY = value; }
        }
        #endregion
        
        #region private fields
        private readonly List<KeyValuePair<PointF, PointF>> points = new List<KeyValuePair<PointF, PointF>>();
        private bool isReflectedX;
        private bool isReflectedY;

        private static readonly Matrix yReflectionMatrix = new Matrix(-1, 0, 0, 1, 0, 0);
        private static readonly Matrix xReflectionMatrix = new Matrix(1, 0, 0, -1, 0, 0);
        #endregion
    }
}
