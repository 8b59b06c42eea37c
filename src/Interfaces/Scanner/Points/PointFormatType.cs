namespace Brimeto.Ssi.Interfaces.Scanner.Points
{
    /// <summary>
    /// The format of a point set.
    /// </summary>
    public enum PointFormatType
    {
        /// <summary>Cartesian coordinates only.</summary>
        XYZ,

        /// <summary>Cartesian coordinates with intensity.</summary>
        XYZIntensity,

        /// <summary>Cartesian coordinates with color.</summary>
        XYZColor
    }
}
