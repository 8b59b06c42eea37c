using System;
using Brimeto.Ssi.DriverCommon.Interfaces.Files;
using Brimeto.Ssi.Interfaces.Scanner;

namespace Brimeto.Ssi.Example
{
    /// <summary>
    /// Runs one scan on the stand-in scanner device with the preset named by the first argument.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            var name = args.Length > 0 ? args[0] : "Medium";
            // Parsing ignores case, so "high" selects High. A number such as "7" can also parse to
            // an enum value, and the key check then rejects it.
            if (!Enum.TryParse(name, true, out PresetType preset) || !StandInScanner.Presets.ContainsKey(preset))
            {
                Console.WriteLine($"'{name}' is not a preset: use one of {string.Join(", ", StandInScanner.Presets.Keys)}.");
                return 1;
            }

            var scanner = new StandInScanner();
            // The handlers are attached before the scan starts so they see every event it fires.
            scanner.ScanStateChanged += (sender, e) => Console.WriteLine($"State: {e.ScanState}");
            scanner.ScanData += (sender, e) =>
            {
                foreach (var point in e.PointSet)
                    Console.WriteLine($"Point: ({point.X:F4}, {point.Y:F4}, {point.Z:F4}) m");
            };
            scanner.ScanProgress += (sender, e) => Console.WriteLine(
                $"Progress: {e.Percentage:F0}%, {e.ScanEstimate.PointsNumberScanned} of {e.ScanEstimate.PointsNumberPredicted} points " +
                $"scanned, {e.ScanEstimate.PointsNumberRemaining} remaining in {e.ScanEstimate.TimeEstimate.PredictedTime}");
            scanner.ScanFile += (sender, e) =>
            {
                // Both casts hold because StartScan reports a ScanFileInfo whose parameter is the
                // StandInScanParameter it was given. Any other IFileInfo would throw
                // InvalidCastException here.
                var file = (ScanFileInfo)e.FileInfo;
                var parameter = (StandInScanParameter)file.ScanParameter;
                Console.WriteLine($"Scan file: {file.Type} {file.ScanUuid} in '{parameter.Storage.ScanFileFolder}', " +
                    $"{file.NumberOfPoints} points, preset {parameter.Resolution.PresetType}, leveled: {file.InstrumentLeveled}");
            };

            var scanParameter = (StandInScanParameter)scanner.CreateScanParameter();
            scanParameter.Resolution.PresetType = preset;
            var interval = scanParameter.Resolution.IntervalInRadian;
            Console.WriteLine($"Preset {preset}: interval {interval.HorizontalAngle} x {interval.VerticalAngle} rad");
            scanner.EndStartScan(scanner.BeginStartScan(scanParameter, null));
            Console.WriteLine($"Final state: {scanner.ScanningState}");
            return 0;
        }
    }
}
