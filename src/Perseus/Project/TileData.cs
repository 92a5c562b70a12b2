/*
 * Per-tile state in an acquisition grid: selection, acquired, in-progress and queued flags, grid
 * column and row, registration status, and image records indexed first by channel, then by plane.
 * GetImageFilename reads one stored file name from those records and returns null when any level
 * along the way is missing.
 */
using System.Drawing;
using System.Runtime.Serialization;

namespace Rendario.Applications.Perseus.Project
{
	[System.Serializable]
	[KnownType(typeof(Bitmap))]
	public class TileData
	{
		private bool isSelected;
		private bool acquired;
		private bool inProgress;
		private bool queued;
		private int column;
		private int row;
		/// <summary>
		/// Each tile gets its own RegistrationDetails rather than the shared Empty instance, so all
		/// four edge flags begin valid and edits stay local to this tile.
		/// </summary>
		private RegistrationDetails registrationDetails = new RegistrationDetails();
		
		
		private TileImageRecord[][] tileImageRecords; //[channel][plane]

		/// <summary>
		/// Indicates whether the tile has been selected or not for acquistion.
		/// </summary>
		public bool IsSelected
		{
			get { return isSelected; }
			set { isSelected = value; }
		}

		public bool Acquired
		{
			get { return acquired; }
			set { acquired = value; }
		}

		public bool InProgress
		{
			get { return inProgress; }
			set { inProgress = value; }
		}

		public bool Queued
		{
			get { return queued; }
			set { queued = value; }
		}

		public int Column
		{
			get { return column; }
			set { column = value; }
		}

		public int Row
		{
			get { return row; }
			set { row = value; }
		}

		public RegistrationDetails RegistrationDetails
		{
			get { return registrationDetails; }
			set { registrationDetails = value; }
		}

		public string GetImageFilename(int channel, int plane)
		{
			// Each level is checked before the next is indexed, so a missing outer array, channel
			// row or record yields null. An index past an array's length still throws
			// IndexOutOfRangeException.
			if(this.tileImageRecords == null || this.tileImageRecords[channel] == null ||
			   this.tileImageRecords[channel][plane] == null)
			{
				return null;
			}
			else
			{
				return this.tileImageRecords[channel][plane].Filename;
			}
		}
	}
}
