/*
 * A Windows Forms window whose designer setup places two hidden labels and a panel. The
 * constructor ignores its arguments and only runs that setup. Helpers paint a black-to-white
 * gradient onto label1 and list active network adapters with their MAC addresses.
 */
using System;
using System.CodeDom;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace NodeWatch
{
    public class FormStartPreperation : Form
    {
        private Graphics labelSwitchSymbol;
        private Graphics pan1Symbol;

        private IContainer components;
        private Label label2;
        private Panel panel1;
        private Label label1;

        public FormStartPreperation(string[] args)
        {
            InitializeComponent();
        }

        private void FormStartPreperation_Load(object sender, EventArgs e)
        {
        }



        private void label1_Paint()
        {
            Graphics graphics = label1.CreateGraphics();
            // The two Black colors are overridden by the blend below, so the fill runs from black
            // at the left edge (position 0) to white at the right edge (position 1).
            LinearGradientBrush brush = new LinearGradientBrush(new Rectangle(0, 0, label1.Width, label1.Height), Color.Black, Color.Black, LinearGradientMode.Horizontal);
            ColorBlend blend = new ColorBlend();
            blend.Colors = new Color[] { Color.Black, Color.White };
            blend.Positions = new float[] { 0f, 1f };
            brush.InterpolationColors = blend;
            graphics.FillRectangle(brush, new Rectangle(0, 0, label1.Width, label1.Height));
            label1.Parent = label1;
            // Brush and graphics hold GDI+ resources, so both are released explicitly once drawing
            // ends.
            brush.Dispose();
            graphics.Dispose();
        }

        private void evtPanel1Paint(object sender, PaintEventArgs e)
        {
        }

        private List<string> GetMac()
        {   
            // Lese alle NICs aus und gebe jede Aktive adresse zurück.
            System.Net.NetworkInformation.NetworkInterface[] arrAllNetworkIcards = System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces();
            List<string> allMacString = new List<string>();

            foreach (System.Net.NetworkInformation.NetworkInterface i in arrAllNetworkIcards)
            {
                // nur gelh wenn die Active sind.
                if (i.OperationalStatus == System.Net.NetworkInformation.OperationalStatus.Up
                    && i.GetPhysicalAddress().ToString() != String.Empty)
                {
                    // PhysicalAddress.ToString yields hex digits without separators, e.g.
                    // "Adapter: Ethernet / MAC: 001122AABBCC".
                    allMacString.Add("Adapter: " + i.Description + " / MAC: " + i.GetPhysicalAddress().ToString());
                }
            }

            return allMacString;
        }

        protected override void Dispose(bool disposing)
        {
            // The null check is needed because InitializeComponent never assigns components.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// SuspendLayout defers layout until all controls are configured and added.
        /// </summary>
        private void InitializeComponent()
        {
            this.label2 = new Label();
            this.panel1 = new Panel();
            this.label1 = new Label();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(341, 196);
            this.label2.Name = "label2";
            this.label2.Size = new Size(35, 13);
            this.label2.TabIndex = 71;
            this.label2.Text = "label2";
            this.label2.Visible = false;
            // 
            // panel1
            // 
            this.panel1.Location = new Point(142, 242);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(130, 37);
            this.panel1.TabIndex = 70;
            // 
            // label1
            // 
            this.label1.Location = new Point(139, 196);
            this.label1.Name = "label1";
            this.label1.Size = new Size(173, 23);
            this.label1.TabIndex = 69;
            this.label1.Text = "label1";
            this.label1.Visible = false;
            // 
            // FormStartPreperation
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(514, 475);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label1);
            this.Name = "FormStartPreperation";
            this.Text = "FormStartPreperation";
            this.Load += new EventHandler(this.FormStartPreperation_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
