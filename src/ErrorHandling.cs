/*
 * Shows an exception to the user in a warning message box, joining localized headings from the
 * Messages resources with the exception's message and stack trace.
 */
using System.Windows.Forms;
using System.Resources;
using System;
using System.Reflection;

namespace Dune_Explorer_2
{
    public static class ErrorHandling
    {

        public static void HandleError(Exception ex)
        {
            ResourceManager resMsg = new ResourceManager("Dune_Explorer_2.Forms.Messages", Assembly.GetExecutingAssembly());

            MessageBox.Show(resMsg.GetString("msgErrorUnhandled") + "\n" + ex.Message + "\n\n" + resMsg.GetString("msgErrorPile") + "\n" + ex.StackTrace, resMsg.GetString("msgError"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }
}
