/*
 * Handles the SNMP form's secondary UI events: buttons toggle groups of grid columns and panel
 * sizes, scan progress and completion update the counter and result grid, and a trap agent can be
 * switched on to add incoming traps to the result table. The flag blCatchSNMPTrap is the shared
 * state that records whether the agent's two events are subscribed. Subscriptions are added when
 * the agent starts and removed when the user stops it, when the agent reports it stopped, or when
 * the form closes. Trap events are marshalled onto the form's thread before the table is touched.
 */
using Renci.SshNet;
using SnmpSharpNet;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
namespace NodeWatch
{
    public partial class FormSNMP : Form
    {
        //Hilfsmenüs für DGV
        private void btnTitle_Click(object sender, EventArgs e)
        {
            // The column's visibility is the toggle state, and the button colour mirrors it:
            // PaleGreen when shown, ControlLight when hidden. The other column toggles below
            // follow the same pattern.
            if (dgOID2.Visible)
            {
                dgOID2.Visible = false;
                ((Button)sender).BackColor = SystemColors.ControlLight;
            }
            else
            {
                dgOID2.Visible = true;
                ((Button)sender).BackColor = Color.PaleGreen;
            }
        }

        private void btnMath_Click(object sender, EventArgs e)
        {
            // Only dgOPERATION is tested, and the four other columns are switched with it, so they
            // stay in step only while nothing else changes them separately.
            if (dgOPERATION.Visible)
            {
                dgOPERATION.Visible = false;
                OIDMATH.Visible = false;
                dgOPERATION2.Visible = false;
                dgVALUE2.Visible = false;
                dgUNIT.Visible = false;
                ((Button)sender).BackColor = SystemColors.ControlLight;
            }
            else
            {
                dgOPERATION.Visible = true;
                OIDMATH.Visible = true;
                dgOPERATION2.Visible = true;
                dgVALUE2.Visible = true;
                dgUNIT.Visible = true;
                ((Button)sender).BackColor = Color.PaleGreen;
            }
        }

        private void btnDynamic_Click(object sender, EventArgs e)
        {
            if (dgDynamic.Visible)
            {
                dgDynamic.Visible = false;
                dgLFROM.Visible = false;
                dgLTO.Visible = false;
                ((Button)sender).BackColor = SystemColors.ControlLight;
            }
            else
            {
                dgDynamic.Visible = true;
                dgLFROM.Visible = true;
                dgLTO.Visible = true;
                ((Button)sender).BackColor = Color.PaleGreen;
            }
        }

        private void btnConvert_Click(object sender, EventArgs e)
        {
            if (dgConvertRul.Visible)
            {
                dgTypeName.Visible = false;
                dgConvertRul.Visible = false;
                ((Button)sender).BackColor = SystemColors.ControlLight;
            }
            else
            {
                dgTypeName.Visible = true;
                dgConvertRul.Visible = true;
                ((Button)sender).BackColor = Color.PaleGreen;
            }
        }

        private void btnChangeSize_Click(object sender, EventArgs e)
        {
            // The arrow text holds the state. Collapsing sets panelBody to height 0 and moves
            // panelBody2 up to its top. For example, with panelBody at Y=40 and a client height of
            // 600, panelBody2 moves to Y=40 with height 560.
            if (btnChangeSize.Text == "▲")
            {
                btnChangeSize.Text = "▼";
                panelBody.Height = 0;
                panelBody2.Location =
                    new Point(panelBody2.Location.X, panelBody.Location.Y + panelBody.Height);
                panelBody2.Height = ClientSize.Height - panelBody2.Location.Y;
                lblRowCount.Visible = false;
                btnAddTemplate.Visible = false;
            }
            else
            {
                btnChangeSize.Text = "▲";
                // The restored height reaches the bottom of dgvResult plus a 7-pixel margin. For
                // example, with dgvResult at Y=30 and height 200, the height becomes 237.
                panelBody.Height = dgvResult.Location.Y + dgvResult.Height + 7;
                panelBody2.Location =
                    new Point(panelBody2.Location.X, panelBody.Location.Y + panelBody.Height);
                panelBody2.Height = ClientSize.Height - panelBody2.Location.Y;
                lblRowCount.Visible = true;
                btnAddTemplate.Visible = true;
            }
        }
        private void btnStopScan_Click(object sender, EventArgs e)
        {
            // This only sets a flag on getSNMP, so the scan stops only where its own loop checks
            // that flag.
            getSNMP.Aborted = true;
        }
        private void UpdateProgressBar(object sender, ProgressChangedEventArgs e)
        {
            // The label changes only when the value is a multiple of 100, such as 0, 100 or 200; a
            // value like 250 leaves it unchanged.
            if (e.ProgressPercentage % 100 == 0)
            {
                lblCounter.Text = "- " + e.ProgressPercentage.ToString() + " -";
            }
        }

