namespace Brimeto.Ssi.Interfaces.Utilities.Point
{
    /// <summary>
    /// A point in three-dimensional space.
    /// </summary>
    public interface I3DPoint
    {
        /// <summary>Gets the X coordinate.</summary>
        double X { get; }

        /// <summary>Gets the Y coordinate.</summary>
        double Y { get; }

        /// <summary>Gets the Z coordinate.</summary>
        double Z { get; }
    }
}
