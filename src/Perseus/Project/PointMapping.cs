/*
 * Serializable pair linking a reference point to its microscope point.
 */
using System.Drawing;

namespace Rendario.Applications.Perseus.Project
{
	[System.Serializable]
	public class PointMapping
	{
		public PointF Reference { get; set; }

		public PointF Microscope { get; set; }
	}
}
