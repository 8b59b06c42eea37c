using System;
using System.Collections.Generic;
using Brimeto.Ssi.Interfaces.Scanner.Points;
using Brimeto.Ssi.Interfaces.Utilities.Point;

namespace Brimeto.Ssi.Interfaces.Scanner
{
    /// <summary>
    /// The points of a scan.
    /// </summary>
    public class ScanDataEventArgs : EventArgs
    {
        /// <summary>Initializes a new instance of the <see cref="ScanDataEventArgs"/> class.</summary>
        /// <param name="pointSet">The points.</param>
        /// <param name="format">The format of the points.</param>
        public ScanDataEventArgs(IEnumerable<I3DPoint> pointSet, PointFormatType format)
        {
            PointSet = pointSet;
            Format = format;
        }

        /// <summary>
        /// Gets the points.
        /// </summary>
        public IEnumerable<I3DPoint> PointSet { get; }

        /// <summary>
        /// Gets the format of the points.
        /// </summary>
        public PointFormatType Format { get; }
    }
}
