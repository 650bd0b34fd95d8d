/*
 * Tests the parameters dialog and the synopsis editor by finding their controls by name and
 * pressing their buttons through Click. Click shows the form, clicks and disposes it.
 * DefaultSettings deletes the test host's user.config files and reloads. What Ok saves can then be
 * read back after Reload, and no choice carries over to later tests. Provider writes small
 * provider files with a name, a language and a background flag.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Dune_Explorer_2;
using Xunit;

namespace Dune_Explorer_2.Tests
{
    public class ParametersAndSynopsisTests : IDisposable
    {
        /// <summary>
        /// Each test gets its own folder name, so parallel or leftover runs cannot clash.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "dune-param-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            // Only one test creates the folder, and Directory.Delete throws on a folder that is
            // missing.
            if (Directory.Exists(dir))
                Directory.Delete(dir, true);
            // Settings saved by the Ok click are wiped here too, so the next test starts from
            // defaults.
            DefaultSettings();
        }

        /// <summary>As at a first start: the test host's user settings file is removed and every user setting is back at its default.</summary>
        private static void DefaultSettings()
        {
            string local = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            // The search goes down all folders under local application data but only deletes
            // user.config files whose path holds the test assembly's name.
            foreach (string file in Directory.GetFiles(local, "user.config", SearchOption.AllDirectories).Where(f => f.Contains("Dune_Explorer_2.Tests")))
                File.Delete(file);
            // With the user file gone, Reload puts every user setting back at its default.
            Properties.Settings.Default.Reload();
        }

        private static T Find<T>(Form form, string name) where T : Control
        {
            // Passing true searches inside nested containers. If no control has the name, indexing
            // the empty result throws.
            return (T)form.Controls.Find(name, true)[0];
        }

        private static void Click(Form form, string button)
        {
            // PerformClick only clicks a button that can be selected, which needs its form shown.
            form.Show();
            Find<Button>(form, button).PerformClick();
            form.Dispose();
        }

        private string Provider(string name, string language, bool background)
        {
            string path = Path.Combine(dir, name + ".dll.ini");
            // The background flag is written as the text true or false, so one provider supports
            // backgrounds and the other does not.
            File.WriteAllText(path, "<MyMPConfig><Name>" + name + "</Name><HomePage>http://localhost/</HomePage><Language>" + language +
                "</Language><SupportsCover>true</SupportsCover><SupportsPlot>true</SupportsPlot><SupportsBackground>" +
                (background ? "true" : "false") + "</SupportsBackground></MyMPConfig>");
            return path;
        }

        [Fact]
        public void ParametersOkSavesTheChoicesAndReopensWithThem()
        {
            Directory.CreateDirectory(dir);
            StringCollection files = new StringCollection();
            files.Add(Provider("CineA", "fr", false));
            files.Add(Provider("CineB", "en", true));
            // Settings are reset after the files are written and before the dialog is built, so it
            // opens with first-start choices: PNG and size 300.
            DefaultSettings();

            frmParameters param = new frmParameters(files);
            ListView list = Find<ListView>(param, "lstUserProviders");
            // Rows follow the order of files, so row 1 is CineB. Its columns read name, language,
            // then X in the three support columns.
            Assert.Equal(new[] { "CineB", "en", "X", "X", "X" }, new[] { 0, 1, 2, 3, 4 }.Select(i => list.Items[1].SubItems[i].Text));
            // CineA's fifth column is blank because its background flag is false.
            Assert.Equal("", list.Items[0].SubItems[4].Text);
            Assert.True(Find<RadioButton>(param, "rbtnPNG").Checked);
            Assert.True(Find<RadioButton>(param, "rbtn300").Checked);
            list.Items[1].Checked = true;
            Find<RadioButton>(param, "rbtnJPG").Checked = true;
            Find<RadioButton>(param, "rbtn200").Checked = true;
            Find<CheckBox>(param, "chkAutoLaunch").Checked = true;
            Find<CheckBox>(param, "chkSaveSynoInfo").Checked = false;
            Click(param, "btnOk");

            // Reload reads the values back from storage, so these checks prove Ok saved them and
            // did not only set them in memory.
            Properties.Settings.Default.Reload();
            Assert.Equal(new[] { "CineB" }, Properties.Settings.Default.UserProviders.Cast<string>());
            Assert.Equal("jpg", Properties.Settings.Default.UserImageFormat);
            Assert.Equal(200, Properties.Settings.Default.UserDefautIconSize);
            Assert.True(Properties.Settings.Default.UserAutoLaunch);
            Assert.False(Properties.Settings.Default.UserSaveSynoInfo);
            Assert.Equal("en-US", Properties.Settings.Default.UserLanguage);
            Assert.Equal("Classic", Properties.Settings.Default.UserDefaultIconTemplate);

            // A second dialog built from the saved settings must show the same choices again.
            param = new frmParameters(files);
            list = Find<ListView>(param, "lstUserProviders");
            Assert.False(list.Items[0].Checked);
            Assert.True(list.Items[1].Checked);
            Assert.True(Find<RadioButton>(param, "rbtnJPG").Checked);
            Assert.True(Find<RadioButton>(param, "rbtn200").Checked);
            param.Dispose();
        }

        [Fact]
        public void EditorChangesTheSynopsisOnlyOnOk()
        {
            Synopsis syno = new Synopsis("Alien", "Alien", "1979", "Sigourney Weaver", "Ridley Scott", "In space.", "Horror", 117);
            frmEditSynopsis edit = new frmEditSynopsis(syno);
            Assert.Equal("Ridley Scott", Find<TextBox>(edit, "txtDirector").Text);
            Assert.Equal(117, Find<NumericUpDown>(edit, "numDuration").Value);
            Find<TextBox>(edit, "txtTitle").Text = "Changed";
            // Cancel must leave the given synopsis as it was, even though its title box was
            // edited.
            Click(edit, "btnCancel");
            Assert.Equal("Alien", syno.title);

            edit = new frmEditSynopsis(syno);
            Find<TextBox>(edit, "txtPlot").Text = "Nobody hears.";
            Find<NumericUpDown>(edit, "numDuration").Value = 116;
            Find<TextBox>(edit, "txtCustom").Text = "Director's cut";
            Click(edit, "btnOk");
            // Ok writes into the very object that was passed in. The title, which was not touched,
            // keeps its value.
            Assert.Same(syno, edit.synopsis);
            Assert.Equal("Nobody hears.", syno.plot);
            Assert.Equal(116, syno.duration);
            Assert.Equal("Director's cut", syno.custom);
            Assert.Equal("Alien", syno.title);
        }

        [Fact]
        public void EditorGivenNoSynopsisReturnsANewOne()
        {
            // Given null, Ok returns a new synopsis. Boxes left alone give an empty plot and a
            // duration of 0.
            frmEditSynopsis edit = new frmEditSynopsis(null);
            Find<TextBox>(edit, "txtTitle").Text = "Home movie";
            Find<TextBox>(edit, "txtYear").Text = "2010";
            Click(edit, "btnOk");
            Assert.Equal("Home movie", edit.synopsis.title);
            Assert.Equal("2010", edit.synopsis.year);
            Assert.Equal("", edit.synopsis.plot);
            Assert.Equal(0, edit.synopsis.duration);
        }
    }
}
