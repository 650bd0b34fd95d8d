using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Dune_Explorer_2;
using Xunit;

namespace Dune_Explorer_2.Tests
{
    public class SaveAndDuneFolderTests : IDisposable
    {
        private readonly string root = Path.Combine(Path.GetTempPath(), "dune-save-" + Guid.NewGuid().ToString("N"));

        public SaveAndDuneFolderTests()
        {
            Directory.CreateDirectory(root);
        }

        public void Dispose()
        {
            Directory.Delete(root, true);
        }

        private static void WritePicture(string path, int size)
        {
            using (Bitmap b = new Bitmap(size, size)) b.Save(path, System.Drawing.Imaging.ImageFormat.Png);
        }

        private static string DuneText(params string[] folder)
        {
            return File.ReadAllText(Path.Combine(Path.Combine(folder), "dune_folder.txt"));
        }

        [Fact]
        public void AaiPictureIsWrittenInDuneLayoutAndReadBack()
        {
            string file = Path.Combine(root, ".Icon.aai");
            Bitmap b = new Bitmap(3, 2);
            b.SetPixel(0, 0, Color.FromArgb(255, 10, 20, 30));
            b.SetPixel(2, 1, Color.FromArgb(255, 200, 100, 50));

            ImageTools.SaveImage(b, file);

            byte[] bytes = File.ReadAllBytes(file);
            Assert.Equal(8 + 3 * 2 * 4, bytes.Length);
            Assert.Equal(3, BitConverter.ToInt32(bytes, 0));
            Assert.Equal(2, BitConverter.ToInt32(bytes, 4));
            Assert.Equal(new byte[] { 30, 20, 10, 255 }, new[] { bytes[8], bytes[9], bytes[10], bytes[11] });
            Bitmap read = ImageTools.LoadBitmap(file);
            Assert.Equal(new Size(3, 2), read.Size);
            Assert.Equal(Color.FromArgb(255, 200, 100, 50), read.GetPixel(2, 1));
        }

        [Fact]
        public void DuneFolderWritesSetValuesAndReadsThemBack()
        {
            DuneFolder written = new DuneFolder();
            written.icon_path = ".Icon.aai";
            written.num_cols = 6;
            written.background_width = 1920;
            written.paint_captions = "yes";
            written.content_box_padding_left = 40;
            written.Save(root);

            string text = DuneText(root);
            Assert.Contains("icon_valign=top", text);
            Assert.Contains("content_box_padding_left=40", text);
            Assert.DoesNotContain("icon_dx", text);
            Assert.EndsWith("text_bottom=0" + Environment.NewLine, text);
            DuneFolder read = new DuneFolder(Path.Combine(root, "dune_folder.txt"));
            Assert.Equal(".Icon.aai", read.icon_path);
            Assert.Equal(6, read.num_cols);
            Assert.Equal(1920, read.background_width);
            Assert.Equal("yes", read.paint_captions);
            Assert.Null(read.media_url);
        }

        [Fact]
        public void GenererDuneFoldersWritesEveryFolderOfATree()
        {
            TreeView tree = new TreeView();
            tree.PathSeparator = Path.DirectorySeparatorChar.ToString();
            TreeNode top = tree.Nodes.Add(root);
            TreeNode single = top.Nodes.Add("Alien");
            single.ForeColor = Color.Red;
            single.ImageIndex = 0;
            single.Nodes.Add(new TreeNode("Alien.mkv", 1, 1));
            TreeNode series = top.Nodes.Add("Series");
            series.ForeColor = Color.Green;
            series.ImageIndex = 0;
            series.Nodes.Add(new TreeNode("E1.mkv", 1, 1));
            series.Nodes.Add(new TreeNode("E2.mkv", 1, 1));
            foreach (string name in new[] { "Alien", "Series" })
            {
                Directory.CreateDirectory(Path.Combine(root, name));
                WritePicture(Path.Combine(root, name, ".Icon.png"), name == "Alien" ? 300 : 200);
                WritePicture(Path.Combine(root, name, ".Background.jpg"), 8);
            }
            int cols = 0, rows = 0;

            DuneFolder.GenererDuneFolders(top, ref cols, ref rows);

            string alien = DuneText(root, "Alien");
            Assert.Contains("icon_path=.Icon.png", alien);
            Assert.Contains("background_path=.Background.jpg", alien);
            Assert.Contains("num_cols=1", alien);
            Assert.Contains("paint_icons=no", alien);
            Assert.Contains("background_order=after_all", alien);
            Assert.DoesNotContain("media_url", alien);
            Assert.Contains("media_url=../Alien.mkv", DuneText(root, "Alien", "_Play"));
            string seriesText = DuneText(root, "Series");
            Assert.Contains("num_cols=6", seriesText);
            Assert.Contains("num_rows=3", seriesText);
            Assert.Contains("paint_captions=yes", seriesText);
            Assert.Contains("use_icon_view=no", seriesText);
            Assert.Contains("content_box_width=1918", seriesText);
            Assert.False(Directory.Exists(Path.Combine(root, "Series", "_Play")));
            string rootText = DuneText(root);
            Assert.Contains("num_cols=5", rootText);
            Assert.Contains("num_rows=2", rootText);
            Assert.Contains("icon_top=15", rootText);
            Assert.Equal(5, cols);
            Assert.Equal(2, rows);
        }
    }
}
