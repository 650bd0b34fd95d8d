/*
 * Wizard step where the user picks the icon and synopsis templates, the icon size, the image
 * format and several option checkboxes before generation starts. When the step is shown, ShowStep
 * fills the two template lists from step 1's loaded templates and restores each control from the
 * saved user settings. When the user leaves the step, ValidateStep requires both templates to be
 * chosen and asks for confirmation. Only after that does it write every choice back to the
 * settings and save them. Later steps read the choices through the public properties, which take
 * their values straight from the controls.
 */
using System.Windows.Forms;


using TSWizards;



namespace Dune_Explorer_2

{
    public class frmAutoGenerateStep3 : BaseStep

    {

        /// <summary>
        /// Looks up dialog message and caption strings by key; this is separate from the designer's
        /// per-control resources.
        /// </summary>
        private System.Resources.ResourceManager resources;

        private System.ComponentModel.IContainer components;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private GroupBox groupBox3;
        private GroupBox grpboxUserImageFormat;
        private RadioButton rbtnJPG;
        private RadioButton rbtnPNG;
        private RadioButton rbtnBMP;
        private RadioButton rbtnAAI;
        private GroupBox grpboxUserIconFormat;
        private RadioButton rbtn300;
        private RadioButton rbtn200;
        private Label label1;
        private ComboBox cboTemplateIcon;
        private Label label2;
        private ComboBox cboTemplateSynopsis;
        private GroupBox groupBox4;
        private CheckBox chkSaveSynoInfo;
        private CheckBox chkAutoLaunch;
        private CheckBox chkIgnoreParenthesis;
        private CheckBox chkHideDuneInterface;
        private CheckBox chkShowCaptions;

        /// <summary>
        /// Controls are built first, then the message resources are loaded from the executing
        /// assembly so that the handlers can show localized dialogs.
        /// </summary>
        public frmAutoGenerateStep3()
        {

            InitializeComponent();

            resources = new System.Resources.ResourceManager
                ("Dune_Explorer_2.Forms.Messages",
                System.Reflection.Assembly.GetExecutingAssembly());

        }

        #region Wizard methods

        /// <summary>
        /// The order is: the mandatory check, then the confirmation, then persisting. Any cancel
        /// keeps the user on this step and saves nothing.
        /// </summary>
        private void frmAutoGenerateStep3_ValidateStep(object sender, System.ComponentModel.CancelEventArgs e)

