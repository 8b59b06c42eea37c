using Brimeto.Ssi.Interfaces.Files;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Files
{
    /// <summary>
    /// Base class of the information on files.
    /// </summary>
    public class FileInfo : IFileInfo
    {
        #region ---------- IFileInfo ---------

        /// <see cref="IFileInfo"/>
        public FileType Type => FileType.Unknown;

        #endregion -------- IFileInfo ---------
    }
}
