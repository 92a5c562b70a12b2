/*
 * Holds one display channel's settings (additive flag, visibility, color, pixel range and opacity)
 * and saves them to or restores them from child elements of an XML element. WriteToXml appends six
 * named children under a parent element that the caller creates. ReadFromXml looks up the same six
 * names and uses a default for each one that is absent. Numbers and booleans are written with
 * ToString and read back with Parse, both under the current thread culture.
 */
namespace Rendario.Applications.Common
{
    using System;
    using System.Windows;
    using System.Windows.Media;
    using System.Xml;

    public class ChannelParameters
    {
        /// <summary>
        /// Starts false; MultiChannelPreprocessParameters.SortedChannels reads it to put additive
        /// channels ahead of the others.
        /// </summary>
        private bool isAdditive;

        /// <summary>
        /// Starts false. MultiChannelPreprocessParameters sets only its first channel visible when
        /// it creates a set.
        /// </summary>
        private bool isVisible;

        /// <summary>
        /// Together with pixelMax, the default range is 0 to 1.0, the same range ReadFromXml falls
        /// back to.
        /// </summary>
        private double pixelMin;

        /// <summary>
        /// White matches the fallback ReadFromXml uses when no Color element exists.
        /// </summary>
        private Color color = Colors.White;

        private double pixelMax = 1.0;

        private double opacity = 1.0;

        public bool IsAdditive
        {
            get { return this.isAdditive; }
            set
            {
                if (this.isAdditive != value)
                {
                    this.isAdditive = value;
                }
            }
        }

        public bool IsVisible
        {
            get { return this.isVisible; }
            set
            {
                if (this.isVisible != value)
                {
                    this.isVisible = value;
                }
            }
        }

        public Color Color
        {
            get { return this.color; }
            set
            {
                if (this.color != value)
                {
                    this.color = value;
                }
            }
        }

        public double PixelMin
        {
            get { return this.pixelMin; }
            set
            {
                // Double.Epsilon is the smallest positive double, so any two distinct values count
                // as different. For example, 0.5 and 0.5000001 differ and the new value is stored.
                if (Math.Abs(this.pixelMin - value) > Double.Epsilon)
                {
                    this.pixelMin = value;
                }
            }
        }

        public double PixelMax
        {
            get { return this.pixelMax; }
            set
            {
                if (Math.Abs(this.pixelMax - value) > Double.Epsilon)
                {
                    this.pixelMax = value;
                }
            }
        }

        public double Opacity
        {
            get { return this.opacity; }
            set
            {
                if (Math.Abs(this.opacity - value) > Double.Epsilon)
                {
                    this.opacity = value;
                }
            }
        }

        /// <summary>
        /// The document is needed only as the factory for the new elements, because an element must
        /// be created by the document it will join. Booleans come out as "True" or "False", which
        /// Boolean.Parse in ReadFromXml accepts.
        /// </summary>
        public void WriteToXml(XmlDocument xmlDocument, XmlElement xmlChannelParameters)
        {
            XmlElement xmlIsAdditive = xmlDocument.CreateElement("Additive");
            xmlIsAdditive.InnerText = this.isAdditive.ToString();
            xmlChannelParameters.AppendChild(xmlIsAdditive);

            XmlElement xmlIsVisible = xmlDocument.CreateElement("Visible");
            xmlIsVisible.InnerText = this.isVisible.ToString();
            xmlChannelParameters.AppendChild(xmlIsVisible);

            XmlElement xmlColor = xmlDocument.CreateElement("Color");
            // Color is stored as four byte attributes rather than as inner text. Each attribute is
            // 0 to 255, so ReadFromXml can parse it back with byte.Parse.
            xmlColor.SetAttribute("A", color.A.ToString());
            xmlColor.SetAttribute("R", color.R.ToString());
            xmlColor.SetAttribute("G", color.G.ToString());
            xmlColor.SetAttribute("B", color.B.ToString());
            xmlChannelParameters.AppendChild(xmlColor);

            XmlElement pixelMin = xmlDocument.CreateElement("PixelMin");
            // Double.ToString uses the current culture, so the decimal separator in the file
            // follows the culture of the thread that saves it.
            pixelMin.InnerText = this.pixelMin.ToString();
            xmlChannelParameters.AppendChild(pixelMin);

            XmlElement pixelMax = xmlDocument.CreateElement("PixelMax");
            pixelMax.InnerText = this.pixelMax.ToString();
            xmlChannelParameters.AppendChild(pixelMax);

            XmlElement opacity = xmlDocument.CreateElement("Opacity");
            opacity.InnerText = this.opacity.ToString();
            xmlChannelParameters.AppendChild(opacity);
        }

        /// <summary>
        /// Each field is handled independently: a missing child element gives that field's default,
        /// and a child that is present but holds text Parse cannot read throws a FormatException.
        /// </summary>
        public void ReadFromXml(XmlDocument xmlDocument, XmlElement xmlElement)
        {
            var xmlIsAdditive = xmlElement.SelectSingleNode("Additive") as XmlElement;
            this.isAdditive = xmlIsAdditive != null ? Boolean.Parse(xmlIsAdditive.InnerText) : false;

            var xmlIsVisible = xmlElement.SelectSingleNode("Visible") as XmlElement;
            // When Visible is missing, the channel becomes visible (true), even though a new
            // instance starts invisible.
            this.isVisible = xmlIsVisible != null ? Boolean.Parse(xmlIsVisible.InnerText) : true;
            
            var xmlColor = xmlElement.SelectSingleNode("Color") as XmlElement;
            if (xmlColor != null)
            {
                // color is a struct held in a field, so these assignments change the stored value
                // in place. A missing attribute yields an empty string, which byte.Parse rejects
                // with an exception.
                this.color.A = byte.Parse(xmlColor.GetAttribute("A"));
                this.color.R = byte.Parse(xmlColor.GetAttribute("R"));
                this.color.G = byte.Parse(xmlColor.GetAttribute("G"));
                this.color.B = byte.Parse(xmlColor.GetAttribute("B"));
            }
            else
            {
                // Resets to white so a channel read from XML without a Color element does not keep
                // an earlier color.
                this.color = Colors.White;
            }

            var xmlPixelMin = xmlElement.SelectSingleNode("PixelMin") as XmlElement;
            // PixelMin, PixelMax and Opacity default to 0, 1 and 1 when absent, the same values a
            // new instance has.
            this.pixelMin = xmlPixelMin != null ? Double.Parse(xmlPixelMin.InnerText) : 0;

            var xmlPixelMax = xmlElement.SelectSingleNode("PixelMax") as XmlElement;
            this.pixelMax = xmlPixelMax != null ? Double.Parse(xmlPixelMax.InnerText) : 1;

            var xmlOpacity = xmlElement.SelectSingleNode("Opacity") as XmlElement;
            this.opacity = xmlOpacity != null ? Double.Parse(xmlOpacity.InnerText) : 1;
        }
    }
}
