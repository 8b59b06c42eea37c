using Brimeto.Ssi.Interfaces.Utilities.Time;

namespace Brimeto.Ssi.Interfaces.Scanner
{
    /// <summary>
    /// An estimate of the time and points of a scan.
    /// </summary>
    public interface IScanEstimate
    {
        /// <summary>
        /// Gets the estimate of the time.
        /// </summary>
        ITimeEstimate TimeEstimate { get; }

        /// <summary>
        /// Gets the number of points still to scan.
        /// </summary>
        int PointsNumberRemaining { get; }

        /// <summary>
        /// Gets the number of points scanned.
        /// </summary>
        int PointsNumberScanned { get; }

        /// <summary>
        /// Gets the number of points predicted.
        /// </summary>
        int PointsNumberPredicted { get; }
    }
}
