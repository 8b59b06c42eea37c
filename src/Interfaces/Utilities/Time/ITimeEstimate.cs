using System;

namespace Brimeto.Ssi.Interfaces.Utilities.Time
{
    /// <summary>
    /// An estimate of the time an operation takes.
    /// </summary>
    public interface ITimeEstimate
    {
        /// <summary>
        /// Gets the predicted time.
        /// </summary>
        TimeSpan PredictedTime { get; }
    }
}
