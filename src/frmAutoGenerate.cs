using System.Collections.Specialized;
using System.Windows.Forms;
using TSWizards;

namespace Dune_Explorer_2
{
    /// <summary>
    /// The auto-generation wizard: step 1 keeps the main window's root folder, providers,
    /// templates and tree images for the later steps; step 4 moves on to step 5 when it is done.
    /// </summary>
    public partial class frmAutoGenerate : BaseWizard
    {
        public frmAutoGenerate(string rootFolder, StringCollection providers, IconTemplate icoTemplate, TemplateSynopsis synoTemplate, ImageList imgList)
        {
            InitializeComponent();

            AddStep(new frmAutoGenerateStep1(rootFolder, providers, icoTemplate, synoTemplate, imgList));
            AddStep(new frmAutoGenerateStep2());
            AddStep(new frmAutoGenerateStep3());
            AddStep(new frmAutoGenerateStep4());
            AddStep(new frmAutoGenerateStep5());
        }
    }
}
