namespace Brimeto.Ssi.Interfaces.Scanner
{
    /// <summary>
    /// The limit of a scan.
    /// </summary>
    public class ScanLimit
    {
    }
}
