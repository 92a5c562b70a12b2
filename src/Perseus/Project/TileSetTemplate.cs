/*
 * Reusable set of acquisition grid settings kept as plain serializable values: platform,
 * parameters, tile field width, rows, columns, overlaps and an optional scan resolution.
 */
using System;
using System.Collections.Generic;
using Rendario.Applications.SAL;
using Rendario.Types;

namespace Rendario.Applications.Perseus.Project
{
	[Serializable]
	public class TileSetTemplate
	{
		private MicroscopePlatform platform;
		/// <summary>
		/// Has no initializer or setter in this class, so AcquisitionParameters returns whatever
		/// the serializer or the class itself put here.
		/// </summary>
		private ObservableDictionary<string, object> acquisitionParameters;
		/// <summary>
		/// Unlike TileLayer, which gives field width and overlaps defaults, these keep their type's
		/// default values until set.
		/// </summary>
		private Length tileHfw;
		private uint rows;
		private uint columns;
		private Percentage overlapHorizontal;
		private Percentage overlapVertical;
		/// <summary>
		/// Nullable, so a template can leave the scan resolution unspecified; TileLayer always
		/// holds one, with a preset default.
		/// </summary>
		private ScanResolution? scanResolution;

		public MicroscopePlatform Platform
		{
			get { return platform; }
			set { platform = value; }
		}

		public IDictionary<string, object> AcquisitionParameters
		{
			get { return acquisitionParameters; }
		}

		public Length TileHfw
		{
			get { return tileHfw; }
			set { tileHfw = value; }
		}

		public uint Rows
		{
			get { return rows; }
			set { rows = value; }
		}

		public uint Columns
		{
			get { return columns; }
			set { columns = value; }
		}

		public Percentage OverlapHorizontal
		{
			get { return overlapHorizontal; }
			set { overlapHorizontal = value; }
		}

		public Percentage OverlapVertical
		{
			get { return overlapVertical; }
			set { overlapVertical = value; }
		}
		
		public ScanResolution? ScanResolution
		{
			get { return scanResolution; }
			set { scanResolution = value; }
		}
	}
}
