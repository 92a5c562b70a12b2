/*
 * Serializable settings for stitching a tile layer into one target image. They cover the source
 * layer, target file and pyramid identifier, crop and blend options, output pixel width,
 * flattening, and whether to import the result into the project.
 */
using System;
using Rendario.Applications.SAL;

namespace Rendario.Applications.Perseus.Project
{
	[Serializable]
	public class StitchJob : IJob
	{
		public Guid Guid { get; private set; }

		public TileLayer TileLayer { get; private set; }

		public string TargetFilename { get; private set; }

		public string ProjectLocation { get; set; }

		public bool CropImage { get; private set; }

		public bool BlendTiles { get; private set; }

		public Guid TargetImagePyramidGuid { get; private set; }

		public int TargetImagePixelWidth { get; set; }

		public bool ImportPyramidToProject { get; set; }

		public bool Flattened { get; set; }
	}
}
