/*
 * Runs the quoting and payment steps of the new-shipment form: it asks the carriers for rates and
 * shows them in a grid, keeps the subtotal, discount, total, change and balance boxes in step,
 * checks the sale and then saves the shipment. Entering a grid row stores the quoted price in
 * shipmentCostFromDGV and the carrier name in cbSelectedCarrier. SetTotalAPagar combines that
 * price, or the manual cost, with the additional services and a coupon rate, then calls
 * txtTotalRecibido_TextChanged so the change and balance follow. btnAceptar_Click runs its checks
 * in a fixed order, builds the shipment with GetShipment(true) and, for prepaid accounts, prepares
 * a debit through ProcessPrepaidCreditPayment. It then inserts the shipment and opens the label or
 * ticket window.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DrariLix.DAL;
using DrariLix.Boundaries.EnviosBoundary;
using DrariLix.Boundaries.Reports;
using DrariLix.Models;
using DrariLix.Utilities;
using System.ComponentModel.DataAnnotations;
using DrariLix.Boundaries.AbonosBoundary;

namespace DrariLix.Boundaries.EnviosBoundary
{
    public partial class FrmNewShipment : Form
    {
        //dgvServiciosDisponibles_RowEnter fija el precio del servicio de paqueteria.
        //txtCostoDelEnvioManual únicamente funciona para que el usuario pueda poner el costo manualmente en caso de querer hacerlo.
        private void dgvServiciosDisponibles_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Any failure while reading the row is swallowed, such as an empty cell, a carrier
            // text without a hyphen or an unparsable price. The stored price and carrier then keep
            // whatever the earlier steps set, and SetTotalAPagar still runs.
            try
            {
                // RowEnter can report index -1, so the row is read only for a real data row.
                if (e.RowIndex > -1)
                {
                    // Column 3 holds the public price that GetTarifasOfAllProveedores writes as
                    // text, so it is parsed back to decimal here.
                    shipmentCostFromDGV = Convert.ToDecimal(dgvServiciosDisponibles.Rows[e.RowIndex].Cells[3].Value.ToString());
                    rowIndex = e.RowIndex;
                    string carrierIdWithName = dgvServiciosDisponibles.Rows[e.RowIndex].Cells[0].Value.ToString();
                    // Column 0 reads "id - name", sometimes followed by " (SUGERIDO)". The id is
                    // the text before the first hyphen, so "5 - FEDEX" yields "5 ", and
                    // Convert.ToInt32 accepts the trailing space.
                    int carrierId = Convert.ToInt32(carrierIdWithName.Substring(0, carrierIdWithName.IndexOf("-")));
                    // The combo is set to its first item before the looked-up name. If
                    // GetCarrierByCarrierId throws on the next line, the first item stays
                    // selected.
                    cbSelectedCarrier.Text = cbSelectedCarrier.Items[0].ToString();
                    cbSelectedCarrier.Text = ctrlCarrier.GetCarrierByCarrierId(carrierId).CarrierName;
                }
            }
            catch (Exception)
            { }
            // Runs after every row enter, including a failed one, so the totals always reflect the
            // current shipmentCostFromDGV.
            SetTotalAPagar();
        }
        private void txtCostoDelEnvioManual_TextChanged(object sender, EventArgs e)
        {
            // SetTotalAPagar reads this box only while manual cost is checked. Recalculating on
            // each keystroke keeps the totals current.
            SetTotalAPagar();
        }
        /// <summary>
        /// Muestra la pestaña correspondiente para que el usuario pueda ingresar el costo manualmente.
        /// </summary>
        private void cbDefinirCostoManualmente_CheckedChanged(object sender, EventArgs e)
        {
            // Passing false empties the grid and resets the grid price without querying carriers,
            // so a quote chosen earlier can't be added to a manual cost.
            GetServiciosDisponibles(false);
            SetTotalAPagar();
            // Calling the tab handler directly moves the tab control to the page that matches the
            // checkbox.
            tabControlServiciosDisponibles_SelectedIndexChanged(null, null);
        }
        private void tabControlServiciosDisponibles_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Pins the page to the checkbox: page 1 for a manual cost, page 0 for quotes. A tab
            // the user clicks is switched straight back. Setting the same index again raises no
            // further event, so this doesn't recurse.
            tabControlServiciosDisponibles.SelectedIndex = cbDefinirCostoManualmente.Checked ? 1 : 0;
        }
        private void btnObtenerServicios_Click(object sender, EventArgs e)
        {
            // This is the only caller that passes true, so carriers are queried only from this
            // button.
            GetServiciosDisponibles(true);
        }
        /// <summary>
        /// Consulta la tarifa de los proveedores según los datos ingresados o cargados para poder desplegarlas en el DGV correspondiente.
        /// </summary>
        private void GetServiciosDisponibles(bool clickEnBotonObtenerServicios)
        {
            // Every call first discards the shown quotes and the grid price and recalculates the
            // totals, even when no query follows. Subaccount and manual-cost changes rely on this.
            shipmentCostFromDGV = 0;
            dgvServiciosDisponibles.Rows.Clear();
            SetTotalAPagar();
            // A query needs both contacts, at least one package row, manual cost off and a button
            // click.
            if (contactIdForSender > 0 && contactIdForRecipient > 0 && dgvPackages.Rows.Count > 0 && !cbDefinirCostoManualmente.Checked && clickEnBotonObtenerServicios)
            {
                Shipment shipment = GetShipment(false);

                if (!string.IsNullOrWhiteSpace(txtSubcountNumber.Text))
                {
                    // The typed subaccount is attached to the shipment before quoting, so the
                    // quote request carries that account.
                    shipment.Subaccount = ctrlSubaccount.GetSubaccountBySubaccountId(Convert.ToInt64(txtSubcountNumber.Text));
                }

                try
                {
                    // The method is async void, so the call returns at its first incomplete await
                    // and the grid fills when the quotes arrive.
                    GetTarifasOfAllProveedores(shipment);
                }
                catch
                {
                    MessageBox.Show("Ha ocurrido un error al consultar los servicios disponibles de los proveedores.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
            else if (clickEnBotonObtenerServicios)
            {
                // Shown only on a button click; calls with false stay silent when data is
                // incomplete.
                MessageBox.Show("Ingrese el remitente, el destinatario y los paquetes a enviar para obtener los servicios disponibles.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Requests quotes from every carrier, shows each one that has a service name as a grid
        /// row, then refreshes change and balance. The Progress&lt;int&gt; is created on the UI
        /// thread, so its callback is posted there and can set the progress bar directly.
        /// </summary>
        public async void GetTarifasOfAllProveedores(Shipment shipment)
        {
            try
            {
                // The external brokerage checkbox is copied into the customs detail before
                // quoting, so the quotes reflect that choice.
                shipment.CustomsClearanceDetail.ThirdPartyBrokerage = cbUseExternalBrokerage.Checked;
                List<Quotation> QuotationsList = await cotizador.GetQuotationsOfAllCarriers(shipment, new Progress<int>(porcentaje =>
                {
                    pbCargarTEOtrosProveedores.Value = porcentaje;
                }));
                // Quotes whose service name is blank or whitespace get no row.
                foreach (Quotation item in QuotationsList)
                {
                    if (!string.IsNullOrWhiteSpace(item.QuotedService.ServiceName))
                    {
                        // Column order: carrier "id - name", service "id - name" with "(ZONA
                        // EXTENDIDA)" when it applies, estimated delivery, price text, currency.
                        // dgvServiciosDisponibles_RowEnter relies on the carrier id in column 0
                        // and the price in column 3.
                        dgvServiciosDisponibles.Rows.Add(
                            item.QuotedService.Carrier.IsSuggestedProvider ? string.Format("{0} - {1} (SUGERIDO)", item.QuotedService.Carrier.CarrierId, item.QuotedService.Carrier.CarrierName) : string.Format("{0} - {1}", item.QuotedService.Carrier.CarrierId, item.QuotedService.Carrier.CarrierName),
                            string.Format("{0} - {1} {2}", item.QuotedService.ServiceId, item.QuotedService.ServiceName, item.QuotedService.IsExtendedArea ? "(ZONA EXTENDIDA)" : ""),
                            item.QuotedService.EstimatedDeliveryDate,
                            string.Format("{0}", item.QuotedService.PublicPrice).ToUpper(),
                            item.QuotedService.Currency
                        );
                    }
                }
                // Refreshes the change and balance once the grid has been filled.
                txtTotalRecibido_TextChanged(null, null);
            }
            catch
            { }
        }
        private void txtSubcountNumber_TextChanged(object sender, EventArgs e)
        {
            // Any change to the account number discards the shown quotes and price, because they
            // were requested for the old account. The user must press the button again.
            GetServiciosDisponibles(false);
        }
        private void btnClearSubaccount_Click(object sender, EventArgs e)
        {
            // Clearing the text raises txtSubcountNumber_TextChanged, which also clears the
            // quotes.
            txtSubcountNumber.Text = "";
        }

        private void btnSearchSubaccount_Click(object sender, EventArgs e)
        {
            // Opens the corporate account search modally in NuevoEnvioGuardar mode. A subaccount
            // is read only when the dialog returns OK.
            CorporateAccounts.FrmCMCorporateAccount frm = new CorporateAccounts.FrmCMCorporateAccount(Models.Action.NuevoEnvioGuardar);
            frm.ShowDialog();
            if (frm.DialogResult == DialogResult.OK)
            {
                Subaccount subaccount = frm.ReturnSubaccount;
                txtSubcountNumber.Text = subaccount.SubaccountId.ToString();
                // Setting Text already clears the quotes when the number changes. This explicit
                // call also clears them when the same number is picked again.
                GetServiciosDisponibles(false);
            }
        }
        private void txtDiscountCode_TextChanged(object sender, EventArgs e)
        {
            // The coupon applies only when the typed text exactly matches a key in coupons, so
            // partial input gives no discount.
            SetTotalAPagar();
        }
        /// <summary>
        /// Actualiza el subtotal, el descuento y el total a pagar de la ventana.
        /// </summary>
        private void SetTotalAPagar()
        {
            // Subtotal is the additional services plus the shipping cost. Discount is the subtotal
            // times the coupon rate, and the total is the subtotal minus the discount.
            decimal subTotalAPagar = 0;
            if (string.IsNullOrWhiteSpace(txtCostoDelEnvioManual.Text))
            {
                // A blank manual cost box becomes "0" so Convert.ToDecimal doesn't fail. Writing
                // it raises the box's TextChanged, which runs this method once more and then finds
                // the box filled.
                txtCostoDelEnvioManual.Text = "0";
            }

            subTotalAPagar += GetCostoTotalServiciosAdicionales();
            // Example: services 50, manual unchecked, grid price 200, so the subtotal is 250. With
            // manual checked and "180" typed, the subtotal is 230.
            subTotalAPagar += cbDefinirCostoManualmente.Checked ? Convert.ToDecimal(txtCostoDelEnvioManual.Text) : shipmentCostFromDGV;

            txtSubtotal.Text = Convert.ToString(subTotalAPagar);

            // The coupons value is a multiplier on the subtotal: a rate of 0.10 on 250 gives a
            // discount of 25.00 and a total of 225.00.
            if (coupons.ContainsKey(txtDiscountCode.Text))
            {
                txtDiscount.Text = Convert.ToString(subTotalAPagar * coupons[txtDiscountCode.Text]);
            }
            else
            {
                // An unknown code, including an empty one, gives no discount.
                txtDiscount.Text = "0.00";
            }

            // The total is computed from the discount text just written, so the shown total always
            // equals the subtotal minus the shown discount.
            txtTotalAPagar.Text = Convert.ToString(subTotalAPagar - Convert.ToDecimal(txtDiscount.Text));
            // Changes to the total are pushed on to the change and balance boxes.
            txtTotalRecibido_TextChanged(null, null);
        }

        /// <summary>
        /// Recovers the discount rate from the shown boxes, for example 25 / 250 = 0.1. It returns
        /// zero when either value is zero, which also avoids dividing by a zero subtotal.
        /// </summary>
        private decimal GetDiscountRateFromView()
        {
            decimal discount = Convert.ToDecimal(txtDiscount.Text);
            decimal subtotal = Convert.ToDecimal(txtSubtotal.Text);

            if (subtotal == Decimal.Zero || discount == Decimal.Zero)
            {
                return Decimal.Zero;
            }

            return discount / subtotal;
        }

        /// <summary>
        /// Actualiza el cambio y el saldo por pagar según el total a pagar y el total recibido que se ingrese datos.
        /// </summary>
        private void txtTotalRecibido_TextChanged(object sender, EventArgs e)
        {
            // With nothing received yet, there is no change and the whole total is still owed.
            if (string.IsNullOrWhiteSpace(txtTotalRecibido.Text))
            {
                txtCambio.Text = "0.00";
                txtSaldoPorPagar.Text = txtTotalAPagar.Text;
            }
            else
            {
                double cambio;
                // Example with total 225: receiving 300 gives change 75 and balance 0.00, while
                // receiving 200 gives change 0.00 and balance 25. Neither box ever shows a
                // negative value.
                double totalRecibido = Convert.ToDouble(txtTotalRecibido.Text);
                double totalAPagar = Convert.ToDouble(txtTotalAPagar.Text);
                cambio = totalRecibido - totalAPagar;
                txtCambio.Text = cambio < 0 ? "0.00" : Convert.ToString(cambio);
                txtSaldoPorPagar.Text = (totalAPagar - totalRecibido) < 0 ? "0.00" : Convert.ToString(totalAPagar - totalRecibido);
            }
        }
        private void txtTotalRecibido_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Letters, symbols, whitespace and punctuation are blocked, while digits and control
            // keys such as Backspace pass. A minus sign counts as punctuation, so negative amounts
            // can't be typed.
            if (char.IsLetter(e.KeyChar) || char.IsSymbol(e.KeyChar) || char.IsWhiteSpace(e.KeyChar) || char.IsPunctuation(e.KeyChar))
            {
                // A period gets through only after at least one character and only once. For
                // example, "12" then "." is kept, a leading "." is dropped, and a second "." after
                // "12.5" is dropped.
                if (e.KeyChar != '.' || txtTotalRecibido.Text.Contains('.') || string.IsNullOrWhiteSpace(txtTotalRecibido.Text))
                {
                    e.Handled = true;
                }
            }
        }
        private void btnAceptar_Click(object sender, EventArgs e)
        {
            // The basic fields are checked first, so later steps can read both contacts, the
            // received amount, the payment form and the carrier.
            if (contactIdForSender == 0 || contactIdForRecipient == 0 || string.IsNullOrWhiteSpace(txtTotalRecibido.Text) || string.IsNullOrWhiteSpace(cbFormaDePago.Text) || string.IsNullOrWhiteSpace(cbSelectedCarrier.Text))
            {
                MessageBox.Show("Complete los campos obligatorios.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                // A shipment is international when the sender's and recipient's countries differ,
                // and only then is the customs section checked.
                if (ctrlContact.GetContactByContactId(contactIdForSender).Country != ctrlContact.GetContactByContactId(contactIdForRecipient).Country)
                {
                    if (string.IsNullOrWhiteSpace(cbShipmentType.Text) || string.IsNullOrWhiteSpace(txtTotalCustomsValue.Text))
                    {
                        MessageBox.Show("En los envíos internacionales debe completar los campos obligatorios de la sección de documentación aduanal (paso 5).", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    if (dgvCommodityInfo.RowCount <= 0)
                    {
                        MessageBox.Show("En los envíos internacionales debe agregar por lo menos una mercancía en la sección de documentación aduanal (paso 5).", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    if (Convert.ToDecimal(txtTotalCustomsValue.Text) <= 0)
                    {
                        MessageBox.Show("El valor total para aduana debe ser mayor a cero (paso 5).", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    // Rejects the sale when the package declared values exceed the customs total.
                    // For example, declared 1000 against customs 800 is refused, while 800 against
                    // 1000 passes.
                    if (GetTotalDeclaredValues() > GetTotalCustomsValue())
                    {
                        MessageBox.Show("La suma de los precios unitarios de las mercancías especificadas en la sección de documentación aduanal (paso 5) debe ser IGUAL O MAYOR a la suma de los valores declarados de las mercancías de la sección de servicios de paquetería (paso 3).", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    // Rejects the sale when the commodities weigh more than the packages.
                    if (GetTotalCommoditiesWeight() > GetTotalShipmentWeight())
                    {
                        MessageBox.Show("La suma de los pesos de las mercancías especificadas en la sección de documentación aduanal (paso 5) debe ser MENOR O IGUAL a la suma de los pesos de las mercancías de la sección de servicios de paquetería (paso 3).", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    // Duties billed to the sender are only accepted with the CRÉDITO payment form.
                    if (cbDutiesPaymentType.Text == "REMITENTE" && cbFormaDePago.Text != "CRÉDITO")
                    {
                        MessageBox.Show("No es posible facturar los aranceles a un cliente sin cuenta de crédito. Seleccione al destinatario como pagador de aranceles en la sección de documentación aduanal (paso 5) o especifique un número de cuenta con crédito activo y como forma de pago \"CRÉDITO\".", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }

                // Receiving less than the total is allowed only for CRÉDITO and POR DEFINIR.
                // CRÉDITO PREPAGO and other forms must receive at least the total.
                if (Convert.ToDouble(txtTotalRecibido.Text) < Convert.ToDouble(txtTotalAPagar.Text) && cbFormaDePago.Text != "CRÉDITO" && cbFormaDePago.Text != "POR DEFINIR")
                {
                    MessageBox.Show("El total recibido es menor al total a pagar. Si desea continuar seleccione la forma de pago como:\n\n" +
                        "- CRÉDITO si es un cliente corporativo que posee una cuenta con crédito.\n\n" +
                        "- POR DEFINIR si el envío será pagado por el destinatario o en una recolección (los envíos con forma de pago POR DEFINIR únicamente serán enviados hasta que el cliente haya liquidado completamente el importe a pagar).",
                        "Error",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                    return;
                }


                #region CRÉDITO
                if (cbFormaDePago.Text == "CRÉDITO" || cbFormaDePago.Text == "CRÉDITO PREPAGO")
                {
                    // Both credit forms need a positive account number to charge.
                    if (string.IsNullOrWhiteSpace(txtSubcountNumber.Text) || Convert.ToInt64(txtSubcountNumber.Text) <= 0)
                    {
                        MessageBox.Show("Ingrese el número de cuenta al que será cargado el importe del envío.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                #endregion
                // The shipment is built only after the form checks pass, and the remaining checks
                // read its packages and subaccount.
                Shipment shipment = GetShipment(true);

                // Only the first package's service carrier is checked when duties are billed to
                // the sender.
                if (cbDutiesPaymentType.Text == "REMITENTE" && shipment.Packages.Count > 0 && shipment.Packages[0].Service.Carrier.CarrierId != 5) //5 = FedEx
                {
                    MessageBox.Show("Sólo es posible facturar los aranceles al remitente a través de FedEx. Seleccione FedEx como proveedor de transporte para el envío para poder continuar.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // Id 0 is always refused, and id -1 skips the enabled check. Any other account
                // must be enabled.
                if (shipment.Subaccount.SubaccountId == 0 || (shipment.Subaccount.SubaccountId != -1 && !shipment.Subaccount.Enabled))
                {
                    MessageBox.Show("El número de cuenta no es válido o no está habilitado.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // Overdue bills are loaded for every id, but id -1 is exempt from the check. Only
                // the first bill's RemainingDaysToLockTheAccount is read, and a value of zero
                // blocks the sale.
                shipment.Subaccount.OverdueBills = ctrlBill.GetOverdueBillsBySubaccountId(shipment.Subaccount.SubaccountId);
                if (shipment.Subaccount.SubaccountId != -1 && shipment.Subaccount.OverdueBills.Count > 0 && shipment.Subaccount.OverdueBills[0].RemainingDaysToLockTheAccount == 0)
                {
                    MessageBox.Show("La cuenta presenta facturas vencidas, por lo que no es posible generar el envío. Solicite al cliente regularizar su situación para poder continuar con el servicio.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // CRÉDITO requires a master account with positive CreditDays.
                if (cbFormaDePago.Text == "CRÉDITO" && shipment.Subaccount.SubaccountId != -1 && shipment.Subaccount.MasterAccount.CreditDays <= 0)
                {
                    MessageBox.Show("El número de cuenta al que será cargado el importe del envío no es una cuenta con crédito autorizado.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // Together with the next check, this ties CRÉDITO PREPAGO to master accounts whose
                // CreditDays is -2, in both directions. Id -1 is exempt from both checks.
                if (cbFormaDePago.Text == "CRÉDITO PREPAGO" && shipment.Subaccount.SubaccountId != -1 && shipment.Subaccount.MasterAccount.CreditDays != -2)
                {
                    MessageBox.Show("El número de cuenta al que será cargado el importe del envío no es una cuenta de crédito prepago.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                if (cbFormaDePago.Text != "CRÉDITO PREPAGO" && shipment.Subaccount.SubaccountId != -1 && shipment.Subaccount.MasterAccount.CreditDays == -2)
                {
                    MessageBox.Show("El número de cuenta ingresado únicamente acepta como forma de pago CRÉDITO PREPAGO. Seleccione dicha forma de pago para poder continuar.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                if (cbFormaDePago.Text == "POR DEFINIR")
                {
                    // POR DEFINIR records nothing as paid, whatever was typed as received.
                    shipment.Payment.PaidAmount.Amount = 0;
                }

                string mensaje = "¿Desea finalizar la venta del envío?";
                if (cbFormaDePago.Text == "POR DEFINIR")
                {
                    mensaje += "\n\nRECUERDE: los envíos con forma de pago POR DEFINIR únicamente serán enviados hasta que el cliente haya liquidado completamente el importe a pagar.";
                }
                if (MessageBox.Show(mensaje, "Confirmación", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
                {
                    // Stays null unless the account is prepaid, and is passed as-is to
                    // InsertShipment.
                    AccountStatement accountStatement = null;

                    //  PREPAID CREDIT PAYMENT
                    if (shipment.Subaccount.MasterAccount.CreditDays == -2)   //  Prepaid Credit
                    {
                        // The prepaid debit is prepared before the insert. If credit is short, the
                        // message is shown and nothing is saved.
                        OperationResult result = ProcessPrepaidCreditPayment(shipment.Subaccount, ref shipment, ref accountStatement);
                        if (!result.IsSuccessful)
                        {
                            MessageBox.Show(result.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }

                    // InsertShipment receives the prepared debit, or null for accounts that are
                    // not prepaid.
                    OperationResult operationResult = ctrlShipment.InsertShipment(shipment, null, accountStatement);

                    if (operationResult.IsSuccessful)
                    {
                        MessageBox.Show("El envío ha sido agregado exitosamente.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // The Id from the insert result is the new shipment's id, and the next
                        // window is opened with it.
                        MostrarVentanaSiguiente(operationResult.Id);
                    }
                    else
                    {
                        MessageBox.Show("Ha ocurrido un error al crear el envío. " + operationResult.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        /// <summary>
        /// Checks whether the subaccount's prepaid balance covers the shipment total and, if so,
        /// builds a negative SHIPPING_FEE entry into accountStatement and sets the payment form.
        /// Only the success path sets IsSuccessful to true, and a shortfall returns only a message.
        /// </summary>
        private OperationResult ProcessPrepaidCreditPayment(Subaccount subaccount, ref Shipment shipment, ref AccountStatement accountStatement)
        {
            OperationResult result = new OperationResult();

            shipment.Payment.PaymentForm = "CRÉDITO PREPAGO";
            // A shipment counts as national only when both countries are exactly "MÉXICO (MX)".
            // The balance query and the new entry both carry this flag.
            bool isANationalShipping = shipment.Sender.Country == "MÉXICO (MX)" && shipment.Recipient.Country == "MÉXICO (MX)";
            // Currency comes from the first package's public price and falls back to "MXN" when it
            // is null.
            string currency = shipment.Packages.First().PublicPrice.Currency ?? "MXN";
            CtrlAccountStatement ctrl = new CtrlAccountStatement();
            // The balance is the sum of the existing entries for that subaccount, currency and
            // national flag. For example, +1000 and -300 give 700.
            decimal currentCredit = ctrl.GetAccountStatementBySubaccountIdAndCurrency(subaccount.SubaccountId, currency, isANationalShipping).Sum(p => p.TransactionMoney.Amount);
            //  If current credit is insufficient
            if (shipment.Payment.TotalAmount.Amount > currentCredit)
            {
                result.Message = string.Format("Su crédito actual es de ${0} {1}, por lo que no posee suficiente crédito disponible para realizar el envío. Por favor, abone más crédito prepagado a su cuenta.",
                    currentCredit, shipment.Packages.First().PublicPrice.Currency);
                return result;
            }

            accountStatement = new AccountStatement();
            accountStatement.SubaccountId = shipment.Subaccount.SubaccountId;
            accountStatement.Date = shipment.ShipmentDate;
            accountStatement.IsANationalTransaction = isANationalShipping;
            // The fee is stored as a negative amount, for example 500 becomes -500, so later
            // balance sums subtract it.
            accountStatement.TransactionMoney.Amount = shipment.Payment.TotalAmount.Amount * -1;
            // Uses the same currency fallback as the balance query, so the entry lands in the
            // balance it was checked against.
            accountStatement.TransactionMoney.Currency = shipment.Packages.First().PublicPrice.Currency ?? "MXN";
            accountStatement.TaxRate = shipment.Packages.First().TaxRate;
            accountStatement.TransactionType = AccountStatementTransactionType.SHIPPING_FEE;
            accountStatement.Notes = "";
            // The entry is recorded as created and sold by the logged-in user.
            accountStatement.CreatedByUser.UserName = FrmMain.loggedUser.UserName;
            accountStatement.VendorUser.UserName = FrmMain.loggedUser.UserName;
            accountStatement.PaymentForm = "";
            result.IsSuccessful = true;
            return result;
        }

        /// <summary>
        /// Opens the label screen with the id matching the selected carrier name; OBRITOR is the
        /// only one passed false in the last argument. Any other name opens the sales ticket, but
        /// only if the ticket option is checked.
        /// </summary>
        private void MostrarVentanaSiguiente(long shipmentId)
        {
            // The wait cursor stays on while the next window is created.
            this.Cursor = Cursors.WaitCursor;
            if (cbSelectedCarrier.Text == "AIRPOST")
            {
                // Carrier names are compared with the combo text exactly, accents and case
                // included. Each name passes a fixed id as the fourth argument.
                new FrmGenerarGuias(shipmentId, Models.Action.GenerarGuiasDeOtrosProveedores, cbShowTicket.Checked, 1, true) { MdiParent = FrmMain.GetInstancia() }.Show();
            }
            else if (cbSelectedCarrier.Text == "AMPM")
            {
                new FrmGenerarGuias(shipmentId, Models.Action.GenerarGuiasDeOtrosProveedores, cbShowTicket.Checked, 2, true) { MdiParent = FrmMain.GetInstancia() }.Show();
            }
            else if (cbSelectedCarrier.Text == "CHINA EXPRESS")
            {
                new FrmGenerarGuias(shipmentId, Models.Action.GenerarGuiasDeOtrosProveedores, cbShowTicket.Checked, 27, true) { MdiParent = FrmMain.GetInstancia() }.Show();
            }
            else if (cbSelectedCarrier.Text == "PROVEEDOR NACIONAL")
            {
                new FrmGenerarGuias(shipmentId, Models.Action.GenerarGuiasDeOtrosProveedores, cbShowTicket.Checked, 25, true) { MdiParent = FrmMain.GetInstancia() }.Show();
            }
            else if (cbSelectedCarrier.Text == "FEDEX")
            {
                // FEDEX is the only name opened with GenerarGuiasDeFedex, while the others use
                // GenerarGuiasDeOtrosProveedores.
                new FrmGenerarGuias(shipmentId, Models.Action.GenerarGuiasDeFedex, cbShowTicket.Checked, 5, true) { MdiParent = FrmMain.GetInstancia() }.Show();
            }
            else if (cbSelectedCarrier.Text == "SENDEX")
            {
                new FrmGenerarGuias(shipmentId, Models.Action.GenerarGuiasDeOtrosProveedores, cbShowTicket.Checked, 8, true) { MdiParent = FrmMain.GetInstancia() }.Show();
            }
            else if (cbSelectedCarrier.Text == "ESTAFETA")
            {
                new FrmGenerarGuias(shipmentId, Models.Action.GenerarGuiasDeOtrosProveedores, cbShowTicket.Checked, 4, true) { MdiParent = FrmMain.GetInstancia() }.Show();
            }
            else if (cbSelectedCarrier.Text == "REDPACK")
            {
                new FrmGenerarGuias(shipmentId, Models.Action.GenerarGuiasDeOtrosProveedores, cbShowTicket.Checked, 7, true) { MdiParent = FrmMain.GetInstancia() }.Show();
            }
            else if (cbSelectedCarrier.Text == "DHL")
            {
                new FrmGenerarGuias(shipmentId, Models.Action.GenerarGuiasDeOtrosProveedores, cbShowTicket.Checked, 3, true) { MdiParent = FrmMain.GetInstancia() }.Show();
            }
            else if (cbSelectedCarrier.Text == "DHL EXPRESS")
            {
                new FrmGenerarGuias(shipmentId, Models.Action.GenerarGuiasDeOtrosProveedores, cbShowTicket.Checked, 30, true) { MdiParent = FrmMain.GetInstancia() }.Show();
            }
            else if (cbSelectedCarrier.Text == "UPS")
            {
                new FrmGenerarGuias(shipmentId, Models.Action.GenerarGuiasDeOtrosProveedores, cbShowTicket.Checked, 10, true) { MdiParent = FrmMain.GetInstancia() }.Show();
            }
            else if (cbSelectedCarrier.Text == "FLECHA AMARILLA")
            {
                new FrmGenerarGuias(shipmentId, Models.Action.GenerarGuiasDeOtrosProveedores, cbShowTicket.Checked, 19, true) { MdiParent = FrmMain.GetInstancia() }.Show();
            }
            else if (cbSelectedCarrier.Text == "TRAVISA")
            {
                new FrmGenerarGuias(shipmentId, Models.Action.GenerarGuiasDeOtrosProveedores, cbShowTicket.Checked, 21, true) { MdiParent = FrmMain.GetInstancia() }.Show();
            }
            else if (cbSelectedCarrier.Text == "HAPPY")
            {
                new FrmGenerarGuias(shipmentId, Models.Action.GenerarGuiasDeOtrosProveedores, cbShowTicket.Checked, 26, true) { MdiParent = FrmMain.GetInstancia() }.Show();
            }
            else if (cbSelectedCarrier.Text == "OBRITOR")
            {
                new FrmGenerarGuias(shipmentId, Models.Action.GenerarGuiasDeOtrosProveedores, cbShowTicket.Checked, 22, false) { MdiParent = FrmMain.GetInstancia() }.Show();
            }
            else if (cbSelectedCarrier.Text == "PAQUETEXPRESS")
            {
                new FrmGenerarGuias(shipmentId, Models.Action.GenerarGuiasDeOtrosProveedores, cbShowTicket.Checked, 20, true) { MdiParent = FrmMain.GetInstancia() }.Show();
            }
            else if (cbSelectedCarrier.Text == "TRES GUERRAS")
            {
                new FrmGenerarGuias(shipmentId, Models.Action.GenerarGuiasDeOtrosProveedores, cbShowTicket.Checked, 29, true) { MdiParent = FrmMain.GetInstancia() }.Show();
            }
            else if (cbSelectedCarrier.Text == "ETIQUETA GENÉRICA")
            {
                // ETIQUETA GENÉRICA passes -1 as the id.
                new FrmGenerarGuias(shipmentId, Models.Action.GenerarGuiasDeOtrosProveedores, cbShowTicket.Checked, -1, true) { MdiParent = FrmMain.GetInstancia() }.Show();
            }
            else if (cbShowTicket.Checked)
            {
                new FrmTicketMostrador(shipmentId, Models.Action.ImprimirTicketDeVenta) { MdiParent = FrmMain.GetInstancia() }.Show();
            }
            // The normal cursor is restored after whichever window was opened, or after none.
            this.Cursor = Cursors.Arrow;
        }
    }
}
