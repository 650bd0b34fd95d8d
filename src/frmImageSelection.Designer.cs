namespace Dune_Explorer_2
{
    partial class frmImageSelection : System.Windows.Forms.Form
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmImageSelection));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.flpImages = new System.Windows.Forms.FlowLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.bkgWorkerLoadImages = new System.ComponentModel.BackgroundWorker();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tStripStatusLabelLoading = new System.Windows.Forms.ToolStripStatusLabel();
            this.tStripProgressBarLoading = new System.Windows.Forms.ToolStripProgressBar();
            this.tableLayoutPanel1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.flpImages, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // flpImages
            // 
            resources.ApplyResources(this.flpImages, "flpImages");
            this.flpImages.Name = "flpImages";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // bkgWorkerLoadImages
            // 
            this.bkgWorkerLoadImages.WorkerReportsProgress = true;
            this.bkgWorkerLoadImages.WorkerSupportsCancellation = true;
            this.bkgWorkerLoadImages.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bkgWorkerLoadImages_DoWork);
            this.bkgWorkerLoadImages.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bkgWorkerLoadImages_RunWorkerCompleted);
            this.bkgWorkerLoadImages.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bkgWorkerLoadImages_ProgressChanged);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tStripStatusLabelLoading,
            this.tStripProgressBarLoading});
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.Name = "statusStrip1";
            // 
            // tStripStatusLabelLoading
            // 
            this.tStripStatusLabelLoading.Name = "tStripStatusLabelLoading";
            resources.ApplyResources(this.tStripStatusLabelLoading, "tStripStatusLabelLoading");
            // 
            // tStripProgressBarLoading
            // 
            this.tStripProgressBarLoading.Name = "tStripProgressBarLoading";
            resources.ApplyResources(this.tStripProgressBarLoading, "tStripProgressBarLoading");
            // 
            // frmImageSelection
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.statusStrip1);
            this.Name = "frmImageSelection";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Shown += new System.EventHandler(this.frmImageSelection_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmImageSelection_FormClosing);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.FlowLayoutPanel flpImages;
        private System.ComponentModel.BackgroundWorker bkgWorkerLoadImages;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel tStripStatusLabelLoading;
        private System.Windows.Forms.ToolStripProgressBar tStripProgressBarLoading;
    }
}
