using System;
using System.Data;

namespace NodeWatch
{
    /// <summary>
    /// In-memory result list of one check run. Each check collects its entries with add in a
    /// working list and hands them over with import, so getProtocol always shows the last
    /// finished run. Form2 reads the columns valElement, valStatus, valCategory,
    /// valShortDescription and valErrorDetails.
    /// </summary>
    public class protocol
    {
        public DataTable ProtocolInfo { get; } = new DataTable("ProtocolInfo");

        public protocol()
        {
            ProtocolInfo.Columns.Add("valCheck", typeof(string));
            ProtocolInfo.Columns.Add("valElement", typeof(string));
            ProtocolInfo.Columns.Add("valState", typeof(NodeState));
            // 1 for an OK entry, else 0; Form2 compares it with Convert.ToInt64(true).
            ProtocolInfo.Columns.Add("valStatus", typeof(long));
            ProtocolInfo.Columns.Add("valCategory", typeof(string));
            ProtocolInfo.Columns.Add("valShortDescription", typeof(string));
            ProtocolInfo.Columns.Add("valTime", typeof(DateTime));
            ProtocolInfo.Columns.Add("valObject", typeof(string));
            ProtocolInfo.Columns.Add("valValue1", typeof(string));
            ProtocolInfo.Columns.Add("valValue2", typeof(string));
            ProtocolInfo.Columns.Add("valValue3", typeof(string));
            ProtocolInfo.Columns.Add("valValue4", typeof(string));
            ProtocolInfo.Columns.Add("valErrorDetails", typeof(string));
        }

        public void clear()
        {
            lock (ProtocolInfo) { ProtocolInfo.Clear(); }
        }

        public void add(string Check, string Element, NodeState State, string Category, string ShortDescription, DateTime Time,
                        string ObjectName, string Value1, string Value2, string Value3, string Value4, string ErrorDetails)
        {
            lock (ProtocolInfo)
            {
                ProtocolInfo.Rows.Add(Check, Element, State, Convert.ToInt64(State == NodeState.OK), Category, ShortDescription, Time,
                                      ObjectName, Value1, Value2, Value3, Value4, ErrorDetails);
            }
        }

        /// <summary>
        /// Replaces the entries with copies of the rows of Source (the working list of a run).
        /// The table object stays the same, so readers holding ProtocolInfo see the new rows.
        /// </summary>
        public void import(DataTable Source)
        {
            lock (ProtocolInfo)
            {
                ProtocolInfo.Clear();
                if (Source == null) return;
                lock (Source)
                {
                    foreach (DataRow row in Source.Rows) ProtocolInfo.ImportRow(row);
                }
            }
        }
    }

    /// <summary>
    /// The same result list under the name SQLTasks.cs and Form2 use.
    /// </summary>
    public class protocol_ORIGINAL : protocol
    {
    }

    /// <summary>
    /// The protocol entry being built; the checks reset it at the start of each run. They fill
    /// their protocol through ProtocolAtWork, so the entry holds nothing yet.
    /// </summary>
    public class ProtocolElements
    {
        public void clear() { }
    }
}
