// TEMPORARY skeleton so the program compiles; to be replaced by the real wizard (issue 8).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TSWizards
{
    public delegate void ShowStepEventHandler(object sender, ShowStepEventArgs e);
    public class ShowStepEventArgs : EventArgs { }
    public class BaseStep : UserControl
    {
        protected Label Description = new Label();
        public BaseStep() { Controls.Add(Description); }
        public BaseWizard Wizard { get; set; }
        public string NextStep { get; set; }
        public string PreviousStep { get; set; }
        public string StepDescription { get; set; }
        public event ShowStepEventHandler ShowStep;
        public event CancelEventHandler ValidateStep;
    }
    public class BaseExteriorStep : BaseStep
    {
        public Image Logo { get; set; }
        public Image SideBarLogo { get; set; }
    }
    public class BaseWizard : Form
    {
        public BaseStep GetStep(string name) { return null; }
        public void MoveNext() { }
    }
}
