using System.Management;

namespace NodeWatch
{
    /// <summary>
    /// The WMI system information of a node in a window of its own (knoten). It is FormProtocol
    /// with the system information tab alone, so loadSystemInfo and the CPU display are the same.
    /// </summary>
    public partial class FormSystemInfo : FormProtocol
    {
        public FormSystemInfo(string text, string ip, ConnectionOptions connection) : base(text, ip, connection)
        {
            InitializeComponent();
        }
    }
}
