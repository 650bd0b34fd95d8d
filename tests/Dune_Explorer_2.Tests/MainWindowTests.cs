/*
 * Tests the main window built by the base class's MainWindow, and the about box, with settings
 * saved and put back through Set. Folder lays out movie folders. The first test scans them through
 * the refresh menu handler, called by reflection, then checks node colours and what selecting a
 * node fills in. The second test checks that the about box's start-up tick box writes its setting,
 * and that templates still load when the icon template file is missing.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Dune_Explorer_2;
using Dune_Explorer_2.Properties;
using Xunit;

namespace Dune_Explorer_2.Tests
{
    public class MainWindowTests : MainWindowTestBase
    {
        // A movie folder with a video, its dune_folder.txt lines and the pictures they name.
        private static void Folder(string library, string name, string duneFolder, params string[] pictures)
        {
            string path = Path.Combine(library, name);
            Directory.CreateDirectory(path);
            // The video is named after its folder.
            File.WriteAllText(Path.Combine(path, name + ".mkv"), "");
            // When duneFolder is null no dune_folder.txt is written, as for a folder with nothing
            // made yet.
            if (duneFolder != null)
                File.WriteAllText(Path.Combine(path, "dune_folder.txt"), duneFolder);
            // Each picture is a blank 300 x 300 PNG, the size later read back from picIcon.
            foreach (string picture in pictures)
                using (Bitmap b = new Bitmap(300, 300))
                    b.Save(Path.Combine(path, picture), ImageFormat.Png);
        }

        [Fact]
        public void ScanThenSelectingFolderFillsSearchBoxAndIcon()
        {
            string library = Path.Combine(root, "Movies");
            // The three folders have an icon only, an icon and a background, and neither. Their
            // nodes come in that order and are expected green, blue and red.
            Folder(library, "Alien_(1979)", "icon_path=.Icon.png", ".Icon.png");
            Folder(library, "Brazil", "icon_path=.Icon.png\r\nbackground_path=.Background.png", ".Icon.png", ".Background.png");
            Folder(library, "Heat", null);
            // This makes the search box get Alien, with the underscore and the bracketed year
            // gone.
            Set("UserIgnoreParenthesis", true);
            using (frmMain form = MainWindow())
            {
                // Refresh scan rescans the root of the scan the window holds.
                form.mviTree = new MovieTree { rootPath = library };
                Call(form, "refreshToolStripMenuItem_Click", form, EventArgs.Empty);

                // MainWindow pointed ScanFilename inside root, so the saved scan lands in the
                // temporary folder.
                Assert.True(File.Exists(Settings.Default.ScanFilename));
                TreeView tree = Field<TreeView>(form, "treeViewMovie");
                TreeNode alien = tree.Nodes[0].Nodes[0];
                Assert.Equal(Color.Green, alien.ForeColor);
                Assert.Equal(Color.Blue, tree.Nodes[0].Nodes[1].ForeColor);
                Assert.Equal(Color.Red, tree.Nodes[0].Nodes[2].ForeColor);
                Assert.Equal(1, alien.Nodes[0].ImageIndex);

                // Reading Handle creates the tree view's native control before the selection is
                // set.
                IntPtr handle = tree.Handle;
                tree.SelectedNode = alien;

                // The root node's text is the library path, so a folder's node path equals its
                // full path on disk.
                Assert.Equal(Path.Combine(library, "Alien_(1979)"), alien.FullPath);
                Assert.Equal("Alien", Field<TextBox>(form, "tbxFindMovie").Text);
                Assert.Equal(new Size(300, 300), Field<PictureBox>(form, "picIcon").Image.Size);
            }
        }

        [Fact]
        public void AboutBoxTickBoxIsShowAtStartAndTemplatesLoadWithoutIconTemplateFile()
        {
            Set("UserShowOnStartup", true);
            using (frmAPropos box = new frmAPropos())
            {
                box.Show();
                CheckBox tick = Field<CheckBox>(box, "chkShowOnStartup");
                Assert.True(tick.Checked);
                tick.Checked = false;
                Assert.False(Settings.Default.UserShowOnStartup);
            }

            using (frmMain form = MainWindow())
            {
                // The setting is changed after the window is built, so only the LoadTemplates call
                // made here meets the missing file. The icon list ends with one item, and the
                // synopsis list keeps Classic.
                Set("IconsTemplateXML", "Missing.xml");
                Call(form, "LoadTemplates");
                Assert.Single(Field<ToolStripComboBox>(form, "tscboTemplateIcon").Items);
                Assert.Equal("Classic", Field<ToolStripComboBox>(form, "tscboTemplateSynopsis").SelectedItem);
            }
        }
    }
}
