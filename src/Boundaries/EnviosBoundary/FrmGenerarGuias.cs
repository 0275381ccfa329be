using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DrariLix.Boundaries.Reports;
using DrariLix.DAL;
using DrariLix.Models;
using DrariLix.Utilities;
using DrariLix.WebService;
using DrariLix.WebService.Fedex.Rest;
using Action = DrariLix.Models.Action;
using Label = DrariLix.Models.Label;
using Shipment = DrariLix.Models.Shipment;

namespace DrariLix.Boundaries.EnviosBoundary
{
    /// <summary>
    /// Creates the labels of one saved shipment at the carrier given by its id. FedEx
    /// (GenerarGuiasDeFedex) goes through the label plan of GenerarRemesasDelEnvioFedEx and the
    /// REST client; every other carrier (GenerarGuiasDeOtrosProveedores) through its own
    /// new-shipment class. Those classes store the tracking numbers and labels themselves and open
    /// the label. Carriers without a web service (and Obritor without it, and Flecha Amarilla) take
    /// the guide number the user types; the label is then drawn and stored here. The labels are
    /// created only when the user presses "Generar guías".
    /// </summary>
    public partial class FrmGenerarGuias : Form
    {
        private const string FORMATO_DE_ETIQUETA = "PDF TAMAÑO CARTA";

        private readonly CtrlShipment ctrlShipment = new CtrlShipment();
        private readonly CtrlLabel ctrlLabel = new CtrlLabel();
        private readonly UtilShipmentLabel utilShipmentLabel = new UtilShipmentLabel();
        private readonly long shipmentId;
        private readonly Action accion;
        private readonly bool showTicket;
        private readonly int carrierId;
        private readonly bool createLabelWithWS;
        private Shipment shipment;
        private string carrierName;

        public FrmGenerarGuias(long shipmentId, Action accion, bool showTicket, int carrierId, bool createLabelWithWS)
        {
            InitializeComponent();
            this.shipmentId = shipmentId;
            this.accion = accion;
            this.showTicket = showTicket;
            this.carrierId = carrierId;
            this.createLabelWithWS = createLabelWithWS;
        }

        private void FrmGenerarGuias_Load(object sender, EventArgs e)
        {
            CargarEnvio();

            carrierName = accion == Action.GenerarGuiasDeFedex
                ? _ConstSistema.STRING_PROVEEDOR_FEDEX
                : new CtrlCarrier().GetCarrierByCarrierId(carrierId).CarrierName;
            Text = string.Format("Generar guías de {0} - Ticket {1}", carrierName, shipmentId);

            lblEnvio.Text = string.Format("Ticket {0}  ·  Proveedor: {1}\r\nRemitente: {2} ({3})\r\nDestinatario: {4} ({5})\r\nPaquetes: {6}  ·  Peso total: {7} kg",
                shipmentId, carrierName,
                shipment.Sender.ContactName, shipment.Sender.ZipCode,
                shipment.Recipient.ContactName, shipment.Recipient.ZipCode,
                shipment.Packages.Count, shipment.Packages.Sum(p => p.Weight));

            lblNumeroDeGuia.Visible = RequiereNumeroDeGuia();
            txtNumeroDeGuia.Visible = RequiereNumeroDeGuia();
            lblProgreso.Text = RequiereNumeroDeGuia()
                ? "Capture el número de guía del proveedor y presione \"Generar guías\"."
                : "Presione \"Generar guías\" para crear las guías con el proveedor.";
        }

        private void CargarEnvio()
        {
            shipment = ctrlShipment.GetEnvioByIdEnvio(shipmentId);
            shipment.Packages = ctrlShipment.GetDetallePaquetesByIdEnvio(shipmentId);
        }

        /// <summary>
        /// The carriers whose guide number is typed in: Flecha Amarilla, Obritor when the form is
        /// opened without its web service, and every carrier with no new-shipment class.
        /// </summary>
        private bool RequiereNumeroDeGuia()
        {
            if (accion == Action.GenerarGuiasDeFedex)
                return false;

            switch (carrierId)
            {
                case _ConstSistema.ID_PROVEEDOR_OBRITOR:
                    return !createLabelWithWS;
                case _ConstSistema.ID_PROVEEDOR_DHL:
                case _ConstSistema.ID_PROVEEDOR_DHL_FENBEVEL:
                case _ConstSistema.ID_PROVEEDOR_EY:
                case _ConstSistema.ID_PROVEEDOR_TUFESA:
                case _ConstSistema.ID_PROVEEDOR_UPS:
                case _ConstSistema.ID_PROVEEDOR_REDPACK:
                case _ConstSistema.ID_PROVEEDOR_ESTAFETA:
                case _ConstSistema.ID_PROVEEDOR_PAQUETEXPRESS:
                case _ConstSistema.ID_PROVEEDOR_AMPM:
                case _ConstSistema.ID_PROVEEDOR_TRESGUERRAS:
                case _ConstSistema.ID_PROVEEDOR_99MINUTOS:
                    return false;
                default:
                    // Flecha Amarilla, Sendex, Travisa, Happy, China Express, AIRPOST and the
                    // generic label.
                    return true;
            }
        }

