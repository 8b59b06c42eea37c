// Stand-in for a scanner device: it measures nothing, but computes the points of a sphere
// of fixed range at the chosen resolution's interval, as a driver would read them off its device.
using System;
using System.Collections.Generic;
using System.IO;
using Brimeto.Ssi.DriverCommon.Interfaces.Files;
using Brimeto.Ssi.DriverCommon.Interfaces.Scanner;
using Brimeto.Ssi.Interfaces.Scanner;
using Brimeto.Ssi.Interfaces.Scanner.Points;
using Brimeto.Ssi.Interfaces.Utilities.Point;
using Brimeto.Ssi.Interfaces.Utilities.Time;

namespace Brimeto.Ssi.Example
{
    /// <summary>
    /// The scanner of a driver for the stand-in scanner device.
    /// </summary>
    public class StandInScanner : SsiScannerBase
    {
        private const int PointCount = 4;

        private const double RangeInMeter = 10;

        private static readonly TimeSpan TimePerPoint = TimeSpan.FromSeconds(1);

        /// <summary>
        /// The device's presets: the smallest and the largest angular interval of each.
        /// </summary>
        public static readonly Dictionary<PresetType, SphericalAngles[]> Presets = new Dictionary<PresetType, SphericalAngles[]>
        {
            { PresetType.Low, new[] { new SphericalAngles(0.004, 0.004), new SphericalAngles(0.008, 0.008) } },
            { PresetType.Medium, new[] { new SphericalAngles(0.002, 0.002), new SphericalAngles(0.004, 0.004) } },
            { PresetType.High, new[] { new SphericalAngles(0.001, 0.001), new SphericalAngles(0.002, 0.002) } },
        };

        public StandInScanner() : base(new StandInSensor())
        {
        }

        public override IScanParameter CreateScanParameter()
        {
            return new StandInScanParameter(
                new ResolutionPresetAngular(PresetType.Medium, Presets.Keys, preset => Presets[preset]),
                new ManagementExternalStorage("scans", new ScanLimit()));
        }

        public override void StartScan(IScanParameter scanParameter)
        {
            var parameter = (StandInScanParameter)scanParameter;
            var interval = parameter.Resolution.IntervalInRadian;
            ScanningState = ScanState.ScanPending;
            for (var i = 1; i <= PointCount; i++)
            {
                double horizontal = i * interval.HorizontalAngle, vertical = i * interval.VerticalAngle;
                var point = new StandInPoint(RangeInMeter * Math.Cos(vertical) * Math.Cos(horizontal),
                    RangeInMeter * Math.Cos(vertical) * Math.Sin(horizontal), RangeInMeter * Math.Sin(vertical));
                FireScanDataEvent(new I3DPoint[] { point }, PointFormatType.XYZ);
                var estimate = new ScanEstimate(new TimeEstimate(TimeSpan.FromTicks(TimePerPoint.Ticks * (PointCount - i))),
                    i, PointCount - i, PointCount);
                FireScanStatusUpdateEvent(estimate, 100.0 * i / PointCount);
            }
            FireScanFileEvent(new ScanFileInfo
            {
                ScanUuid = Guid.NewGuid(),
                ScanParameter = parameter,
                NumberOfPoints = PointCount,
                InstrumentLeveled = true,
                PreviewImageFunction = () => Stream.Null,
                ThumbnailFunction = () => Stream.Null,
            });
            FireScanComplete();
        }

        /// <summary>The stand-in device's scan ends by itself: there is nothing to stop.</summary>
        public override void StopScan() => throw new NotSupportedException("The stand-in device's scan ends by itself.");

        /// <summary>The stand-in device's scan ends by itself: there is nothing to suspend.</summary>
        public override void SuspendScan() => throw new NotSupportedException("The stand-in device's scan ends by itself.");

        /// <summary>The stand-in device's scan ends by itself: there is nothing to resume.</summary>
        public override void ResumeScan() => throw new NotSupportedException("The stand-in device's scan ends by itself.");
    }
}
