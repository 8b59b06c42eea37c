using System;

namespace Brimeto.Ssi.Interfaces.Scanner
{
    /// <summary>
    /// The events of a scanner.
    /// </summary>
    public interface ISsiScannerEvents
    {
        /// <summary>
        /// Raised when points were scanned.
        /// </summary>
        event EventHandler<ScanDataEventArgs> ScanData;

        /// <summary>
        /// Raised when the scan made progress.
        /// </summary>
        event EventHandler<ScanProgressEventArgs> ScanProgress;

        /// <summary>
        /// Raised when the state of the scan changed.
        /// </summary>
        event EventHandler<ScanStateChangeEventArgs> ScanStateChanged;

        /// <summary>
        /// Raised when the scan produced a file.
        /// </summary>
        event EventHandler<ScanFileEventArgs> ScanFile;
    }
}
