using System;

namespace Rendario.Applications.SAL
{
    /// <summary>
    /// Defines named senses of polarity.
    /// </summary>
    [Serializable]
    public enum Polarity
    {
        /// <summary>
        /// Represents a negative polarity.
        /// </summary>
        Negative,

        /// <summary>
        /// Represents a positive polarity.
        /// </summary>
        Positive
    }
}
