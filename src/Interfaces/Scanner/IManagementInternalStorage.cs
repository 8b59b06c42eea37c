namespace Brimeto.Ssi.Interfaces.Scanner
{
    /// <summary>
    /// Scans stored in the instrument's own storage.
    /// </summary>
    public interface IManagementInternalStorage
    {
        /// <summary>
        /// Gets where the scans are stored.
        /// </summary>
        ScanManageType ScanManageType { get; }

        /// <summary>
        /// Gets whether the scan distance can be scaled.
        /// </summary>
        bool IsScanDistanceScaleSupported { get; }

        /// <summary>
        /// Gets or sets the scale of the scan distance.
        /// </summary>
        double ScanDistanceScale { get; set; }

        /// <summary>
        /// Gets or sets the instrument's folder of the scan files.
        /// </summary>
        string InstrumentFileFolder { get; set; }

        /// <summary>
        /// Gets the name of the next scan.
        /// </summary>
        string NextScanName { get; }
    }
}
