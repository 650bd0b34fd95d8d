namespace Dune_Explorer_2
{
    partial class frmEditSynopsis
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
            this.lblTitle = new System.Windows.Forms.Label();
            this.txtTitle = new System.Windows.Forms.TextBox();
            this.lblOriginalTitle = new System.Windows.Forms.Label();
            this.txtOriginalTitle = new System.Windows.Forms.TextBox();
            this.lblYear = new System.Windows.Forms.Label();
            this.txtYear = new System.Windows.Forms.TextBox();
            this.lblDirector = new System.Windows.Forms.Label();
            this.txtDirector = new System.Windows.Forms.TextBox();
            this.lblCast = new System.Windows.Forms.Label();
            this.txtCast = new System.Windows.Forms.TextBox();
            this.lblGenres = new System.Windows.Forms.Label();
            this.txtGenres = new System.Windows.Forms.TextBox();
            this.lblDuration = new System.Windows.Forms.Label();
            this.numDuration = new System.Windows.Forms.NumericUpDown();
            this.lblPlot = new System.Windows.Forms.Label();
            this.txtPlot = new System.Windows.Forms.TextBox();
            this.lblSpecs = new System.Windows.Forms.Label();
            this.txtSpecs = new System.Windows.Forms.TextBox();
            this.lblCustom = new System.Windows.Forms.Label();
            this.txtCustom = new System.Windows.Forms.TextBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numDuration)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new System.Drawing.Point(12, 15);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "Title";
            // 
            // txtTitle
            // 
            this.txtTitle.Location = new System.Drawing.Point(110, 12);
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Size = new System.Drawing.Size(362, 20);
            this.txtTitle.TabIndex = 1;
            // 
            // lblOriginalTitle
            // 
            this.lblOriginalTitle.AutoSize = true;
            this.lblOriginalTitle.Location = new System.Drawing.Point(12, 41);
            this.lblOriginalTitle.Name = "lblOriginalTitle";
            this.lblOriginalTitle.TabIndex = 2;
            this.lblOriginalTitle.Text = "Original title";
            // 
            // txtOriginalTitle
            // 
            this.txtOriginalTitle.Location = new System.Drawing.Point(110, 38);
            this.txtOriginalTitle.Name = "txtOriginalTitle";
            this.txtOriginalTitle.Size = new System.Drawing.Size(362, 20);
            this.txtOriginalTitle.TabIndex = 3;
            // 
            // lblYear
            // 
            this.lblYear.AutoSize = true;
            this.lblYear.Location = new System.Drawing.Point(12, 67);
            this.lblYear.Name = "lblYear";
            this.lblYear.TabIndex = 4;
            this.lblYear.Text = "Year";
            // 
            // txtYear
            // 
            this.txtYear.Location = new System.Drawing.Point(110, 64);
            this.txtYear.Name = "txtYear";
            this.txtYear.Size = new System.Drawing.Size(60, 20);
            this.txtYear.TabIndex = 5;
            // 
            // lblDirector
            // 
            this.lblDirector.AutoSize = true;
            this.lblDirector.Location = new System.Drawing.Point(12, 93);
            this.lblDirector.Name = "lblDirector";
            this.lblDirector.TabIndex = 6;
            this.lblDirector.Text = "Director";
            // 
            // txtDirector
            // 
            this.txtDirector.Location = new System.Drawing.Point(110, 90);
            this.txtDirector.Name = "txtDirector";
            this.txtDirector.Size = new System.Drawing.Size(362, 20);
            this.txtDirector.TabIndex = 7;
            // 
            // lblCast
            // 
            this.lblCast.AutoSize = true;
            this.lblCast.Location = new System.Drawing.Point(12, 119);
            this.lblCast.Name = "lblCast";
            this.lblCast.TabIndex = 8;
            this.lblCast.Text = "Cast";
            // 
            // txtCast
            // 
            this.txtCast.Location = new System.Drawing.Point(110, 116);
            this.txtCast.Name = "txtCast";
            this.txtCast.Size = new System.Drawing.Size(362, 20);
            this.txtCast.TabIndex = 9;
            // 
            // lblGenres
            // 
            this.lblGenres.AutoSize = true;
            this.lblGenres.Location = new System.Drawing.Point(12, 145);
            this.lblGenres.Name = "lblGenres";
            this.lblGenres.TabIndex = 10;
            this.lblGenres.Text = "Genres";
            // 
            // txtGenres
            // 
            this.txtGenres.Location = new System.Drawing.Point(110, 142);
            this.txtGenres.Name = "txtGenres";
            this.txtGenres.Size = new System.Drawing.Size(362, 20);
            this.txtGenres.TabIndex = 11;
            // 
            // lblDuration
            // 
            this.lblDuration.AutoSize = true;
            this.lblDuration.Location = new System.Drawing.Point(12, 171);
            this.lblDuration.Name = "lblDuration";
            this.lblDuration.TabIndex = 12;
            this.lblDuration.Text = "Duration (min.)";
            // 
            // numDuration
            // 
            this.numDuration.Location = new System.Drawing.Point(110, 168);
            this.numDuration.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.numDuration.Name = "numDuration";
            this.numDuration.Size = new System.Drawing.Size(80, 20);
            this.numDuration.TabIndex = 13;
            // 
            // lblPlot
            // 
            this.lblPlot.AutoSize = true;
            this.lblPlot.Location = new System.Drawing.Point(12, 197);
            this.lblPlot.Name = "lblPlot";
            this.lblPlot.TabIndex = 14;
            this.lblPlot.Text = "Plot";
            // 
            // txtPlot
            // 
            this.txtPlot.Location = new System.Drawing.Point(110, 194);
            this.txtPlot.AcceptsReturn = true;
            this.txtPlot.Multiline = true;
            this.txtPlot.Name = "txtPlot";
            this.txtPlot.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtPlot.Size = new System.Drawing.Size(362, 120);
            this.txtPlot.TabIndex = 15;
            // 
            // lblSpecs
            // 
            this.lblSpecs.AutoSize = true;
            this.lblSpecs.Location = new System.Drawing.Point(12, 323);
            this.lblSpecs.Name = "lblSpecs";
            this.lblSpecs.TabIndex = 16;
            this.lblSpecs.Text = "Specs";
            // 
            // txtSpecs
            // 
            this.txtSpecs.Location = new System.Drawing.Point(110, 320);
            this.txtSpecs.Name = "txtSpecs";
            this.txtSpecs.Size = new System.Drawing.Size(362, 20);
            this.txtSpecs.TabIndex = 17;
            // 
            // lblCustom
            // 
            this.lblCustom.AutoSize = true;
            this.lblCustom.Location = new System.Drawing.Point(12, 349);
            this.lblCustom.Name = "lblCustom";
            this.lblCustom.TabIndex = 18;
            this.lblCustom.Text = "Custom";
            // 
            // txtCustom
            // 
            this.txtCustom.Location = new System.Drawing.Point(110, 346);
            this.txtCustom.Name = "txtCustom";
            this.txtCustom.Size = new System.Drawing.Size(362, 20);
            this.txtCustom.TabIndex = 19;
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(316, 378);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 20;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(397, 378);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 21;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // frmEditSynopsis
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(484, 413);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.txtCustom);
            this.Controls.Add(this.lblCustom);
            this.Controls.Add(this.txtSpecs);
            this.Controls.Add(this.lblSpecs);
            this.Controls.Add(this.txtPlot);
            this.Controls.Add(this.lblPlot);
            this.Controls.Add(this.numDuration);
            this.Controls.Add(this.lblDuration);
            this.Controls.Add(this.txtGenres);
            this.Controls.Add(this.lblGenres);
            this.Controls.Add(this.txtCast);
            this.Controls.Add(this.lblCast);
            this.Controls.Add(this.txtDirector);
            this.Controls.Add(this.lblDirector);
            this.Controls.Add(this.txtYear);
            this.Controls.Add(this.lblYear);
            this.Controls.Add(this.txtOriginalTitle);
            this.Controls.Add(this.lblOriginalTitle);
            this.Controls.Add(this.txtTitle);
            this.Controls.Add(this.lblTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmEditSynopsis";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Edit synopsis";
            ((System.ComponentModel.ISupportInitialize)(this.numDuration)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.TextBox txtTitle;
        private System.Windows.Forms.Label lblOriginalTitle;
        private System.Windows.Forms.TextBox txtOriginalTitle;
        private System.Windows.Forms.Label lblYear;
        private System.Windows.Forms.TextBox txtYear;
        private System.Windows.Forms.Label lblDirector;
        private System.Windows.Forms.TextBox txtDirector;
        private System.Windows.Forms.Label lblCast;
        private System.Windows.Forms.TextBox txtCast;
        private System.Windows.Forms.Label lblGenres;
        private System.Windows.Forms.TextBox txtGenres;
        private System.Windows.Forms.Label lblDuration;
        private System.Windows.Forms.NumericUpDown numDuration;
        private System.Windows.Forms.Label lblPlot;
        private System.Windows.Forms.TextBox txtPlot;
        private System.Windows.Forms.Label lblSpecs;
        private System.Windows.Forms.TextBox txtSpecs;
        private System.Windows.Forms.Label lblCustom;
        private System.Windows.Forms.TextBox txtCustom;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
    }
}
