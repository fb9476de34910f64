using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using NodeWatch.ProtocolDataSetTableAdapters;
using Xunit;

namespace NodeWatch.Tests
{
    /// <summary>
    /// The status protocol (StatusProtocol, ProtocolDataSet and its adapters) on the SQL Server stand-in:
    /// a check's result is written as the monitor writes it and read back as FormProtocol reads and
    /// filters it.
    /// </summary>
    public class ProtocolTests
    {
        public ProtocolTests()
        {
            TestDatabase.Use();
        }

        /// <summary>A check of one value, stored the way knoten and the check classes (clSNMP.StartCheck, ...) store it.</summary>
        private static void WriteCheck(StatusProtocol protocol, int scope, int state, string value)
        {
            protocol.add_Scope(scope, ProtocolStatus.OK, DateTime.Now, 0, 0);
            protocol.add_Object("1.3.6.1.4.1.8072.9999.9999.1.1.0", "Temperatur", state);
            protocol.add_Subject("1.3.6.1.4.1.8072.9999.9999.1.1.0", "Temperatur", state, "Wert " + value, "1.3.6.1.4.1.8072.9999.9999.1.1.0", value + " C");
            protocol.save();
        }

        [Fact]
        public void Checks_written_by_StatusProtocol_are_read_back_through_FormProtocols_filters()
        {
            string name = "PT" + Guid.NewGuid().ToString("N").Substring(0, 10);
            StatusProtocol protocol = new StatusProtocol();
            protocol.add_Workstation(name);
            WriteCheck(protocol, Protocol.SNMP, ProtocolStatus.OK, "21");
            WriteCheck(protocol, Protocol.Port, ProtocolStatus.Error, "0");
            // The next SNMP run of the same node finds a changed state, so it gets a scope row of its own.
            WriteCheck(protocol, Protocol.SNMP, ProtocolStatus.Error, "42");

            // As FormProtocol.loadProtocol does for one node: its protocol rows, then their scopes, objects and subjects.
            ProtocolDataSet ds = new ProtocolDataSet();
            ds.EnforceConstraints = false;
            new tbl_Prtcl1TableAdapter().Fill(ds.tbl_Prtcl1);
            int pid = (int)ds.tbl_Prtcl1.Rows.Cast<DataRow>().Single(r => r["NodePrtID"].ToString() == name)["PID"];
            new tbl_Prtcl2ScopeTableAdapter().FillByPID(ds.tbl_Prtcl2Scope, pid);
            new tbl_Prtcl3ObjectTableAdapter().FillByPID(ds.tbl_Prtcl3Object, pid);
            new tbl_Prtcl4SubjectTableAdapter().FillByPID(ds.tbl_Prtcl4Subject, pid);

            // FormProtocol.refresh_Filter and the CurrentChanged handlers, with one check type selected:
            // each scope row shows the object and subject of its own run.
            BindingSource scopes = new BindingSource(ds, "tbl_Prtcl2Scope");
            foreach (int scopeType in new[] { Protocol.SNMP, Protocol.Port })
            {
                scopes.Filter = "TestScope in('" + scopeType + "')";
                Assert.Equal(scopeType == Protocol.SNMP ? new[] { ProtocolStatus.OK, ProtocolStatus.Error } : new[] { ProtocolStatus.Error },
                             scopes.Cast<DataRowView>().Select(s => (int)s["Status"]));
                foreach (DataRowView scope in scopes)
                {
                    BindingSource objects = new BindingSource(ds, "tbl_Prtcl3Object") { Filter = "TestScopeFK in('" + scopeType + "') and PSCIDFK=" + scope["PSCID"] };
                    DataRowView obj = (DataRowView)Assert.Single(objects.Cast<object>());
                    Assert.Equal("Temperatur", obj["Object"]);
                    Assert.Equal(scope["Status"], obj["Status"]);
                    BindingSource subjects = new BindingSource(ds, "tbl_Prtcl4Subject") { Filter = "POIDFK=" + obj["POID"] };
                    DataRowView subject = (DataRowView)Assert.Single(subjects.Cast<object>());
                    Assert.Equal(scopeType == Protocol.Port ? "0 C" : (int)scope["Status"] == ProtocolStatus.OK ? "21 C" : "42 C", subject["Value2"]);
                }
                // Only the newest row of a scope is marked as the current one.
                Assert.True((bool)((DataRowView)scopes[scopes.Count - 1])["StartKz"]);
            }
            scopes.Filter = "TestScope in('" + Protocol.SNMP + "')";
            Assert.False((bool)((DataRowView)scopes[0])["StartKz"]);

            // Another check type finds nothing.
            scopes.Filter = "TestScope in('" + Protocol.ICMP + "')";
            Assert.Equal(0, scopes.Count);
        }

        [Fact]
        public void create_LOG_reopens_the_protocol_saved_today()
        {
            string name = "PT" + Guid.NewGuid().ToString("N").Substring(0, 10);
            StatusProtocol written = new StatusProtocol();
            written.add_Workstation(name);
            WriteCheck(written, Protocol.SNMP, ProtocolStatus.OK, "21");
            int pid = (int)new tbl_Prtcl1TableAdapter().GetLastPID(name);

            StatusProtocol protocol = new StatusProtocol();
            protocol.create_LOG(name);

            // GetTodayPIDByProtocolname found today's row, so it is loaded and no new protocol row is started.
            DataRow row = Assert.Single(protocol.dsProtocol.tbl_Prtcl1.Rows.Cast<DataRow>());
            Assert.Equal(pid, row["PID"]);
            Assert.Equal(DataRowState.Unchanged, row.RowState);
            Assert.Equal(DateTime.Today, protocol.LogDate.Date);
        }
    }
}
