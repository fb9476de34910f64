/*
 * Declares enums and delegates used across the program, plus one Windows API import. WatchElements
 * holds single-bit change markers, while the other enums map states and results to fixed numbers.
 * The delegates fix the callback signatures that pass a bool threadResult together with strings or
 * a list of ping results.
 */
using System;
using System.Collections.Generic;
using Renci.SshNet;
using System.DirectoryServices;
using SnmpSharpNet;
using System.Management.Automation;
using System.Security.Cryptography;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using MailKit.Net.Smtp;
using MimeKit;

namespace NodeWatch
{
    #region WatchElements
    /// <summary>
    /// Each member is its own bit, so several changes combine in one value and are tested with
    /// &amp;; for example, MemberOf | LogonAt is 6. NotChanged (0) means no bit is set. Without
    /// [Flags], ToString of such a combination prints the number, here "6".
    /// </summary>
    public enum WatchElements
    {
        NotChanged = 0,
        PrimaryGroup = 1 << 0,
        MemberOf = 1 << 1,
        LogonAt = 1 << 2,
        LogonTime = 1 << 3,
        AccountDisabled = 1 << 4,
        ExpireDate = 1 << 5,
        MaxPWAge = 1 << 6,
        PWDontExpire = 1 << 7,
        CantChangePW = 1 << 8,
        WhenCreated = 1 << 9,
    }
    #endregion

    #region NodeState
    public enum NodeState
    {
        Undefined = 0,
        OK = 1,
        Warning = 2,
        Error = 3,
        ConnectionError = 4,
        Abort = 99,
        Maintenance = 100,
        Offline = 200,
        // Upper bound of the ping states that still count as reachable (knoten.cs: WMI checks run
        // when the ping state is <= Good_Timeout). Listed last so that 2 still prints as Warning.
        Good_Timeout = Warning,
    }
    #endregion

    #region TemplateImportState
    public enum TemplateImportState
    {
        OK = 0,
        FileNotFound = 1,
        InsertError = 2,
        Other = 99,
    }
    #endregion

    #region BarChartDirection
    public enum BarChartDirection
    {
        Horizontal = 0,
        Vertikal = 1
    }
    #endregion

    #region BarChartStyle
    public enum BarChartStyle
    {
        AllesRahmen = 0,
        AussenRahmen = 1
    }
    #endregion

    #region Direction
    /// <summary>
    /// The values are signed steps, so adding one to a position moves it: 3 + Up gives 2 and 3 +
    /// Down gives 4.
    /// </summary>
    public enum Direction
    {
        Up = -1,
        Down = 1
    }
    #endregion

    #region SQLCheck
    public enum SQLCheck
    {
        OK = 0,
        SQLConnectionError = 10,
        SQLDatabaseMissing = 20,
        TableMissing = 30,
        DifferentDatabaseVersion = 40
    }
    #endregion

    #region ImageClasses
    /// <summary>
    /// SuppressUnmanagedCodeSecurity lets calls into this class skip the runtime's stack walk for
    /// the unmanaged code permission.
    /// </summary>
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static class SafeNativeMethods
    {
        /// <summary>
        /// Returns a Windows icon handle, or zero on failure. The path is passed as a StringBuilder
        /// and the index by ref so that the API can write back the path and index of the icon it
        /// used. CharSet.Auto binds the Unicode entry point on Windows NT systems.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("shell32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        internal static extern IntPtr ExtractAssociatedIcon(System.Runtime.InteropServices.HandleRef hInst, System.Text.StringBuilder iconPath, ref int index);
    }
    #endregion

    #region LicenceThread
    public delegate void LicenceThread(bool threadResult, string LicenceString, string RequestHeader);
    #endregion

    #region BackgroundThread
    public delegate void BackgroundThread(bool threadResult, string LicenceString);
    #endregion

    #region BackgroundPingUpdateProgressBar
    public delegate void BackgroundPingUpdateProgressBar(object sender);
    #endregion

    #region BackgroundPingResult
    public delegate void BackgroundPingResult(bool threadResult, List<clPingresult> pingResult);
    #endregion
}
