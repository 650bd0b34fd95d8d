using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Dune_Explorer_2
{
    public class frmParameters : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ListView lstUserProviders;
        private System.Windows.Forms.ColumnHeader colName;
        private System.Windows.Forms.ColumnHeader colLanguage;
		private System.Windows.Forms.ColumnHeader colCovers;
        private System.Windows.Forms.ColumnHeader colSynopsis;
        private System.Windows.Forms.ColumnHeader colBackground;
        private System.Windows.Forms.Label label1;
		private System.Windows.Forms.GroupBox grpboxUserIconFormat;
        private System.Windows.Forms.RadioButton rbtn300;
        private System.Windows.Forms.RadioButton rbtn200;
        private System.Windows.Forms.GroupBox grpboxUserImageFormat;
        private System.Windows.Forms.RadioButton rbtnJPG;
        private System.Windows.Forms.RadioButton rbtnPNG;
        private System.Windows.Forms.RadioButton rbtnBMP;
        private System.Windows.Forms.RadioButton rbtnAAI;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.CheckBox chkAutoLaunch;
        private System.Windows.Forms.CheckBox chkSaveSynoInfo;
        private System.Windows.Forms.CheckBox chkIgnoreParenthesis;
        private System.Windows.Forms.CheckBox chkHideDuneInterface;
		private System.Windows.Forms.CheckBox chkShowCaptions;
        private StringCollection cstrProviders;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(frmParameters));
			this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lstUserProviders = new System.Windows.Forms.ListView();
			this.colName = new System.Windows.Forms.ColumnHeader();
            this.colLanguage = new System.Windows.Forms.ColumnHeader();
			this.colCovers = new System.Windows.Forms.ColumnHeader();
            this.colSynopsis = new System.Windows.Forms.ColumnHeader();
            this.colBackground = new System.Windows.Forms.ColumnHeader();
			this.label1 = new System.Windows.Forms.Label();
			this.grpboxUserIconFormat = new System.Windows.Forms.GroupBox();
            this.rbtn300 = new System.Windows.Forms.RadioButton();
            this.rbtn200 = new System.Windows.Forms.RadioButton();
			this.grpboxUserImageFormat = new System.Windows.Forms.GroupBox();
            this.rbtnJPG = new System.Windows.Forms.RadioButton();
            this.rbtnPNG = new System.Windows.Forms.RadioButton();
            this.rbtnBMP = new System.Windows.Forms.RadioButton();
            this.rbtnAAI = new System.Windows.Forms.RadioButton();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.chkShowCaptions = new System.Windows.Forms.CheckBox();
			this.chkHideDuneInterface = new System.Windows.Forms.CheckBox();
            this.chkIgnoreParenthesis = new System.Windows.Forms.CheckBox();
            this.chkSaveSynoInfo = new System.Windows.Forms.CheckBox();
            this.chkAutoLaunch = new System.Windows.Forms.CheckBox();
			this.grpboxUserIconFormat.SuspendLayout();
            this.grpboxUserImageFormat.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
			// 
			// btnOk
			// 
			this.btnOk.AccessibleDescription = null;
            this.btnOk.AccessibleName = null;
			resources.ApplyResources(this.btnOk, "btnOk");
			this.btnOk.BackgroundImage = null;
            this.btnOk.Font = null;
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.AccessibleDescription = null;
			this.btnCancel.AccessibleName = null;
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.BackgroundImage = null;
			this.btnCancel.Font = null;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// lstUserProviders
			// 
			this.lstUserProviders.AccessibleDescription = null;
			this.lstUserProviders.AccessibleName = null;
			resources.ApplyResources(this.lstUserProviders, "lstUserProviders");
			this.lstUserProviders.BackgroundImage = null;
            this.lstUserProviders.CheckBoxes = true;
            this.lstUserProviders.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colName,
            this.colLanguage,
            this.colCovers,
            this.colSynopsis,
            this.colBackground});
			this.lstUserProviders.Font = null;
			this.lstUserProviders.Name = "lstUserProviders";
            this.lstUserProviders.UseCompatibleStateImageBehavior = false;
            this.lstUserProviders.View = System.Windows.Forms.View.Details;
			// 
			// colName
			// 
			resources.ApplyResources(this.colName, "colName");
			// 
			// colLanguage
			// 
			resources.ApplyResources(this.colLanguage, "colLanguage");
			// 
			// colCovers
			// 
			resources.ApplyResources(this.colCovers, "colCovers");
			// 
			// colSynopsis
			// 
			resources.ApplyResources(this.colSynopsis, "colSynopsis");
			// 
			// colBackground
			// 
			resources.ApplyResources(this.colBackground, "colBackground");
			// 
			// label1
			// 
			this.label1.AccessibleDescription = null;
			this.label1.AccessibleName = null;
			resources.ApplyResources(this.label1, "label1");
			this.label1.Font = null;
			this.label1.Name = "label1";
			// 
			// grpboxUserIconFormat
			// 
			this.grpboxUserIconFormat.AccessibleDescription = null;
			this.grpboxUserIconFormat.AccessibleName = null;
			resources.ApplyResources(this.grpboxUserIconFormat, "grpboxUserIconFormat");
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
			resources.ApplyResources(this.rbtn300, "rbtn300");
			this.rbtn300.BackgroundImage = null;
			this.rbtn300.Font = null;
            this.rbtn300.Name = "rbtn300";
            this.rbtn300.TabStop = true;
            this.rbtn300.UseVisualStyleBackColor = true;
			// 
			// rbtn200
			// 
			this.rbtn200.AccessibleDescription = null;
			this.rbtn200.AccessibleName = null;
			resources.ApplyResources(this.rbtn200, "rbtn200");
			this.rbtn200.BackgroundImage = null;
			this.rbtn200.Font = null;
            this.rbtn200.Name = "rbtn200";
            this.rbtn200.TabStop = true;
            this.rbtn200.UseVisualStyleBackColor = true;
			// 
			// grpboxUserImageFormat
			// 
			this.grpboxUserImageFormat.AccessibleDescription = null;
			this.grpboxUserImageFormat.AccessibleName = null;
			resources.ApplyResources(this.grpboxUserImageFormat, "grpboxUserImageFormat");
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
			resources.ApplyResources(this.rbtnJPG, "rbtnJPG");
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
			resources.ApplyResources(this.rbtnPNG, "rbtnPNG");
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
			resources.ApplyResources(this.rbtnBMP, "rbtnBMP");
			this.rbtnBMP.BackgroundImage = null;
			this.rbtnBMP.Font = null;
            this.rbtnBMP.Name = "rbtnBMP";
            this.rbtnBMP.TabStop = true;
            this.rbtnBMP.UseVisualStyleBackColor = true;
			// 
			// rbtnAAI
			// 
			this.rbtnAAI.AccessibleDescription = null;
			this.rbtnAAI.AccessibleName = null;
			resources.ApplyResources(this.rbtnAAI, "rbtnAAI");
			this.rbtnAAI.BackgroundImage = null;
			this.rbtnAAI.Font = null;
            this.rbtnAAI.Name = "rbtnAAI";
            this.rbtnAAI.TabStop = true;
            this.rbtnAAI.UseVisualStyleBackColor = true;
			// 
			// groupBox1
			// 
			this.groupBox1.AccessibleDescription = null;
			this.groupBox1.AccessibleName = null;
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.BackgroundImage = null;
			this.groupBox1.Controls.Add(this.chkShowCaptions);
			this.groupBox1.Controls.Add(this.chkHideDuneInterface);
			this.groupBox1.Controls.Add(this.chkIgnoreParenthesis);
            this.groupBox1.Controls.Add(this.chkSaveSynoInfo);
            this.groupBox1.Controls.Add(this.chkAutoLaunch);
			this.groupBox1.Font = null;
			this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
			// 
			// chkShowCaptions
			// 
			this.chkShowCaptions.AccessibleDescription = null;
			this.chkShowCaptions.AccessibleName = null;
			resources.ApplyResources(this.chkShowCaptions, "chkShowCaptions");
			this.chkShowCaptions.BackgroundImage = null;
			this.chkShowCaptions.Font = null;
			this.chkShowCaptions.Name = "chkShowCaptions";
			this.chkShowCaptions.UseVisualStyleBackColor = true;
			// 
			// chkHideDuneInterface
			// 
			this.chkHideDuneInterface.AccessibleDescription = null;
			this.chkHideDuneInterface.AccessibleName = null;
			resources.ApplyResources(this.chkHideDuneInterface, "chkHideDuneInterface");
			this.chkHideDuneInterface.BackgroundImage = null;
			this.chkHideDuneInterface.Font = null;
            this.chkHideDuneInterface.Name = "chkHideDuneInterface";
            this.chkHideDuneInterface.UseVisualStyleBackColor = true;
			// 
			// chkIgnoreParenthesis
			// 
			this.chkIgnoreParenthesis.AccessibleDescription = null;
			this.chkIgnoreParenthesis.AccessibleName = null;
			resources.ApplyResources(this.chkIgnoreParenthesis, "chkIgnoreParenthesis");
			this.chkIgnoreParenthesis.BackgroundImage = null;
			this.chkIgnoreParenthesis.Font = null;
            this.chkIgnoreParenthesis.Name = "chkIgnoreParenthesis";
            this.chkIgnoreParenthesis.UseVisualStyleBackColor = true;
			// 
			// chkSaveSynoInfo
			// 
			this.chkSaveSynoInfo.AccessibleDescription = null;
			this.chkSaveSynoInfo.AccessibleName = null;
			resources.ApplyResources(this.chkSaveSynoInfo, "chkSaveSynoInfo");
			this.chkSaveSynoInfo.BackgroundImage = null;
			this.chkSaveSynoInfo.Font = null;
            this.chkSaveSynoInfo.Name = "chkSaveSynoInfo";
            this.chkSaveSynoInfo.UseVisualStyleBackColor = true;
			// 
			// chkAutoLaunch
			// 
			this.chkAutoLaunch.AccessibleDescription = null;
			this.chkAutoLaunch.AccessibleName = null;
			resources.ApplyResources(this.chkAutoLaunch, "chkAutoLaunch");
			this.chkAutoLaunch.BackgroundImage = null;
			this.chkAutoLaunch.Font = null;
            this.chkAutoLaunch.Name = "chkAutoLaunch";
            this.chkAutoLaunch.UseVisualStyleBackColor = true;
			// 
			// frmParameters
			// 
			this.AccessibleDescription = null;
            this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = null;
            this.ControlBox = false;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.grpboxUserImageFormat);
			this.Controls.Add(this.grpboxUserIconFormat);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.lstUserProviders);
			this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
			this.Font = null;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = null;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
            this.Name = "frmParameters";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
			this.grpboxUserIconFormat.ResumeLayout(false);
            this.grpboxUserIconFormat.PerformLayout();
            this.grpboxUserImageFormat.ResumeLayout(false);
            this.grpboxUserImageFormat.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public frmParameters(StringCollection cstrProv)
        {
            InitializeComponent();
            Properties.Settings.Default.Reload();
            cstrProviders = cstrProv;
            FillListView();
            // check user providers.
            for (int i = 0; i < lstUserProviders.Items.Count; ++i)
            {
                foreach (string s in Properties.Settings.Default.UserProviders)
                {
                    if (s == lstUserProviders.Items[i].SubItems[0].Text)
                    {
                        lstUserProviders.Items[i].Checked = true;
                    }
                }
            }
            // check user Image format
            switch (Properties.Settings.Default.UserImageFormat)
            {
                case "aai":
                    rbtnAAI.Checked = true;
                    break;
                case "bmp":
                    rbtnBMP.Checked = true;
                    break;
                case "png":
                    rbtnPNG.Checked = true;
                    break;
                case "jpg":
                    rbtnJPG.Checked = true;
                    break;
            }
            // check user image size.
            switch (Properties.Settings.Default.UserDefautIconSize)
            {
                case 200:
                    rbtn200.Checked = true;
                    break;
                case 300:
                    rbtn300.Checked = true;
                    break;
            }
            // set autolaunch
            chkAutoLaunch.Checked = Properties.Settings.Default.UserAutoLaunch;
            // set SaveInfo
            chkSaveSynoInfo.Checked = Properties.Settings.Default.UserSaveSynoInfo;
            // set Ignore Parenthesis
            chkIgnoreParenthesis.Checked = Properties.Settings.Default.UserIgnoreParenthesis;
			// Hide Dune Interface
			chkHideDuneInterface.Checked = Properties.Settings.Default.UserHideDuneInterface;
			// Set ShowCaption
			chkShowCaptions.Checked = Properties.Settings.Default.UserShowCaptions;
        }

        /// <summary>
        /// Puts all the installed meta providers on the ListView
        /// </summary>
        private void FillListView()
        {
            MyMP mp;
            ListViewItem item;
            foreach (string s in cstrProviders)
            {
                mp = new MyMP(s);
                item = new ListViewItem(mp.Name);
                item.SubItems.Add(mp.Language);
                item.SubItems.Add(mp.SupportsCover ? "X" : "");
                item.SubItems.Add(mp.SupportsPlot ? "X" : "");
                item.SubItems.Add(mp.SupportsBackground ? "X" : "");
                this.lstUserProviders.Items.Add(item);
                mp = null;
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // fill user providers
            Properties.Settings.Default.UserProviders.Clear();
            foreach (ListViewItem item in lstUserProviders.Items)
            {
                if (item.Checked)
                {
                    Properties.Settings.Default.UserProviders.Add(item.SubItems[0].Text);
                }
            }
            // set user image format
            if (rbtnAAI.Checked)
            {
                Properties.Settings.Default.UserImageFormat = "aai";
            }
            else if (rbtnBMP.Checked)
            {
                Properties.Settings.Default.UserImageFormat = "bmp";
            }
            else if (rbtnJPG.Checked)
            {
                Properties.Settings.Default.UserImageFormat = "jpg";
            }
            else if (rbtnPNG.Checked)
            {
                Properties.Settings.Default.UserImageFormat = "png";
            }
            // set user icon size
            if (rbtn200.Checked)
            {
                Properties.Settings.Default.UserDefautIconSize = 200;
            }
            else if (rbtn300.Checked)
            {
                Properties.Settings.Default.UserDefautIconSize = 300;
            }
            // set user auto lauch
            Properties.Settings.Default.UserAutoLaunch = chkAutoLaunch.Checked;
            // set user Save info
            Properties.Settings.Default.UserSaveSynoInfo = chkSaveSynoInfo.Checked;
            // set user Ignore parenthesis info
            Properties.Settings.Default.UserIgnoreParenthesis = chkIgnoreParenthesis.Checked;
			// Dune Interface display
			Properties.Settings.Default.UserHideDuneInterface = chkHideDuneInterface.Checked;
			// Caption Display
			Properties.Settings.Default.UserShowCaptions = chkShowCaptions.Checked;
			// save the config file
            Properties.Settings.Default.Save();
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }
    }
}
