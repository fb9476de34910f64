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
            ProtocolDataSet ds = Load(name);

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

        /// <summary>The protocol of the name with its scopes, objects and subjects, as FormProtocol.loadProtocol loads it.</summary>
        private static ProtocolDataSet Load(string name)
        {
            ProtocolDataSet ds = new ProtocolDataSet();
            ds.EnforceConstraints = false;
            new tbl_Prtcl1TableAdapter().Fill(ds.tbl_Prtcl1);
            int pid = (int)ds.tbl_Prtcl1.Rows.Cast<DataRow>().Single(r => r["NodePrtID"].ToString() == name)["PID"];
            new tbl_Prtcl2ScopeTableAdapter().FillByPID(ds.tbl_Prtcl2Scope, pid);
            new tbl_Prtcl3ObjectTableAdapter().FillByPID(ds.tbl_Prtcl3Object, pid);
            new tbl_Prtcl4SubjectTableAdapter().FillByPID(ds.tbl_Prtcl4Subject, pid);
            return ds;
        }

        [Fact]
        public void A_warning_after_an_error_leaves_the_object_and_the_scope_at_error()
        {
            string name = "PT" + Guid.NewGuid().ToString("N").Substring(0, 10);
            StatusProtocol protocol = new StatusProtocol();
            protocol.add_Workstation(name);
            protocol.add_Scope(Protocol.Disk, ProtocolStatus.OK, DateTime.Now, 0, 0);
            protocol.add_Object("127.0.0.1", "Laufwerke", ProtocolStatus.OK);
            protocol.add_Subject("C:", "C:", ProtocolStatus.Error, "Laufwerk C: fast voll", "C:", "1 GB");
            protocol.add_Subject("D:", "D:", ProtocolStatus.Warning, "Laufwerk D: wird voll", "D:", "9 GB");
            // a second object with only a warning
            protocol.add_Object("127.0.0.2", "Laufwerke", ProtocolStatus.OK);
            protocol.add_Subject("E:", "E:", ProtocolStatus.Warning, "Laufwerk E: wird voll", "E:", "9 GB");
            protocol.save();

            ProtocolDataSet ds = Load(name);
            Assert.Equal(ProtocolStatus.Error, (int)Assert.Single(ds.tbl_Prtcl2Scope.Rows.Cast<DataRow>())["Status"]);
            Assert.Equal(new[] { ProtocolStatus.Error, ProtocolStatus.Warning },
                         ds.tbl_Prtcl3Object.Rows.Cast<DataRow>().OrderBy(r => r["OBJKEY"]).Select(r => (int)r["Status"]));
            Assert.Equal(new[] { ProtocolStatus.Error, ProtocolStatus.Warning, ProtocolStatus.Warning },
                         ds.tbl_Prtcl4Subject.Rows.Cast<DataRow>().OrderBy(r => r["SUBKEY"]).Select(r => (int)r["Status"]));
        }

        [Fact]
        public void The_first_check_of_another_scope_leaves_the_earlier_scopes_row_alone()
        {
            string name = "PT" + Guid.NewGuid().ToString("N").Substring(0, 10);
            StatusProtocol protocol = new StatusProtocol();
            protocol.add_Workstation(name);
            // Two equal SNMP checks make one row, then the first Port check follows a second later.
            WriteCheck(protocol, Protocol.SNMP, ProtocolStatus.OK, "21");
            WriteCheck(protocol, Protocol.SNMP, ProtocolStatus.OK, "21");
            System.Threading.Thread.Sleep(1500);
            WriteCheck(protocol, Protocol.Port, ProtocolStatus.OK, "21");

            ProtocolDataSet ds = Load(name);
            DataRow snmp = Assert.Single(ds.tbl_Prtcl2Scope.Rows.Cast<DataRow>(), r => (int)r["TestScope"] == Protocol.SNMP);
            DataRow port = Assert.Single(ds.tbl_Prtcl2Scope.Rows.Cast<DataRow>(), r => (int)r["TestScope"] == Protocol.Port);
            Assert.True((DateTime)snmp["LastCheckTime"] < (DateTime)port["DateTime"]);
            Assert.Equal(0, (int)snmp["Duration"]);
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
