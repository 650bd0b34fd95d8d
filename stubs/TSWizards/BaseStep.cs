// Stand-in for the outside wizard library TSWizards, written for this project from its callers.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TSWizards
{
    /// <summary>
    /// One page of a wizard, found by its Name. The wizard raises ShowStep when it shows the page
    /// and ValidateStep before Next leaves it; a cancelled ValidateStep keeps the page.
    /// </summary>
    public class BaseStep : UserControl
    {
        protected Label Description;

        public BaseStep()
        {
            Description = new Label();
            Description.Name = "Description";
            Description.Font = new Font(Font, FontStyle.Bold);
            Controls.Add(Description);
        }

        [Browsable(false)]
        public BaseWizard Wizard { get; internal set; }

        public string NextStep { get; set; }

        public string PreviousStep { get; set; }

        public string StepDescription { get; set; }

        public event ShowStepEventHandler ShowStep;

        public event CancelEventHandler ValidateStep;

        internal void OnShowStep()
        {
            if (ShowStep != null) ShowStep(this, new ShowStepEventArgs());
        }

        /// <summary>
        /// Returns false when a ValidateStep handler cancelled.
        /// </summary>
        internal bool OnValidateStep()
        {
            CancelEventArgs e = new CancelEventArgs();
            if (ValidateStep != null) ValidateStep(this, e);
            return !e.Cancel;
        }
    }
}
