/*
 * Event handlers for the shipment grid screen: filtering, refreshing, package status changes,
 * label recovery, carrier cancellation, Excel export and opening related forms for a chosen
 * shipment. Entering a row stores that row's ticket number in the shipmentId field, which the
 * single-shipment actions read, treating 0 as no selection. Bulk actions read the grid's selected
 * rows directly instead. Most actions that change data end by calling btnActualizarTabla_Click or
 * btnBuscar_Click, which reload the grid through CargarDatos. The accion field holds the screen
 * mode, and several carrier operations are refused in the counter-customer and corporate-account
 * modes.
 */
#region Using
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DrariLix.Boundaries.Contacts;
using DrariLix.Boundaries.Facturacion;
using DrariLix.Boundaries.Reports;
using DrariLix.DAL;
using DrariLix.Models;
using DrariLix.Properties;
using DrariLix.Utilities;
using DrariLix.WebService;
using DrariLix.WebService.Badges;
using DrariLix.WebService.Fedex.Rest;
using DrariLix.WebService.Global;
using DrariLix.WebService.Paquetexpress;
using DrariLix.WebService.Smart.Queries;
using DrariLix.WebService.Smart.Requests;
using MailKit.Search;

using Button = System.Windows.Forms.Button;
using CheckBox = System.Windows.Forms.CheckBox;
using DataGridViewTextBoxColumn = System.Windows.Forms.DataGridViewTextBoxColumn;
using DataGridViewButtonColumn = System.Windows.Forms.DataGridViewButtonColumn;
using DataGridView = System.Windows.Forms.DataGridView;
using DataGridViewCheckBoxColumn = System.Windows.Forms.DataGridViewCheckBoxColumn;
using DataGridViewCellEventArgs = System.Windows.Forms.DataGridViewCellEventArgs;
using Label = DrariLix.Models.Label;
using TextBox = System.Windows.Forms.TextBox;
using RichTextBox = System.Windows.Forms.RichTextBox;
using DataGridViewEditMode = System.Windows.Forms.DataGridViewEditMode;
using ComboBox = System.Windows.Forms.ComboBox;
using MessageBox = System.Windows.Forms.MessageBox;
using MessageBoxButtons = System.Windows.Forms.MessageBoxButtons;
using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;
using DateTimePicker = System.Windows.Forms.DateTimePicker;
using SaveFileDialog = System.Windows.Forms.SaveFileDialog;
using Cursors = System.Windows.Forms.Cursors;
#endregion

namespace DrariLix.Boundaries.EnviosBoundary
{
    public partial class FrmCMEnvio : Form
    {
        /// <summary>
        /// Carrier id used by btnCancelarEnvio_Click to relax its pickup check for Paquetexpress
        /// packages. The per-carrier cancel buttons identify that carrier through the Carrier enum
        /// instead.
        /// </summary>
        private const int PaquetexpressCarrierId = _ConstSistema.ID_PROVEEDOR_PAQUETEXPRESS;

        #region Event Handlers
        /// <summary>
        /// Showing or hiding cancelled shipments, like the two date pickers below, reruns the text
        /// filter handler so the grid view matches the new criteria without a reload.
        /// </summary>
        private void cbMostrarCancelados_CheckedChanged(object sender, EventArgs e)
        {
            txtFiltro_TextChanged(sender, e);
        }

        private void dtpFechaInicial_ValueChanged(object sender, EventArgs e)
        {
            txtFiltro_TextChanged(sender, e);
        }

        private void dtpFechaFinal_ValueChanged(object sender, EventArgs e)
        {
            txtFiltro_TextChanged(sender, e);
        }

        /// <summary>
        /// Also called with null sender and args by other handlers after they change data. The
        /// filter combo's text is saved before CargarDatos reloads the grid and restored after the
        /// filter is reapplied, so the user's chosen filter column survives the refresh.
        /// </summary>
        private void btnActualizarTabla_Click(object sender, EventArgs e)
        {
            string tmpFilter = cbFiltro.Text;
            CargarDatos();
            txtFiltro_TextChanged(sender, e);
            cbFiltro.Text = tmpFilter;
        }

