using System;
using System.IO;
using Brimeto.Ssi.Interfaces.Files;
using Brimeto.Ssi.Interfaces.Scanner;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Files
{
    /// <summary>
    /// This class provides the information on scan files instead of back to the SDK.
    /// </summary>
    public class ScanFileInfo : FileInfo, IScanFileInfo
    {
        /// <summary>
        /// A delegate function that provide the preview image when it's request.
        /// </summary>
        public Func<Stream> PreviewImageFunction;

        /// <summary>
        /// A delegate function that provide the thumbnail image when it's request.
        /// </summary>
        public Func<Stream> ThumbnailFunction;
        #region ---------- IFileInfo ---------

        /// <summary>
        /// Gets the <see cref="FileType"/> of this file.
        /// </summary>
        public new FileType Type => FileType.ScanFile;

        #endregion -------- IFileInfo ---------

        #region ---------- IScanFileInfo ---------

        /// <summary>
        /// Gets the scan UUID corresponding to this file.
        /// </summary>
        public Guid ScanUuid { get; set; }

        /// <summary>
        /// Gets the scan parameter which was performed to produce this file.
        /// </summary>
        public IScanParameter ScanParameter { get; set; }

        /// <summary>
        /// Gets the number of raw points included in this file.
        /// </summary>
        public int NumberOfPoints { get; set; }

        /// <summary>
        /// Gets a preview image of the scan.
        /// </summary>
        /// <remarks>
        /// Expected is a PNG formatted Stream with a maximum size of 64kByte.
        /// If this scan does not include a preview, an empty stream shall be returned.
        /// </remarks>
        /// <returns>A stream containing the preview image or an empty stream of not available.</returns>
        public Stream PreviewImage()
        {
            // Runs the delegate on every call, so each call may produce a new stream.
            // PreviewImageFunction must be assigned before this is called, because invoking a null
            // delegate throws NullReferenceException. Keep the delegate within the 64 kByte PNG
            // rule and have it return an empty stream when there is no preview.
            return PreviewImageFunction.Invoke();
        }

        /// <summary>
        /// Gets a thumbnail image of the scan.
        /// </summary>
        /// <remarks>
        /// Expected is a PNG formatted Stream with a maximum size of 16kByte.
        /// If this scan does not include a thumbnail, an empty stream shall be returned.
        /// </remarks>
        /// <returns>A stream containing the thumbnail image or an empty stream of not available.</returns>
        public Stream Thumbnail()
        {
            // Same rule as PreviewImage: ThumbnailFunction must be assigned first, or the call
            // throws NullReferenceException. The delegate is run on every call and should return a
            // PNG of at most 16 kByte, or an empty stream when there is no thumbnail.
            return ThumbnailFunction.Invoke(); 
        }

        /// <summary>
        /// True if the instrument was leveled for this scan.
        /// </summary>
        /// <remarks>
        /// If this is false, the zenith parameter in the scan's header shall be interpreted as tilt sensor angles.
        /// If true, the zenith parameter shall be interpreted according to the convention for
        /// (estimated) zenith orientations.
        /// </remarks>
        public bool InstrumentLeveled { get; set; }

        /// <summary>
        /// The atmosphere correction applied to the point coordinates.
        /// </summary>
        public double AtmosphereCorrectionInPPM { get; set; }

        #endregion -------- IScanFileInfo ---------
    }
}
