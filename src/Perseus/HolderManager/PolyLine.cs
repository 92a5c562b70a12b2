/*
 * Open polyline vector shape, stored as an ordered list of points that can be appended to or
 * copied at an offset.
 */
using Rendario.Applications.SAL;
using Rendario.Types;

using System;
using System.Collections.Generic;

namespace Rendario.Applications.Perseus.HolderManager
{
    [Serializable]
    public class PolyLine : VectorObject
    {
        public PolyLine()
        {
            points = new List<PointLength>();
        }

        /// <summary>
        /// Keeps the caller's list object itself, so later changes to that list show up in this
        /// PolyLine.
        /// </summary>
        public PolyLine(List<Rendario.Types.PointLength> points)
        {
            this.points = points;
        }

        public void AddPoint(Rendario.Types.PointLength point)
        {
            points.Add(point);
        }

        /// <summary>
        /// Returns the internal list, so callers can add or remove points directly.
        /// </summary>
        public List<Rendario.Types.PointLength> Points
        {
            get
            {
                return points;
            }
        }

        public override VectorObject GetTranslatedObject(Position offset)
        {
            // Builds a new PolyLine in which each point is its raw X and Y plus the offset's X and
            // Y values, tagged as meters. The offset rotation is not applied, and this object is
            // left unchanged.
            List<PointLength> newPoints = new List<PointLength>(points.Count);
            foreach (PointLength point in points)
                newPoints.Add(new PointLength(point.X.RawValue + offset.X.Value,
                                              point.Y.RawValue + offset.Y.Value,
                                              LinearUnit.Meters));
            return new PolyLine(newPoints);
        }

        #region private fields
        private List<PointLength> points;
        #endregion
    }
}