        /// <summary>
        /// Keeps shipmentId, selectedCarrierString and rowIndex in step with the row the user
        /// enters. Any exception while reading the cells, such as a null cell value or a
        /// non-numeric ticket, is swallowed, so those fields keep the values from the previously
        /// entered row. A negative RowIndex (header) changes nothing.
        /// </summary>
        private void dgvEnvio_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex > -1)
                {
                    shipmentId = Convert.ToInt64(dgvShipments.Rows[e.RowIndex].Cells["Núm. Ticket"].Value.ToString());
                    selectedCarrierString = dgvShipments.Rows[e.RowIndex].Cells["Proveedor"].Value.ToString();
                    rowIndex = e.RowIndex;
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Purchase price is hidden unless the box is checked. btnExportAll_Click exports only
        /// visible columns, so this checkbox also decides whether that column is exported.
        /// </summary>
        private void cbMostrarPrecioDeCompra_CheckedChanged(object sender, EventArgs e)
        {
            dgvShipments.Columns["Precio de Compra"].Visible = cbMostrarPrecioDeCompra.Checked;
        }

        /// <summary>
        /// Reloads the data, copies the chosen range into the header labels, and shows the number
        /// of calendar days it covers.
        /// </summary>
        private void btnBuscar_Click(object sender, EventArgs e)
        {
            CargarDatos();
            lblFechaInicio.Text = dtpFechaInicial.Text;
            lblFechaFin.Text = dtpFechaFinal.Text;
            #region Obtener los días entre dos fechas
            // The start is set to midnight and the end to 23:59:59, so the span covers whole days.
            // The same day on both pickers gives 0.99998 days, and Ceiling turns that into 1,
            // shown as "(1 día)". The 1st to the 3rd gives 2.99998, shown as "(3 días)".
            DateTime initDate = new DateTime(dtpFechaInicial.Value.Year, dtpFechaInicial.Value.Month, dtpFechaInicial.Value.Day, 0, 0, 0);
            DateTime endDate = new DateTime(dtpFechaFinal.Value.Year, dtpFechaFinal.Value.Month, dtpFechaFinal.Value.Day, 23, 59, 59);

            double difference = Math.Ceiling((endDate - initDate).TotalDays);
            if (difference == 1)
            {
                lblCantidadDeDiasEntreFechas.Text = string.Format("({0} día)", difference);
            }
            else
            {
                lblCantidadDeDiasEntreFechas.Text = string.Format("({0} días)", difference);
            }
            #endregion
            // The date range panel and the real-weight option stay hidden until a search has run.
            panelFehcaInicioyFin.Visible = true;
            cbOnlyUpdateIfRealWeightIsGreater.Visible = true;
        }

        private void btnChangeToNotPickedUp_Click(object sender, EventArgs e)
        {
            ChangePackageStatus(Models.Action.ChangePackagePickedUpStatus, false, "No se ha podido cambiar el estatus a 'No Recolectado'.");
        }

        private void btnChangeToPickedUp_Click(object sender, EventArgs e)
        {
            ChangePackageStatus(Models.Action.ChangePackagePickedUpStatus, true, "No se ha podido cambiar el estatus a 'Recolectado'.");
        }

        private void btnChangeToNotDelivered_Click(object sender, EventArgs e)
        {
            ChangePackageStatus(Models.Action.ChangePackageDeliveredStatus, false, "No se ha podido cambiar el estatus a 'No Entregado'.");
        }

        private void btnChangeToDelivered_Click(object sender, EventArgs e)
        {
            ChangePackageStatus(Models.Action.ChangePackageDeliveredStatus, true, "No se ha podido cambiar el estatus a 'Entregado'.");
        }

        /// <summary>
        /// Shared body of the four picked-up and delivered buttons. Uses package ids from the "ID
        /// de Etiqueta" column rather than ticket numbers, so each selected row acts on one
        /// package. With no selection it returns before the wait cursor is set.
        /// </summary>
        private void ChangePackageStatus(Models.Action action, bool isFlagTrue, string errorMessage)
        {
            var selectedRowCount = dgvShipments.Rows.GetRowCount(DataGridViewElementStates.Selected);
            if (selectedRowCount <= 0)
                return;

            List<long> selectedPackagesIdList = new List<long>();

            Cursor = Cursors.WaitCursor;
            // SelectedRows is indexed from 0 up to the selected count, so every selected row adds
            // its package id once.
            for (int row = 0; row < selectedRowCount; row++)
                selectedPackagesIdList.Add(Convert.ToInt64(dgvShipments.SelectedRows[row].Cells["ID de Etiqueta"].Value));

            // Starts false, so an action other than the two handled ones falls through to the
            // error message without touching the data.
            bool result = false;
            if (action == Models.Action.ChangePackagePickedUpStatus)
            {
                result = ctrlShipment.SetRecoleccionPaquetes(selectedPackagesIdList, isFlagTrue);
            }
            else if (action == Models.Action.ChangePackageDeliveredStatus)
            {
                // The delivered path also passes DateTime(1,1,1), the DateTime minimum, and an
                // empty string alongside the flag.
                result = ctrlShipment.SetEntregadoPaquetes(selectedPackagesIdList, isFlagTrue, new DateTime(1, 1, 1), string.Empty);
            }
            
            if (!result)
                MessageBox.Show(errorMessage, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

            // The grid is refreshed whether or not the update succeeded. The arrow cursor is
            // restored only after that reload finishes.
            btnActualizarTabla_Click(null, null);
            Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// Gathers the ticket number of every selected row and hands the list to the date editing
        /// dialog. Rows are not deduplicated, so two selected packages of the same ticket add that
        /// ticket twice. The grid reloads only when the dialog returns OK.
        /// </summary>
        private void btnEditDate_Click(object sender, EventArgs e)
        {
            List<long> ihdIdEnvios = new List<long>();
          
            for (int row = 0; row < dgvShipments.Rows.GetRowCount(DataGridViewElementStates.Selected); row++)
            {
                long idEnvio = Convert.ToInt64(dgvShipments.SelectedRows[row].Cells["Núm. Ticket"].Value.ToString());
                ihdIdEnvios.Add(idEnvio);
            }
            FrmEditShipmentDate frmEditShipmentDate = new FrmEditShipmentDate(ihdIdEnvios);
            if(frmEditShipmentDate.ShowDialog() == DialogResult.OK)
                btnActualizarTabla_Click(null, null);
        }

        private void btnVerSolicitudesDeFacturas_Click(object sender, EventArgs e)
        {
            FrmCMBills frmCmBills = new FrmCMBills(Models.Action.LoadBillRequests) { MdiParent = FrmMain.GetInstancia() };
            frmCmBills.Show();
        }

        /// <summary>
        /// Needs exactly one selected row and a nonzero shipmentId from row entry. The shipment is
        /// loaded by that stored ticket, while the tracking number is read from the selected row.
        /// </summary>
        private void btnRecoverFlechaAmLabel_Click(object sender, EventArgs e)
        {
            if (dgvShipments.Rows.GetRowCount(DataGridViewElementStates.Selected) != 1 || shipmentId == 0) //Si no se seleccionó solo una fila
            {
                MessageBox.Show("Seleccione un sólo número de rastreo para poder continuar.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            string trackingNumber = dgvShipments.SelectedRows[0].Cells["Número de Rastreo"].Value.ToString();
            WSFlechaAmarillaNewShipment wsFlechaAmarillaNewShipment = new WSFlechaAmarillaNewShipment();
            wsFlechaAmarillaNewShipment.GenerateLabelFormat(ctrlShipment.GetEnvioByIdEnvio(shipmentId), trackingNumber, true);
        }

        /// <summary>
        /// The selection count is checked before the screen mode, so with a wrong selection the
        /// user sees the selection error even on the counter-customer screens.
        /// </summary>
        private void btnGetObritorPegote_Click(object sender, EventArgs e)
        {
            WSObritorNewShipment wsObritorNewShipment = new WSObritorNewShipment();
            if (dgvShipments.Rows.GetRowCount(DataGridViewElementStates.Selected) != 1) // Si no se seleccionó solo una fila
            {
                MessageBox.Show("Seleccione un número de rastreo para poder continuar.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (accion == Models.Action.ClientesMostrador || accion == Models.Action.CorporateAccounts)
            {
                MessageBox.Show("Esta acción únicamente está disponible en el menú Envíos > Listado de Guías.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            string trackingNumber = dgvShipments.SelectedRows[0].Cells["Número de Rastreo"].Value.ToString();
            Label label = wsObritorNewShipment.RecoverLabel(trackingNumber);
            MostrarEtiqueta(label.FileName, label.FileBytes);
        }
        
        /// <summary>
        /// Accepts one or more rows. Each row's label is looked up by its own ticket and tracking
        /// number, and all of them are merged into one letter-size PDF.
        /// </summary>
        private void btnRecoverShipmentLabel_Click(object sender, EventArgs e)
        {
            int selectedRowCount = dgvShipments.Rows.GetRowCount(DataGridViewElementStates.Selected);
            if (selectedRowCount < 1) // Si no se seleccionó ninguna fila
            {
                MessageBox.Show("Seleccione un o más números de rastreo para poder continuar.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (accion == Models.Action.ClientesMostrador || accion == Models.Action.CorporateAccounts)
            {
                MessageBox.Show("Esta acción únicamente está disponible en el menú Envíos > Listado de Guías.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Label recovery, carrier cancellation and the Obritor label are refused on the
                // counter-customer and corporate-account screens, so they run only from the
                // shipment list.
                return;
            }

            UtilShipmentLabel ushipmentLabel = new UtilShipmentLabel();

            List<Label> labels = new List<Label>();
            for (int row = 0; row < selectedRowCount; row++)
            {
                CtrlLabel ctrlLabel = new CtrlLabel();

                string trackingNumber = dgvShipments.SelectedRows[row].Cells["Número de Rastreo"].Value.ToString();
                // This local shipmentId shadows the field, so the loop uses each row's own ticket
                // number rather than the one stored by row entry.
                long shipmentId = Convert.ToInt64(dgvShipments.SelectedRows[row].Cells["Núm. Ticket"].Value);

                Label label = ctrlLabel.GetEtiquetaDeLaGuiaByIdEnvioAndNumeroRastreo(shipmentId, trackingNumber);
                labels.Add(label);
            }

            // Only the merge and the display sit inside the try. An exception during the per-row
            // lookups above is not caught here. The merged label takes its tracking number and
            // shipment id from the first label in the list.
            try
            {
                Label shippingLabel = ushipmentLabel.ObtenerEtiquetaCombinada(labels, labels[0].TrackingNumber, labels[0].ShipmentId, "PDF TAMAÑO CARTA");
                MostrarEtiqueta(shippingLabel.FileName, shippingLabel.FileBytes);
            }
            catch
            {
                MessageBox.Show("Ha ocurrido un error al recuperar la etiqueta.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnCancelPaquetexpressShipment_Click(object sender, EventArgs e)
        {
            CancelCarrierShipment((int)Carrier.Paquetexpress);
        }

        private void btnCancelSendexShipment_Click(object sender, EventArgs e)
        {
            CancelCarrierShipment((int)Carrier.Sendex);
        }

        private void btnCancelUpsShipment_Click(object sender, EventArgs e)
        {
            CancelCarrierShipment((int)Carrier.UPS);
        }

        private void btnCancelFedexShipment_Click(object sender, EventArgs e)
        {
            CancelCarrierShipment((int)Carrier.Fedex);
        }

        private void btnCancelFlechaAmShipment_Click(object sender, EventArgs e)
        {
            CancelCarrierShipment((int)Carrier.Flecha_Amarilla);
        }

        /// <summary>
        /// Confirmation is asked before the screen mode check, so on the restricted screens the
        /// user confirms and is then refused. An id outside the five handled carriers returns
        /// silently. The carrier service is held as dynamic, so CancelShipment is bound at run time
        /// on whichever class was created.
        /// </summary>
        private void CancelCarrierShipment(int carrierId)
        {
            if (MessageBox.Show("¿Desea realmente cancelar las guías seleccionadas?", "Confirmación", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) != DialogResult.OK)
                return;

            if (accion == Models.Action.ClientesMostrador || accion == Models.Action.CorporateAccounts)
            {
                MessageBox.Show("Esta acción únicamente está disponible en el menú Envíos > Listado de Guías.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            dynamic carrier;
            switch(carrierId)
            {
                case (int)Carrier.UPS:
                    carrier = new WSUpsCancelShipment();
                    break;
                case (int)Carrier.Fedex:
                    carrier = new WSFedExCancelShipment();
                    break;
                case (int)Carrier.Sendex:
                    carrier = new WSSendexCancelShipment();
                    break;
                case (int)Carrier.Flecha_Amarilla:
                    carrier = new WSFlechaAmCancelShipment();
                    break;
                case (int)Carrier.Paquetexpress:
                    carrier = new WSPaquetexpressCancelShipment();
                    break;
                default:
                    return;
            }

            Cursor = Cursors.WaitCursor;
            int selectedRowCount = dgvShipments.Rows.GetRowCount(DataGridViewElementStates.Selected);
            // Rows are processed in selection order, and the loop stops at the first failure.
            // Guides already cancelled with the carrier and cleared in the database stay that way.
            // The grid is not refreshed on that path.
            for (int row = 0; row < selectedRowCount; row++)
            {
                string trackingNumber = dgvShipments.SelectedRows[row].Cells["Número de Rastreo"].Value.ToString();

                OperationResult result = carrier.CancelShipment(trackingNumber);
                
                if (result.IsSuccessful)
                {
                    // A fresh Shipment carries just this one package to the partial update. Among
                    // the flags passed, only the second is true.
                    Models.Shipment toCancelPackage = new Models.Shipment();
                    Models.Package cancelledPackage = new Models.Package();
                    cancelledPackage.PackageId = Convert.ToInt64(dgvShipments.SelectedRows[row].Cells["ID de Etiqueta"].Value);
                    cancelledPackage.TrackingNumber = ""; // Se limpia la guía del paquete en BD
                    toCancelPackage.Packages.Add(cancelledPackage);
                    if (!ctrlShipment.UpdateParcialDetallePaquetes(toCancelPackage, false, true, false, false, false, false, false, false, false, false))
                    {
                        MessageBox.Show(string.Format("Se ha cancelado la guía {0}, pero no se han podido modificar uno o más paquetes en la base de datos.", dgvShipments.SelectedRows[row].Cells["Número de Rastreo"].Value.ToString()), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        Cursor = Cursors.Arrow;
                        return;
                    }
                    continue;
                }
                else
                {
                    MessageBox.Show(string.Format("No se ha podido cancelar el número de guía {0}. La acción de cancelación ha sido abortada. {1}", trackingNumber, result.Message), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Cursor = Cursors.Arrow;
                    return;
                }
            }
            // Reached only when every selected row was cancelled and updated. btnBuscar_Click
            // reloads the grid and recomputes the date range labels before the success message.
            btnBuscar_Click(null, null);
            MessageBox.Show("El proceso de cancelación y aviso al proveedor ha terminado exitosamente.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// Writes the label bytes to a fixed local folder, creating the folder if needed, and opens
        /// the file with its default associated program through Process.Start. An existing file
        /// with the same name is overwritten. Any exception from the write or the launch is
        /// reported with a generic message.
        /// </summary>
        private void MostrarEtiqueta(string labelFileName, byte[] archivo)
        {
            string rutaCarpeta = @"C:\DrariLix\FedEx\";
            try
            {
                if (!Directory.Exists(rutaCarpeta))
                    Directory.CreateDirectory(rutaCarpeta);

                File.WriteAllBytes(rutaCarpeta + labelFileName, archivo);
                Process.Start(rutaCarpeta + labelFileName);
            }
            catch (Exception)
            {
                MessageBox.Show("Ha ocurrido un error al intentar recuperar la etiqueta.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Exports every column visible at the moment in the grid, in column order, to the chosen
        /// .xls file.
        /// </summary>
        private void btnExportAll_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfdGuardarExcel = new SaveFileDialog();
            sfdGuardarExcel.Filter = "Documentos de Excel (*.xls)|*.xls";
            sfdGuardarExcel.FileName = "Envíos.xls";

            if (sfdGuardarExcel.ShowDialog() == DialogResult.OK)
            {
                List<string> columnHeaders = new List<string>();
                for (int i = 0; i < dgvShipments.Columns.Count; i++)
                {
                    if (dgvShipments.Columns[i].Visible)
                        columnHeaders.Add(dgvShipments.Columns[i].HeaderText);
                }

                OperationResult opExcel = new UtilExcel().ExportarColumnasEspecificasDelDgvAXls(columnHeaders, dgvShipments, sfdGuardarExcel.FileName);
                if (!opExcel.IsSuccessful)
                    MessageBox.Show(string.Format("Ha ocurrido un error al exportar el archivo: {0}.", opExcel.Message), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Exports a fixed set of columns by header text instead of whatever is visible. "Calle" is
        /// included only in the shipment list and corporate billing modes.
        /// </summary>
        private void btnExportar_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfdGuardarExcel = new SaveFileDialog();
            sfdGuardarExcel.Filter = "Documentos de Excel (*.xls)|*.xls";
            sfdGuardarExcel.FileName = "FACTURA X.xls";

            if (sfdGuardarExcel.ShowDialog() == DialogResult.OK)
            {
                List<string> columnNames = new List<string>();
                columnNames.Add("Núm. Ticket");
                columnNames.Add("Fecha");
                columnNames.Add("Número de Rastreo");
                columnNames.Add("Proveedor");
                columnNames.Add("Total a Pagar");
                columnNames.Add("Nombre del Remitente");
                columnNames.Add("Compañía del Remitente");
                columnNames.Add("Nombre del Destinatario");
                columnNames.Add("Destino");
                if (accion == Models.Action.ListadoDeGuias || accion == Models.Action.FacturarEnviosCCorp)
                    columnNames.Add("Calle");
                columnNames.Add("Servicio");
                columnNames.Add("Peso Máximo Auditado y Documentado (PF/PV)");
                columnNames.Add("Contenido");

                OperationResult opExcel = new UtilExcel().ExportarColumnasEspecificasDelDgvAXls(columnNames, dgvShipments, sfdGuardarExcel.FileName);
                if (!opExcel.IsSuccessful)
                    MessageBox.Show(string.Format("Ha ocurrido un error al exportar el archivo: {0}.", opExcel.Message), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Before disabling the shipment, each package found by its ticket number is checked
        /// against global tracking. A package that already shows carrier pickup or delivery stops
        /// the whole cancellation, and nothing is changed in that case.
        /// </summary>
        private void btnCancelarEnvio_Click(object sender, EventArgs e)
        {
            if(shipmentId == 0)
            {
                MessageBox.Show("Seleccione un envío para poder continuar.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (MessageBox.Show(string.Format("¿Desea cancelar el envío con el número de ticket {0}?", Convert.ToString(shipmentId)), "Confirmación", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) != DialogResult.OK)
                return;

            Cursor = Cursors.WaitCursor;

            GlobalTracking globalTrack = new GlobalTracking();
            foreach (Package package in ctrlShipment.GetPaquetesByTrackingType(shipmentId.ToString(), TrackingType.SHIPMENT_ID))
            {
                // consultar tracking global para comprobar que no se han recolectado los paquetes
                Shipment result = globalTrack.GlobalTrackExceptGeneric(package.TrackingNumber, TrackingType.TRACKING_NUMBER);
                // The cursor goes back to the arrow before any possible error message and is set
                // to wait again at the end of each pass. An early return therefore leaves the
                // arrow showing.
                Cursor = Cursors.Arrow;
                if (result != null)
                {
                    if (result.Packages.Count > 0)
                    {
                        // Paquetexpress packages are allowed one tracking event before they count
                        // as picked up. Other carriers count as picked up with any event. For
                        // example, a Paquetexpress guide with 1 event may still be cancelled,
                        // while one with 2 events blocks cancellation. A guide from another
                        // carrier with 1 event also blocks it.
                        if ((result.Packages[0].Events.Count() > 0 && package.Service.Carrier.CarrierId != PaquetexpressCarrierId) || 
                                    (result.Packages[0].Events.Count() > 1 && package.Service.Carrier.CarrierId == PaquetexpressCarrierId))
                        { 
                        MessageBox.Show(string.Format("La guía {0} del envío {1} ya fue recolectada por el transportista, no es posible cancelar el envío.",
                            package.TrackingNumber, shipmentId), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                        }
                    }
                }
                
                // Checked for every package even when the pickup check passed. A null tracking
                // result skips both checks, so an untracked package never blocks cancellation.
                if (result != null && result.Packages.Any(p => p.IsDelivered == true))
                {
                    MessageBox.Show("El envío ya fue entregado, no es posible cancelar el envío.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                Cursor = Cursors.WaitCursor;
            }
            Cursor = Cursors.Arrow;
            // Passing false disables the shipment. Its account statement charge is then set to 0,
            // and btnRestablecerEnvio_Click reverses that later.
            if(ctrlShipment.HabilitarOCancelarEnvioById(shipmentId, false))
            {
                MessageBox.Show("El envío ha sido cancelado exitosamente.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                CtrlAccountStatement ctrlAccountStatement = new CtrlAccountStatement();
                if (ctrlAccountStatement.UpdateAmountByShipmentId(shipmentId, 0)) //Actualiza el monto del cargo en su estado de cuenta
                    MessageBox.Show("Se eliminó el cargo de su estado de cuenta.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
             
                //Calling to refresh button click event
                btnActualizarTabla_Click(sender, e);
            }
            else
                MessageBox.Show("Ha ocurrido un error al cancelar el envío.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void btnReimprimirTicket_Click(object sender, EventArgs e)
        {
            ImprimirReporte(Models.Action.ImprimirTicketDeVenta);
        }


        private void btnGenerarReciboDeConformidad_Click(object sender, EventArgs e)
        {
            ImprimirReporte(Models.Action.ImprimirReciboDeConformidad);
        }

        /// <summary>
        /// The accion parameter shadows the form's accion field, so the report type comes from the
        /// button, not from the screen mode. Needs a nonzero shipmentId from row entry.
        /// </summary>
        private void ImprimirReporte(Models.Action accion)
        {
            if (shipmentId == 0)
            {
                MessageBox.Show("Seleccione el número de ticket del envío que desea reimprimir.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            Cursor = Cursors.WaitCursor;
            FrmTicketMostrador frmTicketMostrador = new FrmTicketMostrador(shipmentId, accion) { MdiParent = FrmMain.GetInstancia() };
            frmTicketMostrador.Show();
            Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// A shipment that is still enabled is refused. Otherwise it is re-enabled, and the account
        /// statement charge is rebuilt from its packages.
        /// </summary>
        private void btnRestablecerEnvio_Click(object sender, EventArgs e)
        {
            if (shipmentId == 0)
            {
                MessageBox.Show("Seleccione un envío para poder continuar.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (MessageBox.Show(string.Format("¿Desea restablecer el envío con el número de ticket {0}?", Convert.ToString(shipmentId)), "Confirmación", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) != DialogResult.OK)
                return;

            if(ctrlShipment.GetEnvioByIdEnvio(shipmentId).Enabled == true)
            {
                MessageBox.Show("El envío se encuenta actualmente habilitado.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if(ctrlShipment.HabilitarOCancelarEnvioById(shipmentId, true))
            {
                MessageBox.Show("El envío ha sido restablecido exitosamente.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                CtrlAccountStatement ctrlAccountStatement = new CtrlAccountStatement();
                // The charge is the sum of the packages' documented public prices, negated. For
                // example, packages of 100 and 50 give -150. A shipment with no packages gives 0.
                decimal total = ctrlShipment.GetDetallePaquetesByIdEnvio(shipmentId).Sum(p => p.DocumentedPublicPrice.Amount) * -1;

                if (ctrlAccountStatement.UpdateAmountByShipmentId(shipmentId, total)) //Actualiza el monto del cargo en su estado de cuenta
                    MessageBox.Show("Se actualizó el cargo en el estado de cuenta del cliente.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);

                //Calling to refresh button click event
                btnActualizarTabla_Click(sender, e);
            }
            else
                MessageBox.Show("Ha ocurrido un error al restablecer el envío.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// This and the next two handlers only guard on shipmentId and open their form as an MDI
        /// child of the main window, passing the ticket number.
        /// </summary>
        private void btnEnviarCorreoDeEstatus_Click(object sender, EventArgs e)
        {
            if (shipmentId == 0)
            {
                MessageBox.Show("Seleccione un envío para poder continuar.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            FrmEnviarCorreoDeEstatus frmEnviarCorreoDeEstatus = new FrmEnviarCorreoDeEstatus(shipmentId) { MdiParent = FrmMain.GetInstancia() };
            frmEnviarCorreoDeEstatus.Show();
        }

        private void btnAbonarPago_Click(object sender, EventArgs e)
        {
            if (shipmentId == 0)
            {
                MessageBox.Show("Seleccione un envío para poder continuar.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            FrmAbonarPago frmAbonarPago = new FrmAbonarPago(shipmentId) { MdiParent = FrmMain.GetInstancia() };
            frmAbonarPago.Show();
        }

        private void btnModificarEnvio_Click(object sender, EventArgs e)
        {
            if (shipmentId == 0)
            {
                MessageBox.Show("Seleccione un envío para poder continuar.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            FrmModificarEnvio frmEditarEnvio = new FrmModificarEnvio(accion, shipmentId) { MdiParent = FrmMain.GetInstancia() };
            frmEditarEnvio.Show();
        }

        /// <summary>
        /// Loads the shipment to reach its recipient. An Id of -1 is handled as a recipient that
        /// does not apply or is still to be confirmed, and no contact form opens.
        /// </summary>
        private void btnVerDatosDestinatario_Click(object sender, EventArgs e)
        {
            if (shipmentId == 0)
            {
                MessageBox.Show("Seleccione un envío para poder continuar.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            Shipment shipment = ctrlShipment.GetEnvioByIdEnvio(shipmentId);

            if(shipment.Recipient.Id == -1)
            {
                MessageBox.Show("El destinatario no aplica o se encuentra por confirmar.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            FrmContact frmContacto = new FrmContact(Models.Action.Modificar, shipment.Recipient, false) { MdiParent = FrmMain.GetInstancia() };
            frmContacto.Show();
        }

        /// <summary>
        /// Same guards as the view-recipient handler. The contact form opens with both extra flags
        /// set to true instead of one flag set to false.
        /// </summary>
        private void btnAsignarDestinatarioExistente_Click(object sender, EventArgs e)
        {
            if (shipmentId == 0)
            {
                MessageBox.Show("Seleccione un envío para poder continuar.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            Shipment shipment = ctrlShipment.GetEnvioByIdEnvio(shipmentId);

            if (shipment.Recipient.Id == -1)
            {
                MessageBox.Show("El destinatario no aplica o se encuentra por confirmar.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            FrmContact frmContacto = new FrmContact(Models.Action.Modificar, shipment.Recipient, true, true) { MdiParent = FrmMain.GetInstancia() };
            frmContacto.Show();
        }
        #endregion
    }
}
