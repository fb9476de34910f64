using System;
using System.Collections.Generic;
using System.Net;

namespace NodeWatch
{
    /// <summary>
    /// Parallel port scan of one client; only its end-of-scan event data is used (FormStart).
    /// </summary>
    public class scPortscanParallel
    {
        public class BackgroundScanEventArgs : EventArgs
        {
            public IPAddress ClientAddress;
            public List<int> portOK = new List<int>();     // ports found open
            public TimeSpan Duration;
        }
    }
}
