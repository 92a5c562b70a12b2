/*
 * Common state for layers that can be drawn: visibility, opacity, selection, expansion, name,
 * inversion and a transform history. Derived layers restore their own state by overriding
 * OnDeserialized, which the attribute-marked callback forwards to. GenerateColorMap turns colour
 * correlation ranges into ColorMap entries that remap each gray level to a tint, and blends the
 * entries where ranges overlap.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing.Imaging;
using Maps.Common.Services.LoggingService;

namespace Rendario.Applications.Perseus.Project
{
	/// <summary>
	/// An image layer that can be seen.
	/// </summary>
	[Serializable]
	public abstract class VisibleLayerBase : IVisibleLayer, IColorLayer
	{
		/// <summary>
		/// Exposed only as IList, so callers can add or remove entries but cannot replace the
		/// collection itself.
		/// </summary>
		private ObservableCollection<TransformData> transformHistory = new ObservableCollection<TransformData>();
		private bool visible = true;
		private double opacity = 1.0;
		private bool isSelected;
		private bool isExpanded;
		private string displayName;
		private bool inverted;

		/// <summary>
		/// The serializer calls this attribute-marked method. It forwards to the virtual hook, so
		/// subclasses such as TileLayer extend restore logic without needing their own attribute.
		/// </summary>
		[OnDeserialized]
		internal void OnDeserializedPrivate(StreamingContext context)
		{
			OnDeserialized(context);
		}

		/// <summary>
		/// Empty here. TileLayer's override calls base first and then rebuilds its tiles.
		/// </summary>
		protected virtual void OnDeserialized(StreamingContext context)
		{
		}

		public IList<TransformData> TransformHistory
		{
			get { return transformHistory; }
		}

		public bool Visible
		{
			get { return visible; }
			set { visible = value; }
		}

		public double Opacity
		{
			get { return opacity; }
			set { opacity = value; }
		}

		public bool IsSelected
		{
			get { return isSelected; }
			set { isSelected = value; }
		}

		public bool IsExpanded
		{
			get { return isExpanded; }
			set { isExpanded = value; }
		}

		public Guid Guid { get; protected set; }

		public string DisplayName
		{
			get { return displayName; }
			set { displayName = value; }
		}

		public ObservableCollection<ColorCorrelationData> ColorCorrelationData { get; private set; }

		public bool IsInverted
		{
			get { return inverted; }
			set { inverted = value; }
		}

		/// <summary>
		/// For each correlation entry, every gray level from 0 to 255 inside its range maps to that
		/// gray tinted by the entry's colour. A level already claimed by an earlier entry gets the
		/// average of the earlier result and the new tint. The range wraps when GrayMin exceeds
		/// GrayMax: min 200 and max 50 cover 200–255 and 0–50. The result has one ColorMap per
		/// distinct gray level.
		/// </summary>
		public static ColorMap[] GenerateColorMap(IList<ColorCorrelationData> colorDatas)
		{
			// Keyed by the opaque gray colour, so a later entry finds the earlier result for the
			// same level and blends with it.
			var colorMaps = new Dictionary<System.Drawing.Color, ColorMap>();
			foreach(var map in colorDatas)
			{
				for(var grayValue = 0; grayValue <= 255; grayValue++)
				{
					//These are the gray values to process
					if((grayValue >= map.GrayMin && grayValue <= map.GrayMax) || (map.GrayMin > map.GrayMax && (grayValue >= map.GrayMin || grayValue <= map.GrayMax)))
					{
						//Could be a gray value provided that when all the RGB values are the same
						//Because we added transparency the Alpha channel can be ignored
						var correlatedColor = System.Drawing.Color.FromArgb(grayValue, grayValue, grayValue);
						System.Drawing.Color tint;
						//If that value already exists in our map list, we'll need to tint it
						//Otherwise we just tint it in respect to itself to match the individual color
						if(colorMaps.ContainsKey(correlatedColor))
						{
							// A level covered by more than one entry is averaged with its previous
							// colour. Three overlapping entries therefore weight the last one by
							// half, not a third.
							tint = Join(colorMaps[correlatedColor].NewColor, Tint(correlatedColor, map.Color));
						}
						else
						{
							tint = Tint(correlatedColor, map.Color);
						}

						// Overwrites any earlier entry, keeping exactly one map per gray level.
						colorMaps[correlatedColor] = new ColorMap() { OldColor = correlatedColor, NewColor = tint };
					}
				}
			}
			// An empty colorDatas list yields an empty array.
			return new List<ColorMap>(colorMaps.Values).ToArray();
		}

		/// <summary>
		/// Scales each tint channel by the source brightness. Gray 128 with tint (255, 0, 100)
		/// gives (128, 0, 50), because 128 / 255 × 100 ≈ 50.2 rounds to 50. The result is opaque.
		/// </summary>
		private static System.Drawing.Color Tint(System.Drawing.Color source, System.Drawing.Color tint)
		{
			// A Transparent tint short-circuits to Transparent instead of scaling zero channels
			// into opaque black.
			if(tint == System.Drawing.Color.Transparent)
			{
				return System.Drawing.Color.Transparent;
			}

			return System.Drawing.Color.FromArgb(
				Convert.ToInt16(source.R / (double)255 * tint.R),
				Convert.ToInt16(source.G / (double)255 * tint.G),
				Convert.ToInt16(source.B / (double)255 * tint.B));
		}

		private static System.Drawing.Color Join(System.Drawing.Color source, System.Drawing.Color tint)
		{
			// A Transparent incoming tint wins outright and discards the earlier blended colour.
			if(tint == System.Drawing.Color.Transparent)
			{
				return System.Drawing.Color.Transparent;
			}

			// Integer averaging truncates: 255 and 0 give 127.
			var red = (source.R + tint.R) / 2;
			var green = (source.G + tint.G) / 2;
			var blue = (source.B + tint.B) / 2;
			// Alpha is averaged too. Joining an earlier Transparent result (alpha 0) with an
			// opaque tint gives alpha 127, a half-transparent colour.
			var alpha = (source.A + tint.A) / 2;

			return System.Drawing.Color.FromArgb(alpha, red, green, blue);
		}
	}
}