        private void WorkerEnde(object sender, EventArgs e)
        {
            // The results are moved into the grid before the stop button is hidden and the counter
            // is reset for the next scan.
            AddSNMPResutsToDGV();
            btnStopScan.Text = "Abbrechen";
            lblCounter.Visible = false;
            lblCounter.Text = "- 0 -";
            btnStopScan.Visible = false;
        }

        private void WorkerDisposed(object sender, EventArgs e)
        {
        }

        private void btnImportTrap_Click(object sender, EventArgs e)
        {
            // The flag must match the subscription state; otherwise a second click would attach
            // the handlers twice.
            if (!blCatchSNMPTrap)
            {
                blCatchSNMPTrap = true;

                SNMPTrapAgent.trapReceived += new clAgent.TrapReceived(evt_TrapReceived);
                SNMPTrapAgent.trapAgentStopped += new clAgent.TrapAgentStopped(evt_TrapAgentStopped);
                SNMPTrapAgent.start();
                btnImportTrap.BackColor = Color.LightGreen;
                btnImportTrap.Text = "Trap Agent aktiv";
            }
            else
            {
                blCatchSNMPTrap = false;
                // Removing through a new delegate instance works because delegates compare equal
                // when they share a target and a method.
                SNMPTrapAgent.trapReceived -= new clAgent.TrapReceived(evt_TrapReceived);
                SNMPTrapAgent.trapAgentStopped -= new clAgent.TrapAgentStopped(evt_TrapAgentStopped);
                SNMPTrapAgent.stop();
                btnImportTrap.BackColor = Color.FromArgb(255, 192, 192);
                btnImportTrap.Text = "Trap Agent inaktiv";
            }
        }

        private void evt_TrapAgentStopped(object sender, clAgent.TrapReceivedEventArgs e)
        {
            // When the agent stops on its own, both handlers are detached so no further events
            // reach this form.
            SNMPTrapAgent.trapReceived -= new clAgent.TrapReceived(evt_TrapReceived);
            SNMPTrapAgent.trapAgentStopped -= new clAgent.TrapAgentStopped(evt_TrapAgentStopped);
        }

        private void evt_TrapReceived(object sender, clAgent.TrapReceivedEventArgs e)
        {
            try
            {
                // The trap may arrive on another thread, so Invoke runs the row additions on the
                // form's thread. The empty catch swallows any failure, including a failing Invoke.
                this.Invoke(new MethodInvoker(() =>
                {
                    // A trap is kept only if its sender address string exactly equals the target
                    // text. Each varbind becomes one row holding the OID, the value text and the
                    // type name.
                    if ((e.IPAdr == txtTarget.Text) && (e.SNMPVbCollection != null))
                    {
                        foreach (Vb vb in e.SNMPVbCollection)
                        {
                            DataRow newValue = tblSNMPContainer.NewRow();
                            newValue["OID"] = vb.Oid.ToString();
                            newValue["Value"] = vb.Value.ToString();
                            newValue["Type"] = SnmpConstants.GetTypeName(vb.Value.Type);
                            tblSNMPContainer.Rows.Add(newValue);
                        }
                    }
                }));
            }
            catch { }
        }

        private void FormSNMP_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Cleanup runs only if the agent was started, and stop comes before dispose.
            if (blCatchSNMPTrap)
            {
                SNMPTrapAgent.trapReceived -= new clAgent.TrapReceived(evt_TrapReceived);
                SNMPTrapAgent.trapAgentStopped -= new clAgent.TrapAgentStopped(evt_TrapAgentStopped);
                SNMPTrapAgent.stop();
                SNMPTrapAgent.dispose();
            }
        }

        private void btnChangeWorkSize_Click(object sender, EventArgs e)
        {
            // Hides panelBody2 and stretches panelBody to panelBody2's former bottom edge. For
            // example, with panelBody at Y=40 and panelBody2 at Y=300 with height 300, panelBody's
            // height becomes 560.
            if (btnChangeWorkSize.Text == "▼")
            {
                btnChangeWorkSize.Text = "▲";
                panelBody2.Visible = false;
                panelBody.Height = panelBody2.Location.Y + panelBody2.Height - panelBody.Location.Y;
            }
            else
            {
                btnChangeWorkSize.Text = "▼";
                panelBody2.Visible = true;
                // The height is restored as panelBody2.Y plus panelBody.Y. With the same numbers
                // this is 300 + 40 = 340.
                panelBody.Height = panelBody2.Location.Y + panelBody.Location.Y;
            }
        }
        protected override void Dispose(bool disposing)
        {
            // The designer's components container is released only on an explicit Dispose, not
            // during finalization.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
