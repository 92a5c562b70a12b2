/*
 * Parses one holder entry of the holders database. Guid, Name and timestamp are required. Version,
 * manufacturer, part number, the user flag and two stage offsets are optional. It also builds
 * lists of sample areas, fiducials and reference vector graphics. Child entries are built by
 * SampleAreaDefinition and FiducialDefinition, and their exceptions are wrapped again here, so an
 * error message nests from the holder down to the failing element. Holders compare equal by Guid
 * alone, and a holder whose Guid is Guid.Empty stands for no holder and prints as "none".
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Drawing.Drawing2D;
using System.Text;
using System.Runtime.Serialization;

using Rendario.Types;
using Rendario.Applications.SAL;

namespace Rendario.Applications.Perseus.HolderManager
{
    /// <summary>
    /// KnownType names the concrete VectorObject subclasses so that data-contract serialization can
    /// handle the VectorGraphics list.
    /// </summary>
    [Serializable]
    [KnownType(typeof(PolyLine))]
    [KnownType(typeof(Ellipse))]
    public class HolderDefinition: Definition
    {
        #region public class methods

        /*  An empty holder definition has an empty Guid.
         *  Use the property IsEmpty to test for it.
        */
        public static HolderDefinition GetEmptyHolderDefinition()
        {
            HolderDefinition result = new HolderDefinition();
            result.Guid = Guid.Empty;
            return result;
        }
        #endregion

        #region public properties

        /// <summary>
        /// True whenever Guid is Guid.Empty. This is the case for GetEmptyHolderDefinition and for
        /// the parameterless constructor, since neither reads a Guid.
        /// </summary>
        public bool IsEmpty
        {
            get
            {
                return (this.Guid == Guid.Empty);
            }
        }

        public string VersionNumber { get; private set; }   
        
        public bool UserDefined { get; private set; }

        public string Manufacturer { get; private set; }

        public string MfrPartNumber { get; private set; }

        public DateTime TimeStamp { get; private set; }

        /// <summary>
        /// Null when the TillLaOffset element is absent; otherwise it holds the X, Y and rotation
        /// read from the file.
        /// </summary>
        public Position? TillLaOffset { get; private set; }

        public Position? XtSalOffset { get; private set; }

        public List<FiducialDefinition> FiducialDefinitions { get; private set; }

        public List<SampleAreaDefinition> SampleAreaDefinitons { get; private set; }

        public List<VectorObject> VectorGraphics { get; private set; }

        #endregion

        #region public overridden methods
        public override string ToString()
        {
            if (IsEmpty)
                return "none";
            else
                return Name;
        }
        #endregion

        #region constructors

        // empty definition
        public HolderDefinition() { }

        public HolderDefinition(XmlNode definitionNode)
        {
            // Defaults are set before the try so the catch block can tell whether Guid and Name
            // were read before the failure.
            Guid = Guid.Empty;
            Name = null;
            VersionNumber = "";
            Manufacturer = "";
            MfrPartNumber = "";
            TillLaOffset = null;
            XtSalOffset = null;

            try
            {
                // Unlike the child definitions, a holder must carry both a Guid element and a Name
                // element.
                Guid = ReadGuid(definitionNode, false);
                Name = ReadName(definitionNode, false);

                // Children are collected into a local list and assigned only after all of them
                // parse. A child failure aborts the whole holder, and the child's message ends up
                // inside this one.
                List<SampleAreaDefinition> sampleAreaDefinitonsTemp = new List<SampleAreaDefinition>();
                XmlNodeList sampleAreaNodesTemp = definitionNode.SelectNodes("SampleAreaDefinitions/SampleArea");
                {
                    // Sample areas keep document order. A missing SampleAreaDefinitions element
                    // yields an empty list.
                    foreach (XmlNode sampleAreaNode in sampleAreaNodesTemp)
                    {
                        SampleAreaDefinition sampleArea = new SampleAreaDefinition(sampleAreaNode);
                        sampleAreaDefinitonsTemp.Add(sampleArea);
                    }
                }
                SampleAreaDefinitons = sampleAreaDefinitonsTemp;

                List<FiducialDefinition> fiducialDefinitionsTemp = new List<FiducialDefinition>();
                XmlNodeList fiducialNodesTemp = definitionNode.SelectNodes("FiducialDefinitions/Fiducial");
                {
                    foreach (XmlNode fiducialNode in fiducialNodesTemp)
                    {
                        FiducialDefinition fiducial = new FiducialDefinition(fiducialNode);
                        fiducialDefinitionsTemp.Add(fiducial);
                    }
                }
                FiducialDefinitions = fiducialDefinitionsTemp;

                XmlNode timeStampNode = definitionNode.SelectSingleNode("TimeStamp");

                if (timeStampNode == null)
                    throw new Exception("Timestamp not defined.");

                try
                {
                    // ParseExact requires exactly the yyyy-MM-dd HH:mm:ss pattern with 24-hour
                    // time. A date alone, or a value using a T separator, fails and is reported
                    // with the expected format.
                    TimeStamp = DateTime.ParseExact(timeStampNode.InnerText.Trim(),
                      "yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
                }
                catch
                {
                    throw new Exception("Incorrect format of timestamp. Use yyyy-MM-dd HH:mm:ss.");
                }

                // Missing optional text elements keep the empty-string defaults set above rather
                // than null.
                XmlNode versionNode = definitionNode.SelectSingleNode("VersionNumber");
                if (versionNode != null)
                    VersionNumber = versionNode.InnerText.Trim();

                XmlNode manufacturerNode = definitionNode.SelectSingleNode("Manufacturer");
                if (manufacturerNode != null)
                    Manufacturer = manufacturerNode.InnerText.Trim();

                XmlNode mfrPartNumberNode = definitionNode.SelectSingleNode("MfrPartNumber");
                if (mfrPartNumberNode != null)
                    MfrPartNumber = mfrPartNumberNode.InnerText.Trim();

                XmlNode userDefinedNode = definitionNode.SelectSingleNode("UserDefined");
                try
                {
                    // Convert.ToBoolean accepts only true or false, in any letter case. Text such
                    // as 1 or yes throws and is reported as an invalid UserDefined value. A
                    // missing element leaves UserDefined false.
                    if (userDefinedNode != null)
                        UserDefined = Convert.ToBoolean(userDefinedNode.InnerText.Trim());
                }
                catch
                {
                    throw new Exception("Invalid value of UserDefined property.");
                }

                XmlNode tillLaOffsetNode = definitionNode.SelectSingleNode("TillLaOffset");
                if (tillLaOffsetNode != null)
                {
                    Length offX = ReadLength(tillLaOffsetNode, "X", "Missing LA offset X.", "Invalid LA offset X value.");
                    Length offY = ReadLength(tillLaOffsetNode, "Y", "Missing LA offset Y.", "Invalid LA offset Y value.");
                    Angle angle = ReadAngle(tillLaOffsetNode, "R", "Missing LA offset angle.", "Invalid LA offset angle value.");

                    // X and Y are millimeters and R is degrees. The third and fifth Position
                    // arguments get default Length and Angle values, since the file supplies only
                    // X, Y and one rotation.
                    TillLaOffset = new Position(offX, offY, new Length(), angle, new Angle());
                }
                else
                    TillLaOffset = null;

                XmlNode xtSalOffsetNode = definitionNode.SelectSingleNode("XtSalOffset");
                if (xtSalOffsetNode != null)
                {
                    Length offX = ReadLength(xtSalOffsetNode, "X", "Missing XT/SAL offset X.", "Invalid XT/SAL offset X value.");
                    Length offY = ReadLength(xtSalOffsetNode, "Y", "Missing XT/SAL offset Y.", "Invalid XT/SAL offset Y value.");
                    Angle angle = ReadAngle(xtSalOffsetNode, "R", "Missing XT/SAL offset angle.", "Invalid XT/SAL offset angle value.");

                    XtSalOffset = new Position(offX, offY, new Length(), angle, new Angle());
                }
                else
                    XtSalOffset = null;

                List<VectorObject> vectorGraphics = new List<VectorObject>();
                // Only the Line children of ViewerReferenceVectorGraphic are read. Each becomes a
                // PolyLine whose points keep document order, so this list never holds an Ellipse.
                // A missing element leaves VectorGraphics as an empty list.
                XmlNode viewerReferenceVectorGraphics = definitionNode.SelectSingleNode("ViewerReferenceVectorGraphic");
                if (viewerReferenceVectorGraphics != null)
                {
                    XmlNodeList lines = viewerReferenceVectorGraphics.SelectNodes("Line");
                    foreach (XmlNode lineNode in lines)
                    {
                        PolyLine polyLine = new PolyLine();

                        XmlNodeList points = lineNode.SelectNodes("Point");
                        foreach (XmlNode pointNode in points)
                        {
                            // Each point coordinate goes through ReadLength and so becomes a
                            // millimeter Length. A Line with no Point children adds an empty
                            // PolyLine.
                            Length offX = ReadLength(pointNode, "X", "Missing X specification of line point.", "Invalid value of X specification of line point.");
                            Length offY = ReadLength(pointNode, "Y", "Missing Y specification of line point.", "Invalid value of Y specification of line point.");

                            polyLine.AddPoint(new PointLength(offX, offY));
                        }

                        vectorGraphics.Add(polyLine);
                    }
                }

                VectorGraphics = vectorGraphics;
            }
            catch (Exception err)
            {
                // Example: a fiducial missing Location X inside holder H gives "Cannot read
                // definition of holder 'H' [guid]. Error:", then a line break, then the fiducial's
                // own wrapped message.
                StringBuilder message = new StringBuilder("Cannot read definition of holder");

                if (Name != null)
                    message.Append(string.Format(" '{0}'", Name));

                if (Guid != Guid.Empty)
                    message.Append(string.Format(" [{0}]", Guid.ToString()));

                message.Append(string.Format(". Error:\r\n{0}", err.Message));

                throw new Exception(message.ToString());
            }
        }
        #endregion

        #region operators

        /// <summary>
        /// Equality uses only the Guid. Two entries with the same Guid but different names compare
        /// equal, and any two empty holders are equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            return (obj is HolderDefinition) && (((HolderDefinition)obj).Guid == this.Guid);
        }

        public static bool operator ==(HolderDefinition left, HolderDefinition right)
        {
            // Casting to object stops this operator from calling itself. A null right with a
            // non-null left falls through to Equals, which returns false because null is not a
            // HolderDefinition.
            if ((object)left == null)
                return ((object)right == null);
            else
                return left.Equals(right);
        }

        public static bool operator !=(HolderDefinition left, HolderDefinition right)
        {
            // Mirror of ==: true exactly when == would be false.
            if ((object)left == null)
                return ((object)right != null);
            else
                return !left.Equals(right);
        }
        #endregion

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
