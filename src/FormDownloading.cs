/*
 * Empty, always-on-top window with no controls, shown as a downloading notice.
 */
using System.Windows.Forms;

namespace ValneRa
{
    public partial class FormDownloading : Form
    {
        public FormDownloading()
        {
            InitializeComponent();
        }
    }
}
