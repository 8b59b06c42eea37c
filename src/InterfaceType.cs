namespace Brimeto.Ssi
{
    /// <summary>
    /// Identifies the kind of interface that an SDK object implements.
    /// </summary>
    public class InterfaceType
    {
    }
}
