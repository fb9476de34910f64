using System;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using System.Threading;
using System.Threading.Tasks;

namespace NodeWatch
{
    /// <summary>
    /// Ping sweep over IPv4 ranges: for each range every address
    /// oktett1.oktett2.oktett3.(oktett4 .. oktett5) gets one echo, several at a time. Addresses that
    /// answer are collected in resultList; the progress delegate is called after each echo and the
    /// result delegate once at the end.
    /// </summary>
    public class clBroadcastPing
    {
        private const int Timeout = 1000;                  // ms per echo
        private const int MaxParallel = 32;                // echoes at a time

        private readonly clPingresult[] Ranges;
        private readonly bool Wait;
        private readonly BackgroundPingResult ResultCallback;
        private readonly BackgroundPingUpdateProgressBar ProgressCallback;

        public List<clPingresult> resultList = new List<clPingresult>();

        /// <summary>
        /// With wait, ThreadStart runs the sweep and returns when it has ended; otherwise the sweep
        /// runs on a background thread.
        /// </summary>
        public clBroadcastPing(clPingresult[] pingRanges, bool wait, BackgroundPingResult resultCallback, BackgroundPingUpdateProgressBar progressCallback)
        {
            Ranges = pingRanges ?? new clPingresult[0];
            Wait = wait;
            ResultCallback = resultCallback;
            ProgressCallback = progressCallback;
        }

        public void ThreadStart()
        {
            if (Wait) Sweep();
            else new Thread(Sweep) { IsBackground = true }.Start();
        }

        private void Sweep()
        {
            bool result = true;
            try
            {
                var targets = new List<clPingresult>();
                foreach (clPingresult range in Ranges)
                {
                    if (range == null) continue;
                    for (int o4 = Math.Max(range.oktett4, 0); o4 <= Math.Min(range.oktett5, 255); o4++)
                    {
                        targets.Add(new clPingresult
                        {
                            IPv4Address = range.oktett1 + "." + range.oktett2 + "." + range.oktett3 + "." + o4,
                            oktett1 = range.oktett1, oktett2 = range.oktett2, oktett3 = range.oktett3, oktett4 = o4, oktett5 = o4,
                            GPID = range.GPID, LCID = range.LCID
                        });
                    }
                }
                var found = new bool[targets.Count];
                Parallel.For(0, targets.Count, new ParallelOptions { MaxDegreeOfParallelism = MaxParallel }, i =>
                {
                    try
                    {
                        using (Ping ping = new Ping())
                        {
                            found[i] = ping.Send(targets[i].IPv4Address, Timeout).Status == IPStatus.Success;
                        }
                    }
                    catch (Exception) { }
                    lock (Ranges) { ProgressCallback?.Invoke(this); }      // one progress call at a time
                });
                lock (resultList)
                {
                    for (int i = 0; i < targets.Count; i++) if (found[i]) resultList.Add(targets[i]);
                }
            }
            catch (Exception)
            {
                result = false;
            }
            ResultCallback?.Invoke(result, resultList);
        }
    }
}
