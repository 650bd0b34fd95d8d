using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Dune_Explorer_2.Tests
{
    public class PicturesTests : MainWindowTestBase
    {
        // A picture file of one colour dragged over the window and dropped at the centre of the named picture.
        private void Drop(frmMain form, string picture, Color color)
        {
            string file = Path.Combine(root, picture + ".png");
            using (Bitmap b = Picture(160, 90, color))
                b.Save(file, ImageFormat.Png);
            PictureBox box = Field<PictureBox>(form, picture);
            Point centre = box.PointToScreen(new Point(box.Width / 2, box.Height / 2));
            DragEventArgs e = new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { file }), 0, centre.X, centre.Y, DragDropEffects.All, DragDropEffects.None);
            Call(form, "frmMain_DragOver", form, e);
            Assert.Equal(DragDropEffects.Move, e.Effect);
            Call(form, "frmMain_DragDrop", form, e);
        }

        [Fact]
        public void DroppedFilesBecomeIconOrBackgroundAndRemovingRerendersSynopsis()
        {
            using (frmMain form = MainWindow())
            {
                PictureBox picIcon = Field<PictureBox>(form, "picIcon");
                PictureBox picSynopsis = Field<PictureBox>(form, "picSynopsis");

                // The icon picture: the file is the icon source, rendered into the Classic frame (300 x 300).
                Drop(form, "picIcon", Color.Red);
                Bitmap icon = Field<Bitmap>(form, "imgIcon");
                Assert.Equal(Color.Red.ToArgb(), icon.GetPixel(0, 0).ToArgb());
                Assert.Equal(new Size(300, 300), picIcon.Image.Size);
                Assert.Equal(Color.Red.ToArgb(), ((Bitmap)picIcon.Image).GetPixel(150, 150).ToArgb());
                Assert.Null(Field<Image>(form, "imgBackground"));

                // The synopsis picture: the file becomes the background; the icon stays.
                Drop(form, "picSynopsis", Color.Blue);
                Assert.Equal(Color.Blue.ToArgb(), Field<Bitmap>(form, "imgBackground").GetPixel(0, 0).ToArgb());
                Assert.Same(icon, Field<Bitmap>(form, "imgIcon"));
                Assert.Equal(new Size(1920, 1080), picSynopsis.Image.Size);
                Assert.True(Field<ToolStripStatusLabel>(form, "tStripModifiedLabel").Visible);

                // Removing the background renders the synopsis again without it.
                Call(form, "removeBackgroundImageToolStripMenuItem_Click", form, EventArgs.Empty);
                Assert.Null(Field<Image>(form, "imgBackground"));
                Assert.Equal(new Size(1920, 1080), picSynopsis.Image.Size);
                Assert.False(Field<ToolStripMenuItem>(form, "removeBackgroundImageToolStripMenuItem").Enabled);
            }
        }
    }
}
