/*
 * Job description for a preview: a microscope platform, an optional stage position, acquisition
 * parameters, a display name and an identifier.
 */
using System;
using System.Collections.Generic;
using Rendario.Applications.SAL;

namespace Rendario.Applications.Perseus.Project
{
	public class PreviewJob : IJob
	{
		public PreviewJob()
		{
		}

		public MicroscopePlatform MicroscopePlatform { get; set; }

		public Position? StagePosition { get; set; }

		/// <summary>
		/// The empty constructor never assigns this, so it reads null until set.
		/// </summary>
		public Dictionary<string, object> AcquisitionParameters { get; private set; }

		public string DisplayName { get; private set; }

		public Guid Guid { get; private set; }
	}
}
