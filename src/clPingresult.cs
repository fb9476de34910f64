namespace NodeWatch
{
    /// <summary>
    /// A ping range for clBroadcastPing (IPv4Address is the start, oktett1-4 its parts, oktett5
    /// the last value of the fourth part) and, in clBroadcastPing.resultList, one address that
    /// answered. GPID and LCID are the group and location the found nodes get.
    /// </summary>
    public class clPingresult
    {
        public string IPv4Address = "";
        public int oktett1;
        public int oktett2;
        public int oktett3;
        public int oktett4;
        public int oktett5;
        public int GPID;
        public int LCID;
    }
}
