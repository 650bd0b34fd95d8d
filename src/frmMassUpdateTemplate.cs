using System.Windows.Forms;

namespace Dune_Explorer_2
{
    /// <summary>
    /// Lets the user choose what a template mass update regenerates below a folder, and with
    /// which icon and synopsis templates. The caller does the work on OK.
    /// </summary>
    public partial class frmMassUpdateTemplate : Form
    {
        public string selectedIconTemplate { get { return (string)cboIconTemplate.SelectedItem; } }
        public string selectedSynopsisTemplate { get { return (string)cboSynopsisTemplate.SelectedItem; } }
        public frmMain.TemplateMassUpdateType updateType
        {
            get
            {
                return rbIcon.Checked ? frmMain.TemplateMassUpdateType.Icon :
                    rbSynopsis.Checked ? frmMain.TemplateMassUpdateType.Synopsis : frmMain.TemplateMassUpdateType.Both;
            }
        }

        /// <summary>
        /// Fills both lists from the loaded templates; the user's default templates are
        /// preselected, as in the main window.
        /// </summary>
        public frmMassUpdateTemplate(string folderPath, IconTemplate icoTemplate, TemplateSynopsis synoTemplate)
        {
            InitializeComponent();
            lblFolder.Text = folderPath;
            foreach (DuneIcon tmpIcon in icoTemplate.icons)
            {
                cboIconTemplate.Items.Add(tmpIcon.name);
            }
            foreach (DuneSyno tmpSyno in synoTemplate.synopsis)
            {
                cboSynopsisTemplate.Items.Add(tmpSyno.name);
            }
            cboIconTemplate.SelectedIndex = 0;
            cboSynopsisTemplate.SelectedIndex = 0;
            cboIconTemplate.SelectedItem = Properties.Settings.Default.UserDefaultIconTemplate;
            cboSynopsisTemplate.SelectedItem = Properties.Settings.Default.UserDefaultSynopsisTemplate;
        }
    }
}
