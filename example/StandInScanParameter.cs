using Brimeto.Ssi.DriverCommon.Interfaces.Scanner;
using Brimeto.Ssi.Interfaces.Scanner;

namespace Brimeto.Ssi.Example
{
    /// <summary>
    /// The parameter of a scan on the stand-in scanner device.
    /// </summary>
    public class StandInScanParameter : IScanParameter
    {
        public StandInScanParameter(ResolutionPresetAngular resolution, ManagementExternalStorage storage)
        {
            Resolution = resolution;
            Storage = storage;
        }

        /// <summary>Gets the resolution of the scan.</summary>
        public ResolutionPresetAngular Resolution { get; }

        /// <summary>Gets where the scan is stored.</summary>
        public ManagementExternalStorage Storage { get; }
    }
}
