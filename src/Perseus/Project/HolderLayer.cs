/*
 * Models the sample holder as a layer group that owns an outline layer and a list of fiducial
 * marks. Each FiducialInfo points back to its holder and to the FiducialDefinition it was built
 * from. The holder exposes fixed directory names for its data file and shares the HolderDefinition
 * type with the outline layer, which adds a settable stage position. All classes are Serializable,
 * so a holder is stored with the project.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Rendario.Applications.Perseus.HolderManager;
using Rendario.Applications.SAL;
using Rendario.Types;

namespace Rendario.Applications.Perseus.Project
{
    /// <summary>
    /// One reference mark of a holder, pairing its definition with a location that can later be
    /// changed apart from it.
    /// </summary>
    [Serializable]
    public class FiducialInfo
    {
        /// <summary>
        /// Backing field for Location; null until the constructor assigns the definition's
        /// location.
        /// </summary>
        private PointLength location = null;

        /// <summary>
        /// The definition must be non-null because its Location is read here; the mark starts
        /// uninitialized, with the definition's location and the given index.
        /// </summary>
        public FiducialInfo(FiducialDefinition definition, HolderLayer holder, int index)
        {
            Holder = holder;
            Definition = definition;
            this.Location = definition.Location;
            Initialized = false;
            Index = index;
        }

        /// <summary>
        /// Fiducial index on holder.
        /// </summary>
        private int Index
        {
            get;
            set;
        }

        /// <summary>
        /// Holder the fiducial belongs to.
        /// </summary>
        public HolderLayer Holder
        {
            get;
            private set;
        }

        /// <summary>
        /// Holder fiducial description.
        /// </summary>
        public FiducialDefinition Definition
        {
            get;
            set;
        }

        /// <summary>
        /// Is fiducial initialized?
        /// </summary>
        public bool Initialized
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the fiducial location in Holder Layer.
        /// </summary>
        public PointLength Location
        {
            get
            {
                return location;
            }
            set
            {
                location = value;
            }
        }
    }

    [Serializable]
    public class HolderLayer : LayerGroup
    {
        /// <summary>
        /// Directory on Holder on FIBSem for holder data file saving and loading. (FIBSEM Directory)
        /// </summary>
        private const string holderDataDirectory = "Holder";

        /// <summary>
        /// Directory for holder data file on Target drive that is opened by Perseus. (Windows Directory)
        /// </summary>
        private const string holderDataTargetDirectory = "Targets";

        /// <summary>
        /// Stays null unless assigned elsewhere; HolderOutline returns whatever is stored here, so
        /// callers must handle null.
        /// </summary>
        private HolderOutlineLayer holderOutline = null;

        /// <summary>
        /// Backs Fiducials, which hands out this same list, so changes made by callers change the
        /// holder's marks.
        /// </summary>
        private List<FiducialInfo> fiducials = null;

        public HolderDefinition HolderDefinition
        {
            get;
            private set;
        }

        /// <summary>
        /// Both directory getters return fixed constants, so every holder uses the same relative
        /// folder names.
        /// </summary>
        public string HolderDataDirectory
        {
            get
            {
                return holderDataDirectory;
            }
        }

        public string HolderDataTargetDirectory
        {
            get
            {
                return holderDataTargetDirectory;
            }
        }

        public HolderOutlineLayer HolderOutline
        {
            get
            {
                return holderOutline;
            }
        }

        /// <summary>
        /// Nullable so that an unrecorded offset stays distinct from a zero position.
        /// </summary>
        private Position? InitialOffset
        {
            get;
            set;
        }

        public List<FiducialInfo> Fiducials
        {
            get
            {
                return fiducials;
            }
        }
    }

    [Serializable]
    public class HolderOutlineLayer : VisibleLayerBase
    {
        private Position stagePosition;

        private HolderDefinition HolderDefinition
        {
            get;
            set;
        }

        public HolderLayer Holder
        {
            get;
            private set;
        }

        public Position StagePosition
        {
            get
            {
                return stagePosition;
            }

            set
            {
                stagePosition = value;
            }
        }
    }

    [Serializable]
    public class HolderFiducialLayer : LayerGroup
    {
        /// <summary>
        /// Names itself "Fiducials", marks itself fixed as soon as it is created and keeps the
        /// holder it belongs to.
        /// </summary>
        public HolderFiducialLayer(HolderLayer holder)
        {
            Holder = holder;
            DisplayName = "Fiducials";
            IsFixed = true;
        }

        public HolderLayer Holder
        {
            get;
            private set;
        }
    }
}