        private void btnGenerarGuias_Click(object sender, EventArgs e)
        {
            GenerarGuias();
        }

        /// <summary>
        /// Creates the labels at the carrier. On success it lists the tracking numbers stored on
        /// the packages and, with showTicket, opens the sale ticket; on failure it shows the
        /// carrier's message and nothing is stored.
        /// </summary>
        private void GenerarGuias()
        {
            if (shipment == null || shipment.ShipmentId == 0 || shipment.Packages.Count == 0)
            {
                MessageBox.Show("No se encontró el envío o no tiene paquetes.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            string numeroDeGuia = txtNumeroDeGuia.Text.Trim();
            if (RequiereNumeroDeGuia() && numeroDeGuia == string.Empty)
            {
                MessageBox.Show("Capture el número de guía del proveedor para continuar.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtNumeroDeGuia.Focus();
                return;
            }

            btnGenerarGuias.Enabled = false;
            Cursor = Cursors.WaitCursor;
            MostrarProgreso("Generando las guías con " + carrierName + "...");

            Label resultado;
            try
            {
                resultado = accion == Action.GenerarGuiasDeFedex ? GenerarGuiasDeFedex() : GenerarGuiasDelProveedor(numeroDeGuia);
            }
            catch (Exception ex)
            {
                resultado = new Label() { Message = ex.Message };
            }
            Cursor = Cursors.Default;

            if (resultado == null || !resultado.IsSuccessful)
            {
                string mensaje = resultado == null || string.IsNullOrWhiteSpace(resultado.Message) ? "El proveedor no devolvió la guía." : resultado.Message;
                MostrarProgreso("No se generaron las guías.");
                MessageBox.Show("No se han podido generar las guías de " + carrierName + ". " + mensaje, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                btnGenerarGuias.Enabled = true;
                return;
            }

            // The tracking numbers are read back as they were stored on the packages.
            CargarEnvio();
            StringBuilder texto = new StringBuilder();
            for (int i = 0; i < shipment.Packages.Count; i++)
            {
                texto.AppendLine(string.Format("Paquete {0}: {1}", i + 1, shipment.Packages[i].TrackingNumber));
            }
            texto.AppendLine("Etiqueta: " + resultado.FileName);
            txtResultado.Text = texto.ToString();
            txtNumeroDeGuia.Enabled = false;
            MostrarProgreso("Las guías se han generado exitosamente.");

            if (showTicket)
            {
                new FrmTicketMostrador(shipmentId, Action.ImprimirTicketDeVenta) { MdiParent = FrmMain.GetInstancia() }.Show();
            }
        }

        private void MostrarProgreso(string texto)
        {
            lblProgreso.Text = texto;
            lblProgreso.Refresh();
        }

        /// <summary>
        /// FedEx: the label plan (one Guia per group of packages) is computed first, then every
        /// Guia is created, stored and shown by the REST client, which also files the carta porte.
        /// </summary>
        private Label GenerarGuiasDeFedex()
        {
            GenerarRemesasDelEnvioFedEx generarRemesas = new GenerarRemesasDelEnvioFedEx();
            generarRemesas.OnProgressUpdate += (valor) => MostrarProgreso(string.Format("Calculando las guías de FedEx... {0}%", valor));
            ShippingLabels remesas = generarRemesas.ObtenerRemesasParaGenerarLasGuias(shipment, true, GetReferencia());

            string notificaciones = string.Join(" ", remesas.Notifications.Select(n => n.Message));
            if (remesas.Guias.Count == 0)
            {
                return new Label() { Message = notificaciones };
            }

            MostrarProgreso("Generando las guías con FedEx...");
            KeyValuePair<OperationResult, Label> resultado = new WSFedexNewShipment().GenerarTodasLasGuiasDeFedEx(remesas, FORMATO_DE_ETIQUETA, true, false);
            Label etiqueta = resultado.Value ?? new Label();
            etiqueta.IsSuccessful = resultado.Key.IsSuccessful && resultado.Value != null;
            etiqueta.Message = string.IsNullOrWhiteSpace(resultado.Key.Message) ? notificaciones : resultado.Key.Message;
            return etiqueta;
        }

        /// <summary>
        /// Hands the shipment to the carrier's own new-shipment class (it stores and opens the
        /// label); the carriers without one get the typed guide number.
        /// </summary>
        private Label GenerarGuiasDelProveedor(string numeroDeGuia)
        {
            string referencia = GetReferencia();
            switch (carrierId)
            {
                case _ConstSistema.ID_PROVEEDOR_DHL:
                    return new WSDhlNewShipment().NewShipment(shipment, referencia, true);
                case _ConstSistema.ID_PROVEEDOR_DHL_FENBEVEL:
                    return new WSDhlNewShipment(_ConstSistema.DHL_FENBEVEL_ACCOUNTNUMBER, _ConstSistema.DHL_FENBEVEL_PROD_SITE_ID, _ConstSistema.DHL_FENBEVEL_PROD_PASSWORD, _ConstSistema.ID_PROVEEDOR_DHL_FENBEVEL, referencia).NewShipment(shipment, referencia, true);
                case _ConstSistema.ID_PROVEEDOR_EY:
                case _ConstSistema.ID_PROVEEDOR_TUFESA:
                    return new WSEYNewShipment().NewShipment(shipment, referencia, true);
                case _ConstSistema.ID_PROVEEDOR_UPS:
                    return new WSUpsNewShipment().NewShipment(shipment, referencia, true);
                case _ConstSistema.ID_PROVEEDOR_REDPACK:
                    return new WSRedpackNuevoEnvio().NewShipment(shipment, referencia, true);
                case _ConstSistema.ID_PROVEEDOR_ESTAFETA:
                    return new WSEstafetaCreateLabel().NewShipment(shipment, referencia, true);
                case _ConstSistema.ID_PROVEEDOR_PAQUETEXPRESS:
                    return new WSPaquetexpressNewShipment().NewShipment(shipment, referencia, true);
                case _ConstSistema.ID_PROVEEDOR_AMPM:
                    return new WSAmpmNewShipment().NewShipment(shipment, referencia, true);
                case _ConstSistema.ID_PROVEEDOR_TRESGUERRAS:
                    return new WSTresGuerrasNewShipment().NewShipment(shipment, referencia, true);
                case _ConstSistema.ID_PROVEEDOR_99MINUTOS:
                    return new WS99MinutosNewShipment().NewShipment(shipment, referencia, true);
                case _ConstSistema.ID_PROVEEDOR_OBRITOR:
                    if (createLabelWithWS)
                        return new WSObritorNewShipment().NewShipment(shipment, referencia, true);
                    return GenerarGuiaCapturada(numeroDeGuia);
                case _ConstSistema.ID_PROVEEDOR_FLECHA_AM:
                    return new WSFlechaAmarillaNewShipment().NewShipment(shipment, numeroDeGuia, true);
                default:
                    return GenerarGuiaCapturada(numeroDeGuia);
            }
        }

        /// <summary>
        /// The reference sent to the carrier: the first package reference, or "SP" when the
        /// packages have none.
        /// </summary>
        private string GetReferencia()
        {
            string referencia = shipment.Packages.Select(p => p.Reference).FirstOrDefault(r => !string.IsNullOrWhiteSpace(r));
            return referencia ?? _ConstSistema.REFERENCIA_SP1;
        }

        /// <summary>
        /// Carriers without a web service: every package gets the typed guide number, a letter
        /// size label with the guide and the shipment data is drawn, and both are stored (one
        /// label row for the guide, as Flecha Amarilla and Obritor do) before the label is shown.
        /// </summary>
        private Label GenerarGuiaCapturada(string numeroDeGuia)
        {
            Label label = new WSFlechaAmarillaNewShipment().GenerateLabelFormat(shipment, numeroDeGuia, false, carrierName);
            if (!label.IsSuccessful)
                return label;
            label.IsMainMergedFile = true;

            foreach (Package package in shipment.Packages)
                package.TrackingNumber = numeroDeGuia;
            shipment.Packages.First().Label = label;

            if (!ctrlShipment.UpdateInfoGuiasDetallePaquetes(shipment.Packages, carrierId)
                || !ctrlLabel.InsertEtiquetasDeLaGuia(new List<Package>() { shipment.Packages.First() }))
            {
                label.IsSuccessful = false;
                label.Message = "No se ha podido actualizar la información de la guía generada en la base de datos.";
                return label;
            }

            utilShipmentLabel.MostrarEtiqueta(label.FileName, label.FileBytes, carrierId);
            label.IsSuccessful = true;
            return label;
        }
    }
}
