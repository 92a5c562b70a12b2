using System;

namespace Rendario.Applications.SAL
{
    /// <summary>
    /// A structure containing detector segment data.
    /// </summary>
    [Serializable]
    public class Segment
    {
        /// <summary>
        /// Gets or sets a value indicating whether to enable the signal from this segment.
        /// </summary>
        public bool Enable { get; set; }

        /// <summary>
        /// Gets or sets the polarity of the signal from this segment.
        /// </summary>
        public Polarity Polarity { get; set; }

        /// <summary>
        /// Gets or sets the name of this segment.
        /// </summary>
        public string Name { get; set; }
    }
}
