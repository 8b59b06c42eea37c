/*
 * Base for scanner drivers that keeps the scan state and raises the scanner events, leaving the
 * actual start, stop, suspend, resume and parameter creation to derived classes. Derived code
 * reports progress through the fire methods, which move ScanPending (and, for progress, Paused)
 * into Scanning and drop data or progress while the state is Idle. Every state change goes through
 * the ScanningState setter, which raises ScanStateChanged only when the value really changes. The
 * Begin and End pairs wrap the abstract operations through AsyncHelper, so derived classes
 * implement only the synchronous versions.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.Contracts;
using Brimeto.Ssi.Interfaces.Scanner;
using Brimeto.Ssi.Interfaces.Scanner.Points;
using Brimeto.Ssi.Interfaces.Utilities.Point;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Scanner
{
    /// <summary>
    /// Base class of SsiScannerBase scanner interface implementations. <see cref="ISsiScanner"/>
    /// 
    /// <para>
    /// It contains all the events. It implements FireScanDataEvent(..), FireScanStatusUpdateEvent(..), FireScanComplete(), and 
    /// ScanningState of <see cref="ISsiScanner"/>
    /// </para>
    /// 
    /// <para>
    /// It does not implement <see cref="ISsiScanner.StartScan"/>, <see cref="ISsiScanner.SuspendScan"/>, and <see cref="ISsiScanner.ResumeScan"/>. 
    /// These are de device and implementation dependent operations. They have to be implemented in a class that is derived of this class.
    /// </para>
    /// </summary>
    /// 
    public abstract class SsiScannerBase : ISsiScanner
    {
        /// <summary>
        /// Derived classes supply the device work and change the state through the protected
        /// ScanningState setter or the fire methods.
        /// </summary>
        public abstract void StartScan(IScanParameter scanParameter);

        public abstract void StopScan();

        public abstract void SuspendScan();

        public abstract void ResumeScan();

        public abstract IScanParameter CreateScanParameter();

        private ScanState _scanState;

        /// <summary>
        /// Set on every progress update that is not dropped, including null estimates, so derived
        /// classes can read the most recent one.
        /// </summary>
        protected IScanEstimate LatestScanEstimate;

        /// <summary>
        /// Passed as the sender of ScanData, ScanProgress and ScanFile, whereas ScanStateChanged
        /// uses the scanner itself.
        /// </summary>
        private readonly SensorBase _sensor;  

        protected SsiScannerBase(SensorBase sensor)
        {
            _sensor = sensor;
        }

        #region ------------- ISsiScannerImpl -------------

        /// <see cref="ISsiScannerEvents.ScanData"/>
        public virtual event EventHandler<ScanDataEventArgs> ScanData;

        /// <see cref="ISsiScannerEvents.ScanProgress"/>
        public virtual event EventHandler<ScanProgressEventArgs> ScanProgress;

        /// <see cref="ISsiScannerEvents.ScanStateChanged"/>
        public virtual event EventHandler<ScanStateChangeEventArgs> ScanStateChanged;

        /// <see cref="ISsiScannerEvents.ScanFile"/>
        public virtual event EventHandler<ScanFileEventArgs> ScanFile;
        
        #endregion ----------- ISsiScannerImpl -------------

        #region ------------- ISsiScanner -------------

        /// <see cref="ISsiScannerStatus.ScanningState"/>
        public virtual ScanState ScanningState
        {
            get { return _scanState; }
            protected set
            {
                // Skipping equal values means that, for example, calling FireScanComplete twice
                // raises ScanStateChanged only once.
                if (value == _scanState)
                    return;
                _scanState = value;
                ScanStateChanged?.Invoke(this,
                    new ScanStateChangeEventArgs(_scanState));
            }
        }
        
        /// <summary>
        /// Fires the scan complete event.
        /// </summary>
        protected void FireScanComplete()
        {
            
            // A pending stop ends in Stopped; any other state, including Scanning, ends in Idle,
            // after which later data and progress calls are ignored.
            ScanningState = (ScanningState == ScanState.StopPending) 
                ? ScanState.Stopped : ScanState.Idle;
        }

        /// <see cref="ISsiScanner.FireScanDataEvent"/>
        public virtual void FireScanDataEvent(IEnumerable<I3DPoint> pointSet, PointFormatType format)
        {
            // The first data batch confirms a pending start: ScanPending becomes Scanning and
            // ScanStateChanged fires before ScanData. Paused is not changed here, unlike in the
            // progress path.
            if (ScanningState == ScanState.ScanPending)            
                ScanningState = ScanState.Scanning;           
            // Data arriving while Idle, for example after FireScanComplete, is dropped without
            // raising ScanData.
            if (ScanningState == ScanState.Idle)            
                return;                      

            ScanData?.Invoke(_sensor, new ScanDataEventArgs(pointSet, format));
        }

        /// <see cref="ISsiScanner.FireScanFileEvent"/>
        protected void FireScanFileEvent(Ssi.Interfaces.Files.IFileInfo fileInfo)
        {
            // Raised whatever the scan state, unlike data and progress events.
            ScanFile?.Invoke(_sensor, new ScanFileEventArgs(fileInfo));
        }
        
        /// <see cref="ISsiScanner.FireScanStatusUpdateEvent"/>
        public virtual void FireScanStatusUpdateEvent(IScanEstimate scanEstimate, double percentage)
        {           
            // Only a positive percentage counts as real progress: 0 leaves ScanPending or Paused
            // unchanged, while 12.5 moves either to Scanning.
            if (percentage > double.Epsilon)
                if ((ScanningState == ScanState.ScanPending) || (ScanningState == ScanState.Paused))
                    ScanningState = ScanState.Scanning;
            if (ScanningState == ScanState.Idle)
                return;
            // Memorize latest estimate
            LatestScanEstimate = scanEstimate;
            // A null estimate produces event arguments carrying the percentage alone.
            ScanProgress?.Invoke(_sensor, (scanEstimate != null ? new ScanProgressEventArgs(scanEstimate, percentage) : new ScanProgressEventArgs(percentage)));
        }
        #endregion ----------- ISsiScanner -------------

        #region -------------- Async Methods -------------

        /// <see cref="ISsiScanner.BeginStartScan(IScanParameter, AsyncCallback)"/>
        public virtual IAsyncResult BeginStartScan(IScanParameter scanParameter, AsyncCallback callback)
        {
            return BeginStartScan(scanParameter, callback, null);
        }

        /// <see cref="ISsiScanner.BeginStartScan(IScanParameter,AsyncCallback,Object)"/>
        public virtual IAsyncResult BeginStartScan(IScanParameter scanParameter, AsyncCallback callback, object state)
        {
            // StartScan is handed to AsyncHelper together with its parameter, callback and caller
            // state; EndStartScan must be given the returned IAsyncResult.
            return AsyncHelper.BeginMethod<IScanParameter>(StartScan,scanParameter, callback, state);
        }

        /// <see cref="ISsiScanner.EndStartScan"/>
        public virtual void EndStartScan(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <see cref="ISsiScanner.BeginStopScan(AsyncCallback)"/>
        public virtual IAsyncResult BeginStopScan(AsyncCallback callback)
        {
            // The overloads without a state argument pass null as the caller state.
            return BeginStopScan(callback, null);
        }

        /// <see cref="ISsiScanner.BeginStopScan(AsyncCallback,Object)"/>
        public virtual IAsyncResult BeginStopScan(AsyncCallback callback, object state)
        {
            return AsyncHelper.BeginMethod(StopScan, callback, state);
        }

        /// <see cref="ISsiScanner.EndStopScan"/>
        public virtual void EndStopScan(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <see cref="ISsiScanner.BeginSuspendScan(AsyncCallback)"/>
        public virtual IAsyncResult BeginSuspendScan(AsyncCallback callback)
        {
            return BeginSuspendScan(callback,null);
        }

        /// <see cref="ISsiScanner.BeginSuspendScan(AsyncCallback,Object)"/>
        public virtual IAsyncResult BeginSuspendScan(AsyncCallback callback, object state)
        {
            return AsyncHelper.BeginMethod(SuspendScan, callback, state);
        }

        /// <see cref="ISsiScanner.EndSuspendScan"/>
        public virtual void EndSuspendScan(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <see cref="ISsiScanner.BeginResumeScan(AsyncCallback)"/>
        public virtual IAsyncResult BeginResumeScan(AsyncCallback callback)
        {
            return BeginResumeScan(callback,null);
        }

        /// <see cref="ISsiScanner.BeginResumeScan(AsyncCallback,Object)"/>
        public virtual IAsyncResult BeginResumeScan(AsyncCallback callback, object state)
        {
            return AsyncHelper.BeginMethod(ResumeScan, callback, state);
        }

        /// <see cref="ISsiScanner.EndResumeScan"/>
        public virtual void EndResumeScan(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }
        
        #endregion ---------- Async Methods -------------

        /// <summary>
        /// Fixed to the scanner interface type for every derived driver.
        /// </summary>
        public Ssi.InterfaceType InterfaceType => Ssi.Interfaces.Scanner.InterfaceTypeScanner.Scanner;

    }
}
