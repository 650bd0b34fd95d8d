// TEMPORARY skeletons so the program compiles while the real classes are written. Each issue's
// work deletes its own entries from this file; the file must be gone before the end.
using System.Drawing;
using System.Windows.Forms;

namespace Dune_Explorer_2
{
    // issue 8
    public class frmAutoGenerate : Form
    {
        public frmAutoGenerate(string rootFolder, System.Collections.Specialized.StringCollection providers, IconTemplate icon, TemplateSynopsis syno, ImageList images) { }
    }
}
