using System;
using System.Collections.Generic;
using Brimeto.Ssi.Interfaces.Scanner.Points;
using Brimeto.Ssi.Interfaces.Utilities.Point;

namespace Brimeto.Ssi.Interfaces.Scanner
{
    /// <summary>
    /// A scanner: its scan operations, their asynchronous forms, its events and its status.
    /// </summary>
    public interface ISsiScanner : ISsiScannerEvents, ISsiScannerStatus
    {
        /// <summary>Starts a scan with the given parameter.</summary>
        void StartScan(IScanParameter scanParameter);

        /// <summary>Stops the scan.</summary>
        void StopScan();

        /// <summary>Suspends the scan.</summary>
        void SuspendScan();

        /// <summary>Resumes the suspended scan.</summary>
        void ResumeScan();

        /// <summary>Creates a scan parameter for this scanner.</summary>
        IScanParameter CreateScanParameter();

        /// <summary>Reports scanned points.</summary>
        void FireScanDataEvent(IEnumerable<I3DPoint> pointSet, PointFormatType format);

        /// <summary>Reports the progress of the scan.</summary>
        void FireScanStatusUpdateEvent(IScanEstimate scanEstimate, double percentage);

        #region -------------- Async Methods -------------

        /// <summary>Begins <see cref="StartScan"/>.</summary>
        IAsyncResult BeginStartScan(IScanParameter scanParameter, AsyncCallback callback);

        /// <summary>Begins <see cref="StartScan"/>, with a state for the callback.</summary>
        IAsyncResult BeginStartScan(IScanParameter scanParameter, AsyncCallback callback, object state);

        /// <summary>Waits for <see cref="StartScan"/> to end.</summary>
        void EndStartScan(IAsyncResult asyncResult);

        /// <summary>Begins <see cref="StopScan"/>.</summary>
        IAsyncResult BeginStopScan(AsyncCallback callback);

        /// <summary>Begins <see cref="StopScan"/>, with a state for the callback.</summary>
        IAsyncResult BeginStopScan(AsyncCallback callback, object state);

        /// <summary>Waits for <see cref="StopScan"/> to end.</summary>
        void EndStopScan(IAsyncResult asyncResult);

        /// <summary>Begins <see cref="SuspendScan"/>.</summary>
        IAsyncResult BeginSuspendScan(AsyncCallback callback);

        /// <summary>Begins <see cref="SuspendScan"/>, with a state for the callback.</summary>
        IAsyncResult BeginSuspendScan(AsyncCallback callback, object state);

        /// <summary>Waits for <see cref="SuspendScan"/> to end.</summary>
        void EndSuspendScan(IAsyncResult asyncResult);

        /// <summary>Begins <see cref="ResumeScan"/>.</summary>
        IAsyncResult BeginResumeScan(AsyncCallback callback);

        /// <summary>Begins <see cref="ResumeScan"/>, with a state for the callback.</summary>
        IAsyncResult BeginResumeScan(AsyncCallback callback, object state);

        /// <summary>Waits for <see cref="ResumeScan"/> to end.</summary>
        void EndResumeScan(IAsyncResult asyncResult);

        #endregion ---------- Async Methods -------------
    }
}
