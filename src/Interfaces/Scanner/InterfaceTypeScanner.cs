namespace Brimeto.Ssi.Interfaces.Scanner
{
    /// <summary>
    /// The <see cref="InterfaceType"/> of scanners.
    /// </summary>
    public static class InterfaceTypeScanner
    {
        /// <summary>
        /// The <see cref="InterfaceType"/> of a scanner.
        /// </summary>
        public static readonly InterfaceType Scanner = new InterfaceType();
    }
}
