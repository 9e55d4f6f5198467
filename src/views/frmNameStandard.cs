using System.Windows.Forms;

namespace Catcher.views
{
    /// <summary>
    /// Shows the groups that NameStandard.GetAltering built; OK lets the renaming go ahead.
    /// </summary>
    public partial class frmNameStandard : Form
    {
        public frmNameStandard(TreeView tv)
        {
            InitializeComponent();
            Controls.Add(tv);
            tv.BringToFront();
        }
    }
}
