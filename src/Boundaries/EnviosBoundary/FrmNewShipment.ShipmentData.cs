/*
 * Builds a Shipment object from the new-shipment window and handles the controls for its customs
 * and payment step. GetShipment reads, in order, the contacts, the subaccount, the package rows,
 * the value-added services, the payment and the customs commodities. When it is building for
 * saving, it calls SetPackagesServiceAndPrice. That method prices the packages from a manual cost,
 * or by requoting the selected rate row through cotizador, or by splitting the cost evenly. The
 * sum helpers re-read grid cells on every call. The button handlers edit dgvCommodityInfo and keep
 * txtTotalCustomsValue in step, and they store the chosen broker in contactIdForBroker, which
 * GetShipment reads later.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using DrariLix.DAL;
using DrariLix.Models;
using DrariLix.Utilities;
using DrariLix.Boundaries.Contacts;
using DrariLix.Boundaries.AbonosBoundary;
using Action = DrariLix.Models.Action;

namespace DrariLix.Boundaries.EnviosBoundary
{
    public partial class FrmNewShipment : Form
    {
        /// <summary>
        /// Arma el envío con los datos de la ventana. Con paraGuardar = false sólo sirve para cotizar
        /// (sin precios); con true, los paquetes llevan el proveedor, el servicio y el precio del
        /// renglón de tarifas seleccionado, o los del costo manual.
        /// </summary>
        private Shipment GetShipment(bool paraGuardar)
        {
            // Later steps write into shipment.Subaccount, Payment, CustomsClearanceDetail and the
            // Packages and ValueAddedServices lists without creating them, so they rely on the new
            // Shipment already holding those objects.
            Shipment shipment = new Shipment();

            // The sender is looked up first because a recipient that is still to be confirmed
            // copies the sender's Country.
            shipment.Sender = ctrlContact.GetContactByContactId(contactIdForSender);
            if (contactIdForRecipient == -1)
            {
                // Destinatario por confirmar: se registra con el país del remitente.
                shipment.Recipient = new Contact { Id = -1, ContactName = "POR CONFIRMAR", Country = shipment.Sender.Country, Enabled = true };
            }
            else
            {
                shipment.Recipient = ctrlContact.GetContactByContactId(contactIdForRecipient);
            }
            // Country codes are derived only after both contacts are set, so a placeholder
            // recipient gets the sender's country code.
            shipment.Sender.CountryCode = GlobalUtility.GetCountryCodeByCountryName(shipment.Sender.Country);
            shipment.Recipient.CountryCode = GlobalUtility.GetCountryCodeByCountryName(shipment.Recipient.Country);

            if (!string.IsNullOrWhiteSpace(txtSubcountNumber.Text))
            {
                // The subaccount id comes straight from the text box, so Convert.ToInt64 throws
                // FormatException if the text is not numeric.
                shipment.Subaccount = ctrlSubaccount.GetSubaccountBySubaccountId(Convert.ToInt64(txtSubcountNumber.Text));
            }
            else
            {
                // -1 = cliente de mostrador.
                shipment.Subaccount.SubaccountId = -1;
                // The master account id is set too, so both levels of the account carry the
                // walk-in marker.
                shipment.Subaccount.MasterAccount.CorporateAccountId = -1;
            }

            shipment.User = FrmMain.loggedUser;
            // This timestamp is reused below as the payment date, so the shipment and its payment
            // share one moment.
            shipment.ShipmentDate = DateTime.Now;
            shipment.Notes = txtObservaciones.Text;
            shipment.HasInvoiceIssued = false;
            shipment.Enabled = true;

            // The discount is read once and applied to every value-added service, but to the
            // packages only when building for saving.
            decimal discountRate = GetDiscountRateFromView();

            // Cada renglón de dgvPackages con cantidad n da n paquetes iguales.
            for (int i = 0; i < dgvPackages.RowCount; i++)
            {
                DataGridViewRow row = dgvPackages.Rows[i];
                // Convert.ToInt32 turns an empty (null) cell into 0, so such a row adds no
                // packages. For example, a row with quantity 3 and weight 2.5 yields three
                // packages of 2.5 each.
                int cantidad = Convert.ToInt32(row.Cells[ColsDGVPackagesDetails.Quantity].Value);
                for (int j = 0; j < cantidad; j++)
                {
                    // Each Documented* field starts as a copy of the value just captured. The
                    // declared-value currency comes from the label, not from the row.
                    Package package = new Package();
                    package.Weight = Convert.ToDecimal(row.Cells[ColsDGVPackagesDetails.Weight].Value);
                    package.Length = Convert.ToDecimal(row.Cells[ColsDGVPackagesDetails.Length].Value);
                    package.Height = Convert.ToDecimal(row.Cells[ColsDGVPackagesDetails.Height].Value);
                    package.Width = Convert.ToDecimal(row.Cells[ColsDGVPackagesDetails.Width].Value);
                    package.DivisionRule = Convert.ToInt32(row.Cells[ColsDGVPackagesDetails.DivisionRule].Value);
                    package.DeclaredValue.Amount = Convert.ToDecimal(row.Cells[ColsDGVPackagesDetails.DeclaredValue].Value);
                    package.DeclaredValue.Currency = lblDeclaredValueCurrency.Text;
                    package.Content = Convert.ToString(row.Cells[ColsDGVPackagesDetails.Content].Value);
                    package.TrackingNumber = Convert.ToString(row.Cells[ColsDGVPackagesDetails.TrackingNumber].Value);
                    package.Reference = Convert.ToString(row.Cells[ColsDGVPackagesDetails.Reference].Value);
                    package.ReceivedBy = string.Empty;
                    package.IsPickedUp = cbIsPackagePickedUp.Checked;
                    package.DocumentedWeight = package.Weight;
                    package.DocumentedLength = package.Length;
                    package.DocumentedHeight = package.Height;
                    package.DocumentedWidth = package.Width;
                    package.DocumentedDeclaredValue.Amount = package.DeclaredValue.Amount;
                    package.DocumentedDeclaredValue.Currency = package.DeclaredValue.Currency;
                    shipment.Packages.Add(package);
                }
            }

            // When the window is only quoting, packages leave without service or price. The
            // discount is set after SetPackagesServiceAndPrice because that call may replace
            // shipment.Packages with a newly quoted list.
            if (paraGuardar && shipment.Packages.Count > 0)
            {
                SetPackagesServiceAndPrice(shipment);
                foreach (Package package in shipment.Packages)
                {
                    package.Discount = discountRate;
                }
            }

            // Servicios adicionales: columna 0 = "id - nombre", 1 = cantidad, 2 = precio unitario.
            Carrier carrierDelEnvio = shipment.Packages.Count > 0 ? shipment.Packages[0].Service.Carrier : new Carrier();
            // Every value-added service gets the first package's carrier. With no packages, each
            // one gets a new empty Carrier instead.
            for (int i = 0; i < dgvServiciosAdicionales.RowCount; i++)
            {
                DataGridViewRow row = dgvServiciosAdicionales.Rows[i];
                // The grid cell holds "id - nombre". Text without a parsable id yields 0, and id 0
                // is then looked up.
                Service service = ctrlService.GetServicioByIdServicio(GetIdFromText(Convert.ToString(row.Cells[ColsDGVValueAddedServices.ValueAddedService].Value)));
                ValueAddedService valueAddedService = new ValueAddedService();
                valueAddedService.ServiceId = service.ServiceId;
                valueAddedService.ServiceName = service.ServiceName;
                valueAddedService.Unit = service.Unit;
                valueAddedService.Carrier = carrierDelEnvio;
                valueAddedService.Quantity = Convert.ToInt32(row.Cells[ColsDGVValueAddedServices.Quantity].Value);
                // The public price comes from the grid, so an edited price is kept. Purchase
                // price, tax rate and currency come from the service catalog.
                valueAddedService.PublicPrice = Convert.ToDecimal(row.Cells[ColsDGVValueAddedServices.Precio].Value);
                valueAddedService.PurchasePrice = service.PurchasePrice;
                valueAddedService.TaxRate = service.TaxRate;
                valueAddedService.Currency = service.Currency;
                valueAddedService.IsValueAddedService = true;
                valueAddedService.Discount = discountRate;
                shipment.ValueAddedServices.Add(valueAddedService);
            }

            // Pago: lo pagado es lo recibido sin el cambio.
            string moneda = shipment.Packages.Count > 0 && !string.IsNullOrWhiteSpace(shipment.Packages[0].PublicPrice.Currency) ? shipment.Packages[0].PublicPrice.Currency : _ConstSistema.MONEDA_MEXICO;
            // The currency is the first package's price currency, or _ConstSistema.MONEDA_MEXICO
            // if there are no packages or that currency is blank. An empty total text makes
            // Convert.ToDecimal throw FormatException, while an empty received amount counts as 0.
            decimal totalAPagar = Convert.ToDecimal(txtTotalAPagar.Text);
            decimal totalRecibido = string.IsNullOrWhiteSpace(txtTotalRecibido.Text) ? 0 : Convert.ToDecimal(txtTotalRecibido.Text);
            shipment.Payment.PaymentDate = shipment.ShipmentDate;
            shipment.Payment.SubtotalAmount.Amount = Convert.ToDecimal(txtSubtotal.Text);
            shipment.Payment.SubtotalAmount.Currency = moneda;
            shipment.Payment.TotalAmount.Amount = totalAPagar;
            shipment.Payment.TotalAmount.Currency = moneda;
            // For example, if the total is 500 and 600 is received, 500 is recorded as paid and
            // the 100 of change is not. If 300 is received, 300 is recorded, a partial payment.
            shipment.Payment.PaidAmount.Amount = Math.Min(totalRecibido, totalAPagar);
            shipment.Payment.PaidAmount.Currency = moneda;
            shipment.Payment.PaymentForm = cbFormaDePago.Text;

            // Documentación aduanal (paso 5).
            CustomsClearance customs = shipment.CustomsClearanceDetail;
            // The shipment counts as documents only when the combo text equals
            // ShipmentType.OnlyDocuments exactly.
            customs.IsDocument = cbShipmentType.Text == ShipmentType.OnlyDocuments;
            // The total is recomputed from the commodity grid, so it matches the per-commodity
            // CustomsValue figures built below.
            customs.CustomsValue.Amount = GetTotalCustomsValue();
            customs.CustomsValue.Currency = lblTotalCustomsValueCurrency.Text;
            customs.ThirdPartyBrokerage = cbUseExternalBrokerage.Checked;
            // A broker is attached only when external brokerage is checked and a positive broker
            // id was chosen. Otherwise Broker keeps whatever the new Shipment holds.
            if (cbUseExternalBrokerage.Checked && contactIdForBroker > 0)
            {
                customs.Broker = ctrlContact.GetContactByContactId(contactIdForBroker);
            }
            // Any combo text other than the sender string makes the recipient pay the duties.
            customs.DutiesPayment.PaymentType = cbDutiesPaymentType.Text == DutiesPaymentTypeStrings.SENDER ? DutiesPaymentType.SENDER : DutiesPaymentType.RECIPIENT;
            customs.DutiesPayment.AccountNumber = string.Empty;
            for (int i = 0; i < dgvCommodityInfo.RowCount; i++)
            {
                DataGridViewRow row = dgvCommodityInfo.Rows[i];
                Commodity commodity = new Commodity();
                commodity.Name = Convert.ToString(row.Cells[ColsDGVCommodityInfo.Description].Value);
                commodity.Description = commodity.Name;
                // The same quantity cell fills NumberOfPieces as text and Quantity as a decimal.
                commodity.NumberOfPieces = Convert.ToString(row.Cells[ColsDGVCommodityInfo.Quantity].Value);
                commodity.Quantity = Convert.ToDecimal(row.Cells[ColsDGVCommodityInfo.Quantity].Value);
                commodity.QuantityUnits = Convert.ToString(row.Cells[ColsDGVCommodityInfo.QuantityUnits].Value);
                commodity.Weight = Convert.ToDecimal(row.Cells[ColsDGVCommodityInfo.Weight].Value);
                commodity.UnitPrice.Amount = Convert.ToDecimal(row.Cells[ColsDGVCommodityInfo.UnitPrice].Value);
                commodity.UnitPrice.Currency = Convert.ToString(row.Cells[ColsDGVCommodityInfo.UnitPriceCurrency].Value);
                // For example, quantity 4 at a unit price of 12.50 gives a customs value of 50.00
                // in the unit price's currency.
                commodity.CustomsValue.Amount = commodity.Quantity * commodity.UnitPrice.Amount;
                commodity.CustomsValue.Currency = commodity.UnitPrice.Currency;
                // The grid stores the manufacture country by name, and it is turned into a code
                // here.
                commodity.CountryCodeOfManufacture = GlobalUtility.GetCountryCodeByCountryName(Convert.ToString(row.Cells[ColsDGVCommodityInfo.CountryCodeOfManufacture].Value));
                commodity.HarmonizedCode = Convert.ToString(row.Cells[ColsDGVCommodityInfo.HarmonizedCode].Value);
                commodity.ExportLicenseNumber = string.Empty;
                // This equals DateTime.MinValue and stands for "no expiration date", matching the
                // empty license number.
                commodity.ExportLicenseExpirationDate = new DateTime(1, 1, 1);
                commodity.PartNumber = string.Empty;
                customs.Commodities.Add(commodity);
            }

            return shipment;
        }

        /// <summary>
        /// Pone a los paquetes el proveedor, el servicio y el precio: los del costo manual si está
        /// marcado, si no los del renglón elegido en dgvServiciosDisponibles, recotizado con ese
        /// proveedor para tener el precio de cada paquete.
        /// </summary>
        private void SetPackagesServiceAndPrice(Shipment shipment)
        {
            // The count is captured before shipment.Packages can be replaced. It is used both to
            // check the quoted list and to divide the cost.
            int count = shipment.Packages.Count;
            Carrier carrier;
            Service service;
            decimal costoTotal;
            // This default currency is what the manual-cost path always uses. Only a rate row with
            // a currency overrides it.
            string moneda = _ConstSistema.MONEDA_MEXICO;

            // A manual cost takes precedence over any selected rate row.
            if (cbDefinirCostoManualmente.Checked)
            {
                carrier = ctrlCarrier.GetCarrierByCarrierId(GetIdFromText(cbProveedor.Text));
                service = ctrlService.GetServicioByIdServicio(GetIdFromText(cbServicioPaquete.Text));
                // The manual cost text must parse as a decimal, or Convert.ToDecimal throws.
                costoTotal = Convert.ToDecimal(txtCostoDelEnvioManual.Text);
            }
            else if (dgvServiciosDisponibles.RowCount > 0 && rowIndex >= 0 && rowIndex < dgvServiciosDisponibles.RowCount)
            {
                // rowIndex is the form's selected rate row, and the condition above has already
                // checked that it is in range.
                DataGridViewRow row = dgvServiciosDisponibles.Rows[rowIndex];
                carrier = ctrlCarrier.GetCarrierByCarrierId(GetIdFromText(Convert.ToString(row.Cells[ColsDGVDeliveryServices.Carrier].Value)));
                service = ctrlService.GetServicioByIdServicio(GetIdFromText(Convert.ToString(row.Cells[ColsDGVDeliveryServices.ServiceName].Value)));
                // shipmentCostFromDGV is used only if the requote below does not return a usable
                // list.
                costoTotal = shipmentCostFromDGV;
                if (!string.IsNullOrWhiteSpace(Convert.ToString(row.Cells[ColsDGVDeliveryServices.Currency].Value)))
                {
                    moneda = Convert.ToString(row.Cells[ColsDGVDeliveryServices.Currency].Value);
                }

                // The quotation may replace the subaccount (see Cotizador), so it is kept and put back.
                Subaccount subaccount = shipment.Subaccount;
                List<Package> quotedPackages = null;
                try
                {
                    // Any exception from the quotation is swallowed, which leaves quotedPackages
                    // null and sends the code to the even split.
                    quotedPackages = cotizador.GetQuotedPackagesForSpecificServiceAndCarrier(shipment, carrier, service, cbUseExternalBrokerage.Checked);
                }
                catch (Exception)
                { }
                // The saved subaccount is put back whether the quotation succeeded or failed.
                shipment.Subaccount = subaccount;

                // The quoted list is accepted only if it has exactly as many packages as were
                // built from the grid.
                if (quotedPackages != null && quotedPackages.Count == count)
                {
                    foreach (Package package in quotedPackages)
                    {
                        package.IsPickedUp = cbIsPackagePickedUp.Checked;
                    }
                    // The quoted list replaces the built one, which is why IsPickedUp was set
                    // again on its packages just above.
                    shipment.Packages = quotedPackages;
                    // Returning here skips the even split, so each quoted package keeps its own
                    // price.
                    return;
                }
            }
            else
            {
                // With no manual cost and no valid selected row, the packages keep no service and
                // no price.
                return;
            }

            // Costo manual, o la recotización no devolvió el servicio: el costo se reparte por igual.
            service.Carrier = carrier;
            // The cost is split evenly and rounded to 2 decimals. For example, 100 over 3 packages
            // gives 33.33 each, which adds up to 99.99.
            foreach (Package package in shipment.Packages)
            {
                package.Service = service;
                package.TaxRate = service.TaxRate;
                package.PublicPrice.Amount = Math.Round(costoTotal / count, 2);
                package.PublicPrice.Currency = moneda;
                package.DocumentedPublicPrice.Amount = package.PublicPrice.Amount;
                package.DocumentedPublicPrice.Currency = moneda;
                package.PurchasePrice.Currency = moneda;
            }
        }

        /// <summary>
        /// Lee el id de un texto "id - nombre"; 0 si no hay id.
        /// </summary>
        private int GetIdFromText(string text)
        {
            int id;
            // The id must come before a " - " that is not at position 0. "12 - DHL" gives 12,
            // while "DHL", " - DHL" and "abc - DHL" all give 0.
            if (string.IsNullOrWhiteSpace(text) || text.IndexOf(" - ") <= 0 || !int.TryParse(text.Substring(0, text.IndexOf(" - ")).Trim(), out id))
            {
                return 0;
            }
            return id;
        }

        /// <summary>
        /// Suma de los valores declarados de los paquetes (cantidad × valor declarado).
        /// </summary>
        private decimal GetTotalDeclaredValues()
        {
            // Empty cells convert to 0. For example, rows of 2 × 150 and 1 × 80 total 380.
            decimal total = 0;
            for (int i = 0; i < dgvPackages.RowCount; i++)
            {
                total += Convert.ToDecimal(dgvPackages.Rows[i].Cells[ColsDGVPackagesDetails.Quantity].Value) * Convert.ToDecimal(dgvPackages.Rows[i].Cells[ColsDGVPackagesDetails.DeclaredValue].Value);
            }
            return total;
        }

        /// <summary>
        /// Valor para aduana: suma de cantidad × precio unitario de las mercancías.
        /// </summary>
        private decimal GetTotalCustomsValue()
        {
            // This is the same per-row product that GetShipment stores as each commodity's
            // CustomsValue, so the total and the commodities agree.
            decimal total = 0;
            for (int i = 0; i < dgvCommodityInfo.RowCount; i++)
            {
                total += Convert.ToDecimal(dgvCommodityInfo.Rows[i].Cells[ColsDGVCommodityInfo.Quantity].Value) * Convert.ToDecimal(dgvCommodityInfo.Rows[i].Cells[ColsDGVCommodityInfo.UnitPrice].Value);
            }
            return total;
        }

        /// <summary>
        /// Suma de los pesos de las mercancías (el peso de cada renglón es el de toda la partida).
        /// </summary>
        private decimal GetTotalCommoditiesWeight()
        {
            // The weight is not multiplied by the quantity, because each row already holds the
            // whole lot's weight.
            decimal total = 0;
            for (int i = 0; i < dgvCommodityInfo.RowCount; i++)
            {
                total += Convert.ToDecimal(dgvCommodityInfo.Rows[i].Cells[ColsDGVCommodityInfo.Weight].Value);
            }
            return total;
        }

        /// <summary>
        /// Suma de los pesos físicos de los paquetes (cantidad × peso).
        /// </summary>
        private decimal GetTotalShipmentWeight()
        {
            // For example, a row with quantity 3 and weight 2.5 plus a row of 1 × 4 totals 11.5.
            decimal total = 0;
            for (int i = 0; i < dgvPackages.RowCount; i++)
            {
                total += Convert.ToDecimal(dgvPackages.Rows[i].Cells[ColsDGVPackagesDetails.Quantity].Value) * Convert.ToDecimal(dgvPackages.Rows[i].Cells[ColsDGVPackagesDetails.Weight].Value);
            }
            return total;
        }

        private void btnAddCommodityInfo_Click(object sender, EventArgs e)
        {
            // The harmonized code is the only optional field. The others must be non-blank before
            // a row is added.
            if (string.IsNullOrWhiteSpace(txtCommodityDescription.Text) || string.IsNullOrWhiteSpace(txtCommodityQuantity.Text) ||
                string.IsNullOrWhiteSpace(txtCommodityWeight.Text) || string.IsNullOrWhiteSpace(txtCommodityUnitPrice.Text) ||
                string.IsNullOrWhiteSpace(cbCommodityCountryOfManufacture.Text))
            {
                MessageBox.Show("Complete los campos obligatorios de la mercancía.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Same column order as ColsDGVCommodityInfo.
            dgvCommodityInfo.Rows.Add(txtCommodityDescription.Text.Trim().ToUpper(), txtCommodityQuantity.Text, lblCommodityQuantityUnits.Text,
                txtCommodityWeight.Text, txtCommodityUnitPrice.Text, lblCommodityUnitPriceCurrency.Text,
                cbCommodityCountryOfManufacture.Text, txtCommodityHarmonizedCode.Text.Trim());

            // The quantity and unit price were stored as typed text and are converted here, so
            // they must parse as decimals.
            txtTotalCustomsValue.Text = Convert.ToString(GetTotalCustomsValue());

            // The country of manufacture is not cleared, so consecutive commodities keep the same
            // country.
            txtCommodityDescription.Text = "";
            txtCommodityQuantity.Text = "";
            txtCommodityWeight.Text = "";
            txtCommodityUnitPrice.Text = "";
            txtCommodityHarmonizedCode.Text = "";
        }

        private void btnEraseCommodityInfo_Click(object sender, EventArgs e)
        {
            // CurrentRow is null when the grid is empty or has no current cell.
            if (dgvCommodityInfo.CurrentRow == null)
            {
                MessageBox.Show("Seleccione la mercancía que desea eliminar.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            dgvCommodityInfo.Rows.Remove(dgvCommodityInfo.CurrentRow);
            // The total is recalculated after each removal so txtTotalCustomsValue matches the
            // remaining rows.
            txtTotalCustomsValue.Text = Convert.ToString(GetTotalCustomsValue());
        }

        private void cbUseExternalBrokerage_CheckedChanged(object sender, EventArgs e)
        {
            btnSearchBroker.Enabled = cbUseExternalBrokerage.Checked;
            btnNewBroker.Enabled = cbUseExternalBrokerage.Checked;
            btnEditBroker.Enabled = cbUseExternalBrokerage.Checked;

            if (!cbUseExternalBrokerage.Checked)
            {
                // Resetting the id to 0 keeps a broker chosen earlier from being attached if
                // brokerage is checked again.
                contactIdForBroker = 0;
                txtBrokerName.Text = "";
            }

            // The brokerage option is part of the quotation, so the rates are reset.
            GetServiciosDisponibles(false);
        }

        private void btnNewBroker_Click(object sender, EventArgs e)
        {
            // If the dialog is cancelled, the broker chosen before stays in place.
            FrmContact frmContact = new FrmContact(Action.NuevoEnvioGuardar, null, true, false);

            if (frmContact.ShowDialog() == DialogResult.OK)
            {
                Contact contact = frmContact.ReturnContact;
                txtBrokerName.Text = contact.ContactName;
                contactIdForBroker = contact.Id;
            }
        }

        private void btnSearchBroker_Click(object sender, EventArgs e)
        {
            FrmCMContact frmSearchContact = new FrmCMContact(Action.NuevoEnvioGuardar);

            if (frmSearchContact.ShowDialog() == DialogResult.OK)
            {
                Contact contact = frmSearchContact.ReturnContact;
                txtBrokerName.Text = contact.ContactName;
                contactIdForBroker = contact.Id;
            }
        }

        private void btnEditBroker_Click(object sender, EventArgs e)
        {
            // An id of 0 means no broker has been chosen yet.
            if (contactIdForBroker == 0)
            {
                MessageBox.Show("Debe agregar un agente aduanal al envío para continuar.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            FrmContact frmContact = new FrmContact(Action.NuevoEnvioModificar, ctrlContact.GetContactByContactId(contactIdForBroker), true, false);
            if (frmContact.ShowDialog() == DialogResult.OK)
            {
                Contact contact = frmContact.ReturnContact;
                txtBrokerName.Text = contact.ContactName;
                // The id is stored again from the returned contact, so the form holds whatever the
                // edit dialog returns.
                contactIdForBroker = contact.Id;
            }
        }

        private void btnAddPrepaidCredit_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(txtSubcountNumber.Text))
            {
                MessageBox.Show("Ingrese el número de cuenta al que se abonará el crédito prepago.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The text must be numeric here too, or Convert.ToInt64 throws FormatException.
            Subaccount subaccount = ctrlSubaccount.GetSubaccountBySubaccountId(Convert.ToInt64(txtSubcountNumber.Text));
            // Prepaid accounts have CreditDays = -2 (see btnAceptar_Click).
            if (subaccount.SubaccountId <= 0 || subaccount.MasterAccount.CreditDays != -2)
            {
                MessageBox.Show("El número de cuenta no existe o no es una cuenta de crédito prepago.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The deposit dialog is modal and receives only the subaccount id.
            new FrmAbonoCreditoPrepago(subaccount.SubaccountId).ShowDialog();
        }

        private void linkLabelOpenGoogleTranslate_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // A failure to open the link is caught and shown to the user instead of ending the
                // form.
                Process.Start(_ConstSistema.URL_GOOGLE_TRANSLATE);
            }
            catch (Exception ex)
            {
                MessageBox.Show("No fue posible abrir el traductor. " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
