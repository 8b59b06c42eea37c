namespace Brimeto.Ssi.Interfaces.Scanner
{
    /// <summary>
    /// Scans stored in a folder outside the instrument.
    /// </summary>
    public interface IManagementExternalStorage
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
        /// Gets or sets the folder of the scan files.
        /// </summary>
        string ScanFileFolder { get; set; }

        /// <summary>
        /// Gets or sets the limit of the scan.
        /// </summary>
        ScanLimit ScanLimit { get; set; }
    }
}
