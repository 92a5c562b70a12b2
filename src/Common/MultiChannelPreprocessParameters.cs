/*
 * Keeps a fixed-size list of ChannelParameters and saves it as one XML file in a given folder.
 * WriteToFile writes a MultiChannelParameters root element with a Count attribute and one Channel
 * element per entry, each with its Index. ChannelParameters.WriteToXml fills in each Channel
 * element. ReadFromFile rebuilds the set from Count and then passes each Channel element to
 * ReadFromXml on the channel at that Index. SortedChannels gives a view with additive channels
 * first, each paired with its position in the list.
 */
namespace Rendario.Applications.Common
{
    using System;
    using System.Collections.Generic;
    using Rendario.Common;
    using System.Xml;
    using System.IO;
    using System.Windows.Media.Imaging;

    public class MultiChannelPreprocessParameters
    {
        /// <summary>
        /// Both ReadFromFile and WriteToFile join this name to the folder they are given, so the
        /// two methods always use the same file.
        /// </summary>
        private const string DefaultFilename = @"MultiChannelParams.xml";

        /// <summary>
        /// The size is set once in the constructor. Callers see only read-only wrappers, so they
        /// can change a channel's settings but cannot add or remove channels.
        /// </summary>
        private readonly List<ChannelParameters> channels;

        public MultiChannelPreprocessParameters(int count)
        {
            this.channels = new List<ChannelParameters>(count);
            for (int i = 0; i < count; ++i)
            {
                var cp = new ChannelParameters();
                this.channels.Add(cp);
            }

            // Only the first channel starts visible; the others keep the default of false. A count
            // of 0 leaves the list empty and skips this step.
            if (count > 0)
                this.channels[0].IsVisible = true;
        }

        public void ApplyOnImage(WriteableBitmap image)
        {
        }

        /// <summary>
        /// Gets the channels sorted: Additive followed by NonAdditive
        /// </summary>
        public IList<ChannelDef> SortedChannels
        {
            get
            {
                var list = new List<ChannelDef>();

                // Additive entries are inserted at the front, so they end up in reverse order. For
                // example, with [0 additive, 1 not, 2 additive, 3 not], the list grows as [0],
                // then [0,1], then [2,0,1], and ends as [2,0,1,3].
                for (int i = 0; i < this.channels.Count; ++i)
                {
                    var channelParameters = this.channels[i];
                    if (channelParameters.IsAdditive)
                        list.Insert(0, new ChannelDef { ChannelParameters = channelParameters, ChannelIndex = i });
                    else
                        list.Add(new ChannelDef { ChannelParameters = channelParameters, ChannelIndex = i });
                }

                // A new list is built on each read, so it reflects the current IsAdditive flags.
                // Each ChannelDef refers to the same ChannelParameters object held in the list.
                return list.AsReadOnly();
            }
        }

        public IList<ChannelParameters> Channels
        {
            get { return this.channels.AsReadOnly(); }
        }

        /// <summary>
        /// A missing file raises ArgumentException. Any failure after the file is found is wrapped
        /// in InvalidDataException, including bad XML, a missing root (a null element here),
        /// unparsable numbers, or an Index outside Count.
        /// </summary>
        public static MultiChannelPreprocessParameters ReadFromFile(string fileSystemLocation)
        {
            MultiChannelPreprocessParameters mcp = null;

            string filename = Path.Combine(fileSystemLocation, DefaultFilename);
            if (File.Exists(filename))
            {
                try
                {
                    var xmlDocument = new XmlDocument();
                    xmlDocument.Load(filename);

                    var xmlElement = xmlDocument.SelectSingleNode("MultiChannelParameters") as XmlElement;

                    int count = int.Parse(xmlElement.GetAttribute("Count"));
                    mcp = new MultiChannelPreprocessParameters(count);
                    // Channels with no Channel element keep their constructor defaults, so the
                    // first one stays visible. If an Index appears twice, the later element wins,
                    // because ReadFromXml assigns every field.
                    XmlNodeList channels = xmlElement.SelectNodes("Channel");
                    foreach (XmlNode channelNode in channels)
                    {
                        var channelElement = channelNode as XmlElement;
                        int index = int.Parse(channelElement.GetAttribute("Index"));
                        // The read-only Channels wrapper still allows lookup by index, and
                        // ReadFromXml changes the shared instance in place.
                        mcp.Channels[index].ReadFromXml(xmlDocument, channelElement);
                    }
                }
                catch (Exception x)
                {
                    throw new InvalidDataException("Invalid definition file.", x);
                }
            }
            else
            {
                throw new ArgumentException("Definition file does not exist: " + filename);
            }
            return mcp;
        }

        /// <summary>
        /// Element order follows list index, and Count is written first so ReadFromFile can size
        /// the set before it reads any channel.
        /// </summary>
        public void WriteToFile(string fileSystemLocation)
        {
            var xmlDocument = new XmlDocument();
            var xmlElement = xmlDocument.CreateElement("MultiChannelParameters");
            xmlElement.SetAttribute("Count", this.Channels.Count.ToString());
            for (int i = 0; i < this.Channels.Count; ++i)
            {
                var xmlChannelParameters = xmlDocument.CreateElement("Channel");
                xmlChannelParameters.SetAttribute("Index", i.ToString());
                this.Channels[i].WriteToXml(xmlDocument, xmlChannelParameters);

                xmlElement.AppendChild(xmlChannelParameters);
            }
            xmlDocument.AppendChild(xmlElement);

            // Creates the folder if it is missing and does nothing if it already exists; Save then
            // replaces any existing file.
            Directory.CreateDirectory(fileSystemLocation);
            xmlDocument.Save(Path.Combine(fileSystemLocation, DefaultFilename));
        }

        /// <summary>
        /// Pairs a channel with its position in the channel list, so code that walks SortedChannels
        /// can map each entry back to the original list.
        /// </summary>
        public class ChannelDef
        {
            /// <summary>
            /// Gets or sets the index in channel array.
            /// </summary>
            /// <value>
            /// The index.
            /// </value>
            public int ChannelIndex { get; set; }

            /// <summary>
            /// Gets or sets the channel parameters.
            /// </summary>
            /// <value>
            /// The channel parameters.
            /// </value>
            public ChannelParameters ChannelParameters { get; set; }
        }
        
    }
}
