namespace Brimeto.Ssi.Interfaces.Scanner
{
    /// <summary>
    /// Where the scans are stored.
    /// </summary>
    public enum ScanManageType
    {
        /// <summary>In a folder outside the instrument.</summary>
        ExternalStorage,

        /// <summary>In the instrument's own storage.</summary>
        InternalStorage
    }
}
