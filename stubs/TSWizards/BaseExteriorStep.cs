// Stand-in for the outside wizard library TSWizards, written for this project from its callers.
using System.Drawing;
using System.Windows.Forms;

namespace TSWizards
{
    /// <summary>
    /// A welcome or end page: a side bar picture down the left edge and a logo in the top right
    /// corner; the page's own controls go right of the side bar.
    /// </summary>
    public class BaseExteriorStep : BaseStep
    {
        private PictureBox picSideBar, picLogo = new PictureBox();

        public BaseExteriorStep()
        {
            picSideBar = new PictureBox();
            picSideBar.Dock = DockStyle.Left;
            picSideBar.Width = 164;
            picSideBar.BackColor = SystemColors.ActiveCaption;
            picSideBar.SizeMode = PictureBoxSizeMode.CenterImage;
            picLogo.Size = new Size(48, 48);
            picLogo.SizeMode = PictureBoxSizeMode.CenterImage;
            Controls.Add(picLogo);
            Controls.Add(picSideBar);
        }

        protected override void OnResize(System.EventArgs e)
        {
            base.OnResize(e);
            picLogo.Location = new Point(Width - 56, 8);
        }

        public Image Logo
        {
            get { return picLogo.Image; }
            set { picLogo.Image = value; }
        }

        public Image SideBarLogo
        {
            get { return picSideBar.Image; }
            set { picSideBar.Image = value; }
        }
    }
}
