using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DrariLix.DAL;
using DrariLix.Models;
using DrariLix.Utilities;

namespace DrariLix.Boundaries.EnviosBoundary
{
    /// <summary>
    /// Writes an e-mail with the status of every package of one shipment and sends it through
    /// GlobalUtility.SendEmail. The addresses, subject and text are filled from the shipment and
    /// can be edited before sending.
    /// </summary>
    public partial class FrmEnviarCorreoDeEstatus : Form
    {
        private readonly CtrlShipment ctrlShipment = new CtrlShipment();
        private readonly long shipmentId;

        public FrmEnviarCorreoDeEstatus(long shipmentId)
        {
            InitializeComponent();
            this.shipmentId = shipmentId;
        }

        private void FrmEnviarCorreoDeEstatus_Load(object sender, EventArgs e)
        {
            Shipment shipment = ctrlShipment.GetEnvioByIdEnvio(shipmentId);
            shipment.Packages = ctrlShipment.GetDetallePaquetesByIdEnvio(shipmentId);

            txtPara.Text = string.Join("; ", new[] { shipment.Sender.Email, shipment.Recipient.Email }.Where(c => !string.IsNullOrWhiteSpace(c)).Distinct());
            txtAsunto.Text = string.Format("Estatus de su envío con número de ticket {0}", shipmentId);
            txtMensaje.Text = GetCuerpoDelCorreo(shipment);
        }

        private string GetCuerpoDelCorreo(Shipment shipment)
        {
            StringBuilder cuerpo = new StringBuilder();
            cuerpo.AppendLine(string.Format("Estimado(a) {0}:", shipment.Sender.ContactName));
            cuerpo.AppendLine();
            cuerpo.AppendLine(string.Format("Le informamos el estatus de su envío con número de ticket {0} del {1:dd/MM/yyyy}, con destino a {2} ({3}, {4}):",
                shipment.ShipmentId, shipment.ShipmentDate, shipment.Recipient.ContactName, shipment.Recipient.City, shipment.Recipient.State));
            cuerpo.AppendLine();
            foreach (Package package in shipment.Packages)
            {
                string estatus;
                if (package.IsDelivered)
                    estatus = string.Format("ENTREGADO el {0:dd/MM/yyyy}{1}", package.DeliveryDate,
                        string.IsNullOrWhiteSpace(package.ReceivedBy) ? "" : ", recibió " + package.ReceivedBy);
                else if (package.IsPickedUp)
                    estatus = "EN TRÁNSITO";
                else
                    estatus = "DOCUMENTADO, EN ESPERA DE RECOLECCIÓN";

                cuerpo.AppendLine(string.Format("- Guía {0} ({1}, {2}): {3}",
                    string.IsNullOrWhiteSpace(package.TrackingNumber) ? "por asignar" : package.TrackingNumber,
                    package.Service.Carrier.CarrierName, package.Service.ServiceName, estatus));
            }
            cuerpo.AppendLine();
            cuerpo.AppendLine("Gracias por su preferencia.");
            return cuerpo.ToString();
        }

        private void btnEnviar_Click(object sender, EventArgs e)
        {
            List<string> destinatarios = txtPara.Text.Split(new[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(c => c.Trim()).Where(c => c.Length > 0).ToList();
            if (destinatarios.Count == 0)
            {
                MessageBox.Show("Escriba al menos un correo electrónico.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            Cursor = Cursors.WaitCursor;
            OperationResult result = new GlobalUtility().SendEmail(destinatarios, new List<string>(), txtAsunto.Text, txtMensaje.Text, null, false);
            Cursor = Cursors.Arrow;

            if (result.IsSuccessful)
            {
                MessageBox.Show("El correo de estatus ha sido enviado exitosamente.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                Close();
            }
            else
            {
                MessageBox.Show("Ha ocurrido un error al enviar el correo. " + result.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
