namespace Brimeto.Ssi.Interfaces.Scanner
{
    /// <summary>
    /// The status of a scanner.
    /// </summary>
    public interface ISsiScannerStatus
    {
        /// <summary>
        /// Gets the state of the scan.
        /// </summary>
        ScanState ScanningState { get; }
    }
}
