using System;
using System.Windows.Forms;
using DrariLix.DAL;
using DrariLix.Models;

namespace DrariLix.Boundaries.Autenticacion
{
    public partial class FrmIniciarSesion : Form
    {
        CtrlUser ctrlUser = new CtrlUser();

        public FrmIniciarSesion()
        {
            InitializeComponent();
        }

        private void btnIniciarSesion_Click(object sender, EventArgs e)
        {
            if (txtUsuario.Text.Trim() == "" || txtContrasena.Text == "")
            {
                MessageBox.Show("Escriba su usuario y su contraseña.", "Iniciar sesión", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            User user = ctrlUser.AutenticarUsuario(txtUsuario.Text.Trim(), new User { Password = txtContrasena.Text }.Password);

            if (user == null)
            {
                MessageBox.Show("Usuario o contraseña incorrectos.", "Iniciar sesión", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtContrasena.Clear();
                return;
            }

            if (!user.Enabled || !user.Empleado.Enabled || !user.Empleado.Office.Enabled)
            {
                MessageBox.Show("El usuario está deshabilitado.", "Iniciar sesión", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            FrmMain.loggedUser = user;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
