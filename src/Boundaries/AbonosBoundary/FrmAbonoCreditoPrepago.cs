using System;
using System.Windows.Forms;
using DrariLix.DAL;
using DrariLix.Models;

namespace DrariLix.Boundaries.AbonosBoundary
{
    /// <summary>
    /// Abono de crédito prepago a una subcuenta: un movimiento positivo 'PREPAID CREDIT' en su
    /// estado de cuenta (AccountStatements). El saldo prepago es la suma de esos movimientos por
    /// moneda y por tipo de envío (nacional o internacional), y cada venta lo descuenta con un
    /// movimiento negativo (FrmNewShipment.ProcessPrepaidCreditPayment).
    /// </summary>
    public partial class FrmAbonoCreditoPrepago : Form
    {
        private const string ENVIOS_NACIONALES = "ENVÍOS NACIONALES";
        private const string ENVIOS_INTERNACIONALES = "ENVÍOS INTERNACIONALES";

        private readonly long subaccountId;

        public FrmAbonoCreditoPrepago(long subaccountId)
        {
            InitializeComponent();

            this.subaccountId = subaccountId;
        }

        private void FrmAbonoCreditoPrepago_Load(object sender, EventArgs e)
        {
            Subaccount subaccount = new CtrlSubaccount().GetSubaccountBySubaccountId(subaccountId);
            lblSubaccount.Text = string.Format("{0} - {1}", subaccountId, subaccount.UserName);
            lblMinimo.Text = string.Format("Abono mínimo: ${0:0.00}", _ConstSistema.MINIMUM_PREPAID_CREDIT_DEPOSIT_AMOUNT);
            cbCurrency.Text = _ConstSistema.MONEDA_MEXICO;
            cbTipoDeEnvio.Text = ENVIOS_NACIONALES;
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            decimal amount;
            if (!decimal.TryParse(txtAmount.Text, out amount) || amount < _ConstSistema.MINIMUM_PREPAID_CREDIT_DEPOSIT_AMOUNT)
            {
                MessageBox.Show(string.Format("El importe del abono debe ser de al menos ${0:0.00}.", _ConstSistema.MINIMUM_PREPAID_CREDIT_DEPOSIT_AMOUNT), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (string.IsNullOrWhiteSpace(cbFormaDePago.Text) || string.IsNullOrWhiteSpace(cbCurrency.Text) || string.IsNullOrWhiteSpace(cbTipoDeEnvio.Text))
            {
                MessageBox.Show("Complete los campos obligatorios.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (MessageBox.Show(string.Format("¿Desea abonar ${0:0.00} {1} de crédito prepago para {2} a la cuenta {3}?", amount, cbCurrency.Text, cbTipoDeEnvio.Text.ToLower(), subaccountId),
                "Confirmación", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) != DialogResult.OK)
            {
                return;
            }

            bool isNational = cbTipoDeEnvio.Text == ENVIOS_NACIONALES;

            AccountStatement accountStatement = new AccountStatement();
            accountStatement.SubaccountId = subaccountId;
            accountStatement.ShipmentId = 0;
            accountStatement.Date = DateTime.Now;
            accountStatement.IsANationalTransaction = isNational;
            // A deposit is a positive movement; each sale is charged as a negative one.
            accountStatement.TransactionMoney.Amount = amount;
            accountStatement.TransactionMoney.Currency = cbCurrency.Text;
            accountStatement.TaxRate = isNational ? _ConstSistema.NATIONAL_TAX_RATE : _ConstSistema.INTERNATIONAL_TAX_RATE;
            accountStatement.TransactionType = AccountStatementTransactionType.PREPAID_CREDIT;
            accountStatement.Notes = txtNotes.Text.Trim();
            accountStatement.CreatedByUser.UserName = FrmMain.loggedUser.UserName;
            accountStatement.VendorUser.UserName = FrmMain.loggedUser.UserName;
            // The cash closing groups the PREPAID CREDIT movements by this payment form.
            accountStatement.PaymentForm = cbFormaDePago.Text;
            accountStatement.HasInvoiceIssued = false;

            if (new CtrlAccountStatement().InsertAccountStatement(accountStatement))
            {
                MessageBox.Show("El crédito prepago ha sido abonado exitosamente.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBox.Show("Ha ocurrido un error al abonar el crédito prepago.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void txtAmount_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Digits, control keys and one period after the first digit.
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
            {
                if (e.KeyChar != '.' || txtAmount.Text.Contains(".") || string.IsNullOrWhiteSpace(txtAmount.Text))
                {
                    e.Handled = true;
                }
            }
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
