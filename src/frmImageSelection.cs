/*
 * Shows a dialog of thumbnails downloaded from a list of image addresses and lets the user pick
 * one by double-clicking. The constructor starts a background worker that downloads each entry and
 * hands every image to ProgressChanged, which adds it as a picture box on the UI thread. Closing
 * or choosing only hides the form, so the owner reads imgSelection after DialogResult OK and ends
 * with DisposeProperly.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace Dune_Explorer_2
{
    public partial class frmImageSelection : Form
    {
        private Image _imgSelection;
        private List<string> lstImages;
        private Image imgTemp;
        private bool blnImageSelected;
        private delegate void imgSelect(List<string> _lstImages, string strFormLabel);
        /// <summary>
        /// Returns a new bitmap copy of the chosen image; read it only after an OK result, because
        /// _imgSelection is null otherwise.
        /// </summary>
        public Image imgSelection 
        { 
            get 
            { 
                Bitmap memoryImage = new Bitmap(_imgSelection.Width, _imgSelection.Height);
                Graphics g = Graphics.FromImage(memoryImage);
                g.DrawImage(_imgSelection, new Rectangle(0, 0, _imgSelection.Width, _imgSelection.Height), 0, 0, _imgSelection.Width, _imgSelection.Height, GraphicsUnit.Pixel);
                g.Dispose();
                return memoryImage; 
            } 
        }
        
        /// <summary>
        /// Constructor
        /// </summary>
        public frmImageSelection(List<string> _lstImages, string strFormLabel) 
        {
            InitializeComponent();
            lstImages = _lstImages;
            this.Text = strFormLabel;
            // Loading starts at construction, before the form is shown.
            LoadImages();
        }

        public void DisposeProperly()
        {
            if (bkgWorkerLoadImages.IsBusy) bkgWorkerLoadImages.CancelAsync();
            while (bkgWorkerLoadImages.IsBusy) Application.DoEvents();
            this.Dispose();
        }

        private void LoadImages()
        {
            if (this.InvokeRequired) this.Invoke(new MethodInvoker(LoadImages));
            // The bar steps only for images that downloaded, so with 5 entries and 2 failures it
            // stops at 3 of 5.
            tStripProgressBarLoading.Maximum = lstImages.Count;
            tStripProgressBarLoading.Minimum = 0;
            tStripProgressBarLoading.Step = 1;
            tStripProgressBarLoading.Visible = true;
            tStripStatusLabelLoading.Visible = true;
            bkgWorkerLoadImages.RunWorkerAsync();
        }

        private void bkgWorkerLoadImages_DoWork(object sender, DoWorkEventArgs e)
        {
            for (int i = 0; i < lstImages.Count; i++)
            {
                // Empty entries are skipped, and once cancellation is requested the loop runs out
                // without downloading.
                if (!String.IsNullOrEmpty(lstImages[i]) && !bkgWorkerLoadImages.CancellationPending)
                {
                    imgTemp = null;
                    try
                    {
                        imgTemp = ImageTools.DownloadImage(lstImages[i]);
                    }
                    catch (Exception)
                    { }
                    if (imgTemp != null) bkgWorkerLoadImages.ReportProgress(i, imgTemp);
                }
            }
        }

        private void bkgWorkerLoadImages_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            Image img = e.UserState as Image;
            if (img != null)
            {
                PictureBox pic = new PictureBox();
                pic.Image = img;
                pic.Height = 300;
                pic.Width = 300;
                pic.DoubleClick +=new EventHandler(Picture_DoubleClick);
                // ProgressPercentage carries the list index, not a percentage, so names match
                // positions in lstImages.
                pic.Name = "PicImage" + e.ProgressPercentage.ToString();
                pic.SizeMode = PictureBoxSizeMode.Zoom;
                pic.BorderStyle = BorderStyle.FixedSingle;
                flpImages.Controls.Add(pic);
            }
            tStripProgressBarLoading.PerformStep();
        }

        private void bkgWorkerLoadImages_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            tStripProgressBarLoading.Visible = false;
            tStripStatusLabelLoading.Visible = false;
            // With no image loaded there is nothing to pick, so the dialog hides itself as
            // cancelled.
            if (flpImages.Controls.Count == 0) 
            {
                _imgSelection = null;
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                this.Hide();
            }
        }

        private void frmImageSelection_Shown(object sender, EventArgs e)
        {
            // Resets the flag on each showing, since the form is hidden and reused rather than
            // closed.
            blnImageSelected = false;
        }
        private void Picture_DoubleClick(object sender, EventArgs e)
        {
            blnImageSelected = true;
            _imgSelection = ((PictureBox)sender).Image;
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Hide();
        }
        private void frmImageSelection_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (blnImageSelected == false)
            {
                // Closing without a choice is turned into a hide with Cancel, keeping the form
                // alive for DisposeProperly.
                e.Cancel = true;
                _imgSelection = null;
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                this.Hide();
            }
        }
    }
}
