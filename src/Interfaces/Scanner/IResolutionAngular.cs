namespace Brimeto.Ssi.Interfaces.Scanner
{
    /// <summary>
    /// A resolution given as the angular interval between points.
    /// </summary>
    public interface IResolutionAngular : IScanResolution
    {
        /// <summary>
        /// Gets or sets the angular interval in radian.
        /// </summary>
        SphericalAngles IntervalInRadian { get; set; }

        /// <summary>
        /// Gets the smallest interval.
        /// </summary>
        SphericalAngles ResolutionMin { get; }

        /// <summary>
        /// Gets the largest interval.
        /// </summary>
        SphericalAngles ResolutionMax { get; }
    }
}
