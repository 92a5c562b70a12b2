/*
 * Describes a grid of microscope tiles: stage origin, scan resolution, pixel size, field widths,
 * overlaps, channel and plane counts, and the tile records themselves. The live tiles sit in a
 * two-dimensional [column, row] array wrapped by ObservableTileDataArray. That array is not
 * serialized; the serializer keeps a flat copy instead. After deserialization, the base class
 * callback reaches the OnDeserialized override, which rebuilds the grid from the flat copy using
 * Columns and Rows and then drops the copy. The flat copy and the wrapper's encode and decode
 * helpers share one index rule: column + Columns × row.
 */
using System.Collections;
using System.Collections.Generic;
using Rendario.Applications.SAL;
using Rendario.Types;
using System;
using Maps.Common.Services.LoggingService;
using System.Runtime.Serialization;
using System.Drawing.Drawing2D;
using System.Drawing;

namespace Rendario.Applications.Perseus.Project
{
	[System.Serializable]
	public class TileLayer : VisibleLayerBase
	{
		private MicroscopePlatform platform;
		private ObservableDictionary<string, object> acquisitionParameters;
		private Position origin;
		private ScanResolution scanResolution = ScanResolution.Preset_512x442;
		private Length pixelSize = new Length(0.1953125, LinearUnit.Micrometers);
		private Length tileHfw = new Length(100, LinearUnit.Micrometers);
		/// <summary>
		/// Starts at zero and has no setter here.
		/// </summary>
		private Length totalHfw = new Length(0, LinearUnit.Micrometers);
		/// <summary>
		/// Columns and rows can only be read from outside, and RehydrateTiles sizes the rebuilt
		/// grid from them.
		/// </summary>
		private uint columns;
		private uint rows;
		private int planes = 1;
		private int channels;
		private List<Guid> channelGuids = new List<Guid>();
		private Percentage overlapVertical = new Percentage(10);
		private Percentage overlapHorizontal = new Percentage(10);
		private bool showGridLines = true;

		/// <summary>
		/// Skipped by the serializer, so after deserialization it is only set when RehydrateTiles
		/// finds tiles to restore.
		/// </summary>
		[NonSerialized]
		private ObservableTileDataArray tiles;

		/// <summary>
		/// Flat copy of the grid written by the serializer, laid out row by row at index column +
		/// Columns × row. RehydrateTiles clears it once the grid is rebuilt.
		/// </summary>
		private TileData[] tilesForSerialization;

		/// <summary>
		/// Reached through the base class's [OnDeserialized] forwarder. Calling base first runs any
		/// base restore work before the tiles are rebuilt.
		/// </summary>
		protected override void OnDeserialized(StreamingContext context)
		{
			base.OnDeserialized(context);

			RehydrateTiles();
		}

		public MicroscopePlatform Platform
		{
			get { return platform; }
			set { platform = value; }
		}

		public IDictionary<string, object> AcquisitionParameters
		{
			get { return acquisitionParameters; }
		}

		/// <summary>
		/// Identifies where the upper left corner tile's center is.
		/// </summary>
		public Position Origin
		{
			get { return origin; }
			set { origin = value; }
		}

		public ScanResolution ScanResolution
		{
			get { return scanResolution; }
			set { scanResolution = value; }
		}

		public Length PixelSize
		{
			get { return pixelSize; }
			set { pixelSize = value; }
		}

		public Length TileHfw
		{
			get { return tileHfw; }
			set { tileHfw = value; }
		}

		public Length TileVfw
		{
			get
			{
				// Vertical field width follows the scan aspect ratio. For example, 100 µm wide
				// with Width 512 and Height 442 gives 100 × 442 / 512 ≈ 86.3 µm.
				return tileHfw * ScanResolution.Height / ScanResolution.Width;
			}
		}

		public Length TotalHfw
		{
			get { return totalHfw; }
		}

		public uint Columns
		{
			get { return columns; }
		}

		public uint Rows
		{
			get { return rows; }
		}

		public int Planes
		{
			get { return planes; }
			set { planes = value; }
		}

		public int Channels
		{
			get { return channels; }
		}

		public IList<Guid> ChannelGuids
		{
			get { return channelGuids; }
		}

		public Percentage OverlapVertical
		{
			get { return overlapVertical; }
			set { overlapVertical = value; }
		}

		public Percentage OverlapHorizontal
		{
			get { return overlapHorizontal; }
			set { overlapHorizontal = value; }
		}

		public bool ShowGridLines
		{
			get { return showGridLines; }
			set { showGridLines = value; }
		}

