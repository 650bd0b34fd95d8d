namespace Dune_Explorer_2
{
    partial class frmMassUpdateTemplate
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblFolder = new System.Windows.Forms.Label();
            this.grpUpdateType = new System.Windows.Forms.GroupBox();
            this.rbIcon = new System.Windows.Forms.RadioButton();
            this.rbSynopsis = new System.Windows.Forms.RadioButton();
            this.rbBoth = new System.Windows.Forms.RadioButton();
            this.lblIconTemplate = new System.Windows.Forms.Label();
            this.cboIconTemplate = new System.Windows.Forms.ComboBox();
            this.lblSynopsisTemplate = new System.Windows.Forms.Label();
            this.cboSynopsisTemplate = new System.Windows.Forms.ComboBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.grpUpdateType.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblFolder
            // 
            this.lblFolder.AutoEllipsis = true;
            this.lblFolder.Location = new System.Drawing.Point(12, 12);
            this.lblFolder.Name = "lblFolder";
            this.lblFolder.Size = new System.Drawing.Size(400, 20);
            // 
            // grpUpdateType
            // 
            this.grpUpdateType.Controls.Add(this.rbIcon);
            this.grpUpdateType.Controls.Add(this.rbSynopsis);
            this.grpUpdateType.Controls.Add(this.rbBoth);
            this.grpUpdateType.Location = new System.Drawing.Point(12, 40);
            this.grpUpdateType.Name = "grpUpdateType";
            this.grpUpdateType.Size = new System.Drawing.Size(400, 50);
            this.grpUpdateType.TabIndex = 0;
            this.grpUpdateType.TabStop = false;
            this.grpUpdateType.Text = "Update";
            // 
            // rbIcon
            // 
            this.rbIcon.AutoSize = true;
            this.rbIcon.Location = new System.Drawing.Point(12, 20);
            this.rbIcon.Name = "rbIcon";
            this.rbIcon.TabIndex = 0;
            this.rbIcon.Text = "Icon";
            // 
            // rbSynopsis
            // 
            this.rbSynopsis.AutoSize = true;
            this.rbSynopsis.Location = new System.Drawing.Point(140, 20);
            this.rbSynopsis.Name = "rbSynopsis";
            this.rbSynopsis.TabIndex = 1;
            this.rbSynopsis.Text = "Synopsis";
            // 
            // rbBoth
            // 
            this.rbBoth.AutoSize = true;
            this.rbBoth.Checked = true;
            this.rbBoth.Location = new System.Drawing.Point(270, 20);
            this.rbBoth.Name = "rbBoth";
            this.rbBoth.TabIndex = 2;
            this.rbBoth.TabStop = true;
            this.rbBoth.Text = "Both";
            // 
            // lblIconTemplate
            // 
            this.lblIconTemplate.AutoSize = true;
            this.lblIconTemplate.Location = new System.Drawing.Point(12, 103);
            this.lblIconTemplate.Name = "lblIconTemplate";
            this.lblIconTemplate.Text = "Icon template:";
            // 
            // cboIconTemplate
            // 
            this.cboIconTemplate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboIconTemplate.Location = new System.Drawing.Point(150, 100);
            this.cboIconTemplate.Name = "cboIconTemplate";
            this.cboIconTemplate.Size = new System.Drawing.Size(262, 21);
            this.cboIconTemplate.TabIndex = 1;
            // 
            // lblSynopsisTemplate
            // 
            this.lblSynopsisTemplate.AutoSize = true;
            this.lblSynopsisTemplate.Location = new System.Drawing.Point(12, 133);
            this.lblSynopsisTemplate.Name = "lblSynopsisTemplate";
            this.lblSynopsisTemplate.Text = "Synopsis template:";
            // 
            // cboSynopsisTemplate
            // 
            this.cboSynopsisTemplate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSynopsisTemplate.Location = new System.Drawing.Point(150, 130);
            this.cboSynopsisTemplate.Name = "cboSynopsisTemplate";
            this.cboSynopsisTemplate.Size = new System.Drawing.Size(262, 21);
            this.cboSynopsisTemplate.TabIndex = 2;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(256, 168);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "OK";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(337, 168);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            // 
            // frmMassUpdateTemplate
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(424, 205);
            this.Controls.Add(this.lblFolder);
            this.Controls.Add(this.grpUpdateType);
            this.Controls.Add(this.lblIconTemplate);
            this.Controls.Add(this.cboIconTemplate);
            this.Controls.Add(this.lblSynopsisTemplate);
            this.Controls.Add(this.cboSynopsisTemplate);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMassUpdateTemplate";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Template mass update";
            this.grpUpdateType.ResumeLayout(false);
            this.grpUpdateType.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblFolder;
        private System.Windows.Forms.GroupBox grpUpdateType;
        private System.Windows.Forms.RadioButton rbIcon;
        private System.Windows.Forms.RadioButton rbSynopsis;
        private System.Windows.Forms.RadioButton rbBoth;
        private System.Windows.Forms.Label lblIconTemplate;
        private System.Windows.Forms.ComboBox cboIconTemplate;
        private System.Windows.Forms.Label lblSynopsisTemplate;
        private System.Windows.Forms.ComboBox cboSynopsisTemplate;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
