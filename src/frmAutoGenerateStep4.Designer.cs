namespace Dune_Explorer_2
{
    partial class frmAutoGenerateStep4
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAutoGenerateStep4));
            this.progressBarScan = new System.Windows.Forms.ProgressBar();
            this.label1 = new System.Windows.Forms.Label();
            this.lblCurrentAction = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // Description
            // 
            this.Description.AccessibleDescription = null;
            this.Description.AccessibleName = null;
            resources.ApplyResources(this.Description, "Description");
            // 
            // progressBarScan
            // 
            this.progressBarScan.AccessibleDescription = null;
            this.progressBarScan.AccessibleName = null;
            resources.ApplyResources(this.progressBarScan, "progressBarScan");
            this.progressBarScan.BackgroundImage = null;
            this.progressBarScan.Font = null;
            this.progressBarScan.Name = "progressBarScan";
            this.progressBarScan.Step = 1;
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.label1.Name = "label1";
            // 
            // lblCurrentAction
            // 
            this.lblCurrentAction.AccessibleDescription = null;
            this.lblCurrentAction.AccessibleName = null;
            resources.ApplyResources(this.lblCurrentAction, "lblCurrentAction");
            this.lblCurrentAction.Font = null;
            this.lblCurrentAction.Name = "lblCurrentAction";
            // 
            // frmAutoGenerateStep4
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.progressBarScan);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblCurrentAction);
            this.Font = null;
            this.Name = "frmAutoGenerateStep4";
            this.StepDescription = "";
            this.ShowStep += new TSWizards.ShowStepEventHandler(this.frmAutoGenerateStep4_ShowStep);
            this.Controls.SetChildIndex(this.lblCurrentAction, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.progressBarScan, 0);
            this.Controls.SetChildIndex(this.Description, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ProgressBar progressBarScan;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblCurrentAction;
    }
}
