/*
 * Loads one shipment with its packages and value-added services and renders it as plain text, 48
 * characters wide. The action picks a sale ticket or a conformity receipt, and the text appears in
 * a read-only box. Static helpers append to one StringBuilder in a fixed order: header, sender,
 * recipient, packages, then totals or a signature block. Printing reads the text back from the
 * box. BeginPrint splits it into lines and resets a position, and PrintPage draws as many lines as
 * fit on each page, keeping that position in fields between pages. Preview and print share one
 * PrintDocument, so each run starts again at the first line.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Text;
using System.Windows.Forms;
using DrariLix.DAL;
using DrariLix.Models;
using Action = DrariLix.Models.Action;

namespace DrariLix.Boundaries.Reports
{
    /// <summary>
    /// Sale ticket (ImprimirTicketDeVenta) or conformity receipt (ImprimirReciboDeConformidad) of
    /// one shipment. The text is built from the stored shipment and shown read-only; it can be
    /// previewed and printed through a PrintDocument.
    /// </summary>
    public partial class FrmTicketMostrador : Form
    {
        /// <summary>
        /// Line width in characters. It only aligns because both the box and the printout use the
        /// monospaced Courier New.
        /// </summary>
        private const int ANCHO = 48;
        private readonly CtrlShipment ctrlShipment = new CtrlShipment();
        private readonly long shipmentId;
        private readonly Action accion;
        /// <summary>
        /// Filled by BeginPrint and null until the first preview or print.
        /// </summary>
        private string[] lineasPorImprimir;
        /// <summary>
        /// Index of the next line to draw. It survives across PrintPage calls, which is how a later
        /// page resumes where the previous one stopped.
        /// </summary>
        private int siguienteLinea;

        public FrmTicketMostrador(long shipmentId, Action accion)
        {
            InitializeComponent();
            this.shipmentId = shipmentId;
            this.accion = accion;
        }

        private void FrmTicketMostrador_Load(object sender, EventArgs e)
        {
            // Three separate queries. The packages and services lists replace whatever the
            // shipment object held before.
            Shipment shipment = ctrlShipment.GetEnvioByIdEnvio(shipmentId);
            shipment.Packages = ctrlShipment.GetDetallePaquetesByIdEnvio(shipmentId);
            shipment.ValueAddedServices = ctrlShipment.GetDetallesServAdicByIdEnvio(shipmentId);

            // Any action other than ImprimirReciboDeConformidad produces the sale ticket.
            Text = accion == Action.ImprimirReciboDeConformidad
                ? string.Format("Recibo de conformidad - Ticket {0}", shipmentId)
                : string.Format("Ticket de venta - Ticket {0}", shipmentId);
            txtTicket.Text = accion == Action.ImprimirReciboDeConformidad ? GetReciboDeConformidad(shipment) : GetTicketDeVenta(shipment);
        }

        private static string Separador()
        {
            return new string('-', ANCHO);
        }

        private static string Centrar(string texto)
        {
            texto = texto ?? string.Empty;
            // Pads only on the left. "Ticket" (6 chars) gets (48-6)/2 = 21 spaces, and an odd
            // remainder is dropped by integer division. Text of 48 chars or more is returned
            // uncut.
            return texto.Length >= ANCHO ? texto : new string(' ', (ANCHO - texto.Length) / 2) + texto;
        }

        private static string Renglon(string concepto, decimal importe)
        {
            // {0:C} uses the current culture's currency format. "TOTAL:" (6) with "$1,234.50" (9)
            // gets 48-6-9 = 33 spaces, so the amount ends at column 48. When the two are too long,
            // one space is kept and the line runs past the width.
            string monto = string.Format("{0:C}", importe);
            int espacios = Math.Max(1, ANCHO - concepto.Length - monto.Length);
            return concepto + new string(' ', espacios) + monto;
        }

        private static void AgregarEncabezado(StringBuilder sb, string titulo, Shipment shipment)
        {
            // The office header is optional. It is skipped when there is no logged-in user or
            // employee, and Centrar turns a null name or address into an empty line.
            Office office = FrmMain.loggedUser != null && FrmMain.loggedUser.Empleado != null ? FrmMain.loggedUser.Empleado.Office : null;
            if (office != null)
            {
                sb.AppendLine(Centrar(office.OfficeName));
                sb.AppendLine(Centrar(office.Address));
            }
            sb.AppendLine(Centrar(titulo));
            sb.AppendLine(Separador());
            sb.AppendLine(string.Format("Núm. Ticket: {0}", shipment.ShipmentId));
            sb.AppendLine(string.Format("Fecha: {0:dd/MM/yyyy HH:mm}", shipment.ShipmentDate));
            sb.AppendLine(string.Format("Vendedor: {0}", shipment.User.UserName));
            // A cancelled shipment still prints, with this marker under the header.
            if (!shipment.Enabled)
                sb.AppendLine("*** ENVÍO CANCELADO ***");
            sb.AppendLine(Separador());
        }

        private static void AgregarContacto(StringBuilder sb, string titulo, Contact contact)
        {
            sb.AppendLine(titulo);
            sb.AppendLine(contact.ContactName);
            if (!string.IsNullOrWhiteSpace(contact.Company))
                sb.AppendLine(contact.Company);
            // Trim drops the trailing space left when StreetLine2 is empty.
            sb.AppendLine(string.Format("{0} {1}", contact.StreetLine1, contact.StreetLine2).Trim());
            sb.AppendLine(string.Format("C.P. {0}, {1}, {2}", contact.ZipCode, contact.City, contact.State));
            sb.AppendLine(contact.Country);
            if (!string.IsNullOrWhiteSpace(contact.Phone1))
                sb.AppendLine(string.Format("Tel. {0}", contact.Phone1));
        }

        private static void AgregarPaquetes(StringBuilder sb, Shipment shipment, bool conImportes)
        {
            sb.AppendLine("PAQUETES");
            // Packages are numbered from 1 in list order.
            for (int i = 0; i < shipment.Packages.Count; i++)
            {
                Package package = shipment.Packages[i];
                sb.AppendLine(string.Format("{0}. {1} - {2}", i + 1, package.Service.Carrier.CarrierName, package.Service.ServiceName));
                sb.AppendLine(string.Format("   Guía: {0}", string.IsNullOrWhiteSpace(package.TrackingNumber) ? "POR ASIGNAR" : package.TrackingNumber));
                // The order is length x height x width. "0.##" drops trailing zeros, so 2.50
                // prints as "2.5" and 3.00 as "3".
                sb.AppendLine(string.Format("   Peso: {0:0.##} kg  Medidas: {1:0.##}x{2:0.##}x{3:0.##} cm", package.DocumentedWeight, package.DocumentedLength, package.DocumentedHeight, package.DocumentedWidth));
                if (!string.IsNullOrWhiteSpace(package.Content))
                    sb.AppendLine(string.Format("   Contenido: {0}", package.Content));
                if (package.DeclaredValue.Amount > 0)
                    sb.AppendLine(string.Format("   Valor declarado: {0:C} {1}", package.DeclaredValue.Amount, package.DeclaredValue.Currency));
                // The receipt passes false, so it shows no prices.
                if (conImportes)
                    sb.AppendLine(Renglon("   Importe:", package.PublicPrice.Amount));
            }
        }

        private string GetTicketDeVenta(Shipment shipment)
        {
            StringBuilder sb = new StringBuilder();
            AgregarEncabezado(sb, "TICKET DE VENTA", shipment);
            AgregarContacto(sb, "REMITENTE", shipment.Sender);
            sb.AppendLine();
            AgregarContacto(sb, "DESTINATARIO", shipment.Recipient);
            sb.AppendLine(Separador());
            AgregarPaquetes(sb, shipment, true);
            if (shipment.ValueAddedServices.Count > 0)
            {
                sb.AppendLine("SERVICIOS ADICIONALES");
                foreach (ValueAddedService service in shipment.ValueAddedServices)
                    sb.AppendLine(Renglon(string.Format("{0} x {1}", service.Quantity, service.ServiceName), service.PublicPrice * service.Quantity));
            }
            sb.AppendLine(Separador());
            // An overpayment is shown as zero: total 100 and paid 120 give -20, which prints as 0.
            decimal saldo = shipment.Payment.TotalAmount.Amount - shipment.Payment.PaidAmount.Amount;
            sb.AppendLine(Renglon("TOTAL:", shipment.Payment.TotalAmount.Amount));
            sb.AppendLine(Renglon("RECIBIDO:", shipment.Payment.PaidAmount.Amount));
            sb.AppendLine(Renglon("SALDO POR PAGAR:", saldo < 0 ? 0 : saldo));
            sb.AppendLine(string.Format("Forma de pago: {0}", shipment.Payment.PaymentForm));
            sb.AppendLine(Separador());
            sb.AppendLine(Centrar("¡Gracias por su preferencia!"));
            return sb.ToString();
        }

        private string GetReciboDeConformidad(Shipment shipment)
        {
            StringBuilder sb = new StringBuilder();
            AgregarEncabezado(sb, "RECIBO DE CONFORMIDAD", shipment);
            AgregarContacto(sb, "REMITENTE", shipment.Sender);
            sb.AppendLine();
            AgregarContacto(sb, "DESTINATARIO", shipment.Recipient);
            sb.AppendLine(Separador());
            AgregarPaquetes(sb, shipment, false);
            sb.AppendLine(Separador());
            sb.AppendLine("El remitente declara que el contenido de los");
            sb.AppendLine("paquetes es el descrito, que los datos del");
            sb.AppendLine("remitente y del destinatario son correctos y");
            sb.AppendLine("que está de acuerdo con el servicio contratado.");
            sb.AppendLine();
            sb.AppendLine();
            sb.AppendLine(Centrar("______________________________"));
            sb.AppendLine(Centrar("Nombre y firma del remitente"));
            return sb.ToString();
        }

        private void btnVistaPrevia_Click(object sender, EventArgs e)
        {
            ppdTicket.Document = pdTicket;
            ppdTicket.ShowDialog(this);
        }

        private void btnImprimir_Click(object sender, EventArgs e)
        {
            // The dialog writes the chosen printer into pdTicket's settings before it is disposed.
            // Cancel prints nothing.
            using (PrintDialog printDialog = new PrintDialog())
            {
                printDialog.Document = pdTicket;
                printDialog.UseEXDialog = true;
                if (printDialog.ShowDialog(this) != DialogResult.OK)
                    return;
            }

            // Print raises BeginPrint and then PrintPage. Any failure is reported in a message box
            // rather than thrown.
            try
            {
                pdTicket.Print();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Ha ocurrido un error al imprimir. " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnCerrar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void pdTicket_BeginPrint(object sender, PrintEventArgs e)
        {
            // Normalizing CRLF to LF first keeps stray carriage returns out of the split lines.
            lineasPorImprimir = txtTicket.Text.Replace("\r\n", "\n").Split('\n');
            siguienteLinea = 0;
        }

        /// <summary>
        /// Prints the ticket text line by line, going on to a new page when the current one is
        /// full.
        /// </summary>
        private void pdTicket_PrintPage(object sender, PrintPageEventArgs e)
        {
            // The same face and size as the text box, created and disposed once per page.
            using (Font font = new Font("Courier New", 9F))
            {
                float alto = font.GetHeight(e.Graphics);
                float y = e.MarginBounds.Top;
                // Stops before a line would cross the bottom margin, and also when the lines run
                // out.
                while (siguienteLinea < lineasPorImprimir.Length && y + alto <= e.MarginBounds.Bottom)
                {
                    e.Graphics.DrawString(lineasPorImprimir[siguienteLinea], font, Brushes.Black, e.MarginBounds.Left, y);
                    y += alto;
                    siguienteLinea++;
                }
            }
            // Requests another page while lines remain, and siguienteLinea tells that page where
            // to resume.
            e.HasMorePages = siguienteLinea < lineasPorImprimir.Length;
        }
    }
}
