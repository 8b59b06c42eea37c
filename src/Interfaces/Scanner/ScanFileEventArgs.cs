using System;
using Brimeto.Ssi.Interfaces.Files;

namespace Brimeto.Ssi.Interfaces.Scanner
{
    /// <summary>
    /// A file a scan produced.
    /// </summary>
    public class ScanFileEventArgs : EventArgs
    {
        /// <summary>Initializes a new instance of the <see cref="ScanFileEventArgs"/> class.</summary>
        /// <param name="fileInfo">The information on the file.</param>
        public ScanFileEventArgs(IFileInfo fileInfo)
        {
            FileInfo = fileInfo;
        }

        /// <summary>
        /// Gets the information on the file.
        /// </summary>
        public IFileInfo FileInfo { get; }
    }
}
