using System.Windows.Forms;

namespace NodeWatch
{
    public partial class FormProtocol : Form
    {
    }
}
