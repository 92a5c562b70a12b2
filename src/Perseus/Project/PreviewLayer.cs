/*
 * Layer group that also implements IColorLayer through a beam type, colour correlation entries and
 * an inversion flag.
 */
using System;
using System.Collections.ObjectModel;
using System.Drawing.Imaging;
using System.Runtime.Serialization;
using Rendario.Common.Metadata;

namespace Rendario.Applications.Perseus.Project
{
	/// <summary>
	/// The KnownType attributes name the image layer types the serializer may meet while reading
	/// this layer.
	/// </summary>
	[Serializable]
	[KnownType(typeof(ImageLayer))]
	[KnownType(typeof(LargeImageLayer))]
	public class PreviewLayer : LayerGroup, IColorLayer
	{
		private bool inverted;

		public BeamType BeamType { get; private set; }

		public ObservableCollection<ColorCorrelationData> ColorCorrelationData { get; private set; }

		public bool IsInverted
		{
			get { return inverted; }
			set { inverted = value; }
		}
	}
}
