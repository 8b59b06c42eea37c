using System;

namespace Brimeto.Ssi.Interfaces.Scanner
{
    /// <summary>
    /// The progress of a scan.
    /// </summary>
    public class ScanProgressEventArgs : EventArgs
    {
        /// <summary>Initializes a new instance of the <see cref="ScanProgressEventArgs"/> class.</summary>
        /// <param name="scanEstimate">The estimate of the scan.</param>
        /// <param name="percentage">The percentage done.</param>
        public ScanProgressEventArgs(IScanEstimate scanEstimate, double percentage)
        {
            ScanEstimate = scanEstimate;
            Percentage = percentage;
        }

        /// <summary>Initializes a new instance of the <see cref="ScanProgressEventArgs"/> class with no estimate.</summary>
        /// <param name="percentage">The percentage done.</param>
        public ScanProgressEventArgs(double percentage)
            : this(null, percentage)
        {
        }

        /// <summary>
        /// Gets the estimate of the scan, or null.
        /// </summary>
        public IScanEstimate ScanEstimate { get; }

        /// <summary>
        /// Gets the percentage done.
        /// </summary>
        public double Percentage { get; }
    }
}
