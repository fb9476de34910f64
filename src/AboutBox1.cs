using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

namespace NodeWatch
{
    /// <summary>
    /// Info dialog: program name and version of the assembly, and the licence state as
    /// NodeWatchLicence reports it.
    /// </summary>
    public partial class AboutBox1 : Form
    {
        public AboutBox1()
        {
            InitializeComponent();
            Assembly asm = typeof(AboutBox1).Assembly;
            AssemblyProductAttribute product = (AssemblyProductAttribute)Attribute.GetCustomAttribute(asm, typeof(AssemblyProductAttribute));
            AssemblyCopyrightAttribute copyright = (AssemblyCopyrightAttribute)Attribute.GetCustomAttribute(asm, typeof(AssemblyCopyrightAttribute));
            // Falls back to the assembly's simple name when the product attribute is missing or
            // empty.
            lblProductName.Text = product != null && product.Product != "" ? product.Product : asm.GetName().Name;
            lblVersion.Text = "Version " + asm.GetName().Version;
            lblCopyright.Text = copyright != null ? copyright.Copyright : "";
            // Built from the name already chosen above, so it must follow that line.
            Text = "Info über " + lblProductName.Text;

            lblLicence.Text = NodeWatchLicence.Lizenztext;
            lblLicence.BackColor = NodeWatchLicence.LizenztextColor;

            List<string> lines = new List<string>();
            lines.Add("Status: " + NodeWatchLicence.Statustext);
            if (NodeWatchLicence.Demomode)
            {
                lines.Add("Demomodus: bis zu " + NodeWatchLicence.NodeCount + " Nodes");
            }
            else
            {
                // The Kulanz part is added only when positive; 50 and 5 give "Lizenzierte Nodes:
                // 50 (+ 5 Kulanz)".
                lines.Add("Lizenzierte Nodes: " + NodeWatchLicence.NodeCount +
                    (NodeWatchLicence.NodeKulanzCount > 0 ? " (+ " + NodeWatchLicence.NodeKulanzCount + " Kulanz)" : ""));
                // DateTime.MinValue is taken as having no expiry, so no date line is shown.
                if (NodeWatchLicence.LicenceExpires > DateTime.MinValue)
                {
                    lines.Add("Gültig bis: " + NodeWatchLicence.LicenceExpires.ToShortDateString());
                }
            }
            List<string> modules = new List<string>();
            foreach (PropertyInfo p in LicenceModules())
            {
                // A null target is enough because only static bool properties are yielded.
                if ((bool)p.GetValue(null, null))
                {
                    // SQL_Server is shown as "SQL Server".
                    modules.Add(p.Name.Replace('_', ' '));
                }
            }
            lines.Add("Freigeschaltete Module: " + (modules.Count > 0 ? string.Join(", ", modules.ToArray()) : "keine"));
            txtDetails.Text = string.Join(Environment.NewLine, lines.ToArray());
        }

        /// <summary>The licence's module switches (bool properties of ModuleLicenced, without the Z_ ones).</summary>
        internal static IEnumerable<PropertyInfo> LicenceModules()
        {
            foreach (PropertyInfo p in typeof(NodeWatchLicence.ModuleLicenced).GetProperties(BindingFlags.Public | BindingFlags.Static))
                if (p.PropertyType == typeof(bool) && !p.Name.StartsWith("Z_")) yield return p;
        }
    }
}
