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
        private PictureBox picSideBar, picLogo;

        public BaseExteriorStep()
        {
            picSideBar = new PictureBox();
            picSideBar.Dock = DockStyle.Left;
            picSideBar.Width = 164;
            picSideBar.BackColor = SystemColors.ActiveCaption;
            picSideBar.SizeMode = PictureBoxSizeMode.CenterImage;
            picLogo = new PictureBox();
            picLogo.Size = new Size(48, 48);
            picLogo.Location = new Point(Width - 56, 8);
            picLogo.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            picLogo.SizeMode = PictureBoxSizeMode.CenterImage;
            Controls.Add(picLogo);
            Controls.Add(picSideBar);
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
