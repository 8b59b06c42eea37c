namespace Brimeto.Ssi.Interfaces.Scanner
{
    /// <summary>
    /// The parameter of a scan, created by the scanner's driver.
    /// </summary>
    public interface IScanParameter
    {
    }
}
