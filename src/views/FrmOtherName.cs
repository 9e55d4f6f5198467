using System;
using System.Windows.Forms;

namespace Catcher.views
{
    /// <summary>
    /// Asks for the name of the other subtitle (a language code, say).
    /// </summary>
    public partial class FrmOtherName : Form
    {
        public Action<string> OtherNameCallback;

        public FrmOtherName()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            var name = tbOtherName.Text.Trim();
            if (name != "" && OtherNameCallback != null)
                OtherNameCallback(name);
        }
    }
}
