using System;

namespace Brimeto.Ssi.Interfaces.Scanner
{
    /// <summary>
    /// A resolution given as a time limit.
    /// </summary>
    public interface IResolutionTimeBased : IScanResolution
    {
        /// <summary>
        /// Gets or sets the time limit.
        /// </summary>
        TimeSpan TimeLimit { get; set; }

        /// <summary>
        /// Gets the shortest time limit.
        /// </summary>
        TimeSpan TimeLimitMin { get; }

        /// <summary>
        /// Gets the longest time limit.
        /// </summary>
        TimeSpan TimeLimitMax { get; }
    }
}
