using System.Collections.Generic;
using System.Drawing.Drawing2D;

namespace Rendario.Applications.Perseus.Project
{
	public static class TransformHistoryExtensions
	{
		/// <summary>
		/// Aggregates the transforms in the collection to produce a cumulative transform.
		/// </summary>
		/// <param name="self">The list of transforms to aggregate.</param>
		/// <returns>Cumulative transform.</returns>
		public static Matrix Aggregate(this IList<TransformData> self)
		{
			var result = new Matrix();

			foreach(var transform in self)
			{
				result.Multiply(transform.Transform, MatrixOrder.Append);
			}

			return result;
		}

		public static int LatestNumberOfPoints(this IList<TransformData> self)
		{
			var result = 0;

			//iterate backwards finding the first one that has points
			for(var i = self.Count - 1; i >= 0; --i)
			{
				var td = self[i];
				if(td.Points != null && td.Points.Count > 0)
				{
					result = td.Points.Count;
					break;
				}
			}

			return result;
		}

		public static IList<PointMapping> LatestPoints(this IList<TransformData> self)
		{
			IList<PointMapping> result = null;

			//iterate backwards finding the first one that has points
			for(var i = self.Count - 1; i >= 0; --i)
			{
				var td = self[i];
				if(td.Points != null && td.Points.Count > 0)
				{
					result = td.Points;
					break;
				}
			}

			return result;
		}
	}
}
