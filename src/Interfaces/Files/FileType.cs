namespace Brimeto.Ssi.Interfaces.Files
{
    /// <summary>
    /// The type of a file.
    /// </summary>
    public enum FileType
    {
        /// <summary>A file of no known type.</summary>
        Unknown,

        /// <summary>A scan file.</summary>
        ScanFile
    }
}
