/*
 * Describes scan management that writes scan files to an external folder: the folder and scan
 * limit are given at construction and stay settable, while the management type is fixed and
 * distance scaling is reported as unsupported.
 */
using Brimeto.Ssi.Interfaces.Scanner;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Scanner
{
    public class ManagementExternalStorage : IManagementExternalStorage
    {
        public ScanManageType ScanManageType => ScanManageType.ExternalStorage;

        /// <summary>
        /// Both values are stored as given, with no check for null or an empty folder.
        /// </summary>
        public ManagementExternalStorage(string scanFileFolder, Ssi.Interfaces.Scanner.ScanLimit scanLimit)
        {
            ScanFileFolder = scanFileFolder;
            ScanLimit = scanLimit;
        }

        /// <see cref="IManagementExternalStorage"/>
        public bool IsScanDistanceScaleSupported { get; } = false;

        /// <see cref="IManagementExternalStorage"/>
        public double ScanDistanceScale { get; set; }

        /// <see cref="IManagementExternalStorage"/>
        public string ScanFileFolder { get; set; }

        /// <see cref="IManagementExternalStorage"/>
        public Ssi.Interfaces.Scanner.ScanLimit ScanLimit { get; set; }
    }
}
