namespace Brimeto.Ssi.Interfaces.Files
{
    /// <summary>
    /// Information on a file.
    /// </summary>
    public interface IFileInfo
    {
        /// <summary>
        /// Gets the <see cref="FileType"/> of this file.
        /// </summary>
        FileType Type { get; }
    }
}
