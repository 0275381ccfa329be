/*
 * MDI main window. Each menu item creates a new child form and shows it inside this window. The
 * corporate billing item first asks for a subaccount in a modal dialog. The class also holds the
 * logged-in user in a static field that other forms read, and keeps the last constructed instance
 * for static lookup.
 */
using System;
using System.Windows.Forms;
using DrariLix.Models;
using DrariLix.Boundaries.EnviosBoundary;
using Action = DrariLix.Models.Action;

namespace DrariLix.Boundaries
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// Set by the constructor. The last FrmMain built replaces any earlier one, and the field
        /// is null until one exists.
        /// </summary>
        private static FrmMain instancia;
        /// <summary>
        /// The billing list and the ticket form read this to find the user's employee and office.
        /// </summary>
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

        /// <summary>
        /// MdiParent is set before Show so the form opens as a child. This needs IsMdiContainer,
        /// which the designer sets.
        /// </summary>
        private void MostrarFormulario(Form form)
        {
            form.MdiParent = this;
            form.Show();
        }

        private void menuNuevoEnvio_Click(object sender, EventArgs e)
        {
            MostrarFormulario(new FrmNewShipment());
        }

        private void menuListadoDeGuias_Click(object sender, EventArgs e)
        {
            MostrarFormulario(new FrmCMEnvio(Action.ListadoDeGuias));
        }

        private void menuClientesMostrador_Click(object sender, EventArgs e)
        {
            MostrarFormulario(new FrmCMEnvio(Action.ClientesMostrador));
        }

        private void menuCuentasCorporativas_Click(object sender, EventArgs e)
        {
            MostrarFormulario(new FrmCMEnvio(Action.CorporateAccounts));
        }

        private void menuFacturarEnviosCCorp_Click(object sender, EventArgs e)
        {
            // The picker is disposed when this block ends. The shipment list opens only on OK with
            // a subaccount chosen, and it gets the subaccount id and its master corporate account
            // id.
            using (CorporateAccounts.FrmCMCorporateAccount frm = new CorporateAccounts.FrmCMCorporateAccount(Action.FacturarEnviosCCorp))
            {
                if (frm.ShowDialog() == DialogResult.OK && frm.ReturnSubaccount != null)
                {
                    Subaccount subaccount = frm.ReturnSubaccount;
                    MostrarFormulario(new FrmCMEnvio(Action.FacturarEnviosCCorp, subaccount.SubaccountId, subaccount.MasterAccount.CorporateAccountId));
                }
            }
        }
    }
}
