/*
 * Tests the scanner base class through a small subclass whose members the tests drive directly.
 * The constructor records every scanner event in lists, so each test can check which events were
 * raised, in what order, and with which sender. The tests check four things. Data and progress
 * events are raised from the sensor and move the scan state. Completion ends the scan in a state
 * that depends on whether a stop was pending. The Begin/End pairs run the scan operation off the
 * caller's thread, with End waiting for it and rethrowing its exception.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Brimeto.Ssi.DriverCommon.Interfaces.Files;
using Brimeto.Ssi.DriverCommon.Interfaces.Scanner;
using Brimeto.Ssi.Interfaces.Files;
using Brimeto.Ssi.Interfaces.Scanner;
using Brimeto.Ssi.Interfaces.Scanner.Points;
using Brimeto.Ssi.Interfaces.Utilities.Point;
using Brimeto.Ssi.Interfaces.Utilities.Time;
using Xunit;

namespace Brimeto.Ssi.DriverCommon.Tests
{
    public class ScannerTests
    {
        private class Sensor : SensorBase { }

        private class Parameter : IScanParameter { }

        private class Point : I3DPoint
        {
            public double X => 1;
            public double Y => 2;
            public double Z => 3;
        }

        /// <summary>
        /// StartScan sleeps, then records its thread and parameter. StopScan throws. The last three
        /// members expose the base's protected state setter and fire methods to the tests.
        /// </summary>
        private class Scanner : SsiScannerBase
        {
            public Scanner(SensorBase sensor) : base(sensor) { }

            public IScanParameter Started;
            public int StartThread;

            public override void StartScan(IScanParameter scanParameter)
            {
                // The sleep keeps StartScan running when EndStartScan is called, so the later
                // asserts pass only if End waits for the run to finish.
                Thread.Sleep(50);
                StartThread = Environment.CurrentManagedThreadId;
                Started = scanParameter;
            }

            /// <summary>
            /// Throws so that the EndStopScan test can see the exception come back through End.
            /// </summary>
            public override void StopScan() => throw new InvalidOperationException("stop failed");
            public override void SuspendScan() { }
            public override void ResumeScan() { }
            public override IScanParameter CreateScanParameter() => new Parameter();

            public void SetState(ScanState state) => ScanningState = state;
            public void Complete() => FireScanComplete();
            public void File(IFileInfo fileInfo) => FireScanFileEvent(fileInfo);
        }

        private readonly Sensor _sensor = new Sensor();
        private readonly Scanner _scanner;
        /// <summary>
        /// _states holds only state changes. _senders and _events are filled together by Record, so
        /// the same index in each belongs to the same data, progress or file event.
        /// </summary>
        private readonly List<ScanState> _states = new List<ScanState>();
        private readonly List<object> _senders = new List<object>();
        private readonly List<EventArgs> _events = new List<EventArgs>();

        public ScannerTests()
        {
            _scanner = new Scanner(_sensor);
            _scanner.ScanStateChanged += (s, e) => _states.Add(e.ScanState);
            _scanner.ScanData += Record;
            _scanner.ScanProgress += Record;
            _scanner.ScanFile += Record;
        }

        private void Record(object sender, EventArgs e)
        {
            _senders.Add(sender);
            _events.Add(e);
        }

        [Fact]
        public void Data_TurnsAPendingScanScanningAndComesFromTheSensor()
        {
            var points = new[] { new Point() };
            // Data fired while a scan is pending is expected to move the state to Scanning.
            _scanner.SetState(ScanState.ScanPending);

            _scanner.FireScanDataEvent(points, PointFormatType.XYZ);

            Assert.Equal(ScanState.Scanning, _scanner.ScanningState);
            Assert.Same(points, Assert.IsType<ScanDataEventArgs>(Assert.Single(_events)).PointSet);
            Assert.Same(_sensor, Assert.Single(_senders));
        }

        [Theory]
        [InlineData(ScanState.ScanPending)]
        [InlineData(ScanState.Paused)]
        public void Progress_OverZeroTurnsScanningAndCarriesTheEstimate(ScanState state)
        {
            var estimate = new ScanEstimate(new TimeEstimate(TimeSpan.FromMinutes(3)), 10, 90, 100);
            _scanner.SetState(state);

            // A percentage of 0 leaves the state as it was and 10 moves it to Scanning. Both calls
            // still raise a progress event, which is why the second one is read at _events[1].
            _scanner.FireScanStatusUpdateEvent(estimate, 0);
            Assert.Equal(state, _scanner.ScanningState);
            _scanner.FireScanStatusUpdateEvent(estimate, 10);

            Assert.Equal(ScanState.Scanning, _scanner.ScanningState);
            var progress = Assert.IsType<ScanProgressEventArgs>(_events[1]);
            Assert.Equal(10, progress.Percentage);
            Assert.Equal(10, progress.ScanEstimate.PointsNumberScanned);
            Assert.Equal(90, progress.ScanEstimate.PointsNumberRemaining);
            Assert.Equal(100, progress.ScanEstimate.PointsNumberPredicted);
            Assert.Equal(TimeSpan.FromMinutes(3), progress.ScanEstimate.TimeEstimate.PredictedTime);
            Assert.Same(_sensor, _senders[1]);
        }

        [Fact]
        public void DataAndProgress_RaiseNoEventWhenIdle()
        {
            _scanner.FireScanDataEvent(new[] { new Point() }, PointFormatType.XYZ);
            // The estimate is null, but in the Idle state no event is expected, so it is never
            // read.
            _scanner.FireScanStatusUpdateEvent(null, 50);

            Assert.Empty(_events);
            Assert.Empty(_states);
        }

        [Theory]
        [InlineData(ScanState.StopPending, ScanState.Stopped)]
        [InlineData(ScanState.Scanning, ScanState.Idle)]
        public void Complete_EndsStoppedAfterStopPendingAndIdleOtherwise(ScanState state, ScanState end)
        {
            // StopPending is expected to end as Stopped after completion, and Scanning to end as
            // Idle.
            _scanner.SetState(state);

            _scanner.Complete();

            Assert.Equal(end, _scanner.ScanningState);
        }

        [Fact]
        public void StateChanged_IsRaisedOnAChangeOnly()
        {
            // Only the change to Scanning should be recorded: setting Idle on a new scanner and
            // setting Scanning a second time add nothing.
            _scanner.SetState(ScanState.Idle);
            _scanner.SetState(ScanState.Scanning);
            _scanner.SetState(ScanState.Scanning);

            Assert.Equal(new[] { ScanState.Scanning }, _states);
        }

        [Fact]
        public void File_CarriesAScanFileInfoWithItsImages()
        {
            var preview = new MemoryStream();
            var thumbnail = new MemoryStream();
            // The file info's Type is expected to be ScanFile, and its image methods are expected
            // to return exactly the streams that these functions return.
            var fileInfo = new ScanFileInfo { PreviewImageFunction = () => preview, ThumbnailFunction = () => thumbnail };

            _scanner.File(fileInfo);

            var sent = Assert.IsType<ScanFileEventArgs>(Assert.Single(_events)).FileInfo;
            Assert.Same(fileInfo, sent);
            Assert.Equal(FileType.ScanFile, sent.Type);
            Assert.Same(preview, ((IScanFileInfo)sent).PreviewImage());
            Assert.Same(thumbnail, ((IScanFileInfo)sent).Thumbnail());
            Assert.Same(_sensor, Assert.Single(_senders));
        }

        [Fact]
        public void BeginStartScan_RunsStartScanOffTheCallersThreadAndEndWaitsForIt()
        {
            var parameter = _scanner.CreateScanParameter();
            var called = new ManualResetEventSlim();
            object callbackState = null;

            // The callback receives the IAsyncResult, whose AsyncState is the "state" passed here.
            var result = _scanner.BeginStartScan(parameter, r => { callbackState = r.AsyncState; called.Set(); }, "state");
            _scanner.EndStartScan(result);

            Assert.Same(parameter, _scanner.Started);
            Assert.NotEqual(Environment.CurrentManagedThreadId, _scanner.StartThread);
            // The callback may run after End returns, so the test waits up to five seconds for it.
            Assert.True(called.Wait(TimeSpan.FromSeconds(5)));
            Assert.Equal("state", callbackState);
        }

        [Fact]
        public void EndStopScan_RethrowsTheExceptionOfStopScanAfterTheCallback()
        {
            var called = new ManualResetEventSlim();

            var result = _scanner.BeginStopScan(r => called.Set());

            Assert.True(called.Wait(TimeSpan.FromSeconds(5)));
            // The test expects the original InvalidOperationException with its message, not a
            // wrapping exception.
            Assert.Equal("stop failed", Assert.Throws<InvalidOperationException>(() => _scanner.EndStopScan(result)).Message);
        }
    }
}
