using System;

namespace Brimeto.Ssi.Interfaces.Scanner
{
    /// <summary>
    /// The new state of a scan.
    /// </summary>
    public class ScanStateChangeEventArgs : EventArgs
    {
        /// <summary>Initializes a new instance of the <see cref="ScanStateChangeEventArgs"/> class.</summary>
        /// <param name="scanState">The new state.</param>
        public ScanStateChangeEventArgs(ScanState scanState)
        {
            ScanState = scanState;
        }

        /// <summary>
        /// Gets the new state.
        /// </summary>
        public ScanState ScanState { get; }
    }
}
