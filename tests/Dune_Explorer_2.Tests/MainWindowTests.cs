using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Dune_Explorer_2;
using Dune_Explorer_2.Properties;
using Xunit;

// WinForms under Mono runs one UI thread at a time: forms built by tests on parallel threads
// starve one another of their messages, so the test classes run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Dune_Explorer_2.Tests
{
    public class MainWindowTests : IDisposable
    {
        private readonly string root = Path.Combine(Path.GetTempPath(), "dune-main-" + Guid.NewGuid().ToString("N"));
        private readonly string scanFilename = Settings.Default.ScanFilename;

        public MainWindowTests()
        {
            // frmMain reads these under Application.StartupPath, the test host's folder here; absolute
            // settings make Path.Combine use the test output folder (and a scan file of our own).
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            Settings.Default["ProvidersFolder"] = Path.Combine(bin, "Providers");
            Settings.Default["IconsTemplateFolder"] = Path.Combine(bin, "IconTemplates");
            Settings.Default["SynopsisTemplateFolder"] = Path.Combine(bin, "SynopsisTemplates");
            Settings.Default["ScanFilename"] = Path.Combine(root, "Scan.xml");
            Directory.CreateDirectory(root);
            Directory.CreateDirectory(Settings.Default.ProvidersFolder);
            Template(Settings.Default.IconsTemplateFolder, Settings.Default.IconsTemplateXML, "<IconTemplate><Icon name=\"Classic\"/></IconTemplate>");
            Template(Settings.Default.SynopsisTemplateFolder, Settings.Default.SynopsisTemplateXML, "<SynopsisTemplate><Synopsis name=\"Classic\"/></SynopsisTemplate>");
        }

        public void Dispose()
        {
            Settings.Default["ScanFilename"] = scanFilename;
            Directory.Delete(root, true);
        }

        private static void Template(string folder, string file, string xml)
        {
            Directory.CreateDirectory(folder);
            if (!File.Exists(Path.Combine(folder, file)))
                File.WriteAllText(Path.Combine(folder, file), xml);
        }

        // A movie folder with a video, its dune_folder.txt lines and the pictures they name.
        private static void Folder(string library, string name, string duneFolder, params string[] pictures)
        {
            string path = Path.Combine(library, name);
            Directory.CreateDirectory(path);
            File.WriteAllText(Path.Combine(path, name + ".mkv"), "");
            if (duneFolder != null)
                File.WriteAllText(Path.Combine(path, "dune_folder.txt"), duneFolder);
            foreach (string picture in pictures)
                using (Bitmap b = new Bitmap(300, 300))
                    b.Save(Path.Combine(path, picture), ImageFormat.Png);
        }

        private static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        [Fact]
        public void ScanThenSelectingFolderFillsSearchBoxAndIcon()
        {
            string library = Path.Combine(root, "Movies");
            Folder(library, "Alien_(1979)", "icon_path=.Icon.png", ".Icon.png");
            Folder(library, "Brazil", "icon_path=.Icon.png\r\nbackground_path=.Background.png", ".Icon.png", ".Background.png");
            Folder(library, "Heat", null);
            bool ignore = Settings.Default.UserIgnoreParenthesis;
            Settings.Default.UserIgnoreParenthesis = true;
            try
            {
                using (frmMain form = new frmMain())
                {
                    // Refresh scan rescans the root of the scan the window holds.
                    form.mviTree = new MovieTree { rootPath = library };
                    typeof(frmMain).GetMethod("refreshToolStripMenuItem_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { form, EventArgs.Empty });

                    Assert.True(File.Exists(Settings.Default.ScanFilename));
                    TreeView tree = Field<TreeView>(form, "treeViewMovie");
                    TreeNode alien = tree.Nodes[0].Nodes[0];
                    Assert.Equal(Color.Green, alien.ForeColor);
                    Assert.Equal(Color.Blue, tree.Nodes[0].Nodes[1].ForeColor);
                    Assert.Equal(Color.Red, tree.Nodes[0].Nodes[2].ForeColor);
                    Assert.Equal(1, alien.Nodes[0].ImageIndex);

                    IntPtr handle = tree.Handle;
                    tree.SelectedNode = alien;

                    Assert.Equal(Path.Combine(library, "Alien_(1979)"), alien.FullPath);
                    Assert.Equal("Alien", Field<TextBox>(form, "tbxFindMovie").Text);
                    Assert.Equal(new Size(300, 300), Field<PictureBox>(form, "picIcon").Image.Size);
                }
            }
            finally
            {
                Settings.Default.UserIgnoreParenthesis = ignore;
            }
        }

        [Fact]
        public void AboutBoxTickBoxIsShowAtStart()
        {
            bool show = Settings.Default.UserShowOnStartup;
            try
            {
                using (frmAPropos box = new frmAPropos())
                {
                    box.Show();
                    CheckBox tick = Field<CheckBox>(box, "chkShowOnStartup");
                    Assert.Equal(show, tick.Checked);
                    tick.Checked = !show;
                    Assert.Equal(!show, Settings.Default.UserShowOnStartup);
                }
            }
            finally
            {
                Settings.Default.UserShowOnStartup = show;
            }
        }
    }
}
