namespace Brimeto.Ssi.Interfaces.Scanner
{
    /// <summary>
    /// A resolution given as the spatial interval between points.
    /// </summary>
    public interface IResolutionSpatial : IScanResolution
    {
        /// <summary>
        /// Gets or sets the interval in meter.
        /// </summary>
        double IntervalInMeter { get; set; }

        /// <summary>
        /// Gets the smallest interval.
        /// </summary>
        double ResolutionMin { get; }

        /// <summary>
        /// Gets the largest interval.
        /// </summary>
        double ResolutionMax { get; }
    }
}
