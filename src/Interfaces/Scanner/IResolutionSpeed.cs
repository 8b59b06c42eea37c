namespace Brimeto.Ssi.Interfaces.Scanner
{
    /// <summary>
    /// A resolution given as measurement frequency and vertical speed.
    /// </summary>
    public interface IResolutionSpeed : IScanResolution
    {
        /// <summary>
        /// Gets or sets the measurement frequency.
        /// </summary>
        double Frequency { get; set; }

        /// <summary>
        /// Gets the lowest frequency.
        /// </summary>
        double FrequencyMin { get; }

        /// <summary>
        /// Gets or sets the vertical speed.
        /// </summary>
        double VerticalSpeed { get; set; }

        /// <summary>
        /// Gets the lowest vertical speed.
        /// </summary>
        double VerticalSpeedMin { get; }
    }
}
