/*
 * Job records for background work on tiled layers and image pyramids. Tile registration and
 * optimization derive from JobBase for its Running flag. The pyramid jobs share PyramidUpdateJob,
 * which carries its own Guid, channel numbers, Running flag and a PyramidSourceData. All classes
 * hold data only and are Serializable.
 */
namespace Rendario.Applications.Perseus.Project
{
    using System;

    using Stitching.Types;

    [Serializable]
    public class JobBase
    {
        /// <summary>
        /// Plain settable flag; nothing here updates it when work starts or ends.
        /// </summary>
        public bool Running
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Identifies one tile by TileKey within a tile layer, together with the neighbors it is
    /// registered against; only ProjectLocation can be changed from outside.
    /// </summary>
    [Serializable]
    public class TileRegistrationJob : JobBase
    {
        public TileLayer TileLayer
        {
            get;
            private set;
        }

        public TileKey TileKey
        {
            get;
            private set;
        }

        public string ProjectLocation
        {
            get;
            set;
        }

        /// <summary>
        /// The property is read-only, but the list contents can still be changed through it.
        /// </summary>
        public System.Collections.Generic.List<AdjacentPosition> NeighborsToRegisterTo
        {
            get;
            private set;
        }
    }

    /// <summary>
    /// Keeps a project location and the tile layer to work on; the layer is fixed after creation.
    /// </summary>
    [Serializable]
    public class OptomizeJob : JobBase
    {
        public string ProjectLocation
        {
            get;
            set;
        }
        public TileLayer TileLayer
        {
            get;
            private set;
        }
    }

    /// <summary>
    /// Not a JobBase, so it declares its own Running flag and a settable Guid that nothing here
    /// generates.
    /// </summary>
    [Serializable]
    public class PyramidUpdateJob
    {
        public Guid Guid
        {
            get;
            set;
        }

        /// <summary>
        /// Channel and Channels are independent ints; nothing here checks one against the other.
        /// </summary>
        public int Channel
        {
            get;
            set;
        }

        public int Channels
        {
            get;
            set;
        }
        public PyramidSourceData SourceData { get; set; }

        public bool Running { get; set; }
    }

    /// <summary>
    /// Adds no members and differs from its base only by type.
    /// </summary>
    [Serializable]
    public class PyramidUpdatedJob : PyramidUpdateJob
    {
    }


    /// <summary>
    /// Carries an image file, a base path, an integer destination rectangle and whether the file is
    /// to be deleted afterwards.
    /// </summary>
    [Serializable]
    public class PyramidDrawImageJob : PyramidUpdateJob
    {
        public string ImageFile
        {
            get;
            set;
        }

        public string BaseImagePath
        {
            get;
            set;
        }

        public System.Drawing.Rectangle DestRect
        {
            get;
            set;
        }

        public bool DeleteImageAfter
        {
            get;
            set;
        }
    }
    /// <summary>
    /// Holds four per-side extents, physical and pixel sizes as SizeLength, and the project and
    /// pyramid locations; no checks on sign or range are made here.
    /// </summary>
    [Serializable]
    public class PyramidResizeJob : PyramidUpdateJob
    {
        public int LeftExtent
        {
            get;
            set;
        }

        public int TopExtent
        {
            get;
            set;
        }

        public int RightExtent
        {
            get;
            set;
        }

        public int BottomExtent
        {
            get;
            set;
        }

        public Types.SizeLength PhysicalSize
        {
            get;
            set;
        }

        public Types.SizeLength PixelSize
        {
            get;
            set;
        }

        public string ProjectLocation
        {
            get;
            set;
        }

        public string PyramidRelativeLocation
        {
            get;
            set;
        }
    }

    #region PyramidJobData


    /// <summary>
    /// Settings shared by pyramid jobs: multichannel id, scan resolution, tile and total field
    /// widths, view rectangle, scaling matrix, locations and pixel format.
    /// </summary>
    [Serializable]
    public class PyramidSourceData
    {
        /// <summary>
        /// Settable only inside the class, unlike MultiChannelGuid.
        /// </summary>
        public Guid Guid { get; private set; }

        public Guid MultiChannelGuid
        {
            get;
            set;
        }

        public Applications.SAL.ScanResolution ScanResolution
        {
            get;
            set;
        }

        public Types.Length TileHfw
        {
            get;
            set;
        }

        public Types.Length TileVfw
        {
            get;
            set;
        }

        public Types.Length TotalHfw
        {
            get;
            set;
        }

        public Types.Length TotalVfw
        {
            get;
            set;
        }

        public System.Drawing.Rectangle TileLayerViewRect
        {
            get;
            set;
        }

        /// <summary>
        /// A GDI+ matrix does not serialize; its elements are stored in scalingValues instead.
        /// </summary>
        [field: NonSerialized]
        public System.Drawing.Drawing2D.Matrix Scaling
        {
            get;
            set;
        }

        private float[] scalingValues;

        [System.Runtime.Serialization.OnSerializing]
        internal void OnSerializing(System.Runtime.Serialization.StreamingContext context)
        {
            scalingValues = Scaling == null ? null : Scaling.Elements;
        }

        [System.Runtime.Serialization.OnDeserialized]
        internal void OnDeserialized(System.Runtime.Serialization.StreamingContext context)
        {
            if (scalingValues != null)
            {
                Scaling = new System.Drawing.Drawing2D.Matrix(scalingValues[0], scalingValues[1], scalingValues[2],
                        scalingValues[3], scalingValues[4], scalingValues[5]);
            }
        }

        public string ProjectLocation
        {
            get;
            set;
        }

        public string PyramidRelativeLocation
        {
            get;
            set;
        }
        public System.Drawing.Imaging.PixelFormat PixelFormat { get; set; }
    }

    #endregion
}
