/*
 * Wizard step that keeps the root folder, provider list, templates and tree image list given to
 * its constructor in public fields; its designer part names frmAutoGenerateStep2 as next step, and
 * frmAutoGenerateStep4 reads these fields through Wizard.GetStep.
 */
using System.Windows.Forms;
using TSWizards;

namespace Dune_Explorer_2
{
    public partial class frmAutoGenerateStep1 : BaseExteriorStep
    {

        public string rootFolder;
        public System.Collections.Specialized.StringCollection providers;
        public IconTemplate templateIcon;
        public TemplateSynopsis templateSynopsis;
        public System.Windows.Forms.ImageList imageListTreeview;

    public frmAutoGenerateStep1(string strRootFolder, System.Collections.Specialized.StringCollection colProviders, IconTemplate icoTemplate, TemplateSynopsis synoTemplate, System.Windows.Forms.ImageList imgList)
        {
            InitializeComponent();
            rootFolder = strRootFolder;
            providers = colProviders;
            templateIcon = icoTemplate;
            templateSynopsis = synoTemplate;
            imageListTreeview = imgList;
        }
    }
}
