using System;
using System.IO;
using Brimeto.Ssi.Interfaces.Scanner;

namespace Brimeto.Ssi.Interfaces.Files
{
    /// <summary>
    /// Information on a scan file.
    /// </summary>
    public interface IScanFileInfo : IFileInfo
    {
        /// <summary>
        /// Gets the scan UUID corresponding to this file.
        /// </summary>
        Guid ScanUuid { get; }

        /// <summary>
        /// Gets the scan parameter which was performed to produce this file.
        /// </summary>
        IScanParameter ScanParameter { get; }

        /// <summary>
        /// Gets the number of raw points included in this file.
        /// </summary>
        int NumberOfPoints { get; }

        /// <summary>
        /// Gets a preview image of the scan, or an empty stream if not available.
        /// </summary>
        Stream PreviewImage();

        /// <summary>
        /// Gets a thumbnail image of the scan, or an empty stream if not available.
        /// </summary>
        Stream Thumbnail();

        /// <summary>
        /// True if the instrument was leveled for this scan.
        /// </summary>
        bool InstrumentLeveled { get; }

        /// <summary>
        /// The atmosphere correction applied to the point coordinates.
        /// </summary>
        double AtmosphereCorrectionInPPM { get; }
    }
}
