using System;
using System.Windows.Forms;
using DrariLix.DAL;
using DrariLix.Models;

namespace DrariLix.Boundaries.EnviosBoundary
{
    /// <summary>
    /// Records a partial payment on one shipment: the amount typed is added to what the shipment
    /// has already received, and the new paid amount is stored with CtrlShipment.ActualizarSaldo.
    /// </summary>
    public partial class FrmAbonarPago : Form
    {
        private readonly CtrlShipment ctrlShipment = new CtrlShipment();
        private readonly long shipmentId;
        private decimal totalAPagar;
        private decimal totalRecibido;

        public FrmAbonarPago(long shipmentId)
        {
            InitializeComponent();
            this.shipmentId = shipmentId;
        }

        private void FrmAbonarPago_Load(object sender, EventArgs e)
        {
            CargarSaldo();
        }

        private void CargarSaldo()
        {
            Shipment shipment = ctrlShipment.GetEnvioByIdEnvio(shipmentId);
            totalAPagar = shipment.Payment.TotalAmount.Amount;
            totalRecibido = shipment.Payment.PaidAmount.Amount;

            txtNumTicket.Text = Convert.ToString(shipmentId);
            txtTotalAPagar.Text = string.Format("{0:C}", totalAPagar);
            txtTotalRecibido.Text = string.Format("{0:C}", totalRecibido);
            txtSaldoPorPagar.Text = string.Format("{0:C}", SaldoPorPagar());
            txtAbono.Text = string.Empty;
        }

        private decimal SaldoPorPagar()
        {
            decimal saldo = totalAPagar - totalRecibido;
            return saldo < 0 ? 0 : saldo;
        }

        private void btnAbonar_Click(object sender, EventArgs e)
        {
            decimal abono;
            if (!decimal.TryParse(txtAbono.Text, out abono) || abono <= 0)
            {
                MessageBox.Show("Escriba un monto a abonar mayor a cero.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (abono > SaldoPorPagar())
            {
                MessageBox.Show(string.Format("El abono no puede ser mayor al saldo por pagar ({0:C}).", SaldoPorPagar()), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (MessageBox.Show(string.Format("¿Desea abonar {0:C} al envío con el número de ticket {1}?", abono, shipmentId), "Confirmación", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) != DialogResult.OK)
                return;

            // ActualizarSaldo overwrites the paid amount, so the new total received is sent.
            if (ctrlShipment.ActualizarSaldo(shipmentId, (double)(totalRecibido + abono)))
            {
                MessageBox.Show("El abono ha sido registrado exitosamente.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                Close();
            }
            else
            {
                MessageBox.Show("Ha ocurrido un error al registrar el abono.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void txtAbono_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar) && e.KeyChar != '.' && e.KeyChar != ',')
            {
                e.Handled = true;
            }
        }
    }
}
