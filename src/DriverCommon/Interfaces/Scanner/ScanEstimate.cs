using System;
using Brimeto.Ssi.Interfaces.Files;
using Brimeto.Ssi.Interfaces.Scanner;
using Brimeto.Ssi.Interfaces.Utilities.Point;
using Brimeto.Ssi.Interfaces.Utilities.Time;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Scanner
{
    /// <summary>
    /// All values are fixed at construction because the setters are private. The counts are not
    /// checked against each other. For example, scanned 100, remaining 50 and predicted 120 is
    /// accepted as given.
    /// </summary>
    public class ScanEstimate : IScanEstimate
    {
        /// <summary>Initializes a new instance of the <see cref="ScanEstimate"/> class.</summary>
        /// <param name="timeEstimate">The <see cref="TimeEstimate"/>.</param>
        /// <param name="scanned">The points scanned.</param>
        /// <param name="remaining">The points to scan.</param>
        /// <param name="predicted">The points predicted.</param>
        public ScanEstimate(TimeEstimate timeEstimate, int scanned, int remaining, int predicted)
        {
            // The time estimate is stored as given and is not checked.
            TimeEstimate = timeEstimate;
            PointsNumberRemaining = remaining;
            PointsNumberScanned = scanned;
            PointsNumberPredicted = predicted;
        }

        /// <summary>Initializes a new instance of the <see cref="ScanEstimate"/> class.</summary>
        public ScanEstimate()
        {
            // Uses a default TimeEstimate rather than null, and all counts are 0.
            TimeEstimate = new TimeEstimate();
            PointsNumberRemaining = 0;
            PointsNumberScanned = 0;
            PointsNumberPredicted = 0;
        }

        /// <summary>Initializes a new instance of the <see cref="ScanEstimate"/> class.</summary>
        /// <param name="predictedTime">The predicted time.</param>
        /// <param name="predictedPoints">The predicted points.</param>
        public ScanEstimate(TimeSpan predictedTime, int predictedPoints)
        {
            // Only the prediction is known here. The scanned and remaining counts stay 0.
            TimeEstimate = new TimeEstimate(predictedTime);
            PointsNumberRemaining = 0;
            PointsNumberScanned = 0;
            PointsNumberPredicted = predictedPoints;
        }
        /// <see cref="IScanEstimate"/>
        public ITimeEstimate TimeEstimate { get; private set; }
        /// <see cref="IScanEstimate"/>
        public int PointsNumberRemaining { get; private set; }
        /// <see cref="IScanEstimate"/>
        public int PointsNumberScanned { get; private set; }
        /// <see cref="IScanEstimate"/>
        public int PointsNumberPredicted { get; private set; }
    }
}