		public ObservableTileDataArray Tiles
		{
			get { return tiles; }
		}

		/// <summary>
		/// Turns the flat deserialized tile array back into the [column, row] grid and installs it
		/// in a new wrapper.
		/// </summary>
		private void RehydrateTiles()
		{
			// A null or empty flat array rebuilds nothing and leaves tiles as the serializer left
			// it.
			if(tilesForSerialization != null && tilesForSerialization.Length > 0)
			{
				// Sized from the deserialized Columns and Rows. A flat array shorter than Columns
				// × Rows throws IndexOutOfRangeException during the copy, and surplus entries are
				// ignored.
				var newTiles = new TileData[Columns, Rows];

				//assumes the number of rows/columns has not changed since serialization
				for(int k = newTiles.GetLength(0), j = 0; j < k; j++)
				{
					for(int i = 0; i < newTiles.GetLength(1); i++)
					{
						// k is the column count. With 3 columns, the tile at column 1, row 2 comes
						// from flat index 1 + 3 × 2 = 7.
						newTiles[j, i] = tilesForSerialization[j + k * i];
					}
				}

				// A fresh wrapper owned by this layer replaces any earlier one before the grid is
				// handed to it.
				tiles = new ObservableTileDataArray(this);
				this.Tiles.Set(newTiles);
				// Releases the flat copy, so the wrapper is the only holder of the tiles from here
				// on.
				tilesForSerialization = null;
			}
		}

		/// <summary>
		/// Pairs an old and a new row, column, file name and full path for one channel. The
		/// constructor marks unset positions with -1 and unset names with empty strings.
		/// </summary>
		private class TileMoveRecord
		{
			public int OldRow { get; set; }
			public int OldColumn { get; set; }
			public string OldFileName { get; set; }
			public string OldFullPath { get; set; }
			public int NewRow { get; set; }
			public int NewColumn { get; set; }
			public string NewFileName { get; set; }
			public string NewFullPath { get; set; }
			public int Channel { get; set; }

			public TileMoveRecord()
			{
				OldRow = -1;
				OldColumn = -1;
				OldFileName = string.Empty;
				OldFullPath = string.Empty;
				NewRow = -1;
				NewColumn = -1;
				NewFileName = string.Empty;
				NewFullPath = string.Empty;
				Channel = 0;
			}
		}

		/// <summary>
		/// Enumerable wrapper over the [column, row] tile grid. Dimension 0 counts columns and
		/// dimension 1 counts rows, which EncodeTileLocation and DecodeTileLocation both rely on.
		/// </summary>
		public class ObservableTileDataArray : IEnumerable
		{
			private TileLayer owner;
			/// <summary>
			/// Starts as an empty 0 × 0 grid, so GetLength and enumeration work before Set is
			/// called.
			/// </summary>
			private TileData[,] tiles = new TileData[0, 0];

			public ObservableTileDataArray(TileLayer owner)
			{
				this.owner = owner;
			}

			public TileData this[int column, int row]
			{
				get { return tiles[column, row]; }
				set { tiles[column, row] = value; }
			}

			/// <summary>
			/// Gets a unique index value for a tile based on its row/column coordinates.
			/// </summary>
			/// <param name="column">Tile column.</param>
			/// <param name="row">Tile row.</param>
			/// <returns>Unique integer.</returns>
			public int EncodeTileLocation(int column, int row)
			{
				// With 4 columns, column 2 and row 3 encode to 2 + 4 × 3 = 14.
				return column + (tiles.GetLength(0) * row);
			}

			/// <summary>
			/// Returns the X and Y coordinates (in that order) for the specified index.
			/// </summary>
			public Point DecodeTileLocation(int index)
			{
				// Reverses EncodeTileLocation: 14 with 4 columns gives X = 14 % 4 = 2 and Y = 14 /
				// 4 = 3. On a 0 × 0 grid the division throws DivideByZeroException.
				return new Point(index % tiles.GetLength(0), index / tiles.GetLength(0));
			}

			public int GetLength(int dimension)
			{
				return tiles.GetLength(dimension);
			}

			internal void Set(TileData[,] newTiles)
			{
				// A null argument resets to an empty grid instead of storing null, so GetLength
				// and enumeration stay usable.
				this.tiles = newTiles ?? new TileData[0, 0];
			}

			public IEnumerator GetEnumerator()
			{
				// Multidimensional arrays enumerate with the last index fastest, so tiles come out
				// column by column: [0,0], [0,1], …, then [1,0].
				return tiles.GetEnumerator();
			}
		}
	}
}
