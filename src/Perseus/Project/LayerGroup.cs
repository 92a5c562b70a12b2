/*
 * Container layer that holds child layers in an observable collection and carries display state:
 * visibility, opacity, selection, expansion, a fixed flag and a display name. Its setters only
 * store values and raise no change notifications.
 */
using System;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace Rendario.Applications.Perseus.Project
{
    /// <summary>
    /// KnownType lets DataContractSerializer accept these derived layer types wherever a LayerGroup
    /// or its child ILayer entries are deserialized; a new layer type must be listed here to
    /// round-trip.
    /// </summary>
    [Serializable]
    [KnownType(typeof(TileLayer))]
    [KnownType(typeof(ImageLayer))]
    [KnownType(typeof(LargeImageLayer))]
    [KnownType(typeof(PreviewLayer))]
    [KnownType(typeof(ImagePyramidLayer))]
    [KnownType(typeof(AnnotationLayer))]
    [KnownType(typeof(HolderLayer))]
    [KnownType(typeof(HolderOutlineLayer))]
    [KnownType(typeof(HolderFiducialLayer))]
    public class LayerGroup : ILayer
    {
        /// <summary>
        /// Opacity starts fully opaque at 1.0, while visible starts false; the setter does not
        /// clamp, so values outside 0 to 1 are stored as given.
        /// </summary>
        private double opacity = 1.0;
        private bool visible;
        private bool isSelected;
        private bool isExpanded;
        private bool isFixed;
        private string displayName;

        /// <summary>
        /// Private setter, so the collection object itself can only be swapped inside the class,
        /// while its contents stay open to callers.
        /// </summary>
        public ObservableCollection<ILayer> Layers { get; private set; }

        public bool Visible
        {
            get { return visible; }
            set{ visible = value; }
        }

        public double Opacity
        {
            get
            {
                return opacity;
            }
            set {
                opacity = value;
            }
        }

        public bool IsSelected
        {
            get
            {
                return isSelected;
            }

            set
            {
                isSelected = value;
            }
        }

        public bool IsExpanded
        {
            get
            {
                return isExpanded;
            }
            set
            {
                isExpanded = value;
            }
        }

        public bool IsFixed
        {
            get
            {
                return isFixed;
            }
            set
            {
                isFixed = value;
            }
        }

        public Guid Guid { get; private set; }

        public string DisplayName
        {
            get
            {
                return displayName;
            }
            set
            {
                displayName = value;
            }
        }
    }
}
