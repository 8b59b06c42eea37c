using System;

namespace Brimeto.Ssi.Interfaces.Scanner
{
    /// <summary>
    /// The resolution of a scan.
    /// </summary>
    public interface IScanResolution : IEquatable<IScanResolution>
    {
        /// <summary>
        /// Gets the kind of this resolution.
        /// </summary>
        ResolutionType ResolutionType { get; }
    }
}
