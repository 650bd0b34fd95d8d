// Stand-in for the outside wizard library TSWizards, written for this project from its callers.
using System.Collections.Generic;
using System.Windows.Forms;

namespace TSWizards
{
    /// <summary>
    /// The wizard window: a step area above Back, Next (Finish on the last step) and Cancel. It
    /// shows the first step added when it loads, follows NextStep and PreviousStep by name, and
    /// raises ShowStep on each step it shows.
    /// </summary>
    public class BaseWizard : Form
    {
        private Panel pnlStep;
        private Button btnBack, btnNext, btnCancel;
        private List<BaseStep> steps = new List<BaseStep>();
        private BaseStep current;

        public BaseWizard()
        {
            pnlStep = new Panel();
            pnlStep.Dock = DockStyle.Fill;
            FlowLayoutPanel pnlButtons = new FlowLayoutPanel();
            pnlButtons.Dock = DockStyle.Bottom;
            pnlButtons.Height = 36;
            pnlButtons.FlowDirection = FlowDirection.RightToLeft;
            btnCancel = new Button();
            btnCancel.Text = "Cancel";
            btnCancel.DialogResult = DialogResult.Cancel;
            btnNext = new Button();
            btnNext.Click += delegate { MoveNext(); };
            btnBack = new Button();
            btnBack.Text = "< Back";
            btnBack.Click += delegate { MoveBack(); };
            pnlButtons.Controls.AddRange(new Control[] { btnCancel, btnNext, btnBack });
            Controls.Add(pnlStep);
            Controls.Add(pnlButtons);
            CancelButton = btnCancel;
        }

        protected void AddStep(BaseStep step)
        {
            step.Wizard = this;
            step.Dock = DockStyle.Fill;
            step.Visible = false;
            steps.Add(step);
            pnlStep.Controls.Add(step);
        }

        /// <summary>
        /// The step of that Name, or null when there is none.
        /// </summary>
        public BaseStep GetStep(string name)
        {
            return steps.Find(delegate(BaseStep s) { return s.Name == name; });
        }

        /// <summary>
        /// Raises ValidateStep on the current step and stays there if it is cancelled; otherwise
        /// shows NextStep, or closes the wizard with OK from the last step.
        /// </summary>
        public void MoveNext()
        {
            if (!current.OnValidateStep()) return;
            if (current == steps[steps.Count - 1])
            {
                DialogResult = DialogResult.OK;
                Close();
                return;
            }
            BaseStep next = GetStep(current.NextStep);
            if (next != null) Display(next);
        }

        private void MoveBack()
        {
            BaseStep previous = GetStep(current.PreviousStep);
            if (previous != null) Display(previous);
        }

        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            if (steps.Count > 0) Display(steps[0]);
        }

        private void Display(BaseStep step)
        {
            if (current != null) current.Visible = false;
            current = step;
            bool last = step == steps[steps.Count - 1];
            btnBack.Enabled = !string.IsNullOrEmpty(step.PreviousStep);
            btnNext.Text = last ? "Finish" : "Next >";
            btnNext.Enabled = last || !string.IsNullOrEmpty(step.NextStep);
            step.Visible = true;
            step.OnShowStep();
        }
    }
}
