using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Runtime.Serialization;

namespace Rendario.Applications.Perseus.Project
{
	/// <summary>
	/// Describes the history of transforms applied to a visible layer.
	/// </summary>
	[Serializable]
	public class TransformData : IDisposable
	{
		private readonly float[] matrixValues = new float[6];

		[NonSerialized]
		private Matrix transform;

		private bool disposed;

		[OnDeserialized]
		internal void OnDeserialized(StreamingContext context)
		{
			transform = new Matrix(matrixValues[0], matrixValues[1], matrixValues[2], matrixValues[3],
					matrixValues[4], matrixValues[5]);
		}

		/// <summary>
		/// Gets the transformation matrix.
		/// </summary>
		public Matrix Transform
		{
			get { return transform; }
		}

		/// <summary>
		/// Gets a description of the source of this particular transform.
		/// </summary>
		public string Description { get; private set; }

		public IList<PointMapping> Points { get; private set; }

		public void Dispose()
		{
			if(!disposed)
			{
				OnDispose(true);

				disposed = true;
				GC.SuppressFinalize(this);
			}
		}

		protected virtual void OnDispose(bool disposing)
		{
			if(disposing && transform != null)
			{
				transform.Dispose();
				transform = null;
			}
		}

		~TransformData()
		{
			OnDispose(false);
		}
	}
}
