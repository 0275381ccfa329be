using System;
using System.Windows.Forms;
using DrariLix.DAL;
using DrariLix.Models;
using Action = DrariLix.Models.Action;

namespace DrariLix.Boundaries.EnviosBoundary
{
    /// <summary>
    /// Edits the general data of one shipment, the columns CtrlShipment.UpdateEnvios writes: date,
    /// subaccount, seller, amount received, payment form, invoiced flag and notes. Sender,
    /// recipient, total and cancellation are shown only; they have their own actions in the list.
    /// formMode is the mode of the list that opened it: walk-in shipments (ClientesMostrador)
    /// keep their subaccount. With soloLectura nothing can be changed (shipment details).
    /// </summary>
    public partial class FrmModificarEnvio : Form
    {
        private readonly CtrlShipment ctrlShipment = new CtrlShipment();
        private readonly Action formMode;
        private readonly long shipmentId;
        private readonly bool soloLectura;
        private Shipment shipment;

        public FrmModificarEnvio(Action formMode, long shipmentId, bool soloLectura = false)
        {
            InitializeComponent();
            this.formMode = formMode;
            this.shipmentId = shipmentId;
            this.soloLectura = soloLectura;
        }

        private void FrmModificarEnvio_Load(object sender, EventArgs e)
        {
            shipment = ctrlShipment.GetEnvioByIdEnvio(shipmentId);
            // A missing shipment comes back with ShipmentId 0 rather than null, so the form closes
            // from Load before any field reads it.
            if (shipment.ShipmentId == 0)
            {
                MessageBox.Show("No se ha encontrado el envío seleccionado.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Close();
                return;
            }

            Text = soloLectura ? string.Format("Detalles del envío {0}", shipmentId) : string.Format("Modificar envío {0}", shipmentId);
            txtNumTicket.Text = Convert.ToString(shipment.ShipmentId);
            dtpFecha.Value = shipment.ShipmentDate;
            txtSubcuenta.Text = Convert.ToString(shipment.Subaccount.SubaccountId);
            txtVendedor.Text = shipment.User.UserName;
            txtRemitente.Text = shipment.Sender.ContactName;
            txtDestinatario.Text = shipment.Recipient.ContactName;
            txtTotalAPagar.Text = shipment.Payment.TotalAmount.Amount.ToString("0.00");
            txtTotalRecibido.Text = shipment.Payment.PaidAmount.Amount.ToString("0.00");
            // SelectedItem only selects a value already in Items, so a stored payment form outside
            // the list is added first; otherwise SelectedItem stays null and Guardar refuses the
            // save.
            if (!string.IsNullOrEmpty(shipment.Payment.PaymentForm) && !cbFormaDePago.Items.Contains(shipment.Payment.PaymentForm))
                cbFormaDePago.Items.Add(shipment.Payment.PaymentForm);
            cbFormaDePago.SelectedItem = shipment.Payment.PaymentForm;
            cbFacturado.Checked = shipment.HasInvoiceIssued;
            // Cancelled is shown as the inverse of Enabled and is never written back here.
            cbCancelado.Checked = !shipment.Enabled;
            txtNotas.Text = shipment.Notes;

            // Walk-in shipments keep their subaccount, so the field is locked for that list mode
            // as well as in read-only mode.
            txtSubcuenta.ReadOnly = soloLectura || formMode == Action.ClientesMostrador;
            if (soloLectura)
            {
                dtpFecha.Enabled = false;
                txtVendedor.ReadOnly = true;
                txtTotalRecibido.ReadOnly = true;
                cbFormaDePago.Enabled = false;
                cbFacturado.Enabled = false;
                txtNotas.ReadOnly = true;
                btnGuardar.Visible = false;
                btnCancelar.Text = "Cerrar";
            }
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            long subaccountId;
            decimal totalRecibido;
            if (!long.TryParse(txtSubcuenta.Text, out subaccountId))
            {
                MessageBox.Show("El número de subcuenta no es válido.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Zero is accepted as an amount received; only negatives and unparsable text are
            // rejected.
            if (!decimal.TryParse(txtTotalRecibido.Text, out totalRecibido) || totalRecibido < 0)
            {
                MessageBox.Show("El total recibido no es válido.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (string.IsNullOrWhiteSpace(txtVendedor.Text) || cbFormaDePago.SelectedItem == null)
            {
                MessageBox.Show("Escriba el vendedor y seleccione la forma de pago.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // A changed subaccount must exist; -1 is the walk-in customer.
            if (subaccountId != shipment.Subaccount.SubaccountId && subaccountId != -1 &&
                new CtrlSubaccount().GetSubaccountBySubaccountId(subaccountId).SubaccountId != subaccountId)
            {
                MessageBox.Show(string.Format("No existe la subcuenta {0}.", subaccountId), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The loaded shipment is changed only after every check passes, so a rejected input
            // leaves it as loaded.
            shipment.ShipmentDate = dtpFecha.Value;
            // Only the id is replaced; the other subaccount fields keep the values loaded with the
            // shipment.
            shipment.Subaccount.SubaccountId = subaccountId;
            shipment.User.UserName = txtVendedor.Text.Trim();
            shipment.Payment.PaidAmount.Amount = totalRecibido;
            shipment.Payment.PaymentForm = cbFormaDePago.SelectedItem.ToString();
            shipment.HasInvoiceIssued = cbFacturado.Checked;
            shipment.Notes = txtNotas.Text;

            // On failure the form stays open and the edited values remain in shipment, so pressing
            // Guardar again sends them again.
            if (ctrlShipment.UpdateEnvios(shipment))
            {
                MessageBox.Show("El envío ha sido modificado exitosamente.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                Close();
            }
            else
            {
                MessageBox.Show("Ha ocurrido un error al modificar el envío.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
