using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DrariLix.DAL;
using DrariLix.Models;
using DrariLix.Utilities;
using DrariLix.WebService;
using DrariLix.WebService.Paquetexpress;
using Action = DrariLix.Models.Action;

namespace DrariLix.Boundaries.EnviosBoundary
{
    public partial class FrmCMEnvio : Form
    {
        /// <summary>
        /// Carriers whose waybills can be cancelled from this list (CancelCarrierShipment). The
        /// values are the carrier ids of _ConstSistema.ID_PROVEEDOR_*. Nested here so that, inside
        /// this form, it takes precedence over the class DrariLix.Models.Carrier.
        /// </summary>
        public enum Carrier
        {
            Paquetexpress = _ConstSistema.ID_PROVEEDOR_PAQUETEXPRESS,
            Sendex = _ConstSistema.ID_PROVEEDOR_SENDA_EX,
            UPS = _ConstSistema.ID_PROVEEDOR_UPS,
            Fedex = _ConstSistema.ID_PROVEEDOR_FEDEX,
            Flecha_Amarilla = _ConstSistema.ID_PROVEEDOR_FLECHA_AM
        }

        /// <summary>
        /// The values of one selected grid row that the background jobs need.
        /// </summary>
        private class SelectedPackageRow
        {
            public int RowIndex;
            public long ShipmentId;
            public long PackageId;
            public string TrackingNumber;
        }

        #region Menu items without handler in the other files

