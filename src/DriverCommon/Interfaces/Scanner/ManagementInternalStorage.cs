/*
 * Describes scan management on the instrument's own storage, starting with an empty folder path
 * and reporting distance scaling as unsupported.
 */
using Brimeto.Ssi.Interfaces.Scanner;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Scanner
{
    internal class ManagementInternalStorage : IManagementInternalStorage
    {
        public ScanManageType ScanManageType => ScanManageType.InternalStorage;

        public ManagementInternalStorage()
        {
            // Starts as an empty string rather than null.
            InstrumentFileFolder = string.Empty;
        }

        public bool IsScanDistanceScaleSupported { get; } = false;

        /// <summary>
        /// Only stored here; IsScanDistanceScaleSupported is fixed at false.
        /// </summary>
        public double ScanDistanceScale { get; set; }

        /// <see cref="IManagementInternalStorage"/>
        public string InstrumentFileFolder { get; set; }

        /// <see cref="IManagementInternalStorage"/>
        public string NextScanName { get; }
    }
}
