namespace Brimeto.Ssi.Interfaces.Scanner
{
    /// <summary>
    /// The state of a scan.
    /// </summary>
    public enum ScanState
    {
        /// <summary>No scan is running.</summary>
        Idle,

        /// <summary>A scan was started and no point has come yet.</summary>
        ScanPending,

        /// <summary>A scan is running.</summary>
        Scanning,

        /// <summary>A scan is suspended.</summary>
        Paused,

        /// <summary>A scan was asked to stop.</summary>
        StopPending,

        /// <summary>A scan was stopped.</summary>
        Stopped
    }
}
