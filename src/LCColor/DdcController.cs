/*
 * Sets monitor sharpness over DDC/CI through one background worker thread. Probe opens a
 * physical-monitor handle and records the current and maximum sharpness on the DisplayTarget.
 * Queue keeps only the latest requested value per target and wakes the worker, which waits 120 ms,
 * takes the whole pending map as one batch and writes the values that differ from SharpCurrent.
 * RestoreSync drops pending work and raises a generation counter before writing the original
 * values back. Release destroys the handles, and Dispose only signals the worker to exit without
 * waiting for it.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace LCColor
{
    // Nitidez do monitor via VCP 0x87 (DDC/CI). As escritas são enfileiradas e aplicadas numa
    // thread própria; o valor lido na detecção é restaurado no fechamento.
    internal sealed class DdcController : IDisposable
    {
        private const byte VCP_SHARPNESS = 0x87;

        private readonly Thread _worker;
        private volatile bool _stop;
        private readonly object _lock = new object();
        /// <summary>
        /// Keyed by target, so calls made before the worker wakes collapse into one write: Queue(t,
        /// 40) followed by Queue(t, 55) writes only 55.
        /// </summary>
        private readonly Dictionary<DisplayTarget, uint> _pending = new Dictionary<DisplayTarget, uint>();
        /// <summary>
        /// An auto-reset event wakes the worker once however many times Set was called, which is
        /// enough because the worker drains the whole map on each wake.
        /// </summary>
        private readonly AutoResetEvent _signal = new AutoResetEvent(false);
        /// <summary>
        /// Held around each write; RestoreSync bumps _generation under it, so a batch taken before
        /// a restore stops instead of writing stale values over the restored ones.
        /// </summary>
        private readonly object _writeLock = new object();
        private int _generation;

        public DdcController()
        {
            _worker = new Thread(Loop) { IsBackground = true, Name = "WELROFEN COLOR DDC/CI" };
            _worker.Start();
        }

        /// <summary>
        /// Only the first physical monitor behind the HMONITOR is kept, and the extra handles are
        /// destroyed at once. Sharpness counts as supported only when the read succeeds and reports
        /// a nonzero maximum. DdcHandle can stay set even when sharpness is unsupported, and
        /// DdcProbed becomes true even if probing threw.
        /// </summary>
        public static void Probe(DisplayTarget t)
        {
            try
            {
                uint count;
                if (Native.GetNumberOfPhysicalMonitorsFromHMONITOR(t.HMonitor, out count) && count > 0)
                {
                    Native.PHYSICAL_MONITOR[] m = new Native.PHYSICAL_MONITOR[count];
                    if (Native.GetPhysicalMonitorsFromHMONITOR(t.HMonitor, count, m))
                    {
                        t.DdcHandle = m[0].hPhysicalMonitor;
                        for (int i = 1; i < m.Length; i++) Native.DestroyPhysicalMonitor(m[i].hPhysicalMonitor);

                        uint cur, max;
                        if (Native.GetVCPFeatureAndVCPFeatureReply(t.DdcHandle, VCP_SHARPNESS, IntPtr.Zero, out cur, out max) && max > 0)
                        {
                            t.SharpSupported = true; t.SharpMax = max; t.SharpOriginal = t.SharpCurrent = cur;
                        }
                    }
                }
            }
            catch { }
            t.DdcProbed = true;
        }

        public void Queue(DisplayTarget t, uint value)
        {
            // Targets without a valid sharpness reading never reach the pending map, so the worker
            // only handles probed handles.
            if (!t.SharpSupported) return;
            Monitor.Enter(_lock);
            try
            {
                _pending[t] = value;
            }
            finally { Monitor.Exit(_lock); }
            // The event is set after the lock is released, so the woken worker does not block on
            // _lock right away.
            _signal.Set();
        }

        private void Loop()
        {
            while (!_stop)
            {
                _signal.WaitOne();
                if (_stop) return;
                // The pause lets rapid slider changes accumulate, so each target is written once
                // per burst and not on every step.
                Thread.Sleep(120);
                List<KeyValuePair<DisplayTarget, uint>> jobs;
                int generation;
                Monitor.Enter(_lock);
                try
                {
                    // The batch is copied so that the slow DDC writes run outside _lock, and Queue
                    // can keep adding values meanwhile.
                    jobs = new List<KeyValuePair<DisplayTarget, uint>>(_pending);
                    _pending.Clear();
                    generation = _generation;
                }
                finally { Monitor.Exit(_lock); }

                foreach (KeyValuePair<DisplayTarget, uint> job in jobs)
                {
                    DisplayTarget t = job.Key;
                    // A value equal to the last successful write is skipped, which avoids a bus
                    // transaction that would change nothing.
                    if (t.SharpCurrent == job.Value) continue;
                    Monitor.Enter(_writeLock);
                    try
                    {
                        // A changed generation means RestoreSync ran after this batch was taken,
                        // and break drops every remaining job in the batch, not just this one.
                        if (generation != _generation) break;
                        // SharpCurrent changes only on success, so after a failed write the same
                        // value queued again is not skipped at the equality check.
                        if (Native.SetVCPFeature(t.DdcHandle, VCP_SHARPNESS, job.Value))
                            t.SharpCurrent = job.Value;
                    }
                    catch { }
                    finally { Monitor.Exit(_writeLock); }
                }
            }
        }

        // Restauração imediata no fechamento do app (cancela escrita pendente).
        public void RestoreSync(IEnumerable<DisplayTarget> targets)
        {
            Monitor.Enter(_lock);
            // Pending writes are dropped first, and a batch the worker already took is stopped
            // after its current write, so the worker cannot overwrite the restored value with a
            // stale one.
            try { _pending.Clear(); }
            finally { Monitor.Exit(_lock); }
            // Taking _writeLock waits for any write in progress to finish, so the restore writes
            // below cannot interleave with a worker write.
            Monitor.Enter(_writeLock);
            try { _generation++; }
            finally { Monitor.Exit(_writeLock); }
            foreach (DisplayTarget t in targets)
            {
                // Targets still at their probed value need no write.
                if (!t.SharpSupported || t.SharpCurrent == t.SharpOriginal) continue;
                try
                {
                    if (Native.SetVCPFeature(t.DdcHandle, VCP_SHARPNESS, t.SharpOriginal))
                        t.SharpCurrent = t.SharpOriginal;
                }
                catch { }
            }
        }

        /// <summary>
        /// The worker checks _stop only at the top of its loop and after waking, so a batch already
        /// taken still runs to its end.
        /// </summary>
        public void Dispose()
        {
            _stop = true;
            _signal.Set();
        }

        /// <summary>
        /// Static and separate from the worker. Zeroing DdcHandle makes a second call skip targets
        /// that were already released.
        /// </summary>
        public static void Release(IEnumerable<DisplayTarget> targets)
        {
            foreach (DisplayTarget t in targets)
            {
                if (t.DdcHandle != IntPtr.Zero)
                {
                    try { Native.DestroyPhysicalMonitor(t.DdcHandle); } catch { }
                    t.DdcHandle = IntPtr.Zero;
                }
            }
        }
    }
}
