/*
 * Checks, on a temporary library folder, how movie folders are written for the Dune player. It
 * covers the .aai picture layout, the key=value dune_folder.txt file, the writer that walks a
 * whole tree, and the main window's save and mass-update paths. The window tests build folders
 * with Folder and scan them with ScannedWindow. SaveFolder then hands the selected node the
 * pictures and synopsis a search would and invokes the Save menu handler, so each case reads back
 * what landed on disk. The expected layout follows from folder content: one movie gets a
 * single-column page with a _Play launcher, and several movies get a 6 by 3 captioned grid.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Serialization;
using Dune_Explorer_2;
using Dune_Explorer_2.Properties;
using Xunit;

namespace Dune_Explorer_2.Tests
{
    public class SaveAndDuneFolderTests : MainWindowTestBase
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so these four settings are put back before
        /// every test whatever an earlier test changed.
        /// </summary>
        public SaveAndDuneFolderTests()
        {
            // The user settings the rules read, as a new user has them (a saved user.config may differ).
            Set("UserSaveSynoInfo", true);
            Set("UserDefautIconSize", 300);
            Set("UserAutoLaunch", false);
            Set("UserHideDuneInterface", false);
        }

        // A folder of the library holding the given movie files.
        private void Folder(string name, params string[] movies)
        {
            // The folder is made under root and the movie files are left empty; the tests only
            // look at what the scan and save derive from the folder layout.
            Directory.CreateDirectory(Path.Combine(root, name));
            foreach (string movie in movies)
                File.WriteAllText(Path.Combine(root, name, movie), "");
        }

        // The main window on a scan of the library (providers and templates from the test output).
        private frmMain ScannedWindow()
        {
            frmMain form = MainWindow();
            // The scan is stored on the window before FillTreeview is called, and the tests then
            // expect the view's first node to be the library root with one child per folder.
            form.mviTree = new MovieTree(root);
            Call(form, "FillTreeview");
            return form;
        }

        // Selects the folder, gives it the pictures and synopsis a search would, then saves as the
        // Save menu does.
        private TreeNode SaveFolder(frmMain form, string name, bool synopsis)
        {
            TreeView tree = Field<TreeView>(form, "treeViewMovie");
            TreeNode node = null;
            // Only the root's direct children are searched; if no folder has that text, node stays
            // null and the save runs with nothing selected.
            foreach (TreeNode folder in tree.Nodes[0].Nodes)
                if (folder.Text == name) node = folder;
            tree.SelectedNode = node;
            // imgIcon is the raw 100x150 cover and picIcon the rendered 300x300 icon, the size set
            // by UserDefautIconSize in the constructor.
            SetField(form, "imgIcon", Picture(100, 150, Color.Red));
            Field<PictureBox>(form, "picIcon").Image = Picture(300, 300, Color.Red);
            // Without a synopsis only the icon is supplied, which is what the auto-launch case
            // needs.
            if (synopsis)
            {
                SetField(form, "imgJacket", Picture(100, 150, Color.Green));
                SetField(form, "imgBackground", Picture(160, 90, Color.Blue));
                SetField(form, "currentSyno", new Synopsis { title = name });
                Field<PictureBox>(form, "picSynopsis").Image = Picture(192, 108, Color.Blue);
            }
            // The modified marker is turned on so a test can see the save clear it.
            Field<ToolStripStatusLabel>(form, "tStripModifiedLabel").Visible = true;
            Call(form, "saveImagesToolStripMenuItem_Click", form, EventArgs.Empty);
            return node;
        }

        /// <summary>
        /// Joins the path parts and reads that folder's dune_folder.txt; DuneText(root, "Alien",
        /// "_Play") reads the launcher subfolder's file.
        /// </summary>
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
            // The header is two Int32 values, width then height, followed by 4 bytes per pixel, so
            // a 3x2 picture takes 8 + 3*2*4 = 32 bytes.
            Assert.Equal(8 + 3 * 2 * 4, bytes.Length);
            Assert.Equal(3, BitConverter.ToInt32(bytes, 0));
            Assert.Equal(2, BitConverter.ToInt32(bytes, 4));
            // Pixel (0,0) with R=10, G=20, B=30 is stored right after the header as 30, 20, 10,
            // 255: blue, green, red, then alpha.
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
            // Only five fields are set; the writer still emits defaults such as icon_valign=top,
            // leaves out unset keys such as icon_dx and media_url, and ends with text_bottom=0 and
            // a newline.
            written.Save(root);

            string text = DuneText(root);
            Assert.Contains("icon_valign=top", text);
            Assert.Contains("content_box_padding_left=40", text);
            Assert.DoesNotContain("icon_dx", text);
            Assert.EndsWith("text_bottom=0" + Environment.NewLine, text);
            // The path constructor parses the written file; a key absent from the file reads back
            // as null.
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
            // The separator is the directory separator so a node's full path, starting at the root
            // text, matches a directory path under root.
            tree.PathSeparator = Path.DirectorySeparatorChar.ToString();
            TreeNode top = tree.Nodes.Add(root);
            TreeNode single = top.Nodes.Add("Alien");
            // The tree is built by hand rather than scanned, with the colours and image indexes
            // the writer is given; movie files use image index 1.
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
                int size = name == "Alien" ? 300 : 200;
                Picture(size, size, Color.Red).Save(Path.Combine(root, name, ".Icon.png"));
                Picture(8, 8, Color.Blue).Save(Path.Combine(root, name, ".Background.jpg"));
            }
            int cols = 0, rows = 0;

            // cols and rows come back as the root's grid, 5 by 2, the same as the num_cols and
            // num_rows written for the root.
            DuneFolder.GenererDuneFolders(top, ref cols, ref rows);

            // Alien holds one movie, so it gets a one-column page without painted icons and with
            // the background drawn after all items. Its play link goes into a _Play subfolder
            // whose media_url climbs one level to the movie.
            string alien = DuneText(root, "Alien");
            Assert.Contains("icon_path=.Icon.png", alien);
            Assert.Contains("background_path=.Background.jpg", alien);
            Assert.Contains("num_cols=1", alien);
            Assert.Contains("paint_icons=no", alien);
            Assert.Contains("background_order=after_all", alien);
            Assert.DoesNotContain("media_url", alien);
            Assert.Contains("media_url=../Alien.mkv", DuneText(root, "Alien", "_Play"));
            // Series holds two episodes, so it becomes a 6 by 3 captioned list with no launcher
            // folder.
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

        [Fact]
        public void SaveWritesPicturesSourcesSynopsisAndLauncherForOneMovie()
        {
            // With aai chosen, the icon and background use that extension while the three source
            // pictures are still written as png.
            Set("UserImageFormat", "aai");
            Folder("Alien", "Alien.mkv");
            Folder("Heat", "Heat.mkv");
            string alien = Path.Combine(root, "Alien");
            using (frmMain form = ScannedWindow())
            {
                TreeNode node = SaveFolder(form, "Alien", true);

                foreach (string file in new[] { ".Icon.aai", ".Background.aai", ".IconSource.png", ".PosterSource.png", ".BackgroundSource.png", ".Synopsis.xml" })
                    Assert.True(File.Exists(Path.Combine(alien, file)), file);
                string text = DuneText(alien);
                Assert.Contains("icon_path=.Icon.aai", text);
                Assert.Contains("background_path=.Background.aai", text);
                Assert.Contains("background_width=1920", text);
                Assert.Contains("num_cols=1", text);
                Assert.Contains("paint_icons=no", text);
                Assert.Contains("background_order=after_all", text);
                Assert.Contains("media_url=../Alien.mkv", DuneText(alien, "_Play"));
                // A save with a synopsis turns the node blue and clears the modified marker.
                Assert.Equal(Color.Blue, node.ForeColor);
                Assert.False(Field<ToolStripStatusLabel>(form, "tStripModifiedLabel").Visible);
                // The save also rewrites the scan file named in settings, and that file now
                // records the background name for this folder.
                using (StreamReader reader = new StreamReader(Settings.Default.ScanFilename))
                    Assert.Equal(".Background.aai", ((MovieTree)new XmlSerializer(typeof(MovieTree)).Deserialize(reader)).FindBackgroundFilename(alien));

                // Heat was created so NextNode exists. Moving to it and back makes the window
                // reload Alien from what was saved: the red icon, the 192x108 synopsis picture and
                // the synopsis title.
                TreeView tree = Field<TreeView>(form, "treeViewMovie");
                tree.SelectedNode = node.NextNode;
                tree.SelectedNode = node;
                Assert.Equal(Color.Red.ToArgb(), ((Bitmap)Field<PictureBox>(form, "picIcon").Image).GetPixel(150, 150).ToArgb());
                Assert.Equal(new Size(192, 108), Field<PictureBox>(form, "picSynopsis").Image.Size);
                Assert.Equal("Alien", Field<Synopsis>(form, "currentSyno").title);
            }
        }

        [Fact]
        public void SaveOfAnIconAloneAutoLaunchesTheOneMovie()
        {
            Set("UserImageFormat", "jpg");
            // With auto launch on and no synopsis, the movie path goes straight into the folder's
            // own file, no background or _Play folder is written, and the node turns green instead
            // of blue.
            Set("UserAutoLaunch", true);
            Folder("Alien", "Alien.mkv");
            using (frmMain form = ScannedWindow())
            {
                TreeNode node = SaveFolder(form, "Alien", false);

                string text = DuneText(root, "Alien");
                Assert.Contains("icon_path=.Icon.jpg", text);
                Assert.Contains("media_url=Alien.mkv", text);
                Assert.DoesNotContain("background_path", text);
                Assert.False(Directory.Exists(Path.Combine(root, "Alien", "_Play")));
                Assert.Equal(Color.Green, node.ForeColor);
            }
        }

        [Fact]
        public void SaveInAFolderOfSeveralMoviesShowsThemInAGrid()
        {
            Set("UserImageFormat", "png");
            Folder("Series", "E1.mkv", "E2.mkv");
            using (frmMain form = ScannedWindow())
            {
                SaveFolder(form, "Series", true);

                // Two movies give the 6 by 3 captioned grid with left padding 40 and no launcher
                // folder; the background is still written in the chosen png format.
                string text = DuneText(root, "Series");
                Assert.Contains("background_path=.Background.png", text);
                Assert.Contains("num_cols=6", text);
                Assert.Contains("num_rows=3", text);
                Assert.Contains("paint_captions=yes", text);
                Assert.Contains("content_box_padding_left=40", text);
                Assert.False(Directory.Exists(Path.Combine(root, "Series", "_Play")));
            }
        }

        [Fact]
        public void MassUpdateRendersFoldersWithSavedSourcesAgain()
        {
            Folder("Alien", "Alien.mkv");
            Folder("Heat", "Heat.mkv");
            string alien = Path.Combine(root, "Alien");
            // Alien gets saved icon, poster and synopsis sources, while Heat gets none, so only
            // Alien has material to render again.
            Picture(100, 150, Color.Red).Save(Path.Combine(alien, ".IconSource.png"));
            Picture(100, 150, Color.Green).Save(Path.Combine(alien, ".PosterSource.png"));
            using (StreamWriter writer = new StreamWriter(Path.Combine(alien, ".Synopsis.xml")))
                new XmlSerializer(typeof(Synopsis)).Serialize(writer, new Synopsis { title = "Alien" });
            // A folder before Alien whose synopsis file is cut short: skipped, the others still done.
            Folder("Aardvark", "Aardvark.mkv");
            string aardvark = Path.Combine(root, "Aardvark");
            Picture(100, 150, Color.Green).Save(Path.Combine(aardvark, ".PosterSource.png"));
            File.WriteAllText(Path.Combine(aardvark, ".Synopsis.xml"), "<Synopsis><title>Aard");
            foreach (string folder in new[] { aardvark, alien, Path.Combine(root, "Heat") })
            {
                // Every folder starts with the same text file and the same blue placeholder
                // pictures, so a changed pixel or size shows which folders were rendered again.
                File.WriteAllText(Path.Combine(folder, "dune_folder.txt"), "icon_path=.Icon.png\nbackground_path=.Background.png\n");
                Picture(300, 300, Color.Blue).Save(Path.Combine(folder, ".Icon.png"));
                Picture(8, 8, Color.Blue).Save(Path.Combine(folder, ".Background.png"));
            }
            using (frmMain form = ScannedWindow())
            {
                // Runs over the whole tree from the root with the Framed icon template and the
                // Cinema synopsis template, updating both kinds of picture.
                Call(form, "templateMassiveUpdate", Field<TreeView>(form, "treeViewMovie").Nodes[0], "Framed", "Cinema", frmMain.TemplateMassUpdateType.Both);
            }

            // Alien's icon is rebuilt from the red icon source instead of keeping the blue
            // placeholder, and its background becomes the full 1920x1080 synopsis page. Heat keeps
            // its 8x8 background.
            using (Bitmap icon = ImageTools.LoadBitmap(Path.Combine(alien, ".Icon.png")))
                Assert.Equal(Color.Red.ToArgb(), icon.GetPixel(150, 150).ToArgb());
            using (Bitmap background = ImageTools.LoadBitmap(Path.Combine(alien, ".Background.png")))
                Assert.Equal(new Size(1920, 1080), background.Size);
            using (Bitmap untouched = ImageTools.LoadBitmap(Path.Combine(root, "Heat", ".Background.png")))
                Assert.Equal(new Size(8, 8), untouched.Size);
        }
    }
}
