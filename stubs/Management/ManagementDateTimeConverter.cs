// Stand-in for System.Management's ManagementDateTimeConverter: the DMTF date-time conversion
// (yyyymmddHHMMSS.mmmmmmsUUU, UUU = offset from UTC in minutes) of WMI, written from its callers
// (the WMI checks, FormProtocol's system info, DCADEntries).
using System;
using System.Globalization;

namespace System.Management
{
    public sealed class ManagementDateTimeConverter
    {
        private ManagementDateTimeConverter() { }

        /// <summary>The time in local time, with the offset of the local time zone at that time (as WMI).</summary>
        public static string ToDmtfDateTime(DateTime date)
        {
            DateTime local = date.Kind == DateTimeKind.Utc ? date.ToLocalTime() : date;
            int offset = (int)TimeZone.CurrentTimeZone.GetUtcOffset(local).TotalMinutes;
            long micro = (local.Ticks % TimeSpan.TicksPerSecond) / 10;
            return local.ToString("yyyyMMddHHmmss", CultureInfo.InvariantCulture) + "." + micro.ToString("D6", CultureInfo.InvariantCulture)
                + (offset < 0 ? "-" : "+") + Math.Abs(offset).ToString("D3", CultureInfo.InvariantCulture);
        }

        /// <summary>The DMTF time as local time (Kind Local); fields written as asterisks take their lowest value.</summary>
        public static DateTime ToDateTime(string dmtfDate)
        {
            if (dmtfDate == null) throw new ArgumentOutOfRangeException(nameof(dmtfDate));
            string s = dmtfDate.Trim();
            if (s.Length != 25 || s[14] != '.' || (s[21] != '+' && s[21] != '-')) throw new ArgumentOutOfRangeException(nameof(dmtfDate));
            try
            {
                int year = field(s, 0, 4, 1), month = field(s, 4, 2, 1), day = field(s, 6, 2, 1);
                int hour = field(s, 8, 2, 0), minute = field(s, 10, 2, 0), second = field(s, 12, 2, 0);
                int micro = field(s, 15, 6, 0), offset = field(s, 22, 3, 0) * (s[21] == '-' ? -1 : 1);
                DateTime utc = new DateTime(year, month, day, hour, minute, second, DateTimeKind.Utc).AddTicks(micro * 10L).AddMinutes(-offset);
                return utc.ToLocalTime();
            }
            catch (Exception e) when (e is FormatException || e is ArgumentException)
            {
                throw new ArgumentOutOfRangeException(nameof(dmtfDate), e.Message);
            }
        }

        private static int field(string s, int start, int length, int unset)
        {
            string f = s.Substring(start, length);
            return f.Trim('*').Length == 0 ? unset : int.Parse(f, NumberStyles.None, CultureInfo.InvariantCulture);
        }
    }
}
