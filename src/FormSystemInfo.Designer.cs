using System.Drawing;

namespace NodeWatch
{
    partial class FormSystemInfo
    {
        /// <summary>
        /// The controls come from FormProtocol; only the window itself is set here.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.ClientSize = new Size(1100, 760);
            this.Name = "FormSystemInfo";
            this.ResumeLayout(false);
        }
    }
}
