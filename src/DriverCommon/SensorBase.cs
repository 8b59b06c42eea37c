namespace Brimeto.Ssi.DriverCommon
{
    /// <summary>
    /// Base class of a driver's sensor: the sender of its scanner's events.
    /// </summary>
    public abstract class SensorBase
    {
    }
}
