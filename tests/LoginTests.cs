/*
 * Drives the login form directly: LogIn types a user and password, clicks the login handler with
 * message boxes captured, and returns the form's DialogResult. The successful case checks the role
 * and office loaded into FrmMain.loggedUser. The refused cases check the message text and that no
 * user was set.
 */
using System.Linq;
using System.Windows.Forms;
using DrariLix.Boundaries;
using DrariLix.Boundaries.Autenticacion;
using Xunit;

namespace DrariLix.Tests
{
    public class LoginTests
    {
        static DialogResult LogIn(string user, string password, out string message)
        {
            var form = new FrmIniciarSesion();
            form.Show();
            App.Field<TextBox>(form, "txtUsuario").Text = user;
            App.Field<TextBox>(form, "txtContrasena").Text = password;
            // The logged user is cleared before the click, so a user left over from an earlier
            // test cannot make the assertions on FrmMain.loggedUser pass by accident.
            FrmMain.loggedUser = null;
            // All captured message texts are joined with "|" into one string, so the tests can
            // search it with Assert.Contains.
            message = string.Join("|", Dialogs.Run(() => App.Click(form, "btnIniciarSesion_Click")));
            DialogResult result = form.DialogResult;
            form.Dispose();
            return result;
        }

        [Fact]
        public void TheAdministratorLogsInWithRoleAndOffice()
        {
            Assert.Equal(DialogResult.OK, LogIn("admin", "admin123", out _));
            Assert.Equal("SUPER ADMINISTRADOR", FrmMain.loggedUser.Role);
            Assert.Equal(1, FrmMain.loggedUser.Empleado.Office.OfficeId);
        }

        [Fact]
        public void AWrongPasswordADisabledUserAndAnEmptyFieldAreRefused()
        {
            Assert.NotEqual(DialogResult.OK, LogIn("admin", "otra", out string wrong));
            Assert.Contains("incorrectos", wrong);
            Assert.NotEqual(DialogResult.OK, LogIn("baja", "baja123", out string disabled));
            Assert.Contains("deshabilitado", disabled);
            Assert.NotEqual(DialogResult.OK, LogIn("admin", "", out string empty));
            Assert.Contains("contraseña", empty);
            // After three refused attempts in a row, no user may have been stored.
            Assert.Null(FrmMain.loggedUser);
        }
    }
}
