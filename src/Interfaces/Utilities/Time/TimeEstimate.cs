using System;

namespace Brimeto.Ssi.Interfaces.Utilities.Time
{
    /// <summary>
    /// An estimate of the time an operation takes.
    /// </summary>
    public class TimeEstimate : ITimeEstimate
    {
        /// <summary>Initializes a new instance of the <see cref="TimeEstimate"/> class with no predicted time.</summary>
        public TimeEstimate()
            : this(TimeSpan.Zero)
        {
        }

        /// <summary>Initializes a new instance of the <see cref="TimeEstimate"/> class.</summary>
        /// <param name="predictedTime">The predicted time.</param>
        public TimeEstimate(TimeSpan predictedTime)
        {
            PredictedTime = predictedTime;
        }

        /// <see cref="ITimeEstimate"/>
        public TimeSpan PredictedTime { get; }
    }
}
