/*
 * Starts the desktop application: it sets up rendering, loads the native SQL Server type
 * libraries, creates the main form, and runs it only after the login dialog closes with OK.
 */
using DrariLix.Boundaries;
using DrariLix.Boundaries.Autenticacion;
using System;
using System.Windows.Forms;

namespace DrariLix
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            SqlServerTypes.Utilities.LoadNativeAssemblies(AppDomain.CurrentDomain.BaseDirectory);
            // The main form is shown and hidden at once, so it already exists, out of sight, while
            // the user logs in.
            FrmMain frmMain = new FrmMain();
            frmMain.Show();
            frmMain.Hide();
            FrmIniciarSesion frmIniciarSesion = new FrmIniciarSesion();

            // Any other dialog result, such as closing the login window, lets Main return, and the
            // application ends without running the main form.
            if (frmIniciarSesion.ShowDialog() == DialogResult.OK)
            {
                Application.Run(frmMain);
            }
        }
    }
}
