/*
 * Abstract base for the holder-database entries read from XML. It holds the Guid and Name that
 * every definition shares, and it supplies static readers that the subclasses call from their
 * XmlNode constructors. Each reader selects a child by relative XPath, trims its text and parses
 * it with the invariant culture. A missing node or a bad value becomes an Exception with a
 * readable message. Lengths and points are tagged as millimeters and angles as degrees. The
 * holder, fiducial, sample area and reference image constructors catch these exceptions and wrap
 * them with the entity's name and Guid.
 */
using System;
using System.Xml;

using Rendario.Types;
using Rendario.Applications.SAL;

namespace Rendario.Applications.Perseus.HolderManager
{
    [Serializable]
    public abstract class Definition
    {
        #region properties
        public Guid Guid { get; protected set; }
        
        public string Name { get; protected set; }
        #endregion

        #region protected class methods
        /// <summary>
        /// Returns Guid.Empty for a missing node only when optional is true. Malformed text is not
        /// caught here, so the format exception thrown by the Guid constructor reaches the caller
        /// unchanged.
        /// </summary>
        protected static Guid ReadGuid(XmlNode definitionNode, bool optional)
        {
            XmlNode guidNode = definitionNode.SelectSingleNode("Guid");

            if (guidNode == null)
                if (optional)
                    return Guid.Empty;
                else
                    throw new Exception("Guid node not defined.");

            Guid result = new Guid(guidNode.InnerText.Trim());

            return result;
        }

        /// <summary>
        /// Returns the trimmed text of the Name child. A missing node gives null when optional is
        /// true, which lets the subclass error handlers test Name against null.
        /// </summary>
        protected static string ReadName(XmlNode definitionNode, bool optional)
        {
            XmlNode nameNode = definitionNode.SelectSingleNode("Name");

            if (nameNode == null)
                if (optional)
                    return null;
                else
                    throw new Exception("Name is not defined.");

            string result = nameNode.InnerText.Trim();

            return result;
        }

        /// <summary>
        /// Reads Location/X and then Location/Y, each as a millimeter value. X is checked first, so
        /// a file missing both reports only X. Example: the text " 12.5 " becomes 12.5 mm on any
        /// machine, because parsing uses the invariant culture.
        /// </summary>
        protected static PointLength ReadLocation(XmlNode definitionNode)
        {
            double x;
            double y;

            XmlNode locationNodeX = definitionNode.SelectSingleNode("Location/X");

            if (locationNodeX == null)
                throw new Exception("Location X not defined.");

            try
            {
                x = Convert.ToDouble(locationNodeX.InnerText.Trim(), System.Globalization.CultureInfo.InvariantCulture);
            }
            catch
            {
                throw new Exception("Location X defintion is invalid.");
            }

            XmlNode locationNodeY = definitionNode.SelectSingleNode("Location/Y");

            if (locationNodeY == null)
                throw new Exception("Location Y not defined.");

            try
            {
                y = Convert.ToDouble(locationNodeY.InnerText.Trim(), System.Globalization.CultureInfo.InvariantCulture);
            }
            catch
            {
                throw new Exception("Location Y defintion is invalid.");
            }

            PointLength result = new PointLength(x, y, LinearUnit.Millimeters);

            return result;
        }

        /// <summary>
        /// Same pattern as ReadLocation, applied to Size/Width and Size/Height, producing a
        /// millimeter SizeLength.
        /// </summary>
        protected static SizeLength ReadSize(XmlNode definitionNode)
        {
            double width;
            double height;

            XmlNode sizeNodeWidth = definitionNode.SelectSingleNode("Size/Width");

            if (sizeNodeWidth == null)
                throw new Exception("Size width not defined.");

            try
            {
                width = Convert.ToDouble(sizeNodeWidth.InnerText.Trim(), System.Globalization.CultureInfo.InvariantCulture);
            }
            catch
            {
                throw new Exception("Size width defintion is invalid.");
            }

            XmlNode sizeNodeHeight = definitionNode.SelectSingleNode("Size/Height");

            if (sizeNodeHeight == null)
                throw new Exception("Size height not defined.");

            try
            {
                height = Convert.ToDouble(sizeNodeHeight.InnerText.Trim(), System.Globalization.CultureInfo.InvariantCulture);
            }
            catch
            {
                throw new Exception("Size height defintion is invalid.");
            }

            SizeLength result = new SizeLength(width, height, LinearUnit.Millimeters);

            return result;
        }

        /// <summary>
        /// Generic single-value reader. The caller supplies the XPath and both messages, so
        /// HolderDefinition can report exactly which offset or point coordinate failed.
        /// </summary>
        protected static Length ReadLength(XmlNode definitionNode, string xpath,
          string missingError, string valueError)
        {
            XmlNode node = definitionNode.SelectSingleNode(xpath);

            if (node == null)
                throw new Exception(missingError);

            // Any failure inside the try, whether in parsing or in building the Length, is
            // replaced by valueError, and the original exception is dropped.
            try
            {
                Length result = new Length(Convert.ToDouble(node.InnerText.Trim(),
                  System.Globalization.CultureInfo.InvariantCulture), LinearUnit.Millimeters);
                return result;
            }
            catch
            {
                throw new Exception(valueError);
            }
        }

        /// <summary>
        /// Same as ReadLength but yields an Angle in degrees; for example, the text "90" gives a
        /// 90-degree angle.
        /// </summary>
        protected static Angle ReadAngle(XmlNode definitionNode, string xpath,
          string missingError, string valueError)
        {
            XmlNode node = definitionNode.SelectSingleNode(xpath);

            if (node == null)
                throw new Exception(missingError);

            try
            {
                Angle result = new Angle(Convert.ToDouble(node.InnerText.Trim(),
                  System.Globalization.CultureInfo.InvariantCulture), AngleUnit.Degrees);
                return result;
            }
            catch
            {
                throw new Exception(valueError);
            }
        }
        #endregion        
    }
}
