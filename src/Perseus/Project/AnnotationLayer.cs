/*
 * Holds display and acquisition data for one annotation: an area flag, color, fill opacity, notes,
 * microscope platform, size, stage position and a dictionary of acquisition parameters. Most
 * properties are plain stored values with no validation. Angle reads and writes the rotation held
 * inside StagePosition.
 */
using System;
using System.Drawing;



using Rendario.Applications.SAL;

namespace Rendario.Applications.Perseus.Project
{
    [Serializable]
    public class AnnotationLayer : VisibleLayerBase
    {
        #region private fields
        private bool isArea;
        /// <summary>
        /// New layers start white with fill opacity 0.5.
        /// </summary>
        private Color color = Color.White;
        private double fillOpacity = 0.5;
        private string notes;
        private ObservableDictionary<string, object> acquisitionParameters;
        private MicroscopePlatform platform;
        private Rendario.Types.SizeLength size;

        private Rendario.Applications.SAL.Position stagePosition;
        #endregion

        #region constructors
        public AnnotationLayer()
        {
            // Created here and exposed without a setter, so the dictionary is never null and
            // callers edit it in place.
            acquisitionParameters = new ObservableDictionary<string, object>();
        }
        #endregion

        #region properties
        public bool IsArea
        {
            get
            {
                return isArea;
            }
            set
            {
                isArea = value;
            }
        }

        public string Notes
        {
            get
            {
                return notes;
            }

            set
            {
                notes = value;
            }
        }

        public System.Collections.Generic.IDictionary<string, object> AcquisitionParameters
        {
            get
            {
                return acquisitionParameters;
            }
        }
        

        public MicroscopePlatform Platform
        {
            get
            {
                return platform;
            }

            set
            {
                platform = value;
            }
        }
        
        public Rendario.Types.SizeLength Size
        {
            get
            {
                return size;
            }

            set
            {
                size = value;
            }
        }
        
        public Color Color
        {
            get { return color; }
            set
            {
                color = value;
            }
        }

        /// <summary>
        /// Stored as given, with no range check.
        /// </summary>
        public double FillOpacity
        {
            get { return fillOpacity; }
            set
            {
                fillOpacity = value;
            }
        }

        public Rendario.Applications.SAL.Position StagePosition
        {
            get { return stagePosition; }
            set { stagePosition = value; }
        }
            
        /// <summary>
        /// Position is a value type, since HolderDefinition wraps it in Nullable. The setter
        /// therefore copies StagePosition, changes R on the copy and stores the copy back;
        /// assigning R on the getter's result would not persist.
        /// </summary>
        public Rendario.Types.Angle Angle
        {
            get { return StagePosition.R; }
            set
            {
                if (value == null)
                    throw new ArgumentNullException();

                Rendario.Applications.SAL.Position pos = StagePosition;
                pos.R = value;
                StagePosition = pos;
            }
        }
        #endregion
    }
}
