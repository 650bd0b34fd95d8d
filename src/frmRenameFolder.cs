using System.Windows.Forms;

namespace Dune_Explorer_2
{
    /// <summary>
    /// Asks for a new name for the selected folder; the caller moves the folder on OK.
    /// </summary>
    public partial class frmRenameFolder : Form
    {
        public string FolderName { get { return tbxFolderName.Text; } }

        public frmRenameFolder(string currentName)
        {
            InitializeComponent();
            tbxFolderName.Text = currentName;
        }
    }
}
