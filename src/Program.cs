using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

namespace Dune_Explorer_2
{
    static class Program
    {
        /// <summary>
        /// The UI culture follows the user's language before the main window is created, so its
        /// resources and the messages load in that language.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(Properties.Settings.Default.UserLanguage);
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmMain());
        }
    }
}
