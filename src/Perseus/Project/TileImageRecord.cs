/*
 * Links one image file name back to the tile that owns it. Only code in the same assembly can set
 * that back-reference.
 */
using System;

namespace Rendario.Applications.Perseus.Project
{
	[System.Serializable]
	public class TileImageRecord
	{
		private TileData tileData;
		private string filename;
		private DateTime fileChangeTime = DateTime.MinValue;

		public TileData TileData
		{
			get { return tileData; }
			internal set { tileData = value; }
		}

		public string Filename
		{
			get { return filename; }
			set { filename = value; }
		}
	}
}
