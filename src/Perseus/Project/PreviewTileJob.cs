/*
 * Acquisition job that adds a list of tile records on top of AcquisitionJob.
 */
using System;
using System.Collections.Generic;
using Rendario.Applications.SAL;

namespace Rendario.Applications.Perseus.Project
{
	[Serializable]
	public class PreviewTileJob : AcquisitionJob
	{
		public PreviewTileJob()
			: base()
		{
		}

		public List<TileData> Tiles { get; private set; }
	}
}
