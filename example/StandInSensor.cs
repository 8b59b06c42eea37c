using Brimeto.Ssi.DriverCommon;

namespace Brimeto.Ssi.Example
{
    /// <summary>
    /// The sensor of the stand-in scanner device: the sender of its scanner's events.
    /// </summary>
    public class StandInSensor : SensorBase
    {
    }
}
