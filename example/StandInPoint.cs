using Brimeto.Ssi.Interfaces.Utilities.Point;

namespace Brimeto.Ssi.Example
{
    /// <summary>
    /// A point measured by the stand-in scanner device.
    /// </summary>
    public class StandInPoint : I3DPoint
    {
        public StandInPoint(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public double X { get; }

        public double Y { get; }

        public double Z { get; }
    }
}
