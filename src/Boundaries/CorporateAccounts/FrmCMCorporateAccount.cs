using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DrariLix.DAL;
using DrariLix.Models;
using Action = DrariLix.Models.Action;

namespace DrariLix.Boundaries.CorporateAccounts
{
    /// <summary>
    /// Lista las subcuentas de las cuentas corporativas de la sucursal del usuario para elegir una.
    /// Se abre como ventana modal (NuevoEnvioGuardar desde la venta, FacturarEnviosCCorp desde la
    /// ventana principal); la subcuenta elegida queda en ReturnSubaccount con DialogResult.OK.
    /// </summary>
    public partial class FrmCMCorporateAccount : Form
    {
        private readonly Action accion;
        private CtrlCorporateAccount ctrlCorporateAccount = new CtrlCorporateAccount();
        private Dictionary<long, Subaccount> subaccounts = new Dictionary<long, Subaccount>();
        private DataTable dataTable;

        /// <summary>
        /// Subcuenta elegida (con MasterAccount = su cuenta corporativa) cuando la ventana cierra con
        /// DialogResult.OK.
        /// </summary>
        public Subaccount ReturnSubaccount { get; private set; }

        public FrmCMCorporateAccount(Action accion)
        {
            InitializeComponent();

            this.accion = accion;
            Text = accion == Action.FacturarEnviosCCorp ? "Elegir la subcuenta a facturar" : "Buscar cuenta corporativa";
        }

        private void FrmCMCorporateAccount_Load(object sender, EventArgs e)
        {
            CargarDatos();
        }

        private void CargarDatos()
        {
            dataTable = new DataTable();
            dataTable.Columns.Add("Núm. de Cuenta", typeof(long));
            dataTable.Columns.Add("Cuenta Corporativa", typeof(long));
            dataTable.Columns.Add("Usuario", typeof(string));
            dataTable.Columns.Add("Contacto", typeof(string));
            dataTable.Columns.Add("Compañía", typeof(string));
            dataTable.Columns.Add("Tipo de Cuenta", typeof(string));
            dataTable.Columns.Add("Días de Crédito", typeof(int));
            dataTable.Columns.Add("Saldo", typeof(decimal));
            dataTable.Columns.Add("Habilitada", typeof(bool));
            subaccounts.Clear();

            foreach (CorporateAccount corporateAccount in ctrlCorporateAccount.GetCorporateAccountsByOfficeId(FrmMain.loggedUser.Empleado.Office.OfficeId))
            {
                foreach (Subaccount subaccount in corporateAccount.Subaccounts)
                {
                    subaccount.MasterAccount = corporateAccount;
                    subaccounts[subaccount.SubaccountId] = subaccount;

                    // CreditDays: > 0 credit, -2 prepaid (see FrmNewShipment.btnAceptar_Click).
                    string tipo = corporateAccount.CreditDays > 0 ? "CRÉDITO" : corporateAccount.CreditDays == -2 ? "CRÉDITO PREPAGO" : "CONTADO";
                    dataTable.Rows.Add(subaccount.SubaccountId, corporateAccount.CorporateAccountId, subaccount.UserName,
                        subaccount.MainContact.ContactName, subaccount.MainContact.Company, tipo, corporateAccount.CreditDays,
                        subaccount.Balance.Amount, subaccount.Enabled);
                }
            }

            dgvSubaccounts.DataSource = dataTable;
            txtFiltro_TextChanged(null, null);
        }

        private void txtFiltro_TextChanged(object sender, EventArgs e)
        {
            if (dataTable == null)
            {
                return;
            }

            string filtro = txtFiltro.Text.Trim().Replace("'", "''").Replace("[", "[[]").Replace("*", "[*]").Replace("%", "[%]");
            dataTable.DefaultView.RowFilter = string.IsNullOrEmpty(filtro) ? "" : string.Format(
                "CONVERT([Núm. de Cuenta], 'System.String') LIKE '%{0}%' OR CONVERT([Cuenta Corporativa], 'System.String') LIKE '%{0}%' OR [Usuario] LIKE '%{0}%' OR [Contacto] LIKE '%{0}%' OR [Compañía] LIKE '%{0}%'",
                filtro);
            lblResultados.Text = string.Format("Subcuentas: {0}", dataTable.DefaultView.Count);
        }

        private void btnSeleccionar_Click(object sender, EventArgs e)
        {
            if (dgvSubaccounts.CurrentRow == null)
            {
                MessageBox.Show("Seleccione una subcuenta para continuar.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            long subaccountId = Convert.ToInt64(dgvSubaccounts.CurrentRow.Cells["Núm. de Cuenta"].Value);
            ReturnSubaccount = subaccounts[subaccountId];
            DialogResult = DialogResult.OK;
        }

        private void dgvSubaccounts_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex > -1)
            {
                btnSeleccionar_Click(sender, e);
            }
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
