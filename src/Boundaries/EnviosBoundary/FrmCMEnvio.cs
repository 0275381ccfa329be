/*
 * Loads shipments for a date range into dgvShipments as a DataTable and lets the user filter them.
 * The Action given to the constructor picks one of two layouts: a detailed per-package list
 * (ListadoDeGuias, FacturarEnviosCCorp) or a payment summary (ClientesMostrador,
 * CorporateAccounts). CargarDatos runs the load in a fixed order: it builds and binds the table,
 * shows the row count and total, applies role-based button rules, then reapplies the text filter.
 * The filter becomes a DataView RowFilter on the bound table, so filter items, the total and the
 * hidden columns must use the exact column names given when the tables are built.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using DrariLix.DAL;
using DrariLix.Models;
using DrariLix.Utilities;
using System.Net.Http;
using System.Collections.Concurrent;
using NHunspell;
using Facturama.Models.Response;
using HtmlAgilityPack;
using MySql.Data.MySqlClient;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using PdfSharp.Drawing;
using Facturama.Models;
using System.Security.Cryptography;
using System.Security.AccessControl;
using DrariLix.Utilities.PDFUtils;
using System.Drawing.Printing;
using DrariLix.Utilities.REST;
using DrariLix.Utilities.SOAP;
using OfficeOpenXml.Table;
using OfficeOpenXml.Drawing.Chart;
using Action = DrariLix.Models.Action;

namespace DrariLix.Boundaries.EnviosBoundary
{
    public partial class FrmCMEnvio : Form
    {
        /// <summary>
        /// Zero-based position 13 is "Vendedor", the fourteenth column added in
        /// CargarDatosResumenEnvios. It is only used in the summary layouts, so reordering that
        /// table's columns means this value must change too.
        /// </summary>
        int COLUMNA_VENDEDOR = 13;    // Índice de posición de la columna de usuario en el datagrid

        /// <summary>
        /// Every load method queries this controller with either the logged user's office or
        /// subaccountId, plus the picked date range.
        /// </summary>
        CtrlShipment ctrlShipment = new CtrlShipment();
        CtrlSubaccount ctrlSubcuenta = new CtrlSubaccount();

        /// <summary>
        /// The parameterless constructor keeps this default, so the form opens in the
        /// counter-customer summary layout. The other constructor overwrites it.
        /// </summary>
        Models.Action accion = Models.Action.ClientesMostrador;
        /// <summary>
        /// subaccountId is only read for FacturarEnviosCCorp. It stays 0 when the caller leaves
        /// that argument out.
        /// </summary>
        long shipmentId, subaccountId, corporateAccountId;
        int rowIndex;
        string importShipmentsFileName = "";
        /// <summary>
        /// Variable para inditficar cuál es el indice del proveedor que se marco para realizar una acción
        /// de la lista de proveedores. Se usa en el caso de cuando se debe actuar con un proveedor
        /// que no está en la lista "Agregar proveedor" sino en la lista general de proveedores.
        /// </summary>
        int idProveedorAUsarBackGroundWorker;
        /// <summary>
        /// Variable para indicar que si se deben facturar las subcuentas que son hijas de la subcuenta que quiere
        /// facturarse. Si el valor es false, sólo se va a facturar la subcuenta seleccionada, de lo contrario,
        /// se facturan todas las subcuentas que tengan el mismo padre de la subcuenta seleccionada.
        /// </summary>
        bool facturarSubcuentasHermanas;
        /// <summary>
        /// Variable para determinar cuál accion que se quiere ejecutar con la solicitud seleccionada
        /// se va a realizar al final de la ejecución del background worker. Este es necesario para
        /// identificar cuál acción se debe realizar al finalizar el background worker.
        /// </summary>
        Action accionARealizarEnBackground;

        string selectedCarrierString;
        public FrmCMEnvio()
        {
            InitializeComponent();

            // Preselects a column that exists in both layouts. txtFiltro_TextChanged does nothing
            // while this text is empty.
            cbFiltro.Text = "Nombre del Remitente";
        }

        /// <summary>
        /// Chains to this(), so the controls exist before the filter items and buttons below are
        /// changed.
        /// </summary>
        public FrmCMEnvio(Action accion, long subaccountId = 0, long idClienteCorporativo = 0, bool facturarSubcuentasHermanas = false) : this()
        {
            this.accion = accion;
            this.subaccountId = subaccountId;
            this.corporateAccountId = idClienteCorporativo;
            this.facturarSubcuentasHermanas = facturarSubcuentasHermanas;
            // Each item is used as the bracketed column name in the RowFilter. Apart from
            // "Vendedor", these columns only exist in the detailed table. An item whose text
            // differs from a column name makes the filter throw, and that error is swallowed.
            if (accion == Action.ListadoDeGuias || accion == Action.FacturarEnviosCCorp)
            {
                this.cbFiltro.Items.Add("Número de Rastreo");
                this.cbFiltro.Items.Add("Vendedor");
                this.cbFiltro.Items.Add("Calle");
                this.cbFiltro.Items.Add("Proveedor");
                this.cbFiltro.Items.Add("Entregado");
                this.cbFiltro.Items.Add("Recolectado");
                this.cbFiltro.Items.Add("ID de Etiqueta");
                this.cbFiltro.Items.Add("Referencia");
                this.cbFiltro.Items.Add("Cuenta");
                this.cbFiltro.Items.Add("Contenido");
                this.cbFiltro.Items.Add("Incidencia");
                this.cbFiltro.Items.Add("Servicio");
                // Only the detailed table has a "Recolectado" column, so the picked-up-only filter
                // is offered only in these layouts.
                this.cbMostrarSoloRecolectados.Visible = true;
            }

            if (accion == Action.FacturarEnviosCCorp)
            {
                this.btnCreateCfdiWithCredit.Visible = true;
            }

            // The identify-picked-up-packages button stays disabled in both summary layouts.
            if (accion == Action.ClientesMostrador || accion == Action.CorporateAccounts)
                this.btnIdentificarPaquetesRecolectados.Enabled = false;
        }

        /// <summary>
        /// Sets buttons and columns by layout and role: it first turns the common buttons on, then
        /// the role branches turn some off. CargarDatos calls it after binding, so the named grid
        /// columns already exist when they are hidden or shown.
        /// </summary>
        private void AplicarPoliticasDeSeguridad()
        {
            // Hidden by default; only the administrator branch shows the total panel.
            panelSumaTotalAPagar.Visible = false;
            /// Botones Servicios que siempre pueden ser usados */
            btnVerDetallesEnvio.Enabled = true;
            btnRestablecerEnvio.Enabled = true;
            btnCancelarEnvio.Enabled = true;
            btnLiquidarDeuda.Enabled = true;
            btnAbonarPago.Enabled = true;

            /// Click derecho del DataGrid para CM y Corporativo
            if (accion == Action.ClientesMostrador || accion == Action.CorporateAccounts)
                dgvShipments.Columns[COLUMNA_VENDEDOR].Visible = false;
            else
            {
                btnMarcarComoNoPagado.Enabled = false;
                btnLiquidarDeuda.Enabled = false;
                // In detailed layouts the purchase-price column follows the checkbox state, even
                // though only administrators can see that checkbox.
                dgvShipments.Columns["Precio de Compra"].Visible = cbMostrarPrecioDeCompra.Checked;
            }

            /// Validaciones para usuario "Administrador"
            if (FrmMain.loggedUser.Role.Contains("ADMINISTRADOR"))
            {
                btnExportar.Visible = true;
                btnActualizarDestinatarioDeRecoleccion.Enabled = true;
                panelSumaTotalAPagar.Visible = true;
                btnExportAll.Visible = true;
                btnEditShipmentDate.Visible = true;
                btnNewShipmentsMassive.Visible = true;
                if (accion == Action.ClientesMostrador || accion == Action.CorporateAccounts)
                    dgvShipments.Columns[COLUMNA_VENDEDOR].Visible = true;

                if (accion == Action.ListadoDeGuias || accion == Action.FacturarEnviosCCorp)
                    cbMostrarPrecioDeCompra.Visible = true;
            }
            /// Validaciones para usuario "Sucursal"
            else if (FrmMain.loggedUser.Role == "ENCARGADO DE SUCURSAL")
            {
                btnRestablecerEnvio.Enabled = false;
                btnLiquidarDeuda.Enabled = false;
                btnAbonarPago.Enabled = false;
                btnMarcarComoNoPagado.Enabled = false;
            }
            //// Validaciones para usuario "Supervisor"
            else
            {
                btnCancelarEnvio.Enabled = false;
                btnRestablecerEnvio.Enabled = false;
                btnLiquidarDeuda.Enabled = false;
                btnAbonarPago.Enabled = false;
                btnMarcarComoNoPagado.Enabled = false;
            }
        }

        /// <summary>
        /// Each call reloads from the database and replaces the bound table. The count and total
        /// are set here, but the filter call at the end recomputes both when a filter applies.
        /// </summary>
        private void CargarDatos()
        {
            this.Cursor = Cursors.WaitCursor;

            if (this.accion == Action.ListadoDeGuias || this.accion == Action.FacturarEnviosCCorp)
                CargarDatosListadoGuias();
            else if (this.accion == Action.ClientesMostrador || this.accion == Action.CorporateAccounts)
                CargarDatosResumenEnvios();

            // This unfiltered count stays on screen only when the filter returns early.
            this.lblElementosEncontrados.Text = Convert.ToString(dgvShipments.RowCount);
            ActualizarTotalAPagar();
            AplicarPoliticasDeSeguridad();

            // Reapplies the current filter text, column and checkboxes to the new table. A new
            // DataSource does not carry the previous RowFilter over. The handler ignores its
            // arguments, so nulls are fine.
            this.txtFiltro_TextChanged(null, null);

            this.Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// Builds the detailed table. Every column is typed string, so the numbers and dates added
        /// below are stored as their text form.
        /// </summary>
        private void CargarDatosListadoGuias()
        {
            DataTable dataTable = new DataTable();
            dataTable.Columns.Add("Núm. Ticket", typeof(string));
            dataTable.Columns.Add("Cuenta", typeof(string));
            dataTable.Columns.Add("Fecha", typeof(string));
            dataTable.Columns.Add("Número de Rastreo", typeof(string));
            dataTable.Columns.Add("Proveedor", typeof(string));
            dataTable.Columns.Add("Entregado", typeof(string));
            dataTable.Columns.Add("Recolectado", typeof(string));
            dataTable.Columns.Add("Total a Pagar", typeof(string));
            dataTable.Columns.Add("Precio de Compra", typeof(string));
            dataTable.Columns.Add("Incidencia", typeof(string));
            dataTable.Columns.Add("Nombre del Remitente", typeof(string));
            dataTable.Columns.Add("Compañía del Remitente", typeof(string));
            dataTable.Columns.Add("Nombre del Destinatario", typeof(string));
            dataTable.Columns.Add("Compañía del Destinatario", typeof(string));
            dataTable.Columns.Add("Destino", typeof(string));
            dataTable.Columns.Add("Calle", typeof(string));
            dataTable.Columns.Add("Código Postal del Destino", typeof(string));
            dataTable.Columns.Add("Forma de Pago", typeof(string));
            dataTable.Columns.Add("Facturado", typeof(string));
            dataTable.Columns.Add("Cancelado", typeof(string));
            dataTable.Columns.Add("Servicio", typeof(string));
            dataTable.Columns.Add("ID de Etiqueta", typeof(string));
            dataTable.Columns.Add("Peso Físico Auditado", typeof(string));
            dataTable.Columns.Add("Peso Volumétrico Auditado", typeof(string));
            dataTable.Columns.Add("Largo Auditado", typeof(string));
            dataTable.Columns.Add("Alto Auditado", typeof(string));
            dataTable.Columns.Add("Ancho Auditado", typeof(string));
            dataTable.Columns.Add("Valor Declarado", typeof(string));
            dataTable.Columns.Add("Contenido", typeof(string));
            dataTable.Columns.Add("Referencia", typeof(string));
            dataTable.Columns.Add("Vendedor", typeof(string));
            dataTable.Columns.Add("Zona Extendida", typeof(string));
            dataTable.Columns.Add("Fecha de Entrega", typeof(string));
            dataTable.Columns.Add("Recibido por", typeof(string));
            dataTable.Columns.Add("Peso Máximo Documentado", typeof(string));
            dataTable.Columns.Add("Peso Físico Documentado", typeof(string));
            dataTable.Columns.Add("Peso Volumétrico Documentado", typeof(string));
            dataTable.Columns.Add("Largo Documentado", typeof(string));
            dataTable.Columns.Add("Alto Documentado", typeof(string));
            dataTable.Columns.Add("Ancho Documentado", typeof(string));
            dataTable.Columns.Add("Valor Declarado Documentado", typeof(string));
            dataTable.Columns.Add("Precio de Venta Documentado", typeof(string));
            dataTable.Columns.Add("Centro de Costos", typeof(string));
            dataTable.Columns.Add("Peso Máximo Auditado y Documentado (PF/PV)", typeof(string));
            dataTable.Columns.Add("Email del Destinatario", typeof(string));
            
            List<Shipment> shipments = new List<Shipment>();
            // The range covers both picked days in full. For example, picking day 1 and day 3
            // gives day 1 at 00:00:00 through day 3 at 23:59:59.
            DateTime from = new DateTime(dtpFechaInicial.Value.Year, dtpFechaInicial.Value.Month, dtpFechaInicial.Value.Day, 00, 00, 00);
            DateTime to = new DateTime(dtpFechaFinal.Value.Year, dtpFechaFinal.Value.Month, dtpFechaFinal.Value.Day, 23, 59, 59);
            if (accion == Action.ListadoDeGuias)
            {
                // Guide list: all shipments of the logged user's office in the range.
                shipments = ctrlShipment.GetEnviosConDetallePaquetesBySucursal(FrmMain.loggedUser.Empleado.Office.OfficeId, from, to);
            }
            else if (accion == Action.FacturarEnviosCCorp)
            {
                List<Shipment> shipmentsOfService;
                // The flag only changes the last boolean argument of both queries; the first
                // boolean of the package query is true in both branches.
                if (facturarSubcuentasHermanas)
                {
                    shipments = this.ctrlShipment.GetEnviosConDetallePaquetesOfSubcuenta(subaccountId, true, true, from, to);
                    shipmentsOfService = this.ctrlShipment.GetEnviosConServAdicOfSubcuenta(subaccountId, true, from, to);
                }
                else
                {
                    shipments = this.ctrlShipment.GetEnviosConDetallePaquetesOfSubcuenta(subaccountId, true, false, from, to);
                    shipmentsOfService = this.ctrlShipment.GetEnviosConServAdicOfSubcuenta(subaccountId, false, from, to);
                }

                string proveedor = "NO APLICA";

                // Value-added-service shipments become rows marked "SERVICIO ADICIONAL" in the
                // tracking column and are added before the package rows. Only the first service
                // entry is read, so each shipment here needs at least one. Its total is public
                // price times quantity, for example 50 × 3 = 150. The row gives fewer values than
                // there are columns, so the trailing columns stay DBNull. A disabled shipment is
                // shown as cancelled.
                foreach (Shipment item in shipmentsOfService)
                {
                    dataTable.Rows.Add((long)item.ShipmentId,
                                item.Subaccount.SubaccountId > 0 ? item.Subaccount.SubaccountId.ToString() : $"NINGUNA",
                                item.ShipmentDate,
                                "SERVICIO ADICIONAL",
                                "",
                                proveedor,
                                "SI",
                                (item.ValueAddedServices[0].PublicPrice * item.ValueAddedServices[0].Quantity),
                                item.ValueAddedServices[0].PurchasePrice,
                                "",
                                GlobalUtility.QuitarAcentos(item.Sender.ContactName),
                                GlobalUtility.QuitarAcentos(item.Sender.Company),
                                GlobalUtility.QuitarAcentos(item.Recipient.ContactName),
                                GlobalUtility.QuitarAcentos(item.Recipient.Company),
                                $"{GlobalUtility.QuitarAcentos(item.Recipient.City)}, {GlobalUtility.QuitarAcentos(item.Recipient.State)}",
                                item.Recipient.StreetLine1,
                                item.Recipient.ZipCode,
                                "",
                                "",
                                item.Enabled ? "NO" : "SI",
                                item.ValueAddedServices[0].ServiceName,
                                "",
                                "", "", "", "", "", "", "", "", "", "", "");
                }
            }
            // Only the first package of each shipment is shown, so every shipment needs at least
            // one package. "Cuenta" shows "NINGUNA" when the subaccount id is not positive.
            // "Incidencia" shows the last incident's name, or "NINGUNA" when there are none.
            // "Centro de Costos" is always left blank.
            foreach (Shipment item in shipments)
            {
                dataTable.Rows.Add(
                    (long)item.ShipmentId,
                    item.Subaccount.SubaccountId > 0 ? item.Subaccount.SubaccountId.ToString() : $"NINGUNA",
                    item.ShipmentDate,
                    item.Packages[0].TrackingNumber,
                    GlobalUtility.QuitarAcentos(item.Packages[0].Service.Carrier.CarrierName),
                    item.Packages[0].IsDelivered ? "SI" : "NO",
                    item.Packages[0].IsPickedUp ? "SI" : "NO",
                    item.Packages[0].PublicPrice.Amount,
                    item.Packages[0].PurchasePrice.Amount,
                    item.Incidents.Count() == 0 ? "NINGUNA" : item.Incidents.Last<Incident>().IncidentType.IncidentName,
                    GlobalUtility.QuitarAcentos(item.Sender.ContactName),
                    GlobalUtility.QuitarAcentos(item.Sender.Company),
                    GlobalUtility.QuitarAcentos(item.Recipient.ContactName),
                    GlobalUtility.QuitarAcentos(item.Recipient.Company),
                    $"{GlobalUtility.QuitarAcentos(item.Recipient.City)}, {GlobalUtility.QuitarAcentos(item.Recipient.State)}",
                    item.Recipient.StreetLine1,
                    item.Recipient.ZipCode,
                    GlobalUtility.QuitarAcentos(item.Payment.PaymentForm),
                    item.HasInvoiceIssued ? "SI" : "NO",
                    item.Enabled ? "NO" : "SI",
                    item.Packages[0].Service.ServiceName,
                    item.Packages[0].PackageId,
                    item.Packages[0].Weight,
                    item.Packages[0].VolumetricWeight,
                    item.Packages[0].Length,
                    item.Packages[0].Height,
                    item.Packages[0].Width,
                    item.Packages[0].DeclaredValue.Amount,
                    item.Packages[0].Content,
                    item.Packages[0].Reference,
                    item.User.UserName,
                    item.Packages[0].IsExtendedArea ? "SI" : "NO",
                    item.Packages[0].DeliveryDate,
                    item.Packages[0].ReceivedBy,
                    item.Packages[0].DocumentedMaxWeight,
                    item.Packages[0].DocumentedWeight,
                    item.Packages[0].DocumentedVolumetricWeight,
                    item.Packages[0].DocumentedLength,
                    item.Packages[0].DocumentedHeight,
                    item.Packages[0].DocumentedWidth,
                    item.Packages[0].DocumentedDeclaredValue.Amount,
                    item.Packages[0].DocumentedPublicPrice.Amount,
                    "",
                    GetPesoMaximoAuditadoyDocumentado(item.Packages[0]),
                    item.Recipient.Email
                    );
            }

            // Binding replaces the previous table along with its row filter.
            dgvShipments.DataSource = dataTable;
        }

        /// <summary>
        /// Returns the larger of the audited and documented maximum weights. For example, 4.5
        /// audited and 6 documented gives 6. On a tie the audited value is returned, which equals
        /// the documented one.
        /// </summary>
        private decimal GetPesoMaximoAuditadoyDocumentado(Package detallePaquetes) 
        {
            decimal resultado = detallePaquetes.MaxWeight;
            if (detallePaquetes.DocumentedMaxWeight > resultado)
            {
                resultado = detallePaquetes.DocumentedMaxWeight;
            }

            return resultado;
        }

        /// <summary>
        /// Builds the summary table. Here "Destino" holds only the state, while the detailed table
        /// shows "city, state".
        /// </summary>
        private void CargarDatosResumenEnvios()
        {
            DataTable dataTable = new DataTable();
            dataTable.Columns.Add("Núm. Ticket", typeof(string));
            dataTable.Columns.Add("Fecha", typeof(string));
            dataTable.Columns.Add("Nombre del Remitente", typeof(string));
            dataTable.Columns.Add("Compañía del Remitente", typeof(string));
            dataTable.Columns.Add("Nombre del Destinatario", typeof(string));
            dataTable.Columns.Add("Compañía del Destinatario", typeof(string));
            dataTable.Columns.Add("Destino", typeof(string));
            dataTable.Columns.Add("Total a Pagar", typeof(string));
            dataTable.Columns.Add("Total Recibido", typeof(string));
            dataTable.Columns.Add("Saldo por Pagar", typeof(string));
            dataTable.Columns.Add("Forma de Pago", typeof(string));
            dataTable.Columns.Add("Facturado", typeof(string));
            dataTable.Columns.Add("Cancelado", typeof(string));
            dataTable.Columns.Add("Vendedor", typeof(string));

            DateTime from = new DateTime(dtpFechaInicial.Value.Year, dtpFechaInicial.Value.Month, dtpFechaInicial.Value.Day, 00, 00, 00);
            DateTime to = new DateTime(dtpFechaFinal.Value.Year, dtpFechaFinal.Value.Month, dtpFechaFinal.Value.Day, 23, 59, 59);

            List<Shipment> shipments;
            // The else branch serves CorporateAccounts, the only other action that CargarDatos
            // routes here.
            if (accion == Action.ClientesMostrador)
            {
                shipments = ctrlShipment.GetEnviosMostradorBySucursal(FrmMain.loggedUser.Empleado.Office.OfficeId, from, to);
            }
            else
            {
                shipments = ctrlShipment.GetCorporateAccountShipmentsByOfficeId(FrmMain.loggedUser.Empleado.Office.OfficeId, from, to);
            }


            foreach (Shipment item in shipments)
            {
                // "Saldo por Pagar" is floored at zero. Total 100 and paid 40 gives 60; total 100
                // and paid 120 gives "0".
                dataTable.Rows.Add((long)item.ShipmentId,
                            item.ShipmentDate,
                            GlobalUtility.QuitarAcentos(item.Sender.ContactName),
                            GlobalUtility.QuitarAcentos(item.Sender.Company),
                            GlobalUtility.QuitarAcentos(item.Recipient.ContactName),
                            GlobalUtility.QuitarAcentos(item.Recipient.Company),
                            $"{GlobalUtility.QuitarAcentos(item.Recipient.State)}",
                            item.Payment.TotalAmount.Amount,
                            item.Payment.PaidAmount.Amount,
                            (item.Payment.TotalAmount.Amount - item.Payment.PaidAmount.Amount) < 0 ? "0" : Convert.ToString(item.Payment.TotalAmount.Amount - item.Payment.PaidAmount.Amount),
                            GlobalUtility.QuitarAcentos(item.Payment.PaymentForm),
                            item.HasInvoiceIssued ? "SI" : "NO",
                            item.Enabled ? "NO" : "SI",
                            item.User.UserName
                            );
            }

            dgvShipments.DataSource = dataTable;
        }

        private void ActualizarTotalAPagar()
        {
            double suma = 0;
            for (int index = 0; index < this.dgvShipments.RowCount; ++index)
                suma = suma + Convert.ToDouble(this.dgvShipments.Rows[index].Cells["Total a Pagar"].Value);
            suma = Math.Round(suma, 2);
            this.txtTotalAPagar.Text = string.Format("{0:C}", (object)suma);
        }

        private void txtFiltro_TextChanged(object sender, EventArgs e)
        {
            // Returns without filtering when no column is chosen or nothing is bound yet, for
            // example before the first load.
            if (string.IsNullOrEmpty(this.cbFiltro.Text) || this.dgvShipments.DataSource == null)
                return;
            try
            {
                // With column "Nombre del Remitente", text "ana" and cancelled hidden, this yields
                // "[Nombre del Remitente] LIKE '%ana%' AND [Cancelado] LIKE 'NO' AND [Fecha] >=
                // #start# AND [Fecha] <= #end plus one day#". The search text is accent-stripped
                // to match the accent-stripped grid values. The end date is moved one day ahead so
                // the whole final day is included.
                String filtro = string.Format(
                "[{0}] LIKE '%{1}%' {2} AND [Fecha] >= #{3}# AND [Fecha] <= #{4}# {5}",
                this.cbFiltro.Text,
                EscaparValorLike(GlobalUtility.QuitarAcentos(this.txtFiltro.Text)),
                this.cbMostrarCancelados.Checked ? "" : "AND [Cancelado] LIKE 'NO'",
                this.dtpFechaInicial.Value.ToString("MM/dd/yyyy"),
                this.dtpFechaFinal.Value.AddDays(1).ToString("MM/dd/yyyy"),
                this.cbMostrarSoloRecolectados.Checked ? "AND [Recolectado] LIKE 'SI'" : ""
                );
                (this.dgvShipments.DataSource as DataTable).DefaultView.RowFilter = filtro;
                // The grid now shows only the filtered rows, so the count and total reflect the
                // filter.
                this.lblElementosEncontrados.Text = Convert.ToString(this.dgvShipments.RowCount);
                this.ActualizarTotalAPagar();
            }
            catch { }
        }

        /// <summary>
        /// Prepares user text for a LIKE pattern inside a quoted RowFilter literal. Each [, ], *
        /// and % is wrapped in brackets so it matches literally, and each single quote is doubled
        /// so it cannot close the string. For example, "50%'s" becomes "50[%]''s". Null or empty
        /// input is returned as is.
        /// </summary>
        private static string EscaparValorLike(string valor)
        {
            if (string.IsNullOrEmpty(valor))
                return valor;
            string resultado = "";
            foreach (char caracter in valor)
            {
                if (caracter == '[' || caracter == ']' || caracter == '*' || caracter == '%')
                    resultado += "[" + caracter + "]";
                else if (caracter == '\'')
                    resultado += "''";
                else
                    resultado += caracter;
            }
            return resultado;
        }

        /// <summary>
        /// Changing the filter column reapplies the filter with the current text.
        /// </summary>
        private void cbFiltro_TextChanged(object sender, EventArgs e)
        {
            txtFiltro_TextChanged(sender, e);
        }

        /// <summary>
        /// Toggling the picked-up-only option rebuilds the filter expression so the "Recolectado"
        /// clause is added or dropped.
        /// </summary>
        private void cbMostrarSoloRecolectados_CheckedChanged(object sender, EventArgs e)
        {
            this.txtFiltro_TextChanged(sender, e);
        }
    }
}
