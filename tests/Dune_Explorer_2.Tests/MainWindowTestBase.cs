using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Xml.Serialization;
using Dune_Explorer_2.Properties;
using Xunit;

// WinForms under Mono runs one UI thread at a time: forms built by tests on parallel threads
// starve one another of their messages, so the test classes run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Dune_Explorer_2.Tests
{
    /// <summary>
    /// A temporary library folder, settings that are put back after each test, and the main window
    /// as the program builds it (providers and templates from the test output, since
    /// Application.StartupPath is the test host's folder here).
    /// </summary>
    public abstract class MainWindowTestBase : IDisposable
    {
        protected readonly string root = Path.Combine(Path.GetTempPath(), "dune-test-" + Guid.NewGuid().ToString("N"));
        private readonly Dictionary<string, object> settings = new Dictionary<string, object>();

        protected MainWindowTestBase()
        {
            Directory.CreateDirectory(root);
        }

        public void Dispose()
        {
            foreach (KeyValuePair<string, object> setting in settings)
                Settings.Default[setting.Key] = setting.Value;
            Directory.Delete(root, true);
        }

        protected void Set(string name, object value)
        {
            if (!settings.ContainsKey(name))
                settings[name] = Settings.Default[name];
            Settings.Default[name] = value;
        }

        protected frmMain MainWindow()
        {
            Set("ProvidersFolder", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Providers"));
            ShippedTemplates();
            Set("ScanFilename", Path.Combine(root, "Scan.xml"));
            Set("UserShowOnStartup", false);
            Set("UserDefaultIconTemplate", "Classic");
            Set("UserDefaultSynopsisTemplate", "Classic");
            frmMain form = new frmMain();
            // Shown, so that the "modified" label can be visible.
            form.Show();
            return form;
        }

        /// <summary>
        /// The templates read their pictures under Application.StartupPath, which is the test
        /// host's folder here; an absolute folder setting makes Path.Combine use the shipped copy.
        /// </summary>
        protected void ShippedTemplates()
        {
            Set("IconsTemplateFolder", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "IconTemplates"));
            Set("SynopsisTemplateFolder", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SynopsisTemplates"));
        }

        protected static T Load<T>(string folder, string file)
        {
            using (TextReader reader = new StreamReader(Path.Combine(folder, file)))
                return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
        }

        /// <summary>A picture of one colour.</summary>
        protected static Bitmap Picture(int width, int height, Color color)
        {
            Bitmap b = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(b)) g.Clear(color);
            return b;
        }

        protected static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        protected static void SetField(object form, string name, object value)
        {
            form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, value);
        }

        protected static object Call(object form, string method, params object[] args)
        {
            return form.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, args);
        }
    }
}
