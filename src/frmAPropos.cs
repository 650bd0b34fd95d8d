using System;
using System.Reflection;
using System.Windows.Forms;

namespace Dune_Explorer_2
{
    /// <summary>
    /// The about box. Its check box is bound to UserShowOnStartup, which frmMain_Shown reads to
    /// open this box at start.
    /// </summary>
    public partial class frmAPropos : Form
    {
        public frmAPropos()
        {
            InitializeComponent();
            lblVersion.Text = "Version " + Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.Save();
            this.Close();
        }
    }
}
