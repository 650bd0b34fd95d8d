/*
 * Drives the automatic-generation wizard end to end against the local movie site from
 * MovieSiteFixture, using movie folders made under the base class's temporary root. Each test lays
 * out folders with Movie and then calls Generate. Generate writes the provider file and sets the
 * wizard's settings through Set, which the base class's Dispose puts back. It then opens
 * frmAutoGenerate, steps it to step 4 and pumps messages until step 4 is hidden. The tests check
 * the pictures, synopsis and dune_folder.txt files left in each folder, and which step the wizard
 * ended on.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Dune_Explorer_2;
using Dune_Explorer_2.Properties;
using TSWizards;
using Xunit;

namespace Dune_Explorer_2.Tests
{
    /// <summary>
    /// The class fixture gives every test of this class the same MovieSiteFixture, so the site is
    /// started once for all of them.
    /// </summary>
    public class AutoGenerateTests : MainWindowTestBase, IClassFixture<MovieSiteFixture>
    {
        private readonly MovieSiteFixture site;

        public AutoGenerateTests(MovieSiteFixture fixture)
        {
            site = fixture;
        }

        /// <summary>
        /// The file is left empty because the tests only need it to exist. A nested folder such as
        /// Shelf/Last Orchard is created with all its parents, and the folder's path is returned
        /// for the checks.
        /// </summary>
        private string Movie(string folder, string file)
        {
            string path = Path.Combine(root, folder);
            Directory.CreateDirectory(path);
            File.WriteAllText(Path.Combine(path, file), "");
            return path;
        }

        /// <summary>
        /// Runs the wizard from step 1 to step 5 with the choices kept in the settings. Step 3's
        /// confirmation box would block, so its ValidateStep handler is dropped and Next then moves
        /// on as it does after a Yes. Returns the step shown once step 4 is done (3 or 5); error
        /// boxes are closed.
        /// </summary>
        private string Generate(bool ignoreParenthesis, bool saveSynoInfo, string folder = null)
        {
            // The provider file lies loose in the library's root, where the scan looks at folders only.
            string provider = Path.Combine(root, "MovieSite.dll.ini");
            // The wizard receives this same path as the only entry of its provider list below.
            File.WriteAllText(provider, site.ProviderText());
            // All three roles go to the provider whose name is MovieSite, the name the provider
            // file gives in its search results.
            foreach (string name in new[] { "UserWizardPosterProvider", "UserWizardPlotProvider", "UserWizardBackgroundProvider" })
                Set(name, "MovieSite");
            Set("UserDefaultIconTemplate", "Classic");
            Set("UserDefaultSynopsisTemplate", "Classic");
            Set("UserImageFormat", "png");
            // This must run before the Load calls below, which read the Classic templates' XML
            // from the folders it sets.
            ShippedTemplates();
            // These are the two choices the tests vary: whether bracketed parts of folder names
            // are ignored when searching, and whether source pictures and synopsis files are kept.
            Set("UserIgnoreParenthesis", ignoreParenthesis);
            Set("UserSaveSynoInfo", saveSynoInfo);

            // Under Mono each thread that makes a control (step 4's worker makes its off-screen
            // tree) would keep WinForms' context, and later web requests of the run would wait on it.
            WindowsFormsSynchronizationContext.AutoInstall = false;
            // AutoInstall is a static property, so the finally block restores it even when an
            // assert inside throws.
            try
            {
                // This is a WinForms timer, so its ticks run on this thread while DoEvents pumps
                // below.
                using (System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer())
                using (frmAutoGenerate wizard = new frmAutoGenerate(folder ?? root, new StringCollection { provider },
                    Load<IconTemplate>(Settings.Default.IconsTemplateFolder, Settings.Default.IconsTemplateXML),
                    Load<TemplateSynopsis>(Settings.Default.SynopsisTemplateFolder, Settings.Default.SynopsisTemplateXML), new ImageList()))
                {
                    wizard.Show();
                    // Two moves take the wizard from step 1 to step 3.
                    wizard.MoveNext();
                    wizard.MoveNext();
                    // ValidateStep is a non-public field declared on BaseStep, and GetField does
                    // not return a base class's private fields through a derived type. The lookup
                    // therefore starts from typeof(BaseStep).
                    typeof(BaseStep).GetField("ValidateStep", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(wizard.GetStep("frmAutoGenerateStep3"), null);
                    wizard.MoveNext();
                    BaseStep step4 = wizard.GetStep("frmAutoGenerateStep4");
                    // If step 4 were not shown, the wait loop below would end at once and the
                    // result would say nothing about the generation.
                    Assert.True(step4.Visible);
                    // Each tick closes at most one form other than the wizard, then stops walking
                    // OpenForms because closing changes that collection. Later ticks close any
                    // further boxes one by one.
                    closer.Tick += delegate
                    {
                        foreach (Form box in Application.OpenForms)
                            if (!(box is frmAutoGenerate)) { box.Close(); break; }
                    };
                    closer.Start();
                    // The loop is capped at sixty seconds. A run that never leaves step 4 then
                    // gives null below, and the test's Assert.Equal fails.
                    DateTime end = DateTime.Now.AddSeconds(60);
                    while (step4.Visible && DateTime.Now < end)
                    {
                        // DoEvents lets the wizard's messages and the timer's ticks run on this
                        // thread, and Sleep keeps the loop from spinning.
                        Application.DoEvents();
                        Thread.Sleep(10);
                    }
                    // Step 5 is checked first. The result is null when neither step 5 nor step 3
                    // is visible, for example after the time limit with step 4 still shown.
                    return wizard.GetStep("frmAutoGenerateStep5").Visible ? "frmAutoGenerateStep5" : wizard.GetStep("frmAutoGenerateStep3").Visible ? "frmAutoGenerateStep3" : null;
                }
            }
            finally
            {
                WindowsFormsSynchronizationContext.AutoInstall = true;
            }
        }

        [Fact]
        public void WizardGeneratesPicturesSourcesAndDuneFoldersForFoldersWithoutPictures()
        {
            // The underscore and the bracketed year are expected to drop out of the search: the
            // synopsis checked at the end holds the title The Silent Harbour.
            string harbour = Movie("The_Silent Harbour (2004)", "harbour.mkv");
            // The movie is nested one level down; the end of the test checks that the Shelf folder
            // itself gets no icon.
            string orchard = Movie(Path.Combine("Shelf", "Last Orchard"), "orchard.avi");
            string done = Movie("Paper Moons", "moons.mkv");
            // Because of its existing dune_folder.txt, this folder counts as already done and must
            // get no new icon.
            File.WriteAllText(Path.Combine(done, "dune_folder.txt"), "icon_path=.Icon.jpg\r\n");

            // Brackets are ignored and sources are kept, so all five files are expected in each
            // new folder.
            Assert.Equal("frmAutoGenerateStep5", Generate(true, true));

            foreach (string folder in new[] { harbour, orchard })
            {
                foreach (string file in new[] { ".Icon.png", ".Background.png", ".IconSource.png", ".PosterSource.png", ".Synopsis.xml" })
                    Assert.True(File.Exists(Path.Combine(folder, file)), folder + file);
                string duneFolder = File.ReadAllText(Path.Combine(folder, "dune_folder.txt"));
                Assert.Contains(".Icon.png", duneFolder);
                Assert.Contains(".Background.png", duneFolder);
            }
            Assert.True(File.Exists(Path.Combine(harbour, ".BackgroundSource.png")));
            Assert.Contains("<Title>The Silent Harbour</Title>", File.ReadAllText(Path.Combine(harbour, ".Synopsis.xml")));
            Assert.False(File.Exists(Path.Combine(root, "Shelf", ".Icon.png")));
            Assert.False(File.Exists(Path.Combine(done, ".Icon.png")));

            MovieTree tree = new MovieTree(root);
            Assert.Equal(".Background.png", tree.FindBackgroundFilename(orchard));
        }

        [Fact]
        public void BracketsAreSearchedWhenNotIgnoredAndSourcesKeptOnlyWhenAsked()
        {
            // With brackets searched, the name with its bracketed year finds no film and gets no
            // icon, while Last_Orchard does.
            string harbour = Movie("Silent Harbour (2004)", "harbour.mkv");
            string orchard = Movie("Last_Orchard", "orchard.avi");

            Assert.Equal("frmAutoGenerateStep5", Generate(false, false));

            Assert.False(File.Exists(Path.Combine(harbour, ".Icon.png")));
            Assert.True(File.Exists(Path.Combine(orchard, ".Icon.png")));
            Assert.True(File.Exists(Path.Combine(orchard, ".Background.png")));
            // With sources not kept, the icon and background are still written, but the icon
            // source and synopsis file are not.
            Assert.False(File.Exists(Path.Combine(orchard, ".IconSource.png")));
            Assert.False(File.Exists(Path.Combine(orchard, ".Synopsis.xml")));

            // A folder that is not there fails the generation: its error is shown and the wizard
            // goes back to step 3.
            Assert.Equal("frmAutoGenerateStep3", Generate(false, false, Path.Combine(root, "Gone")));
        }
    }
}
