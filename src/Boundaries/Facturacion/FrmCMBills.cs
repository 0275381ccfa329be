/*
 * Builds an in-memory table of invoice requests for the logged-in user's office, binds it to a
 * grid sorted newest first, and shows the row count. The form's Load event and the refresh button
 * both run the same rebuild, which replaces the grid's data source each time. Only the
 * LoadBillRequests action fills anything. The office comes from the static FrmMain.loggedUser,
 * which must hold an employee with an office before the form loads.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DrariLix.DAL;
using DrariLix.Models;
using Action = DrariLix.Models.Action;

namespace DrariLix.Boundaries.Facturacion
{
    /// <summary>
    /// Billing list. In mode LoadBillRequests it lists the invoice requests of the shipments sold
    /// at the logged-in user's office (CtrlInvoiceCustomerRequest).
    /// </summary>
    public partial class FrmCMBills : Form
    {
        private readonly CtrlInvoiceCustomerRequest ctrlInvoiceCustomerRequest = new CtrlInvoiceCustomerRequest();
        /// <summary>
        /// Fixed at construction; CargarDatos checks it on every call, so a form built for another
        /// action stays empty even after a refresh.
        /// </summary>
        private readonly Action accion;

        public FrmCMBills(Action accion)
        {
            InitializeComponent();
            this.accion = accion;
        }

        private void FrmCMBills_Load(object sender, EventArgs e)
        {
            CargarDatos();
        }

        private void CargarDatos()
        {
            // Any action other than LoadBillRequests returns here, before the title, cursor or
            // grid are touched.
            if (accion != Action.LoadBillRequests)
                return;

            Text = "Solicitudes de facturas";
            Cursor = Cursors.WaitCursor;

            // A new table on each call means a refresh replaces the old rows instead of adding to
            // them. The column names are the grid headers and also the key that Sort uses below.
            DataTable dataTable = new DataTable();
            dataTable.Columns.Add("Núm. Solicitud", typeof(int));
            dataTable.Columns.Add("Fecha de Solicitud", typeof(DateTime));
            dataTable.Columns.Add("Núm. Ticket", typeof(long));
            dataTable.Columns.Add("RFC", typeof(string));
            dataTable.Columns.Add("Razón Social", typeof(string));
            dataTable.Columns.Add("Domicilio Fiscal", typeof(string));
            dataTable.Columns.Add("Teléfono", typeof(string));
            dataTable.Columns.Add("Email", typeof(string));
            dataTable.Columns.Add("Estatus", typeof(int));

            // The whole chain loggedUser.Empleado.Office must be non-null here.
            List<InvoiceCustomerRequest> solicitudes = ctrlInvoiceCustomerRequest.GetSolicitudesDeFacturasBySucursal(FrmMain.loggedUser.Empleado.Office.OfficeId);
            foreach (InvoiceCustomerRequest solicitud in solicitudes)
            {
                Contact taxpayer = solicitud.Taxpayer;
                // Values go in column order. ShipmentId fills "Núm. Ticket". If the taxpayer has
                // Phone1 "5551234" and Ext1 "12", the phone shows as "5551234 ext. 12"; a blank
                // extension shows only the phone.
                dataTable.Rows.Add(solicitud.InvoiceCustomerRequestId,
                    solicitud.RequestDate,
                    solicitud.Shipment.ShipmentId,
                    taxpayer.TaxpayerId,
                    taxpayer.ContactName,
                    string.Format("{0} {1}, C.P. {2}, {3}, {4}, {5}, {6}", taxpayer.StreetLine1, taxpayer.StreetLine2, taxpayer.ZipCode, taxpayer.City, taxpayer.County, taxpayer.State, taxpayer.Country),
                    string.IsNullOrWhiteSpace(taxpayer.Ext1) ? taxpayer.Phone1 : string.Format("{0} ext. {1}", taxpayer.Phone1, taxpayer.Ext1),
                    taxpayer.Email,
                    solicitud.Status);
            }

            dgvBills.DataSource = dataTable;
            // Looks the column up by header text, so this must match the name given in the
            // Columns.Add call above.
            dgvBills.Sort(dgvBills.Columns["Fecha de Solicitud"], System.ComponentModel.ListSortDirection.Descending);
            lblElementosEncontrados.Text = string.Format("Elementos encontrados: {0}", dgvBills.RowCount);
            Cursor = Cursors.Arrow;
        }

        private void btnActualizar_Click(object sender, EventArgs e)
        {
            // Rebuilds the whole table from the database.
            CargarDatos();
        }
    }
}
