/*
 * Event handlers for the shipment management form's buttons and menu items, plus the background
 * work some of them start. Single-shipment actions read the form's shipmentId field, where 0 means
 * no shipment is selected. They either open a child window inside the main MDI form or act through
 * ctrlShipment. Multi-row actions read the selected rows of dgvShipments by column caption and
 * refresh the grid after a successful update. Long-running carrier tasks go through
 * StartBackgroundTask, which stores the carrier id and the action in fields, locks the UI and
 * starts bwActionsShipment. DoWork, ProgressChanged and RunWorkerCompleted then read those same
 * fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DrariLix.DAL;
using DrariLix.Models;
using NHunspell;
using System.Data.OleDb;
using DrariLix.Boundaries.Contacts;
using DrariLix.Utilities;
using System.ComponentModel;
using System.Web.Script.Serialization;
using Action = DrariLix.Models.Action;

namespace DrariLix.Boundaries.EnviosBoundary
{
    public partial class FrmCMEnvio : Form
    {
        // Private method

        private void btnVerDatosRemitente_Click(object sender, EventArgs e)
        {
            // The shipmentId field holds the currently selected ticket; 0 means none, so the
            // handler stops before any lookup.
            if (shipmentId == 0)
            {
                MessageBox.Show("Seleccione un envío para poder continuar.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // Reloads the shipment so the contact form gets the stored sender, not values shown in
            // the grid.
            Shipment shipment = ctrlShipment.GetEnvioByIdEnvio(shipmentId);
            // The sender contact opens in modify mode, so edits in that window apply to the
            // existing contact record.
            FrmContact frmContact = new FrmContact(Action.Modificar, shipment.Sender, false, false);
            // Parenting to the main window's instance makes the contact window an MDI child, not a
            // separate top-level window.
            frmContact.MdiParent = FrmMain.GetInstancia();
            frmContact.Show();
        }

        private void btnLiquidarDeuda_Click(object sender, EventArgs e)
        {
            // Counts only selected rows, so the loop below can index SelectedRows from 0 to
            // rowCount - 1.
            int rowCount = this.dgvShipments.Rows.GetRowCount(DataGridViewElementStates.Selected);

            if (rowCount == 0)
            {
                MessageBox.Show("Seleccione uno o más envíos para poder continuar.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // Each Shipment here is a lightweight carrier holding only the ticket id and the
            // amount to record, not a full shipment loaded from storage.
            List<Shipment> shipments = new List<Shipment>();

            for (int i = 0; i < rowCount; i++)
            {
                Shipment shipment = new Shipment();
                shipment.ShipmentId = Convert.ToInt64(dgvShipments.SelectedRows[i].Cells["Núm. Ticket"].Value);
                // The paid amount is set to the row's "Total a Pagar" value, so a liquidated
                // shipment is recorded as paid in full.
                shipment.Payment.PaidAmount.Amount = Convert.ToDecimal(dgvShipments.SelectedRows[i].Cells["Total a Pagar"].Value);
                shipments.Add(shipment);
            }

            // The confirmation shows the row count and the summed amount. For example, two rows of
            // 100 and 250.50 give "2 envío(s)" and "$350.50".
            DialogResult dr = MessageBox.Show(string.Format("ATENCIÓN: ¿Desea liquidar la deuda de {0} envío(s) con un monto total de ${1}?", Convert.ToString(rowCount), shipments.Sum(x => x.Payment.PaidAmount.Amount).ToString()), "Confirmación", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);

            // Cancelling leaves storage untouched, because the list built above is only sent after
            // confirmation.
            if (dr != DialogResult.OK)
            {
                return;
            }

            // One call updates the balances of every collected shipment. The grid is refreshed
            // only when the call reports success.
            if (ctrlShipment.ActualizarSaldoDeEnvios(shipments))
            {
                MessageBox.Show("Se ha liquidado la deuda de los envíos seleccionados exitosamente.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                btnActualizarTabla_Click(sender, e);
            }
            else
            {
                MessageBox.Show("Ha ocurrido un error al liquidar la deuda de los envíos seleccionados.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void btnMarcarComoNoPagado_Click(object sender, EventArgs e)
        {
            int rowCount = this.dgvShipments.Rows.GetRowCount(DataGridViewElementStates.Selected);

            if (rowCount == 0)
            {
                MessageBox.Show("Seleccione uno o más envíos para poder continuar.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // Same flow as liquidating debt, except the amount written for each shipment is 0.
            List<Shipment> shipments = new List<Shipment>();

            for (int i = 0; i < rowCount; i++)
            {
                Shipment shipment = new Shipment();
                shipment.ShipmentId = Convert.ToInt64(dgvShipments.SelectedRows[i].Cells["Núm. Ticket"].Value);
                // A paid amount of 0 is what marks the shipment as unpaid when
                // ActualizarSaldoDeEnvios stores it.
                shipment.Payment.PaidAmount.Amount = 0;
                shipments.Add(shipment);
            }

            DialogResult dr = MessageBox.Show(string.Format("ATENCIÓN: ¿Desea marcar {0} envío(s) como no pagado(s)?", Convert.ToString(rowCount)), "Confirmación", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);

            if (dr != DialogResult.OK)
            {
                return;
            }

            if (ctrlShipment.ActualizarSaldoDeEnvios(shipments))
            {
                MessageBox.Show("Se han marcado los envíos como no pagados exitosamente.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                btnActualizarTabla_Click(sender, e);
            }
            else
            {
                MessageBox.Show("Ha ocurrido un error al intentar marcar los envíos como no pagados.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void btnGenerarEtiquetasFedex_Click(object sender, EventArgs e)
        {
            // This label action needs exactly one shipment, taken from the shipmentId field rather
            // than from the row selection.
            if (shipmentId == 0)
            {
                MessageBox.Show("Seleccione el número de ticket del envío para continuar.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            FrmGenerarGuias frmGenerarGuias = new FrmGenerarGuias(shipmentId, Action.GenerarGuiasDeFedex, false, 5, true);
            frmGenerarGuias.MdiParent = FrmMain.GetInstancia();
            frmGenerarGuias.Show();
        }

        private void btnCombinarEnvios_Click(object sender, EventArgs e)
        {
            int rowCount = this.dgvShipments.Rows.GetRowCount(DataGridViewElementStates.Selected);

            // Combining needs at least two shipments; a single selected row is rejected.
            if (rowCount < 2)
            {
                MessageBox.Show("Seleccione dos o más envíos para poder continuar.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            List<Shipment> shipments = new List<Shipment>();
            long senderId = 0;
            long recipientId = 0;

            for (int i = 0; i < rowCount; i++)
            {
                // This local shipmentId is the ticket of the current row. It hides the form's
                // shipmentId field for the rest of the loop body.
                long shipmentId = Convert.ToInt64(dgvShipments.SelectedRows[i].Cells["Núm. Ticket"].Value);
                Shipment shipment = ctrlShipment.GetEnvioByIdEnvio(shipmentId);

                // Packages and value-added services are loaded onto each shipment so
                // CombinarEnvios receives complete data for every shipment being merged.
                shipment.Packages = ctrlShipment.GetDetallePaquetesByIdEnvio(shipment.ShipmentId);
                shipment.ValueAddedServices = ctrlShipment.GetDetallesServAdicByIdEnvio(shipment.ShipmentId);

                // The first row sets the reference sender and recipient ids. Every later row must
                // match both of them.
                if (i == 0)
                {
                    senderId = shipment.Sender.Id;
                    recipientId = shipment.Recipient.Id;
                }
                else if (senderId != shipment.Sender.Id || recipientId != shipment.Recipient.Id)
                {
                    // A mismatch aborts before the confirmation, so nothing has been written when
                    // this message appears.
                    MessageBox.Show("Acción cancelada: el remitente o el destinatario no es el mismo en todos los envíos que desea combinar.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                shipments.Add(shipment);
            }

            // The confirmation warns that the merge cannot be undone; only OK goes on to
            // CombinarEnvios.
            DialogResult dr = MessageBox.Show(string.Format("ATENCIÓN: ¿Desea combinar {0} envío(s)? Si continúa la acción no podrá revertirse.", Convert.ToString(rowCount)), "Confirmación", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);

            if (dr != DialogResult.OK)
            {
                return;
            }

            if (ctrlShipment.CombinarEnvios(shipments))
            {
                MessageBox.Show("Los envíos han sido combinados exitosamente.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                btnActualizarTabla_Click(sender, e);
            }
            else
            {
                MessageBox.Show("Ha ocurrido un error al combinar los envíos seleccionados.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void btnCrearEnvioRetorno_Click(object sender, EventArgs e)
        {
            if (shipmentId == 0)
            {
                MessageBox.Show("Seleccione un envío para poder continuar.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // The user confirms the source ticket number before the return shipment is built and
            // inserted.
            DialogResult dr = MessageBox.Show(string.Format("¿Desea crear un envío de retorno del número de ticket {0}?", Convert.ToString(shipmentId)), "Confirmación", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);

            if (dr != DialogResult.OK)
            {
                return;
            }

            this.CrearEnvioDeRetorno(shipmentId);
        }

        /// <summary>
        /// Builds a return shipment from the stored one by swapping sender and recipient. It uses
        /// fresh Contact copies and inserts the result as a new ticket. Reports the outcome to the
        /// user and returns true in both branches.
        /// </summary>
        private bool CrearEnvioDeRetorno(long shipmentId)
        {
            Shipment shipment = this.ctrlShipment.GetEnvioByIdEnvio(shipmentId);
            // The new recipient object is filled from the original recipient, because it becomes
            // the sender of the return shipment. No Id is copied from the original contact.
            Contact recipient = new Contact();
            recipient.ContactName = shipment.Recipient.ContactName;
            recipient.Company = shipment.Recipient.Company;
            // Only this copy gets a GovernmentId of "0" and an empty TaxpayerId; the sender copy
            // below leaves both unset.
            recipient.GovernmentId = "0";
            recipient.TaxpayerId = string.Empty;
            recipient.StreetLine1 = shipment.Recipient.StreetLine1;
            recipient.StreetLine2 = shipment.Recipient.StreetLine2;
            recipient.ZipCode = shipment.Recipient.ZipCode;
            recipient.City = shipment.Recipient.City;
            recipient.County = shipment.Recipient.County;
            recipient.State = shipment.Recipient.State;
            recipient.Country = shipment.Recipient.Country;
            recipient.Phone1 = shipment.Recipient.Phone1;
            recipient.Ext1 = shipment.Recipient.Ext1;
            recipient.Phone2 = shipment.Recipient.Phone2;
            recipient.Ext2 = shipment.Recipient.Ext2;
            recipient.MobilePhone = shipment.Recipient.MobilePhone;
            recipient.Email = shipment.Recipient.Email;
            recipient.Notes = shipment.Recipient.Notes;
            recipient.Enabled = true;
            // The new sender object is filled from the original sender, because it becomes the
            // recipient of the return shipment.
            Contact sender = new Contact();
            sender.ContactName = shipment.Sender.ContactName;
            sender.Company = shipment.Sender.Company;
            sender.StreetLine1 = shipment.Sender.StreetLine1;
            sender.StreetLine2 = shipment.Sender.StreetLine2;
            sender.ZipCode = shipment.Sender.ZipCode;
            sender.City = shipment.Sender.City;
            sender.County = shipment.Sender.County;
            sender.State = shipment.Sender.State;
            sender.Country = shipment.Sender.Country;
            sender.Phone1 = shipment.Sender.Phone1;
            sender.Ext1 = shipment.Sender.Ext1;
            sender.Phone2 = shipment.Sender.Phone2;
            sender.Ext2 = shipment.Sender.Ext2;
            sender.MobilePhone = shipment.Sender.MobilePhone;
            sender.Email = shipment.Sender.Email;
            sender.Notes = shipment.Sender.Notes;
            sender.Enabled = true;
            // Invoice flag, paid amount, date and notes are reset so the return starts unpaid,
            // uninvoiced and dated now, instead of inheriting the original's state.
            shipment.HasInvoiceIssued = false;
            shipment.Payment.PaidAmount.Amount = 0;
            shipment.ShipmentDate = DateTime.Now;
            shipment.Notes = string.Empty;
            // The swap happens only after both copies are complete, so the reads from
            // shipment.Sender and shipment.Recipient above still see the original contacts.
            shipment.Sender = recipient;
            shipment.Recipient = sender;
            shipment.Packages = this.ctrlShipment.GetDetallePaquetesByIdEnvio(shipmentId);

            // Clears every package's tracking number, so the return shipment carries none of the
            // original's tracking numbers until a label is created or added.
            for (int i = 0; i < shipment.Packages.Count; i++)
            {
                shipment.Packages[i].TrackingNumber = "";
            }

            shipment.ValueAddedServices = this.ctrlShipment.GetDetallesServAdicByIdEnvio(shipmentId);

            // The reloaded shipment object is inserted as a new record. On success, result.Id is
            // the new ticket number.
            OperationResult result = ctrlShipment.InsertShipment(shipment, null, null);

            if (result.IsSuccessful)
            {
                MessageBox.Show(string.Format("El envío de retorno ha sido creado exitosamente con el número de ticket {0}. Recuerde generar o agrega la guía del envío de retorno en caso de ser necesario.", result.Id), "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Filtering the grid by the new ticket before refreshing makes the grid show the
                // return shipment on its own.
                this.txtFiltro.Text = Convert.ToString(result.Id);
                this.cbFiltro.Text = "Núm. Ticket";
                btnActualizarTabla_Click(null, null);
            }
            else
            {
                MessageBox.Show("Ha ocurrido un error al crear el envío. " + result.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

            return true;
        }

        private void btnCreateMidedorLabel_Click(object sender, EventArgs e)
        {
            // Each label button below only picks a carrier id and passes it to
            // CreateCarrierLabels. Where the flag is omitted it defaults to true.
            this.CreateCarrierLabels((int)Enumerations.IdCarrier.MIDEDOR);
        }

        private void btnCreatePaquetexpressLabel_Click(object sender, EventArgs e)
        {
            this.CreateCarrierLabels((int)Enumerations.IdCarrier.PAQUETEXPRESS);
        }

        private void btnCreateObritorLabelWithWS_Click(object sender, EventArgs e)
        {
            // The same carrier is reached with true here and with false from
            // btnCreateObritorLabel_Click, which opens the label form in two modes.
            this.CreateCarrierLabels((int)Enumerations.IdCarrier.DHL_OBRITOR, true);
        }

        private void btnCreateEYLabel_Click(object sender, EventArgs e)
        {
            this.CreateCarrierLabels((int)Enumerations.IdCarrier.DHL_EXPRESS_EY, true);
        }

        private void btnCreateObritorLabel_Click(object sender, EventArgs e)
        {
            this.CreateCarrierLabels((int)Enumerations.IdCarrier.DHL_OBRITOR, false);
        }

        private void btnCreateSendExLabel_Click(object sender, EventArgs e)
        {
            this.CreateCarrierLabels((int)Enumerations.IdCarrier.SENDEX);
        }

        private void btnCreateTravisaLabel_Click(object sender, EventArgs e)
        {
            this.CreateCarrierLabels((int)Enumerations.IdCarrier.TRAVISA);
        }

        private void btnCreateFlechaAmLabel_Click(object sender, EventArgs e)
        {
            this.CreateCarrierLabels((int)Enumerations.IdCarrier.FLECHA_AMARILLA);
        }

        private void btnCreateDhlLabel_Click(object sender, EventArgs e)
        {
            // Which carrier id is used depends on selectedCarrierString. An empty value, or a
            // string other than the two compared below, leaves the click with no effect.
            if (string.IsNullOrEmpty(this.selectedCarrierString))
            {
                return;
            }

            if (this.selectedCarrierString == "DHL EXPRESS")
            {
                this.CreateCarrierLabels((int)Enumerations.IdCarrier.DHL_EXPRESS, true);
            }
            else if (this.selectedCarrierString == "DHL")
            {
                this.CreateCarrierLabels((int)Enumerations.IdCarrier.DHL, true);
            }
        }

        private void generarGuíasToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.CreateCarrierLabels((int)Enumerations.IdCarrier.DHL_EXPRESS, true);
        }

        private void btnCreateUpsLabel_Click(object sender, EventArgs e)
        {
            this.CreateCarrierLabels((int)Enumerations.IdCarrier.UPS, true);
        }

        private void btnCreateHappyLabel_Click(object sender, EventArgs e)
        {
            this.CreateCarrierLabels((int)Enumerations.IdCarrier.HAPPYROADLINKS, true);
        }

        private void btnCreateChinaExpressLabel_Click(object sender, EventArgs e)
        {
            this.CreateCarrierLabels((int)Enumerations.IdCarrier.CHINAEXPRESS, true);
        }

        private void btnCreateAmpmLabel_Click(object sender, EventArgs e)
        {
            this.CreateCarrierLabels((int)Enumerations.IdCarrier.AMPM, true);
        }

        private void btnCreateTresGuerrasLabel_Click(object sender, EventArgs e)
        {
            this.CreateCarrierLabels((int)Enumerations.IdCarrier.TRESGUERRAS, true);
        }

        private void btnGenerarGuiaRedpack_Click(object sender, System.EventArgs e)
        {
            this.CreateCarrierLabels((int)Enumerations.IdCarrier.REDPACK, true);
        }

        private void btnGenerarGuiasEstafeta_Click(object sender, EventArgs e)
        {
            this.CreateCarrierLabels((int)Enumerations.IdCarrier.ESTAFETA, true);
        }

        private void btnGenerarFormatoEtiquetaTufesa_Click(object sender, EventArgs e)
        {
            this.CreateCarrierLabels((int)Enumerations.IdCarrier.TUFESA, true);
        }

        /// <summary>
        /// Opens the label generation window for the selected shipment and the given carrier.
        /// createLabelWithWS is passed through unchanged to FrmGenerarGuias.
        /// </summary>
        private void CreateCarrierLabels(int carrierId, bool createLabelWithWS = true)
        {
            // A zero carrier id is rejected with the same message as a missing shipment selection.
            if (shipmentId == 0 || carrierId == 0)
            {
                MessageBox.Show("Seleccione el número de ticket del envío para continuar.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            FrmGenerarGuias frmGenerarGuias = new FrmGenerarGuias(shipmentId, Action.GenerarGuiasDeOtrosProveedores, false, carrierId, createLabelWithWS);
            frmGenerarGuias.MdiParent = FrmMain.GetInstancia();
            frmGenerarGuias.Show();
        }

        private void btnGetCommercialInvoice_Click(object sender, EventArgs e)
        {
            if (shipmentId == 0)
            {
                MessageBox.Show("Seleccione un envío para poder continuar.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // The wait cursor covers only the call that opens the page in the default browser, and
            // is reset right after it.
            this.Cursor = Cursors.WaitCursor;
            // The page is addressed by the shipment id plus a token from
            // GlobalUtility.GenerateTokenFromShipmentId(shipmentId). Both values come from the
            // same selected ticket.
            System.Diagnostics.Process.Start(string.Format("https:////www.shipping-portal.example/Intranet/Logistics/SuccessfulShipment?view=NewShipmentSuccess&shipmentId={0}&isInternationalShipment=true&token={1}", shipmentId, GlobalUtility.GenerateTokenFromShipmentId(shipmentId)));
            this.Cursor = Cursors.Arrow;
        }

        private void btnIdentificarPaquetesRecolectados_Click(object sender, EventArgs e)
        {
            // The handlers below map a carrier and an action onto StartBackgroundTask, which runs
            // the work on bwActionsShipment.
            this.StartBackgroundTask((int)Enumerations.IdCarrier.FEDEX, Action.IdentifyPickedUpPackages);
        }

        private void btnIdentificarRecolectadosRedpack_Click(object sender, EventArgs e)
        {
            this.StartBackgroundTask((int)Enumerations.IdCarrier.REDPACK, Action.IdentifyPickedUpPackages);
        }

        private void btnIdentificarRecolectadosEstafeta_Click(object sender, EventArgs e)
        {
            this.StartBackgroundTask((int)Enumerations.IdCarrier.ESTAFETA, Action.IdentifyPickedUpPackages);
        }

        private void btnIdentifyPickedUpDhl_Click(object sender, EventArgs e)
        {
            this.StartBackgroundTask((int)Enumerations.IdCarrier.DHL, Action.IdentifyPickedUpPackages);
        }

        private void btnIdentifyPickedUpFlechaAm_Click(object sender, EventArgs e)
        {
            this.StartBackgroundTask((int)Enumerations.IdCarrier.FLECHA_AMARILLA, Action.IdentifyPickedUpPackages);
        }

        private void btnIdentifyPickedUpSendEx_Click(object sender, EventArgs e)
        {
            this.StartBackgroundTask((int)Enumerations.IdCarrier.SENDEX, Action.IdentifyPickedUpPackages);
        }

        private void btnIdentifyPickedUpPaquetexpress_Click(object sender, EventArgs e)
        {
            this.StartBackgroundTask((int)Enumerations.IdCarrier.PAQUETEXPRESS, Action.IdentifyPickedUpPackages);
        }

        private void btnIdentifyPickedUpJtExpress_Click(object sender, EventArgs e)
        {
            this.StartBackgroundTask((int)Enumerations.IdCarrier.JT_EXPRESS, Action.IdentifyPickedUpPackages);
        }

        private void obtenerPesosYMedidasRealesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.StartBackgroundTask((int)Enumerations.IdCarrier.REDPACK, Action.GetActualWeightAndDimensions);
        }

        private void btnObtenerPesoReal_Click(object sender, EventArgs e)
        {
            this.StartBackgroundTask((int)Enumerations.IdCarrier.FEDEX, Action.GetActualWeightAndDimensions);
        }

        private void btnGetRealWeightDhl_Click(object sender, EventArgs e)
        {
            this.StartBackgroundTask((int)Enumerations.IdCarrier.DHL, Action.GetActualWeightAndDimensions);
        }

        private void btnGetActualWeightDhlBenddi_Click(object sender, EventArgs e)
        {
            this.StartBackgroundTask((int)Enumerations.IdCarrier.DHL_EXPRESS_BENDDI, Action.GetActualWeightAndDimensions);
        }

        private void btnObtenerPesoyMedidasEstafeta_Click(object sender, EventArgs e)
        {
            this.StartBackgroundTask((int)Enumerations.IdCarrier.ESTAFETA, Action.GetActualWeightAndDimensions);
        }

        private void btnObtenerCentroDeCostos_Click(object sender, EventArgs e)
        {
            // The cost-center action is dispatched in DoWork to the weight-and-dimensions routine
            // with its flag set to true.
            this.StartBackgroundTask((int)Enumerations.IdCarrier.ESTAFETA, Action.ObtenerCentroDeCostos);
        }

        private void btnAddBillingAdjustmentOverweight_Click(object sender, EventArgs e)
        {
            this.StartBackgroundTask((int)Enumerations.IdCarrier.FEDEX, Action.AddBillingAdjustmentOverweight);
        }

        private void btnNewShipmentMassive_Click(object sender, EventArgs e)
        {
            try
            {
                var dialog = new OpenFileDialog();
                // Accepts both the current and the 2003 Excel formats; the first filter entry is
                // the default.
                dialog.Filter = "Libro de Excel (*.xlsx)|*.xlsx|Libro de Excel 2003 (*.xls)|*.xls";

                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                MessageBox.Show("AVISO: El proceso de validación puede demorar varios minutos en completarse.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // The path is stored in a field because DoWork runs on the worker and reads it
                // from there. It must be set before StartBackgroundTask.
                this.importShipmentsFileName = dialog.FileName;
                // Carrier id 0 is passed because the mass import is not tied to one carrier.
                this.StartBackgroundTask(0, Action.GenerateMassiveShipments);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Ha ocurrido un error. " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Records the carrier and the action, locks the form and starts the worker. DoWork,
        /// ProgressChanged and RunWorkerCompleted decide what to do from the fields set here.
        /// </summary>
        private void StartBackgroundTask(int idProveedor, Action accion)
        {
            // These two actions are refused here; the message points the user to a different menu.
            if (accion == Action.ClientesMostrador || accion == Action.CorporateAccounts)
            {
                MessageBox.Show("Esta acción únicamente está disponible en el menú Envíos > Listado de Guías.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // Both fields must be assigned before RunWorkerAsync, because the worker reads them as
            // soon as it starts.
            this.idProveedorAUsarBackGroundWorker = idProveedor;
            this.accionARealizarEnBackground = accion;
            this.panelProgressBar.Visible = true;
            // Disabling the search panel, grid, menu and refresh/export buttons keeps the row
            // selection fixed while the worker reads dgvShipments.SelectedRows. It also blocks
            // starting another action mid-run.
            this.panelBusqueda.Enabled = false;
            this.dgvShipments.Enabled = false;
            this.menuStrip.Enabled = false;
            this.btnActualizarTabla.Enabled = false;
            this.btnExportar.Enabled = false;
            // The progress bar is reset so a previous run's final value does not show at the
            // start.
            this.pBarEstatus.Value = 0;
            this.bwActionsShipment.RunWorkerAsync();
        }

        /// <summary>
        /// Runs on the worker thread and dispatches on the stored action. An action with no
        /// matching branch ends the run without doing anything.
        /// </summary>
        private void backgroundWorkerPaqueterias_DoWork(object sender, DoWorkEventArgs e)
        {
            if (this.accionARealizarEnBackground == Action.IdentifyPickedUpPackages)
            {
                this.IdentifyPickedUpPackagesBackground();
            }
            else if (this.accionARealizarEnBackground == Action.GetActualWeightAndDimensions)
            {
                this.GetActualWeightAndDimensionsBackground();
            }
            else if (this.accionARealizarEnBackground == Action.ObtenerCentroDeCostos)
            {
                // The cost-center action reuses the weight-and-dimensions routine, selecting its
                // other path with the true argument.
                this.GetActualWeightAndDimensionsBackground(true);
            }
            else if (this.accionARealizarEnBackground == Action.AddBillingAdjustmentOverweight)
            {
                this.AddBillingAdjustmentOverweight();
            }
            else if (this.accionARealizarEnBackground == Action.GenerateMassiveShipments)
            {
                this.GenerateMassiveShipments(this.importShipmentsFileName);
            }
        }

        /// <summary>
        /// Reverses every UI change made in StartBackgroundTask, whichever action ran.
        /// </summary>
        private void backgroundWorkerPaqueterias_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.panelProgressBar.Visible = false;
            this.panelBusqueda.Enabled = true;
            this.dgvShipments.Enabled = true;
            this.menuStrip.Enabled = true;
            this.btnActualizarTabla.Enabled = true;
            this.btnExportar.Enabled = true;

            // Only these three actions refresh the grid afterwards. Cost-center and
            // billing-adjustment runs leave the current rows as they are.
            if (this.accionARealizarEnBackground == Action.IdentifyPickedUpPackages || this.accionARealizarEnBackground == Action.GetActualWeightAndDimensions || this.accionARealizarEnBackground == Action.GenerateMassiveShipments)
            {
                btnActualizarTabla_Click(sender, e);
            }
        }

        /// <summary>
        /// The bar and label show the worker's reported percentage. For the weight action the label
        /// also names the phase.
        /// </summary>
        private void backgroundWorkerPaqueterias_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            this.pBarEstatus.Value = e.ProgressPercentage;
            this.lblStatusProgress.Text = string.Format("Progreso: {0}%", e.ProgressPercentage);

            // For the weight action, values under 50 count as the fetching phase and 50 or more as
            // the repricing phase. For example, 30 reads "Obteniendo pesos..." and 75 reads
            // "Recalculando precios...".
            if (this.accionARealizarEnBackground == Action.GetActualWeightAndDimensions && e.ProgressPercentage < 50)
            {
                this.lblStatusProgress.Text = string.Format("Obteniendo pesos y dimensiones reales... Progreso: {0}%", e.ProgressPercentage);
            }
            else if (this.accionARealizarEnBackground == Action.GetActualWeightAndDimensions)
            {
                this.lblStatusProgress.Text = string.Format("Recalculando precios de venta... Progreso: {0}%", e.ProgressPercentage);
            }
        }

        /// <summary>
        /// For each selected row where the audited weight exceeds the documented weight and the
        /// payable total exceeds the documented sale price, posts a negative account-statement
        /// entry for the difference. The entry goes to the shipment's subaccount. Ends with a
        /// summary of how many entries were posted and their total.
        /// </summary>
        private void AddBillingAdjustmentOverweight()
        {
            int porcentajeCompletado = 0;
            int rowCount = this.dgvShipments.Rows.GetRowCount(DataGridViewElementStates.Selected);
            CtrlAccountStatement ctrlAccountStatement = new CtrlAccountStatement();
            List<AccountStatement> accountStatements = new List<AccountStatement>();

            for (int i = 0; i < rowCount; i++)
            {
                try
                {
                    long shipmentId = Convert.ToInt64(this.dgvShipments.SelectedRows[i].Cells["Núm. Ticket"].Value.ToString());
                    string trackingNumber = this.dgvShipments.SelectedRows[i].Cells["Número de Rastreo"].Value.ToString();
                    // Both weights are rounded up to whole units before comparing. For example,
                    // audited 5.2 becomes 6 and documented 5.0 becomes 5, so 6 > 5 qualifies.
                    decimal greaterAuditedWeight = Math.Ceiling(Convert.ToDecimal(this.dgvShipments.SelectedRows[i].Cells["Peso Máximo Auditado y Documentado (PF/PV)"].Value.ToString()));
                    decimal greaterDocumentedWeight = Math.Ceiling(Convert.ToDecimal(this.dgvShipments.SelectedRows[i].Cells["Peso Máximo Documentado"].Value.ToString()));
                    decimal salePriceDocumented = Convert.ToDecimal(this.dgvShipments.SelectedRows[i].Cells["Precio de Venta Documentado"].Value.ToString());
                    // The adjustment is what the shipment now costs minus what was documented. For
                    // example, a total of 450 against a documented 380 gives 70.
                    decimal differencePriceAdjust = Convert.ToDecimal(this.dgvShipments.SelectedRows[i].Cells["Total a Pagar"].Value.ToString()) - salePriceDocumented;

                    if (differencePriceAdjust > 0 && greaterAuditedWeight > greaterDocumentedWeight)
                    {
                        Shipment shipment = this.ctrlShipment.GetEnvioByIdEnvio(shipmentId);

#pragma warning disable S1067 // Expressions should not be too complex
                        // Shipments of these two corporate subaccounts get no adjustment. The
                        // continue also skips the progress report for that row.
                        if (shipment.Subaccount.SubaccountId == (long)Enumerations.CorporateAccountId.MIDEDOR_CORP_ACC || shipment.Subaccount.SubaccountId == (long)Enumerations.CorporateAccountId.CLIENTES_MOSTRADOR)
                        {
                            continue;
                        }
#pragma warning restore S1067 // Expressions should not be too complex

                        AccountStatement accountStatement = new AccountStatement();
                        accountStatement.Date = DateTime.Now;
                        accountStatement.SubaccountId = shipment.Subaccount.SubaccountId;
                        accountStatement.ShipmentId = shipment.ShipmentId;
                        // The difference is stored as a negative amount, so 70 becomes -70 MXN on
                        // the statement.
                        accountStatement.TransactionMoney.Amount = differencePriceAdjust * -1;
                        accountStatement.TransactionMoney.Currency = "MXN";
                        accountStatement.TaxRate = 0.0M;
                        // The transaction counts as national when sender and recipient countries
                        // are equal.
                        accountStatement.IsANationalTransaction = shipment.Sender.Country == shipment.Recipient.Country;
                        accountStatement.TransactionType = AccountStatementTransactionType.BILLING_ADJUSTMENT_OVERWEIGHT;
                        accountStatement.Notes = trackingNumber;
                        accountStatement.CreatedByUser.UserName = "GENERICO";
                        accountStatement.VendorUser.UserName = "GENERICO";
                        accountStatement.PaymentForm = string.Empty;

                        // An adjustment already charged for this statement is not posted again.
                        // Only entries that are both new and inserted count toward the summary.
                        if (ctrlAccountStatement.HasChargedAdjustment(accountStatement) == false)
                        {
                            if (ctrlAccountStatement.InsertAccountStatement(accountStatement))
                            {
                                accountStatements.Add(accountStatement);
                            }
                        }
                    }

                    // Integer percentage of rows processed. With 3 rows this reports 33, 66 and
                    // then 100.
                    porcentajeCompletado = ((i + 1) * 100) / rowCount;
                    this.bwActionsShipment.ReportProgress(porcentajeCompletado);
                }
                catch (Exception excepcion)
                {
                    // The first exception shows a message and ends the loop, so rows after it are
                    // not processed. Entries already inserted stay in place.
                    MessageBox.Show("Ha ocurrido un error fatal." + excepcion.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    break;
                }
            }

            // The summary sums the stored negative amounts, so two 70 adjustments show as 2
            // entries and -140.
            MessageBox.Show(string.Format("Se realizaron {0} ajustes por ${1} MXN.", accountStatements.Count, accountStatements.Sum(p => p.TransactionMoney.Amount)), "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
