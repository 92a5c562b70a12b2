/*
 * Parses a fiducial's reference image entry from XML. It reads an optional Guid, a required
 * millimeter size, a non-empty file path, a pixel size and an optional threshold between 0 and 1.
 * Checks run in that order, and the first failure is rethrown with the image's Guid, if already
 * read, ahead of the specific message. Name is never read here, so it stays null.
 */
using System;
using System.Drawing;
using System.Text;
using System.Xml;


namespace Rendario.Applications.Perseus.HolderManager
{
    [Serializable]
    public class ReferenceImageDefinition : Definition
    {
        #region public properties
		public string FilePath
		{
			get;
			private set;
		}
		
        public Rendario.Types.SizeLength Size
        {
            get;
            private set;
        }

        public Size PixelSize
        {
            get;
            private set;
        }

        public double? Threshold
        {
            get;
            private set;
        }
        #endregion

        #region constructors
        /// <summary>
        /// Leaves every property at its default, with Threshold null.
        /// </summary>
        public ReferenceImageDefinition() { }

        public ReferenceImageDefinition(XmlNode definitionNode)
        {
            try
            {
                Guid = ReadGuid(definitionNode, true);
                Size = ReadSize(definitionNode);

                #region file path info
                var filePathNode = definitionNode.SelectSingleNode("FilePath");
				// Both a missing element and one whose trimmed text is empty are rejected, so a
				// parsed image always has a non-empty FilePath.
				if (filePathNode == null)
					throw new Exception("Missing file path.");

				FilePath = filePathNode.InnerText.Trim();
				
                if(string.IsNullOrEmpty(FilePath))
					throw new Exception("Missing file path");
                #endregion

                #region pixel size info
                XmlNode pixelWidthNode = definitionNode.SelectSingleNode("PixelSize/Width");
                if (pixelWidthNode == null)
                    throw new Exception("Missing pixel width value.");

                int pixelWidth;
                try
                {
                    // ToInt16 limits each dimension to -32768..32767. Larger values overflow and,
                    // like non-numeric text, are reported as an invalid definition. Negative
                    // values are accepted.
                    pixelWidth = Convert.ToInt16(pixelWidthNode.InnerText.Trim());
                }
                catch
                {
                    throw new Exception("Pixel size width defintion is invalid.");
                }

                XmlNode pixelHeightNode = definitionNode.SelectSingleNode("PixelSize/Height");
                if (pixelHeightNode == null)
                    throw new Exception("Missing pixel height value.");

                int pixelHeight;
                try
                {
                    pixelHeight = Convert.ToInt16(pixelHeightNode.InnerText.Trim());
                }
                catch
                {
                    throw new Exception("Pixel size height defintion is invalid.");
                }

                PixelSize = new Size(pixelWidth, pixelHeight);
                #endregion

                // this is optional
                XmlNode thresholdNode = definitionNode.SelectSingleNode("Threshold");
                // Reset to null first, so an absent Threshold element leaves it null rather than
                // holding a number.
                this.Threshold = null;
                if (thresholdNode != null)
                {
                    try
                    {
                        Threshold = Convert.ToDouble(thresholdNode.InnerText.Trim(),
                          System.Globalization.CultureInfo.InvariantCulture);
                        // The bounds are inclusive: 0 and 1 pass, while 1.5 throws inside the try
                        // and is turned into the range message below.
                        if ((Threshold.Value < 0) || (Threshold.Value > 1))
                            throw new Exception();
                    }
                    catch
                    {
                        throw new Exception("Invalid treshold definition. It must be a double value between 0.0 and 1.0.");
                    }
                }
                
            }
            catch (Exception err)
            {
                // Only the Guid identifies the image in this message, because Name is not read.
                StringBuilder message = new StringBuilder("Cannot read definition of reference image");

                if (Guid != Guid.Empty)
                    message.Append(string.Format(" [{0}]", Guid.ToString()));

                message.Append(string.Format(". {0}", err.Message));

                throw new Exception(message.ToString());
            }
        }
        #endregion
    }
}
