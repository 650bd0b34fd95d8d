namespace Dune_Explorer_2
{
    partial class frmAutoGenerateStep5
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // Description
            // 
            this.Description.Location = new System.Drawing.Point(176, 12);
            this.Description.Size = new System.Drawing.Size(260, 40);
            this.Description.Text = "Generation complete";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(176, 64);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(316, 120);
            this.label1.Text = "The icons, the backgrounds and the dune_folder.txt files have been written.\r\n\r\nClick Finish to close the wizard; the library is then scanned again.";
            // 
            // frmAutoGenerateStep5
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.Logo = Dune_Explorer_2.Properties.Resources.mnuAuto32;
            this.Name = "frmAutoGenerateStep5";
            this.SideBarLogo = Dune_Explorer_2.Properties.Resources.mnuAuto32;
            this.Size = new System.Drawing.Size(504, 300);
            this.StepDescription = "";
            this.Controls.SetChildIndex(this.Description, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label1;
    }
}