        {

            if (cboTemplateIcon.SelectedItem == null || cboTemplateSynopsis.SelectedItem == null)
            {

                MessageBox.Show(resources.GetString("msgErrorAutoValuesMandatory"), resources.GetString("msgError"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                e.Cancel = true;
                return;
            }

            // Any answer other than Yes cancels, so declining the confirmation leaves the settings
            // untouched.
            if (MessageBox.Show(resources.GetString("msgQuestBeginGeneration"), resources.GetString("msgQuestion"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {

                e.Cancel = true;
                return;
            }

            // Save values for user default conditions
            Properties.Settings.Default.UserDefaultIconTemplate = cboTemplateIcon.SelectedItem.ToString();
            Properties.Settings.Default.UserDefaultSynopsisTemplate = cboTemplateSynopsis.SelectedItem.ToString();
            // Only two sizes exist here, so if the 200 radio is checked the value 200 is stored.
            Properties.Settings.Default.UserDefautIconSize = rbtn300.Checked ? 300 : 200;
            Properties.Settings.Default.UserHideDuneInterface = chkHideDuneInterface.Checked;
            Properties.Settings.Default.UserIgnoreParenthesis = chkIgnoreParenthesis.Checked;
            Properties.Settings.Default.UserSaveSynoInfo = chkSaveSynoInfo.Checked;
            Properties.Settings.Default.UserAutoLaunch = chkAutoLaunch.Checked;
            Properties.Settings.Default.UserShowCaptions = chkShowCaptions.Checked;

            // Each check assigns its own format string. If no radio were checked, the previously
            // stored format would stay as it was.
            if (rbtnAAI.Checked)
            {

                Properties.Settings.Default.UserImageFormat = "aai";

            }


            if (rbtnBMP.Checked)
            {

                Properties.Settings.Default.UserImageFormat = "bmp";

            }

            if (rbtnJPG.Checked)
            {

                Properties.Settings.Default.UserImageFormat = "jpg";

            }


            if (rbtnPNG.Checked)
            {

                Properties.Settings.Default.UserImageFormat = "png";

            }

            // Persisting here lets the next ShowStep restore these same choices as defaults.
            Properties.Settings.Default.Save();

        }

        #endregion


        #region Step inputs ...

        /// <summary>
        /// Requires a selected item, because ToString is called on SelectedItem directly.
        /// ValidateStep cancels whenever either combo has no selection.
        /// </summary>
        public string templateIcon
        {

            get
            {

                return cboTemplateIcon.SelectedItem.ToString();

            }

        }

        public string templateSynopsis
        {

            get
            {

                return cboTemplateSynopsis.SelectedItem.ToString();

            }

        }

        /// <summary>
        /// True means 300; false means the 200 radio.
        /// </summary>
        public bool isIcon300
        {

            get
            {

                return rbtn300.Checked;

            }

        }

        /// <summary>
        /// Checks AAI, PNG and JPG in turn and falls back to "bmp" when none of them is checked,
        /// which matches the designer's default of BMP.
        /// </summary>
        public string imageformat
        {

            get
            {

                if (rbtnAAI.Checked)
                {

                    return "aai";

                }

                if (rbtnPNG.Checked)
                {

                    return "png";

                }

                if (rbtnJPG.Checked)
                {

                    return "jpg";

                }

                return "bmp";

            }

        }


        public bool autoLaunchMovie
        {

            get
            {

                return chkAutoLaunch.Checked;

            }

        }

        public bool saveSynopsisInfo
        {

            get
            {

                return chkSaveSynoInfo.Checked;

            }

        }


        public bool ignoreParenthesis
        {

            get
            {

                return chkIgnoreParenthesis.Checked;

            }

        }
        #endregion


        /// <summary>
        /// Step 1 is fetched from the wizard by its step name, and its loaded icon and synopsis
        /// templates supply the names shown in the two combos.
        /// </summary>
        private void frmAutoGenerateStep3_ShowStep(object sender, ShowStepEventArgs e)

        {

            frmAutoGenerateStep1 frmStep1 = Wizard.GetStep("frmAutoGenerateStep1") as frmAutoGenerateStep1;

            // Items are added only while the list is empty, so returning to this step does not
            // duplicate the names.
            if (cboTemplateIcon.Items.Count <= 0)
            {

                foreach (DuneIcon ci in frmStep1.templateIcon.icons)
                {

                    cboTemplateIcon.Items.Add(ci.name);
                }
            }

            // The saved default name is matched against the item names just added to select the
            // user's previous template.
            cboTemplateIcon.SelectedItem = Properties.Settings.Default.UserDefaultIconTemplate;

            if (cboTemplateSynopsis.Items.Count <= 0)
            {

                foreach (DuneSyno di in frmStep1.templateSynopsis.synopsis)
                {

                    cboTemplateSynopsis.Items.Add(di.name);
                }
            }

            cboTemplateSynopsis.SelectedItem = Properties.Settings.Default.UserDefaultSynopsisTemplate;


            // A stored value that is not one of the four known strings hits the default case,
            // which leaves the radios unchanged (BMP as set by the designer).
            switch (Properties.Settings.Default.UserImageFormat)
            {
                case "aai":
                    rbtnAAI.Checked = true;
                    rbtnBMP.Checked = false;
                    rbtnJPG.Checked = false;
                    rbtnPNG.Checked = false;
                    break;

                case "bmp":
                    rbtnAAI.Checked = false;
                    rbtnBMP.Checked = true;
                    rbtnJPG.Checked = false;
                    rbtnPNG.Checked = false;
                    break;

                case "png":
                    rbtnAAI.Checked = false;
                    rbtnBMP.Checked = false;
                    rbtnJPG.Checked = false;
                    rbtnPNG.Checked = true;
                    break;

                case "jpg":
                    rbtnAAI.Checked = false;
                    rbtnBMP.Checked = false;
                    rbtnJPG.Checked = true;
                    rbtnPNG.Checked = false;
                    break;

                default:
                    break;
            }

            // Others checkboxes/options
            chkAutoLaunch.Checked = Properties.Settings.Default.UserAutoLaunch;
            chkIgnoreParenthesis.Checked = Properties.Settings.Default.UserIgnoreParenthesis;
            chkHideDuneInterface.Checked = Properties.Settings.Default.UserHideDuneInterface;
            chkShowCaptions.Checked = Properties.Settings.Default.UserShowCaptions;
            chkSaveSynoInfo.Checked = Properties.Settings.Default.UserSaveSynoInfo;

            // Sizes other than 300 or 200 leave the radios as they are, with 300 checked by the
            // designer.
            switch (Properties.Settings.Default.UserDefautIconSize)
            {
                case 300:
                    rbtn300.Checked = true;
                    rbtn200.Checked = false;
                    break;

                case 200:
                    rbtn300.Checked = false;
                    rbtn200.Checked = true;
                    break;

                default:
                    break;
            }



        }

        /// <summary>
        /// Releases the designer's component container when disposing, then defers to the base
        /// step.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds the group boxes and controls and applies localized layout from the form's
        /// resources. It sets the wizard links to step 2 and step 4 and attaches the ShowStep and
        /// ValidateStep handlers that drive this step.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager componentResources = new System.ComponentModel.ComponentResourceManager(typeof(frmAutoGenerateStep3));
            this.groupBox1 = new GroupBox();
            this.label1 = new Label();
            this.cboTemplateIcon = new ComboBox();
            this.grpboxUserIconFormat = new GroupBox();
            this.rbtn300 = new RadioButton();
            this.rbtn200 = new RadioButton();
            this.groupBox2 = new GroupBox();
            this.label2 = new Label();
            this.cboTemplateSynopsis = new ComboBox();
            this.groupBox3 = new GroupBox();
            this.groupBox4 = new GroupBox();
            this.chkShowCaptions = new CheckBox();
            this.chkHideDuneInterface = new CheckBox();
            this.chkIgnoreParenthesis = new CheckBox();
            this.chkSaveSynoInfo = new CheckBox();
            this.chkAutoLaunch = new CheckBox();
            this.grpboxUserImageFormat = new GroupBox();
            this.rbtnJPG = new RadioButton();
            this.rbtnPNG = new RadioButton();
            this.rbtnBMP = new RadioButton();
            this.rbtnAAI = new RadioButton();
            this.groupBox1.SuspendLayout();
            this.grpboxUserIconFormat.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.grpboxUserImageFormat.SuspendLayout();
            this.SuspendLayout();
            // 
            // Description
            // 
            this.Description.AccessibleDescription = null;
            this.Description.AccessibleName = null;
            componentResources.ApplyResources(this.Description, "Description");
            // 
            // groupBox1
            // 
            this.groupBox1.AccessibleDescription = null;
            this.groupBox1.AccessibleName = null;
            componentResources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackgroundImage = null;
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.cboTemplateIcon);
            this.groupBox1.Controls.Add(this.grpboxUserIconFormat);
            this.groupBox1.Font = null;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            componentResources.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.label1.Name = "label1";
            // 
            // cboTemplateIcon
            // 
            this.cboTemplateIcon.AccessibleDescription = null;
            this.cboTemplateIcon.AccessibleName = null;
            componentResources.ApplyResources(this.cboTemplateIcon, "cboTemplateIcon");
            this.cboTemplateIcon.BackgroundImage = null;
            this.cboTemplateIcon.Font = null;
            this.cboTemplateIcon.FormattingEnabled = true;
            this.cboTemplateIcon.Name = "cboTemplateIcon";
            // 
            // grpboxUserIconFormat
            // 
            this.grpboxUserIconFormat.AccessibleDescription = null;
            this.grpboxUserIconFormat.AccessibleName = null;
            componentResources.ApplyResources(this.grpboxUserIconFormat, "grpboxUserIconFormat");
            this.grpboxUserIconFormat.BackgroundImage = null;
            this.grpboxUserIconFormat.Controls.Add(this.rbtn300);
            this.grpboxUserIconFormat.Controls.Add(this.rbtn200);
            this.grpboxUserIconFormat.Font = null;
            this.grpboxUserIconFormat.Name = "grpboxUserIconFormat";
            this.grpboxUserIconFormat.TabStop = false;
            // 
            // rbtn300
            // 
            this.rbtn300.AccessibleDescription = null;
            this.rbtn300.AccessibleName = null;
            componentResources.ApplyResources(this.rbtn300, "rbtn300");
            this.rbtn300.BackgroundImage = null;
            this.rbtn300.Checked = true;
            this.rbtn300.Font = null;
            this.rbtn300.Name = "rbtn300";
            this.rbtn300.TabStop = true;
            this.rbtn300.UseVisualStyleBackColor = true;
            // 
            // rbtn200
            // 
            this.rbtn200.AccessibleDescription = null;
            this.rbtn200.AccessibleName = null;
            componentResources.ApplyResources(this.rbtn200, "rbtn200");
            this.rbtn200.BackgroundImage = null;
            this.rbtn200.Font = null;
            this.rbtn200.Name = "rbtn200";
            this.rbtn200.TabStop = true;
            this.rbtn200.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.AccessibleDescription = null;
            this.groupBox2.AccessibleName = null;
            componentResources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.BackgroundImage = null;
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.cboTemplateSynopsis);
            this.groupBox2.Font = null;
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            componentResources.ApplyResources(this.label2, "label2");
            this.label2.Font = null;
            this.label2.Name = "label2";
            // 
            // cboTemplateSynopsis
            // 
            this.cboTemplateSynopsis.AccessibleDescription = null;
            this.cboTemplateSynopsis.AccessibleName = null;
            componentResources.ApplyResources(this.cboTemplateSynopsis, "cboTemplateSynopsis");
            this.cboTemplateSynopsis.BackgroundImage = null;
            this.cboTemplateSynopsis.Font = null;
            this.cboTemplateSynopsis.FormattingEnabled = true;
            this.cboTemplateSynopsis.Name = "cboTemplateSynopsis";
            // 
            // groupBox3
            // 
            this.groupBox3.AccessibleDescription = null;
            this.groupBox3.AccessibleName = null;
            componentResources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.BackgroundImage = null;
            this.groupBox3.Controls.Add(this.groupBox4);
            this.groupBox3.Controls.Add(this.grpboxUserImageFormat);
            this.groupBox3.Font = null;
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // groupBox4
            // 
            this.groupBox4.AccessibleDescription = null;
            this.groupBox4.AccessibleName = null;
            componentResources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.BackgroundImage = null;
            this.groupBox4.Controls.Add(this.chkShowCaptions);
            this.groupBox4.Controls.Add(this.chkHideDuneInterface);
            this.groupBox4.Controls.Add(this.chkIgnoreParenthesis);
            this.groupBox4.Controls.Add(this.chkSaveSynoInfo);
            this.groupBox4.Controls.Add(this.chkAutoLaunch);
            this.groupBox4.Font = null;
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // chkShowCaptions
            // 
            this.chkShowCaptions.AccessibleDescription = null;
            this.chkShowCaptions.AccessibleName = null;
            componentResources.ApplyResources(this.chkShowCaptions, "chkShowCaptions");
            this.chkShowCaptions.BackgroundImage = null;
            this.chkShowCaptions.Font = null;
            this.chkShowCaptions.Name = "chkShowCaptions";
            this.chkShowCaptions.UseVisualStyleBackColor = true;
            // 
            // chkHideDuneInterface
            // 
            this.chkHideDuneInterface.AccessibleDescription = null;
            this.chkHideDuneInterface.AccessibleName = null;
            componentResources.ApplyResources(this.chkHideDuneInterface, "chkHideDuneInterface");
            this.chkHideDuneInterface.BackgroundImage = null;
            this.chkHideDuneInterface.Font = null;
            this.chkHideDuneInterface.Name = "chkHideDuneInterface";
            this.chkHideDuneInterface.UseVisualStyleBackColor = true;
            // 
            // chkIgnoreParenthesis
            // 
            this.chkIgnoreParenthesis.AccessibleDescription = null;
            this.chkIgnoreParenthesis.AccessibleName = null;
            componentResources.ApplyResources(this.chkIgnoreParenthesis, "chkIgnoreParenthesis");
            this.chkIgnoreParenthesis.BackgroundImage = null;
            this.chkIgnoreParenthesis.Checked = true;
            this.chkIgnoreParenthesis.CheckState = CheckState.Checked;
            this.chkIgnoreParenthesis.Font = null;
            this.chkIgnoreParenthesis.Name = "chkIgnoreParenthesis";
            this.chkIgnoreParenthesis.UseVisualStyleBackColor = true;
            // 
            // chkSaveSynoInfo
            // 
            this.chkSaveSynoInfo.AccessibleDescription = null;
            this.chkSaveSynoInfo.AccessibleName = null;
            componentResources.ApplyResources(this.chkSaveSynoInfo, "chkSaveSynoInfo");
            this.chkSaveSynoInfo.BackgroundImage = null;
            this.chkSaveSynoInfo.Checked = true;
            this.chkSaveSynoInfo.CheckState = CheckState.Checked;
            this.chkSaveSynoInfo.Font = null;
            this.chkSaveSynoInfo.Name = "chkSaveSynoInfo";
            this.chkSaveSynoInfo.UseVisualStyleBackColor = true;
            // 
            // chkAutoLaunch
            // 
            this.chkAutoLaunch.AccessibleDescription = null;
            this.chkAutoLaunch.AccessibleName = null;
            componentResources.ApplyResources(this.chkAutoLaunch, "chkAutoLaunch");
            this.chkAutoLaunch.BackgroundImage = null;
            this.chkAutoLaunch.Checked = true;
            this.chkAutoLaunch.CheckState = CheckState.Checked;
            this.chkAutoLaunch.Font = null;
            this.chkAutoLaunch.Name = "chkAutoLaunch";
            this.chkAutoLaunch.UseVisualStyleBackColor = true;
            // 
            // grpboxUserImageFormat
            // 
            this.grpboxUserImageFormat.AccessibleDescription = null;
            this.grpboxUserImageFormat.AccessibleName = null;
            componentResources.ApplyResources(this.grpboxUserImageFormat, "grpboxUserImageFormat");
            this.grpboxUserImageFormat.BackgroundImage = null;
            this.grpboxUserImageFormat.Controls.Add(this.rbtnJPG);
            this.grpboxUserImageFormat.Controls.Add(this.rbtnPNG);
            this.grpboxUserImageFormat.Controls.Add(this.rbtnBMP);
            this.grpboxUserImageFormat.Controls.Add(this.rbtnAAI);
            this.grpboxUserImageFormat.Font = null;
            this.grpboxUserImageFormat.Name = "grpboxUserImageFormat";
            this.grpboxUserImageFormat.TabStop = false;
            // 
            // rbtnJPG
            // 
            this.rbtnJPG.AccessibleDescription = null;
            this.rbtnJPG.AccessibleName = null;
            componentResources.ApplyResources(this.rbtnJPG, "rbtnJPG");
            this.rbtnJPG.BackgroundImage = null;
            this.rbtnJPG.Font = null;
            this.rbtnJPG.Name = "rbtnJPG";
            this.rbtnJPG.TabStop = true;
            this.rbtnJPG.UseVisualStyleBackColor = true;
            // 
            // rbtnPNG
            // 
            this.rbtnPNG.AccessibleDescription = null;
            this.rbtnPNG.AccessibleName = null;
            componentResources.ApplyResources(this.rbtnPNG, "rbtnPNG");
            this.rbtnPNG.BackgroundImage = null;
            this.rbtnPNG.Font = null;
            this.rbtnPNG.Name = "rbtnPNG";
            this.rbtnPNG.TabStop = true;
            this.rbtnPNG.UseVisualStyleBackColor = true;
            // 
            // rbtnBMP
            // 
            this.rbtnBMP.AccessibleDescription = null;
            this.rbtnBMP.AccessibleName = null;
            componentResources.ApplyResources(this.rbtnBMP, "rbtnBMP");
            this.rbtnBMP.BackgroundImage = null;
            this.rbtnBMP.Checked = true;
            this.rbtnBMP.Font = null;
            this.rbtnBMP.Name = "rbtnBMP";
            this.rbtnBMP.TabStop = true;
            this.rbtnBMP.UseVisualStyleBackColor = true;
            // 
            // rbtnAAI
            // 
            this.rbtnAAI.AccessibleDescription = null;
            this.rbtnAAI.AccessibleName = null;
            componentResources.ApplyResources(this.rbtnAAI, "rbtnAAI");
            this.rbtnAAI.BackgroundImage = null;
            this.rbtnAAI.Font = null;
            this.rbtnAAI.Name = "rbtnAAI";
            this.rbtnAAI.TabStop = true;
            this.rbtnAAI.UseVisualStyleBackColor = true;
            // 
            // frmAutoGenerateStep3
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            componentResources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox3);
            this.Font = null;
            this.Name = "frmAutoGenerateStep3";
            this.NextStep = "frmAutoGenerateStep4";
            this.PreviousStep = "frmAutoGenerateStep2";
            this.StepDescription = "";
            this.Tag = "";
            this.ShowStep += new ShowStepEventHandler(this.frmAutoGenerateStep3_ShowStep);
            this.ValidateStep += new System.ComponentModel.CancelEventHandler(this.frmAutoGenerateStep3_ValidateStep);
            this.Controls.SetChildIndex(this.groupBox3, 0);
            this.Controls.SetChildIndex(this.groupBox2, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.Description, 0);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.grpboxUserIconFormat.ResumeLayout(false);
            this.grpboxUserIconFormat.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.grpboxUserImageFormat.ResumeLayout(false);
            this.grpboxUserImageFormat.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion


    }

}
