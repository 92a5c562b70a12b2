namespace Rendario.Stitching.Types
{
    /// <summary>
    /// Enumerates the positions of a neighbouring tile.
    /// </summary>
    public enum AdjacentPosition
    {
        Top,
        Bottom,
        Left,
        Right,
        TopRight,
        TopLeft,
        BottomRight,
        BottomLeft,
        Unknown
    }
}
