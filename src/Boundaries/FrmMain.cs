using System;
using System.Windows.Forms;
using DrariLix.Models;
using DrariLix.Boundaries.EnviosBoundary;
using Action = DrariLix.Models.Action;

namespace DrariLix.Boundaries
{
    public partial class FrmMain : Form
    {
        private static FrmMain instancia;
        public static User loggedUser;

        public FrmMain()
        {
            InitializeComponent();
            instancia = this;
        }

        public static FrmMain GetInstancia()
        {
            return instancia;
        }

        private void MostrarFormulario(Form form)
        {
            form.MdiParent = this;
            form.Show();
        }
    }
}
