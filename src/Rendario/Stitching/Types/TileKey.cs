namespace Rendario.Stitching.Types
{
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.Serialization;

    /// <summary>
    /// Representation of a tile's key. Immutable.
    /// </summary>
    [SuppressMessage("Microsoft.Performance",
        "CA1815:OverrideEqualsAndOperatorEqualsOnValueTypes",
        Justification = "Deserializers and serializers can construct without initializing.")]
    [DataContract]
    public struct TileKey
    {
        /// <summary>
        /// Gets the Row
        /// </summary>
        [DataMember]
        public int Row { get; private set; }

        /// <summary>
        /// Gets the Column
        /// </summary>
        [DataMember]
        public int Column { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="TileKey"/> struct.
        /// </summary>
        /// <param name="row">Row</param>
        /// <param name="column">Column</param>
        public TileKey(int row, int column) : this()
        {
            this.Row = row;
            this.Column = column;
        }
    }
}
