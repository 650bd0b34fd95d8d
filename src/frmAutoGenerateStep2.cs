/*
 * A wizard step that collects a target folder and one metadata provider each for posters, plot and
 * backgrounds. When shown, it copies the root folder and provider list from frmAutoGenerateStep1
 * and fills each combo box with the providers that support that kind of data. It then preselects
 * the choices saved in user settings. Validation blocks leaving the step until a folder and all
 * three providers are set, then saves the three choices. Read-only properties expose the current
 * values as strings.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Resources;
using System.Reflection;
using TSWizards;
using Dune_Explorer_2.Properties;

namespace Dune_Explorer_2
{
    public class frmAutoGenerateStep2 : BaseStep
    {
        private IContainer components;
        private TextBox tbxFolder;
        private Label label1;
        private Label label2;
        private ComboBox cboPosterProvider;
        private ComboBox cboPlotProvider;
        private Label label3;
        private ComboBox cboBackgroundProvider;
        private Label label4;
        private Button btnBrowse;
        private FolderBrowserDialog folderBrowserDialog1;
        /// <summary>
        /// Holds the localized message table used for the validation error box. It is loaded in the
        /// constructor after InitializeComponent and is separate from the resource manager used for
        /// layout.
        /// </summary>
        private ResourceManager resources;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dune_Explorer_2.frmAutoGenerateStep2));
            this.tbxFolder = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cboPosterProvider = new System.Windows.Forms.ComboBox();
            this.cboPlotProvider = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cboBackgroundProvider = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            base.SuspendLayout();
            this.Description.AccessibleDescription = null;
            this.Description.AccessibleName = null;
            resources.ApplyResources(this.Description, "Description");
            this.tbxFolder.AccessibleDescription = null;
            this.tbxFolder.AccessibleName = null;
            resources.ApplyResources(this.tbxFolder, "tbxFolder");
            this.tbxFolder.BackgroundImage = null;
            this.tbxFolder.Font = null;
            this.tbxFolder.Name = "tbxFolder";
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.label1.Name = "label1";
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Font = null;
            this.label2.Name = "label2";
            this.cboPosterProvider.AccessibleDescription = null;
            this.cboPosterProvider.AccessibleName = null;
            resources.ApplyResources(this.cboPosterProvider, "cboPosterProvider");
            this.cboPosterProvider.BackgroundImage = null;
            this.cboPosterProvider.Font = null;
            this.cboPosterProvider.FormattingEnabled = true;
            this.cboPosterProvider.Name = "cboPosterProvider";
            this.cboPlotProvider.AccessibleDescription = null;
            this.cboPlotProvider.AccessibleName = null;
            resources.ApplyResources(this.cboPlotProvider, "cboPlotProvider");
            this.cboPlotProvider.BackgroundImage = null;
            this.cboPlotProvider.Font = null;
            this.cboPlotProvider.FormattingEnabled = true;
            this.cboPlotProvider.Name = "cboPlotProvider";
            this.label3.AccessibleDescription = null;
            this.label3.AccessibleName = null;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Font = null;
            this.label3.Name = "label3";
            this.cboBackgroundProvider.AccessibleDescription = null;
            this.cboBackgroundProvider.AccessibleName = null;
            resources.ApplyResources(this.cboBackgroundProvider, "cboBackgroundProvider");
            this.cboBackgroundProvider.BackgroundImage = null;
            this.cboBackgroundProvider.Font = null;
            this.cboBackgroundProvider.FormattingEnabled = true;
            this.cboBackgroundProvider.Name = "cboBackgroundProvider";
            this.label4.AccessibleDescription = null;
            this.label4.AccessibleName = null;
            resources.ApplyResources(this.label4, "label4");
            this.label4.Font = null;
            this.label4.Name = "label4";
            this.btnBrowse.AccessibleDescription = null;
            this.btnBrowse.AccessibleName = null;
            resources.ApplyResources(this.btnBrowse, "btnBrowse");
            this.btnBrowse.BackgroundImage = null;
            this.btnBrowse.Font = null;
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            resources.ApplyResources(this.folderBrowserDialog1, "folderBrowserDialog1");
            base.AccessibleDescription = null;
            base.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            base.Controls.Add(this.btnBrowse);
            base.Controls.Add(this.cboBackgroundProvider);
            base.Controls.Add(this.label4);
            base.Controls.Add(this.cboPlotProvider);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.cboPosterProvider);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.tbxFolder);
            this.Font = null;
            base.Name = "frmAutoGenerateStep2";
            base.NextStep = "frmAutoGenerateStep3";
            base.PreviousStep = "frmAutoGenerateStep1";
            base.StepDescription = "";
            base.ShowStep += new ShowStepEventHandler(this.frmAutoGenerateStep2_ShowStep);
            base.ValidateStep += new CancelEventHandler(this.frmAutoGenerateStep2_ValidateStep);
            base.Controls.SetChildIndex(this.tbxFolder, 0);
            base.Controls.SetChildIndex(this.label1, 0);
            base.Controls.SetChildIndex(this.label2, 0);
            base.Controls.SetChildIndex(this.cboPosterProvider, 0);
            base.Controls.SetChildIndex(this.Description, 0);
            base.Controls.SetChildIndex(this.label3, 0);
            base.Controls.SetChildIndex(this.cboPlotProvider, 0);
            base.Controls.SetChildIndex(this.label4, 0);
            base.Controls.SetChildIndex(this.cboBackgroundProvider, 0);
            base.Controls.SetChildIndex(this.btnBrowse, 0);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        public frmAutoGenerateStep2()
        {
            this.InitializeComponent();
            this.resources = new ResourceManager("Dune_Explorer_2.Forms.Messages", Assembly.GetExecutingAssembly());
        }

        private void frmAutoGenerateStep2_ValidateStep(object sender, CancelEventArgs e)
        {
            // Every field is required; a partly filled step shows one shared message.
            if (string.IsNullOrEmpty(tbxFolder.Text) || cboBackgroundProvider.SelectedItem == null || cboPosterProvider.SelectedItem == null || cboPlotProvider.SelectedItem == null)
            {
                MessageBox.Show(resources.GetString("msgErrorAutoSelectFolderProvider"), resources.GetString("msgError"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                // Setting Cancel marks the step invalid and returns before anything is saved to
                // settings.
                e.Cancel = true;
                return;
            }

            // Only the provider names are saved, not the folder, and ShowStep reads them back to
            // preselect them.
            Settings.Default.UserWizardPlotProvider = cboPlotProvider.SelectedItem.ToString();
            Settings.Default.UserWizardPosterProvider = cboPosterProvider.SelectedItem.ToString();
            Settings.Default.UserWizardBackgroundProvider = cboBackgroundProvider.SelectedItem.ToString();
            Settings.Default.Save();
        }

        public string folder
        {
            get { return tbxFolder.Text; }
        }

        public string posterProvider
        {
            // This property and the two below throw if nothing is selected, because SelectedItem
            // is null; they are only safe after validation has passed.
            get { return cboPosterProvider.SelectedItem.ToString(); }
        }

        public string plotProvider
        {
            get { return cboPlotProvider.SelectedItem.ToString(); }
        }

        public string backgroundProvider
        {
            get { return cboBackgroundProvider.SelectedItem.ToString(); }
        }

        private void frmAutoGenerateStep2_ShowStep(object sender, ShowStepEventArgs e)
        {
            frmAutoGenerateStep1 StepOne = Wizard.GetStep("frmAutoGenerateStep1") as frmAutoGenerateStep1;

            tbxFolder.Text =  StepOne.rootFolder;

            // The lists are filled only when all three are empty, so showing the step again adds
            // no duplicates. It also means later changes to step one's provider list are not
            // picked up.
            if (cboBackgroundProvider.Items.Count <= 0 && cboPlotProvider.Items.Count <= 0 && cboPosterProvider.Items.Count <= 0)
            {
                foreach (string provider in StepOne.providers)
                {
                    MyMP metadataProvider = new MyMP(provider);

                    if (metadataProvider.SupportsBackground)
                    {
                        cboBackgroundProvider.Items.Add(metadataProvider.Name);
                    }

                    // Either plot or cast-and-director support is enough to be listed as a plot
                    // provider.
                    if (metadataProvider.SupportsCastAndDirector || metadataProvider.SupportsPlot)
                    {
                        cboPlotProvider.Items.Add(metadataProvider.Name);
                    }

                    if (metadataProvider.SupportsCover)
                    {
                        cboPosterProvider.Items.Add(metadataProvider.Name);
                    }
                }
            }

            // A saved name is selected only when it matches one of the listed names.
            cboPosterProvider.SelectedItem = Settings.Default.UserWizardPosterProvider;
            cboPlotProvider.SelectedItem = Settings.Default.UserWizardPlotProvider;
            cboBackgroundProvider.SelectedItem = Settings.Default.UserWizardBackgroundProvider;
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            DialogResult result = folderBrowserDialog1.ShowDialog();

            if (result == DialogResult.OK)
            {
                tbxFolder.Text = folderBrowserDialog1.SelectedPath;
            }
        }
    }
}
