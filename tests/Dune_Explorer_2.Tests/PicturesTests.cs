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
        // A picture file of one colour dragged over the window and dropped on the named picture, at its
        // centre or, with part 10, a tenth of its height from its top.
        private void Drop(frmMain form, string picture, Color color, int part = 2)
        {
            string file = Path.Combine(root, picture + ".png");
            using (Bitmap b = Picture(160, 90, color))
                b.Save(file, ImageFormat.Png);
            PictureBox box = Field<PictureBox>(form, picture);
            Point at = box.PointToScreen(new Point(box.Width / 2, box.Height / part));
            DragEventArgs e = new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { file }), 0, at.X, at.Y, DragDropEffects.All, DragDropEffects.None);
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
                ToolStripStatusLabel modified = Field<ToolStripStatusLabel>(form, "tStripModifiedLabel");
                Assert.True(modified.Visible);
                Drop(form, "picSynopsis", Color.Green, 10);
                Assert.Equal(Color.Green.ToArgb(), Field<Bitmap>(form, "imgBackground").GetPixel(0, 0).ToArgb());
                Assert.Same(icon, Field<Bitmap>(form, "imgIcon"));

                // Removing the background renders the synopsis again without it, with the default
                // template where none is chosen (as for a folder that already has its pictures).
                ToolStripComboBox template = Field<ToolStripComboBox>(form, "tscboTemplateSynopsis");
                template.SelectedItem = null;
                modified.Visible = false;
                Call(form, "removeBackgroundImageToolStripMenuItem_Click", form, EventArgs.Empty);
                Assert.Null(Field<Image>(form, "imgBackground"));
                Assert.Equal(new Size(1920, 1080), picSynopsis.Image.Size);
                Assert.True(modified.Visible);
                Assert.False(Field<ToolStripMenuItem>(form, "removeBackgroundImageToolStripMenuItem").Enabled);

                SetField(form, "imgJacket", Picture(100, 150, Color.Green));
                template.SelectedItem = null;
                modified.Visible = false;
                Call(form, "removePosterImageToolStripMenuItem_Click", form, EventArgs.Empty);
                Assert.Equal(new Size(1920, 1080), picSynopsis.Image.Size);
                Assert.True(modified.Visible);
            }
        }
    }
}
