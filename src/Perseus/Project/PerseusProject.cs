/*
 * Holds the state of one project: version stamps, a location on disk, a description, layer groups,
 * queued jobs, and the current holder. The KnownType attributes name the job subclasses, so a data
 * contract serializer can write and read queued jobs polymorphically. Most values are plain
 * get/set pairs. The GUID is fixed when the instance is created. The display name, holder and
 * collection properties can only be read from outside.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Runtime.Serialization;
using Rendario.Applications.Perseus.HolderManager;
using Maps.Common.Services.LoggingService;

namespace Rendario.Applications.Perseus.Project
{
	[Serializable]
	[KnownType(typeof(AcquisitionJob))]
	[KnownType(typeof(StitchJob))]
	[KnownType(typeof(PyramidUpdatedJob))]
	[KnownType(typeof(PyramidDrawImageJob))]
	[KnownType(typeof(PyramidResizeJob))]
	public class PerseusProject
	{
		public static readonly Version CurrentProjectVersion = new Version(1, 1, 0, 0);

		private Version applicationVersion;
		private string fileSystemLocation;
		private string description;
		private HolderDefinition currentHolderDefinition;
		private HolderLayer currentHolder;

		private Version projectVersion = CurrentProjectVersion;
		/// <summary>
		/// Assigned once per instance. With readonly and no setter, the identity cannot change
		/// after construction except through deserialization.
		/// </summary>
		private readonly Guid guid = Guid.NewGuid();
		/// <summary>
		/// Starts as an empty string rather than null, and has no public setter.
		/// </summary>
		private string displayName = string.Empty;

		public Version ProjectVersion
		{
			get { return projectVersion; }
			set { projectVersion = value; }
		}

		public Version ApplicationVersion
		{
			get { return applicationVersion; }
			set { applicationVersion = value; }
		}

		public Guid Guid
		{
			get { return guid; }
		}

		public string FileSystemLocation
		{
			get { return fileSystemLocation; }
			set { fileSystemLocation = value; }
		}

		public string DisplayName
		{
			get { return displayName; }
		}

		public string Description
		{
			get { return description; }
			set { description = value; }
		}

		public ObservableCollection<LayerGroup> LayerGroups { get; private set; }

		public ObservableCollection<IJob> QueuedJobs { get; private set; }

		public Queue<TileRegistrationJob> QueuedTileRegistrations { get; private set; }

		public Queue<OptomizeJob> QueuedTileOptomizations { get; private set; }

		public Queue<PyramidUpdateJob> QueuedPyramidUpdates { get; private set; }

		public HolderDefinition HolderDefinition
		{
			// When no holder definition has been set, falls back to
			// HolderDefinition.GetEmptyHolderDefinition() instead of returning the null field.
			get { return currentHolderDefinition ?? HolderDefinition.GetEmptyHolderDefinition(); }
		}

		public HolderLayer Holder
		{
			get { return currentHolder; }
		}

		/// <summary>
		/// Joins root and name with Path.Combine. For example, root "Projects" and name "Demo" give
		/// "Projects\Demo" on Windows. If name is an absolute path, Path.Combine returns name
		/// alone.
		/// </summary>
		public static string BuildFileSystemLocation(string fileSystemRoot, string name)
		{
			return Path.Combine(fileSystemRoot, name);
		}
	}
}
