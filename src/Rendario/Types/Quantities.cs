using System;

namespace Rendario.Types
{
    /// <summary>
    /// A percentage, such as a light intensity or a tile overlap.
    /// </summary>
    [Serializable]
    public class Percentage
    {
        public static readonly Percentage Zero = new Percentage(0);

        private readonly double value;

        public Percentage(double value)
        {
            this.value = value;
        }
    }

    /// <summary>
    /// A dwell or exposure time.
    /// </summary>
    [Serializable]
    public class Dwell
    {
        public static readonly Dwell Empty = new Dwell();
    }

    /// <summary>
    /// An electric current, such as a beam current.
    /// </summary>
    [Serializable]
    public class Ampere
    {
    }

    /// <summary>
    /// A voltage, such as a beam's high voltage.
    /// </summary>
    [Serializable]
    public class Volt
    {
    }
}