        /// <summary>
        /// Shows the data of the selected shipment without allowing changes.
        /// </summary>
        private void btnVerDetallesEnvio_Click(object sender, EventArgs e)
        {
            if (shipmentId == 0)
            {
                MessageBox.Show("Seleccione un envío para poder continuar.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            FrmModificarEnvio frmDetalles = new FrmModificarEnvio(accion, shipmentId, true) { MdiParent = FrmMain.GetInstancia() };
            frmDetalles.Show();
        }

        /// <summary>
        /// Gives the selected shipment (for example a pickup whose recipient was still to be
        /// confirmed) the recipient already registered on another shipment, chosen by its ticket
        /// number.
        /// </summary>
        private void btnActualizarDestinatarioDeRecoleccion_Click(object sender, EventArgs e)
        {
            if (shipmentId == 0)
            {
                MessageBox.Show("Seleccione un envío para poder continuar.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            string ticket = PedirTexto("Actualizar destinatario de recolección", string.Format("Número de ticket del envío cuyo destinatario se asignará al envío {0}:", shipmentId));
            long ticketOrigen;
            if (string.IsNullOrWhiteSpace(ticket))
                return;
            if (!long.TryParse(ticket.Trim(), out ticketOrigen) || ticketOrigen <= 0)
            {
                MessageBox.Show("El número de ticket no es válido.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            Shipment envioOrigen = ctrlShipment.GetEnvioByIdEnvio(ticketOrigen);
            if (envioOrigen.ShipmentId == 0 || envioOrigen.Recipient.Id <= 0)
            {
                MessageBox.Show("El envío indicado no existe o no tiene un destinatario registrado.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (MessageBox.Show(string.Format("¿Desea asignar el destinatario {0} del ticket {1} al envío {2}?", envioOrigen.Recipient.ContactName, ticketOrigen, shipmentId), "Confirmación", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) != DialogResult.OK)
                return;

            if (ctrlShipment.UpdateDestinatarioDeEnvio(shipmentId, envioOrigen.Recipient.Id))
            {
                MessageBox.Show("El destinatario del envío ha sido actualizado exitosamente.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                btnActualizarTabla_Click(sender, e);
            }
            else
            {
                MessageBox.Show("Ha ocurrido un error al actualizar el destinatario del envío.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Billing mode only: issues one CFDI on credit (payment method PPD, payment form "POR
        /// DEFINIR") for the selected shipments of the subaccount, records the bill and marks the
        /// shipments as invoiced.
        /// </summary>
        private void btnCreateCfdiWithCredit_Click(object sender, EventArgs e)
        {
            int rowCount = dgvShipments.Rows.GetRowCount(DataGridViewElementStates.Selected);
            if (accion != Action.FacturarEnviosCCorp || rowCount == 0)
            {
                MessageBox.Show("Seleccione uno o más envíos de la subcuenta para poder continuar.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            List<long> shipmentIds = new List<long>();
            for (int i = 0; i < rowCount; i++)
            {
                long id = Convert.ToInt64(dgvShipments.SelectedRows[i].Cells["Núm. Ticket"].Value);
                if (dgvShipments.SelectedRows[i].Cells["Facturado"].Value.ToString() == "SI")
                {
                    MessageBox.Show(string.Format("El envío {0} ya fue facturado.", id), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (!shipmentIds.Contains(id))
                    shipmentIds.Add(id);
            }

            // The taxpayer is the main contact of the subaccount; its fiscal address is looked up
            // by RFC and its fiscal regime in the invoicing service.
            Subaccount subaccount = ctrlSubcuenta.GetSubaccountBySubaccountId(subaccountId);
            Contact contact = new CtrlContact().GetContactByContactId(subaccount.MainContact.Id);
            if (contact == null || string.IsNullOrWhiteSpace(contact.TaxpayerId))
            {
                MessageBox.Show("El contacto principal de la subcuenta no tiene RFC registrado.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            Contact fiscalAddress = new CtrlTaxpayerAddress().GetDomiciliosFiscalByRfc(contact.TaxpayerId);
            if (string.IsNullOrWhiteSpace(fiscalAddress.TaxpayerId))
            {
                MessageBox.Show(string.Format("No existe un domicilio fiscal registrado para el RFC {0}.", contact.TaxpayerId), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            Cursor = Cursors.WaitCursor;
            try
            {
                WSFacturama wsFacturama = new WSFacturama();
                Facturama.Models.Client client = wsFacturama.GetClientByTaxpayerId(fiscalAddress.TaxpayerId);
                string fiscalRegime = _ConstSistema.STR_SIN_OBLIGACIONES;
                if (client != null && !string.IsNullOrWhiteSpace(client.FiscalRegime))
                {
                    var regimen = wsFacturama.GetFacturamaCatalogs().FiscalRegimens.FirstOrDefault(r => r.Value == client.FiscalRegime || r.Name.ToUpper() == client.FiscalRegime.ToUpper());
                    if (regimen != null)
                        fiscalRegime = regimen.Name.ToUpper();
                }

                // Every package and value-added service of the selected shipments becomes one
                // concept of the CFDI.
                Bill bill = new Bill();
                List<Service> services = new List<Service>();
                foreach (long id in shipmentIds)
                {
                    Shipment shipment = ctrlShipment.GetEnvioByIdEnvio(id);
                    shipment.Packages = ctrlShipment.GetDetallePaquetesByIdEnvio(id);
                    shipment.ValueAddedServices = ctrlShipment.GetDetallesServAdicByIdEnvio(id);
                    foreach (Package package in shipment.Packages)
                    {
                        services.Add(new Service
                        {
                            ServiceName = string.Format("ENVÍO {0} {1} {2} GUÍA {3}", id, package.Service.Carrier.CarrierName, package.Service.ServiceName, package.TrackingNumber),
                            PublicPrice = package.PublicPrice.Amount,
                            TaxRate = package.TaxRate
                        });
                    }
                    foreach (ValueAddedService valueAddedService in shipment.ValueAddedServices)
                    {
                        services.Add(new Service
                        {
                            ServiceName = string.Format("ENVÍO {0} {1}", id, valueAddedService.ServiceName),
                            PublicPrice = valueAddedService.PublicPrice * valueAddedService.Quantity,
                            TaxRate = valueAddedService.TaxRate
                        });
                    }
                    shipment.Payment.TotalAmount.Amount = shipment.CalculateTotalAmountOfShipment();
                    bill.RelatedShipments.Add(shipment);
                }

                bill.TaxpayerId = fiscalAddress.TaxpayerId;
                bill.TaxpayerName = fiscalAddress.ContactName;
                bill.BillType = _ConstSistema.STR_FACTURA;
                bill.CfdiType = "I";
                bill.CfdiUse = _ConstSistema.STR_GASTOS_EN_GENERAL;
                bill.DateOfIssue = DateTime.Now;
                bill.DueDate = DateTime.Now.AddDays(subaccount.MasterAccount.CreditDays);
                bill.OriginalAmountBilled.TotalAmount.Amount = bill.RelatedShipments.Sum(s => s.Payment.TotalAmount.Amount);
                bill.OriginalAmountBilled.TotalAmount.Currency = "MXN";
                bill.OriginalAmountBilled.PaymentDate = DateTime.Now;
                bill.OriginalAmountBilled.PaymentMethod = _ConstSistema.STR_PAGO_EN_PARCIALIDADES;
                bill.OriginalAmountBilled.PaymentForm = _ConstSistema.STR_POR_DEFINIR;
                bill.Notes = string.Format("ENVÍOS: {0}", string.Join(", ", shipmentIds));
                bill.RelatedSubaccount = subaccount;
                bill.FiscalAddress = fiscalAddress;

                if (MessageBox.Show(string.Format("¿Desea generar una factura a crédito de {0} envío(s) por {1:C} a nombre de {2} ({3})?", shipmentIds.Count, bill.OriginalAmountBilled.TotalAmount.Amount, bill.TaxpayerName, bill.TaxpayerId), "Confirmación", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) != DialogResult.OK)
                    return;

                var cfdi = wsFacturama.CreateCfdi(bill, string.Empty, fiscalAddress.Email, fiscalAddress.ZipCode, fiscalRegime, services, true);
                if (!cfdi.Key.IsSuccessful)
                {
                    MessageBox.Show("No se ha podido generar la factura. " + cfdi.Key.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                bill.ExternalCfdiId = cfdi.Value.Id;
                OperationResult billResult = new CtrlBill().InsertBill(bill);
                ctrlShipment.SetHasInvoiceIssuedOfShipment(shipmentIds, true);
                MessageBox.Show(cfdi.Key.Message + (billResult.IsSuccessful ? "" : "\nLa factura no se pudo registrar en la base de datos. " + billResult.Message), "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                btnActualizarTabla_Click(sender, e);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Ha ocurrido un error al generar la factura. " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor = Cursors.Arrow;
            }
        }

        /// <summary>
        /// Small modal prompt; returns the typed text, or null when cancelled.
        /// </summary>
        private string PedirTexto(string titulo, string mensaje)
        {
            using (Form prompt = new Form())
            {
                prompt.Text = titulo;
                prompt.FormBorderStyle = FormBorderStyle.FixedDialog;
                prompt.StartPosition = FormStartPosition.CenterParent;
                prompt.MinimizeBox = false;
                prompt.MaximizeBox = false;
                prompt.ClientSize = new Size(380, 100);
                System.Windows.Forms.Label lblMensaje = new System.Windows.Forms.Label { Text = mensaje, Location = new Point(10, 10), Size = new Size(360, 30) };
                TextBox txtValor = new TextBox { Location = new Point(10, 42), Size = new Size(360, 20) };
                Button btnAceptar = new Button { Text = "Aceptar", DialogResult = DialogResult.OK, Location = new Point(214, 70), Size = new Size(75, 23) };
                Button btnCancelar = new Button { Text = "Cancelar", DialogResult = DialogResult.Cancel, Location = new Point(295, 70), Size = new Size(75, 23) };
                prompt.Controls.AddRange(new Control[] { lblMensaje, txtValor, btnAceptar, btnCancelar });
                prompt.AcceptButton = btnAceptar;
                prompt.CancelButton = btnCancelar;
                return prompt.ShowDialog(this) == DialogResult.OK ? txtValor.Text : null;
            }
        }

        #endregion

        #region Background jobs (run on bwActionsShipment)

        /// <summary>
        /// Reads the selected rows on the UI thread. Returns null (after telling the user) when
        /// there is no selection or the grid is not the waybill list.
        /// </summary>
        private List<SelectedPackageRow> GetSelectedPackageRows()
        {
            List<SelectedPackageRow> rows = null;
            string error = null;
            this.Invoke((MethodInvoker)delegate
            {
                if (!dgvShipments.Columns.Contains("ID de Etiqueta") || !dgvShipments.Columns.Contains("Número de Rastreo"))
                {
                    error = "Esta acción únicamente está disponible en el menú Envíos > Listado de Guías.";
                    return;
                }
                if (dgvShipments.SelectedRows.Count == 0)
                {
                    error = "Seleccione uno o más envíos para poder continuar.";
                    return;
                }
                rows = new List<SelectedPackageRow>();
                foreach (DataGridViewRow row in dgvShipments.SelectedRows)
                {
                    long packageId;
                    // Additional-service rows carry no package id.
                    if (!long.TryParse(Convert.ToString(row.Cells["ID de Etiqueta"].Value), out packageId))
                        continue;
                    rows.Add(new SelectedPackageRow
                    {
                        RowIndex = row.Index,
                        ShipmentId = Convert.ToInt64(row.Cells["Núm. Ticket"].Value),
                        PackageId = packageId,
                        TrackingNumber = Convert.ToString(row.Cells["Número de Rastreo"].Value)
                    });
                }
            });

            if (error != null)
                MessageBox.Show(error, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return rows;
        }

        /// <summary>
        /// The carrier's pickup query for a tracking number, or null when the project has no
        /// tracking client for that carrier.
        /// </summary>
        private Func<string, bool> GetPickedUpQuery(int carrierId)
        {
            switch (carrierId)
            {
                case (int)Enumerations.IdCarrier.ESTAFETA:
                    return tn => new WSEstafetaRastreo().IsPickedUp(tn);
                case (int)Enumerations.IdCarrier.DHL:
                case (int)Enumerations.IdCarrier.DHL_EXPRESS:
                    return tn => new WSDhlTracking().IsPickedUp(tn) == "RECOLECTADO";
                case (int)Enumerations.IdCarrier.PAQUETEXPRESS:
                    return tn => new WSPaquetexpressTracking().IsPickedUp(tn) == "RECOLECTADO";
                default:
                    return null;
            }
        }

        /// <summary>
        /// The carrier's measured weight and dimensions for a tracking number, or null when the
        /// project has no tracking client for that carrier.
        /// </summary>
        private Func<string, Package> GetActualWeightQuery(int carrierId)
        {
            switch (carrierId)
            {
                case (int)Enumerations.IdCarrier.ESTAFETA:
                    return tn => new WSEstafetaRastreo().GetActualWeightAndDimensions(tn);
                case (int)Enumerations.IdCarrier.DHL:
                case (int)Enumerations.IdCarrier.DHL_EXPRESS_BENDDI:
                    return tn => new WSDhlTracking().GetActualWeightAndDimensions(tn);
                default:
                    return null;
            }
        }

        /// <summary>
        /// Asks the chosen carrier whether each selected package that is not yet marked as picked
        /// up has been collected, and marks the collected ones (SetRecoleccionPaquetes). Packages
        /// of other carriers are skipped.
        /// </summary>
        private void IdentifyPickedUpPackagesBackground()
        {
            int carrierId = this.idProveedorAUsarBackGroundWorker;
            Func<string, bool> isPickedUp = GetPickedUpQuery(carrierId);
            if (isPickedUp == null)
            {
                MessageBox.Show("No hay un servicio de rastreo disponible para identificar los paquetes recolectados de este proveedor.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            List<SelectedPackageRow> rows = GetSelectedPackageRows();
            if (rows == null)
                return;

            List<long> pickedUpPackages = new List<long>();
            int revisados = 0;
            for (int i = 0; i < rows.Count; i++)
            {
                try
                {
                    Package package = ctrlShipment.GetDetallePaqueteByIdDetallePaquetes(rows[i].PackageId);
                    if (package != null && package.Service.Carrier.CarrierId == carrierId && !package.IsPickedUp && !string.IsNullOrWhiteSpace(package.TrackingNumber))
                    {
                        revisados++;
                        if (isPickedUp(package.TrackingNumber))
                            pickedUpPackages.Add(package.PackageId);
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                }

                this.bwActionsShipment.ReportProgress(((i + 1) * 100) / rows.Count);
            }

            if (pickedUpPackages.Count > 0 && !ctrlShipment.SetRecoleccionPaquetes(pickedUpPackages, true))
            {
                MessageBox.Show("Ha ocurrido un error al marcar los paquetes como recolectados.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            MessageBox.Show(string.Format("Se consultaron {0} paquete(s) del proveedor; {1} fueron marcados como recolectados.", revisados, pickedUpPackages.Count), "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// First half (0-50 %): reads the carrier's measured weight and dimensions of each selected
        /// package and stores them as the audited figures. With cbOnlyUpdateIfRealWeightIsGreater
        /// checked, only packages whose measured weight exceeds the documented one are updated.
        /// Second half (50-100 %): quotes the updated shipments again with the new figures and
        /// stores the new sale and purchase prices of their packages.
        /// With costCentreOnly (Estafeta) nothing is stored: the cost centre of each selected
        /// waybill is written in the grid's "Centro de Costos" column.
        /// </summary>
        private void GetActualWeightAndDimensionsBackground(bool costCentreOnly = false)
        {
            int carrierId = costCentreOnly ? (int)Enumerations.IdCarrier.ESTAFETA : this.idProveedorAUsarBackGroundWorker;
            Func<string, Package> getActualWeight = GetActualWeightQuery(carrierId);
            if (getActualWeight == null)
            {
                MessageBox.Show("No hay un servicio de rastreo disponible para obtener los pesos y medidas reales de este proveedor.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            List<SelectedPackageRow> rows = GetSelectedPackageRows();
            if (rows == null)
                return;

            if (costCentreOnly)
            {
                for (int i = 0; i < rows.Count; i++)
                {
                    try
                    {
                        Package actual = getActualWeight(rows[i].TrackingNumber);
                        int rowIndex = rows[i].RowIndex;
                        this.Invoke((MethodInvoker)delegate
                        {
                            dgvShipments.Rows[rowIndex].Cells["Centro de Costos"].Value = actual.CostCenter;
                        });
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex.Message);
                    }
                    this.bwActionsShipment.ReportProgress(((i + 1) * 100) / rows.Count);
                }
                return;
            }

            bool onlyIfGreater = false;
            this.Invoke((MethodInvoker)delegate { onlyIfGreater = cbOnlyUpdateIfRealWeightIsGreater.Checked; });

            List<long> updatedShipments = new List<long>();
            int updatedPackages = 0;
            for (int i = 0; i < rows.Count; i++)
            {
                try
                {
                    Package package = ctrlShipment.GetDetallePaqueteByIdDetallePaquetes(rows[i].PackageId);
                    if (package != null && package.Service.Carrier.CarrierId == carrierId && !string.IsNullOrWhiteSpace(package.TrackingNumber))
                    {
                        Package actual = getActualWeight(package.TrackingNumber);
                        if (actual != null && actual.Weight > 0 && (!onlyIfGreater || actual.MaxWeight > package.DocumentedMaxWeight))
                        {
                            Shipment toUpdate = new Shipment();
                            toUpdate.Packages.Add(new Package
                            {
                                PackageId = package.PackageId,
                                Weight = actual.Weight,
                                Length = actual.Length,
                                Height = actual.Height,
                                Width = actual.Width
                            });
                            if (ctrlShipment.UpdateParcialDetallePaquetes(toUpdate, false, false, true, true, true, true, false, false, false, false))
                            {
                                updatedPackages++;
                                if (!updatedShipments.Contains(package.ShipmentId))
                                    updatedShipments.Add(package.ShipmentId);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                }

                this.bwActionsShipment.ReportProgress(((i + 1) * 50) / rows.Count);
            }

            Cotizador cotizador = new Cotizador();
            int repricedShipments = 0;
            for (int i = 0; i < updatedShipments.Count; i++)
            {
                try
                {
                    Shipment shipment = ctrlShipment.GetEnvioByIdEnvio(updatedShipments[i]);
                    shipment.Packages = ctrlShipment.GetDetallePaquetesByIdEnvio(shipment.ShipmentId);
                    shipment.Subaccount = ctrlSubcuenta.GetSubaccountBySubaccountId(shipment.Subaccount.SubaccountId);
                    Service service = shipment.Packages[0].Service;
                    Models.Carrier carrier = service.Carrier;

                    List<Package> quoted = cotizador.GetQuotedPackagesForSpecificServiceAndCarrier(shipment, carrier, service, false);
                    if (quoted != null && quoted.Count == shipment.Packages.Count)
                    {
                        Shipment toUpdate = new Shipment();
                        for (int p = 0; p < quoted.Count; p++)
                        {
                            Package repriced = new Package { PackageId = shipment.Packages[p].PackageId };
                            repriced.PublicPrice.Amount = quoted[p].PublicPrice.Amount;
                            repriced.PurchasePrice.Amount = quoted[p].PurchasePrice.Amount;
                            toUpdate.Packages.Add(repriced);
                        }
                        if (ctrlShipment.UpdateParcialDetallePaquetes(toUpdate, false, false, false, false, false, false, true, true, false, false))
                            repricedShipments++;
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                }

                this.bwActionsShipment.ReportProgress(50 + ((i + 1) * 50) / updatedShipments.Count);
            }

            MessageBox.Show(string.Format("Se actualizaron los pesos y medidas de {0} paquete(s) y se recalculó el precio de {1} de {2} envío(s).", updatedPackages, repricedShipments, updatedShipments.Count), "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Reads the shipments of the spreadsheet (UtilExcel.GetShipmentsFromXls), quotes each one
        /// with the carrier and service given in the file and saves it (CtrlShipment.InsertShipment).
        /// Rows that cannot be quoted or saved are listed at the end.
        /// </summary>
        private void GenerateMassiveShipments(string path)
        {
            List<Shipment> shipments = new UtilExcel().GetShipmentsFromXls(path);
            if (shipments.Count == 0)
            {
                MessageBox.Show("No se encontraron envíos válidos en el archivo.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            Cotizador cotizador = new Cotizador();
            List<long> tickets = new List<long>();
            List<string> errores = new List<string>();
            for (int i = 0; i < shipments.Count; i++)
            {
                Shipment shipment = shipments[i];
                // The sheet has no columns for these fields; they are saved empty, not null.
                foreach (Contact contact in new[] { shipment.Sender, shipment.Recipient })
                {
                    contact.GovernmentId = contact.GovernmentId ?? "";
                    contact.TaxpayerId = contact.TaxpayerId ?? "";
                    contact.Phone2 = contact.Phone2 ?? "";
                    contact.Ext2 = contact.Ext2 ?? "";
                    contact.MobilePhone = contact.MobilePhone ?? "";
                    contact.Notes = contact.Notes ?? "";
                }
                shipment.Notes = shipment.Notes ?? "";
                string descripcion = string.Format("{0} → {1}", shipment.Sender.ContactName, shipment.Recipient.ContactName);
                try
                {
                    if (shipment.Packages.Count == 0)
                    {
                        errores.Add(descripcion + ": sin paquetes");
                    }
                    else
                    {
                        Service service = shipment.Packages[0].Service;
                        List<Package> quoted = cotizador.GetQuotedPackagesForSpecificServiceAndCarrier(shipment, service.Carrier, service, false);
                        if (quoted == null || quoted.Count != shipment.Packages.Count)
                        {
                            errores.Add(descripcion + ": no se pudo cotizar el servicio");
                        }
                        else
                        {
                            // The quoted packages keep the tracking number and reference of the file.
                            for (int p = 0; p < quoted.Count; p++)
                            {
                                quoted[p].TrackingNumber = shipment.Packages[p].TrackingNumber ?? "";
                                quoted[p].Reference = shipment.Packages[p].Reference ?? "";
                            }
                            shipment.Packages = quoted;
                            shipment.Payment.TotalAmount.Amount = shipment.CalculateTotalAmountOfShipment();

                            OperationResult result = ctrlShipment.InsertShipment(shipment, null, null);
                            if (result.IsSuccessful)
                                tickets.Add(result.Id);
                            else
                                errores.Add(descripcion + ": " + result.Message);
                        }
                    }
                }
                catch (Exception ex)
                {
                    errores.Add(descripcion + ": " + ex.Message);
                }

                this.bwActionsShipment.ReportProgress(((i + 1) * 100) / shipments.Count);
            }

            string mensaje = string.Format("Se crearon {0} de {1} envío(s).", tickets.Count, shipments.Count);
            if (tickets.Count > 0)
                mensaje += string.Format(" Tickets: {0}.", string.Join(", ", tickets));
            if (errores.Count > 0)
                mensaje += "\n\nNo se crearon:\n" + string.Join("\n", errores.Take(20));
            MessageBox.Show(mensaje, "Información", MessageBoxButtons.OK, errores.Count > 0 ? MessageBoxIcon.Warning : MessageBoxIcon.Information);
        }

        #endregion
    }
}
