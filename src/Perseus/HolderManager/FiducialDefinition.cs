/*
 * Builds one fiducial entry from an XML node. It reads an optional Guid and Name, a required
 * millimeter location and size, and up to three optional reference images. Each image is parsed by
 * ReferenceImageDefinition only when its child element exists. Any failure is rethrown as a single
 * Exception whose message names the fiducial as far as it had been read.
 */
using System;
using System.Xml;
using System.Text;

using Rendario.Types;

namespace Rendario.Applications.Perseus.HolderManager
{
    /*  Class describing a fiducial as defined in system holders database.
     */
    [Serializable]
    public class FiducialDefinition : Definition
    {
        #region public properties

        public PointLength Location
        {
            get;
            private set;
        }

        public SizeLength Size
        {
            get;
            private set;
        }

        public ReferenceImageDefinition XtSalReferenceImage
        {
            get;
            private set;
        }
 
        public ReferenceImageDefinition TillLaReferenceImage
        {
            get;
            private set;
        }

        public ReferenceImageDefinition GenericReferenceImage
        {
            get;
            private set;
        }
        #endregion

        #region constructors
        /// <summary>
        /// Assigns nothing, so Guid is Guid.Empty and Name and the three images are null.
        /// </summary>
        public FiducialDefinition() { }

        public FiducialDefinition(XmlNode definitionNode)
        {
            try
            {
                Guid = ReadGuid(definitionNode, true);
                Name = ReadName(definitionNode, true);

                Location = ReadLocation(definitionNode);
                Size = ReadSize(definitionNode);

                // Each image slot is independent: an absent element leaves that slot null rather
                // than failing.
                XmlNode xtSalReferenceImageNode = definitionNode.SelectSingleNode("XTSalReferenceImage");
                if (xtSalReferenceImageNode != null)
                    XtSalReferenceImage = new ReferenceImageDefinition(xtSalReferenceImageNode);
                else
                    XtSalReferenceImage = null;

                XmlNode tillLaReferenceImageNode = definitionNode.SelectSingleNode("TillLaReferenceImage");
                if (tillLaReferenceImageNode != null)
                    TillLaReferenceImage = new ReferenceImageDefinition(tillLaReferenceImageNode);
                else
                    TillLaReferenceImage = null;

                XmlNode genericReferenceImageNode = definitionNode.SelectSingleNode("GenericReferenceImage");
                if (genericReferenceImageNode != null)
                    GenericReferenceImage = new ReferenceImageDefinition(genericReferenceImageNode);
                else
                    GenericReferenceImage = null;
            }
            catch (Exception err)
            {
                // Guid and Name are read first, so they are usually set by the time this runs. For
                // example, a missing Location X on a fiducial named F1 with no Guid gives "Cannot
                // read definition of fiducial 'F1'. Location X not defined."
                StringBuilder message = new StringBuilder("Cannot read definition of fiducial");

                if (Name != null)
                    message.Append(string.Format(" '{0}'", Name));

                if (Guid != Guid.Empty)
                    message.Append(string.Format(" [{0}]", Guid.ToString()));

                message.Append(string.Format(". {0}", err.Message));

                throw new Exception(message.ToString());
            }
        }
        #endregion

        #region public methods
        /// <summary>
        /// This is the only way to change Location after construction, and the new value is not
        /// checked.
        /// </summary>
        public void SetFiducailLocation(PointLength location)
        {
            Location = location;
        }
        #endregion
    }
}
