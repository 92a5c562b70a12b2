/*
 * Parses one sample area of a holder from XML: an optional Guid and Name plus a required
 * millimeter location and size. Any failure is rethrown with the area's name and Guid, where
 * already read, placed ahead of the reason.
 */
using System;
using System.Xml;
using System.Text;

using Rendario.Types;

namespace Rendario.Applications.Perseus.HolderManager
{
    [Serializable]
    public class SampleAreaDefinition: Definition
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
        #endregion

        #region constructors
        /// <summary>
        /// This is the only constructor, so a sample area cannot be created without an XML node.
        /// </summary>
        public SampleAreaDefinition(XmlNode definitionNode)
        {
            try
            {
                Guid = ReadGuid(definitionNode, true);
                Name = ReadName(definitionNode, true);

                Location = ReadLocation(definitionNode);
                Size = ReadSize(definitionNode);
            }
            catch (Exception err)
            {
                // Guid and Name are read first, so a location or size error usually carries both.
                StringBuilder message = new StringBuilder("Cannot read definition of sample area");

                if (Name != null)
                    message.Append(string.Format(" '{0}'", Name));

                if (Guid != Guid.Empty)
                    message.Append(string.Format(" [{0}]", Guid.ToString()));

                message.Append(string.Format(". {0}", err.Message));

                throw new Exception(message.ToString());
            }
        }
        #endregion
    }
}
