using TSWizards;

namespace Dune_Explorer_2
{
    /// <summary>
    /// End page of the wizard, reached when step 4 has finished; Finish closes the wizard.
    /// </summary>
    public partial class frmAutoGenerateStep5 : BaseExteriorStep
    {
        public frmAutoGenerateStep5()
        {
            InitializeComponent();
        }
    }
}
