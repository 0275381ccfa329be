namespace DrariLix.Boundaries.EnviosBoundary
{
    partial class FrmCMEnvio
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.tsmiEnvio = new System.Windows.Forms.ToolStripMenuItem();
            this.btnVerDetallesEnvio = new System.Windows.Forms.ToolStripMenuItem();
            this.btnModificarEnvio = new System.Windows.Forms.ToolStripMenuItem();
            this.btnCombinarEnvios = new System.Windows.Forms.ToolStripMenuItem();
            this.btnCrearEnvioRetorno = new System.Windows.Forms.ToolStripMenuItem();
            this.btnEditShipmentDate = new System.Windows.Forms.ToolStripMenuItem();
            this.btnNewShipmentsMassive = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnCancelarEnvio = new System.Windows.Forms.ToolStripMenuItem();
            this.btnRestablecerEnvio = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.btnReimprimirTicket = new System.Windows.Forms.ToolStripMenuItem();
            this.btnGenerarReciboDeConformidad = new System.Windows.Forms.ToolStripMenuItem();
            this.btnEnviarCorreoDeEstatus = new System.Windows.Forms.ToolStripMenuItem();
            this.btnGetCommercialInvoice = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.btnExportAll = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiContactos = new System.Windows.Forms.ToolStripMenuItem();
            this.btnVerDatosRemitente = new System.Windows.Forms.ToolStripMenuItem();
            this.btnVerDatosDestinatario = new System.Windows.Forms.ToolStripMenuItem();
            this.btnAsignarDestinatarioExistente = new System.Windows.Forms.ToolStripMenuItem();
            this.btnActualizarDestinatarioDeRecoleccion = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPagos = new System.Windows.Forms.ToolStripMenuItem();
            this.btnAbonarPago = new System.Windows.Forms.ToolStripMenuItem();
            this.btnVerSolicitudesDeFacturas = new System.Windows.Forms.ToolStripMenuItem();
            this.btnCreateCfdiWithCredit = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiEstatus = new System.Windows.Forms.ToolStripMenuItem();
            this.btnChangeToPickedUp = new System.Windows.Forms.ToolStripMenuItem();
            this.btnChangeToNotPickedUp = new System.Windows.Forms.ToolStripMenuItem();
            this.btnChangeToDelivered = new System.Windows.Forms.ToolStripMenuItem();
            this.btnChangeToNotDelivered = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiIdentificarRecolectados = new System.Windows.Forms.ToolStripMenuItem();
            this.btnIdentificarPaquetesRecolectados = new System.Windows.Forms.ToolStripMenuItem();
            this.btnIdentificarRecolectadosRedpack = new System.Windows.Forms.ToolStripMenuItem();
            this.btnIdentificarRecolectadosEstafeta = new System.Windows.Forms.ToolStripMenuItem();
            this.btnIdentifyPickedUpDhl = new System.Windows.Forms.ToolStripMenuItem();
            this.btnIdentifyPickedUpFlechaAm = new System.Windows.Forms.ToolStripMenuItem();
            this.btnIdentifyPickedUpSendEx = new System.Windows.Forms.ToolStripMenuItem();
            this.btnIdentifyPickedUpPaquetexpress = new System.Windows.Forms.ToolStripMenuItem();
            this.btnIdentifyPickedUpJtExpress = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiGuias = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiGenerarGuias = new System.Windows.Forms.ToolStripMenuItem();
            this.btnGenerarEtiquetasFedex = new System.Windows.Forms.ToolStripMenuItem();
            this.btnCreateDhlLabel = new System.Windows.Forms.ToolStripMenuItem();
            this.generarGuíasToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btnCreateEYLabel = new System.Windows.Forms.ToolStripMenuItem();
            this.btnCreateUpsLabel = new System.Windows.Forms.ToolStripMenuItem();
            this.btnGenerarGuiaRedpack = new System.Windows.Forms.ToolStripMenuItem();
            this.btnGenerarGuiasEstafeta = new System.Windows.Forms.ToolStripMenuItem();
            this.btnCreatePaquetexpressLabel = new System.Windows.Forms.ToolStripMenuItem();
            this.btnCreateSendExLabel = new System.Windows.Forms.ToolStripMenuItem();
            this.btnCreateFlechaAmLabel = new System.Windows.Forms.ToolStripMenuItem();
            this.btnCreateTravisaLabel = new System.Windows.Forms.ToolStripMenuItem();
            this.btnCreateAmpmLabel = new System.Windows.Forms.ToolStripMenuItem();
            this.btnCreateTresGuerrasLabel = new System.Windows.Forms.ToolStripMenuItem();
            this.btnCreateHappyLabel = new System.Windows.Forms.ToolStripMenuItem();
            this.btnCreateChinaExpressLabel = new System.Windows.Forms.ToolStripMenuItem();
            this.btnCreateObritorLabelWithWS = new System.Windows.Forms.ToolStripMenuItem();
            this.btnCreateObritorLabel = new System.Windows.Forms.ToolStripMenuItem();
            this.btnGenerarFormatoEtiquetaTufesa = new System.Windows.Forms.ToolStripMenuItem();
            this.btnCreateMidedorLabel = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiRecuperarEtiquetas = new System.Windows.Forms.ToolStripMenuItem();
            this.btnRecoverShipmentLabel = new System.Windows.Forms.ToolStripMenuItem();
            this.btnRecoverFlechaAmLabel = new System.Windows.Forms.ToolStripMenuItem();
            this.btnGetObritorPegote = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCancelarGuias = new System.Windows.Forms.ToolStripMenuItem();
            this.btnCancelFedexShipment = new System.Windows.Forms.ToolStripMenuItem();
            this.btnCancelUpsShipment = new System.Windows.Forms.ToolStripMenuItem();
            this.btnCancelPaquetexpressShipment = new System.Windows.Forms.ToolStripMenuItem();
            this.btnCancelSendexShipment = new System.Windows.Forms.ToolStripMenuItem();
            this.btnCancelFlechaAmShipment = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPesos = new System.Windows.Forms.ToolStripMenuItem();
            this.obtenerPesosYMedidasRealesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btnObtenerPesoReal = new System.Windows.Forms.ToolStripMenuItem();
            this.btnGetRealWeightDhl = new System.Windows.Forms.ToolStripMenuItem();
            this.btnGetActualWeightDhlBenddi = new System.Windows.Forms.ToolStripMenuItem();
            this.btnObtenerPesoyMedidasEstafeta = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.btnObtenerCentroDeCostos = new System.Windows.Forms.ToolStripMenuItem();
            this.btnAddBillingAdjustmentOverweight = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsShipments = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.btnLiquidarDeuda = new System.Windows.Forms.ToolStripMenuItem();
            this.btnMarcarComoNoPagado = new System.Windows.Forms.ToolStripMenuItem();
            this.dgvShipments = new System.Windows.Forms.DataGridView();
            this.bwActionsShipment = new System.ComponentModel.BackgroundWorker();
            this.lblFechaInicial = new System.Windows.Forms.Label();
            this.dtpFechaInicial = new System.Windows.Forms.DateTimePicker();
            this.lblFechaFinal = new System.Windows.Forms.Label();
            this.dtpFechaFinal = new System.Windows.Forms.DateTimePicker();
            this.btnBuscar = new System.Windows.Forms.Button();
            this.lblBuscarPor = new System.Windows.Forms.Label();
            this.cbFiltro = new System.Windows.Forms.ComboBox();
            this.lblContiene = new System.Windows.Forms.Label();
            this.txtFiltro = new System.Windows.Forms.TextBox();
            this.cbMostrarCancelados = new System.Windows.Forms.CheckBox();
            this.cbMostrarSoloRecolectados = new System.Windows.Forms.CheckBox();
            this.cbMostrarPrecioDeCompra = new System.Windows.Forms.CheckBox();
            this.lblEncontrados = new System.Windows.Forms.Label();
            this.lblElementosEncontrados = new System.Windows.Forms.Label();
            this.lblPeriodo = new System.Windows.Forms.Label();
            this.lblFechaInicio = new System.Windows.Forms.Label();
            this.lblAl = new System.Windows.Forms.Label();
            this.lblFechaFin = new System.Windows.Forms.Label();
            this.lblCantidadDeDiasEntreFechas = new System.Windows.Forms.Label();
            this.lblTotalAPagar = new System.Windows.Forms.Label();
            this.txtTotalAPagar = new System.Windows.Forms.TextBox();
            this.cbOnlyUpdateIfRealWeightIsGreater = new System.Windows.Forms.CheckBox();
            this.btnActualizarTabla = new System.Windows.Forms.Button();
            this.btnExportar = new System.Windows.Forms.Button();
            this.pBarEstatus = new System.Windows.Forms.ProgressBar();
            this.lblStatusProgress = new System.Windows.Forms.Label();
            this.panelFehcaInicioyFin = new System.Windows.Forms.Panel();
            this.panelSumaTotalAPagar = new System.Windows.Forms.Panel();
            this.panelBusqueda = new System.Windows.Forms.Panel();
            this.panelProgressBar = new System.Windows.Forms.Panel();
            this.panelInferior = new System.Windows.Forms.Panel();
            this.menuStrip.SuspendLayout();
            this.cmsShipments.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvShipments)).BeginInit();
            this.panelBusqueda.SuspendLayout();
            this.panelInferior.SuspendLayout();
            this.panelFehcaInicioyFin.SuspendLayout();
            this.panelSumaTotalAPagar.SuspendLayout();
            this.panelProgressBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiEnvio,
            this.tsmiContactos,
            this.tsmiPagos,
            this.tsmiEstatus,
            this.tsmiGuias,
            this.tsmiPesos});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(1184, 24);
            this.menuStrip.TabIndex = 4;
            this.menuStrip.Text = "menuStrip";
            // 
            // btnVerDetallesEnvio
            // 
            this.btnVerDetallesEnvio.Name = "btnVerDetallesEnvio";
            this.btnVerDetallesEnvio.Text = "Ver detalles del envío";
            this.btnVerDetallesEnvio.Click += new System.EventHandler(this.btnVerDetallesEnvio_Click);
            // 
            // btnModificarEnvio
            // 
            this.btnModificarEnvio.Name = "btnModificarEnvio";
            this.btnModificarEnvio.Text = "Modificar envío";
            this.btnModificarEnvio.Click += new System.EventHandler(this.btnModificarEnvio_Click);
            // 
            // btnCombinarEnvios
            // 
            this.btnCombinarEnvios.Name = "btnCombinarEnvios";
            this.btnCombinarEnvios.Text = "Combinar envíos";
            this.btnCombinarEnvios.Click += new System.EventHandler(this.btnCombinarEnvios_Click);
            // 
            // btnCrearEnvioRetorno
            // 
            this.btnCrearEnvioRetorno.Name = "btnCrearEnvioRetorno";
            this.btnCrearEnvioRetorno.Text = "Crear envío de retorno";
            this.btnCrearEnvioRetorno.Click += new System.EventHandler(this.btnCrearEnvioRetorno_Click);
            // 
            // btnEditShipmentDate
            // 
            this.btnEditShipmentDate.Name = "btnEditShipmentDate";
            this.btnEditShipmentDate.Text = "Modificar fecha de los envíos";
            this.btnEditShipmentDate.Visible = false;
            this.btnEditShipmentDate.Click += new System.EventHandler(this.btnEditDate_Click);
            // 
            // btnNewShipmentsMassive
            // 
            this.btnNewShipmentsMassive.Name = "btnNewShipmentsMassive";
            this.btnNewShipmentsMassive.Text = "Importar envíos desde Excel";
            this.btnNewShipmentsMassive.Visible = false;
            this.btnNewShipmentsMassive.Click += new System.EventHandler(this.btnNewShipmentMassive_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // btnCancelarEnvio
            // 
            this.btnCancelarEnvio.Name = "btnCancelarEnvio";
            this.btnCancelarEnvio.Text = "Cancelar envío";
            this.btnCancelarEnvio.Click += new System.EventHandler(this.btnCancelarEnvio_Click);
            // 
            // btnRestablecerEnvio
            // 
            this.btnRestablecerEnvio.Name = "btnRestablecerEnvio";
            this.btnRestablecerEnvio.Text = "Restablecer envío";
            this.btnRestablecerEnvio.Click += new System.EventHandler(this.btnRestablecerEnvio_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // btnReimprimirTicket
            // 
            this.btnReimprimirTicket.Name = "btnReimprimirTicket";
            this.btnReimprimirTicket.Text = "Reimprimir ticket";
            this.btnReimprimirTicket.Click += new System.EventHandler(this.btnReimprimirTicket_Click);
            // 
            // btnGenerarReciboDeConformidad
            // 
            this.btnGenerarReciboDeConformidad.Name = "btnGenerarReciboDeConformidad";
            this.btnGenerarReciboDeConformidad.Text = "Generar recibo de conformidad";
            this.btnGenerarReciboDeConformidad.Click += new System.EventHandler(this.btnGenerarReciboDeConformidad_Click);
            // 
            // btnEnviarCorreoDeEstatus
            // 
            this.btnEnviarCorreoDeEstatus.Name = "btnEnviarCorreoDeEstatus";
            this.btnEnviarCorreoDeEstatus.Text = "Enviar correo de estatus";
            this.btnEnviarCorreoDeEstatus.Click += new System.EventHandler(this.btnEnviarCorreoDeEstatus_Click);
            // 
            // btnGetCommercialInvoice
            // 
            this.btnGetCommercialInvoice.Name = "btnGetCommercialInvoice";
            this.btnGetCommercialInvoice.Text = "Obtener factura comercial";
            this.btnGetCommercialInvoice.Click += new System.EventHandler(this.btnGetCommercialInvoice_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            // 
            // btnExportAll
            // 
            this.btnExportAll.Name = "btnExportAll";
            this.btnExportAll.Text = "Exportar todas las columnas";
            this.btnExportAll.Visible = false;
            this.btnExportAll.Click += new System.EventHandler(this.btnExportAll_Click);
            // 
            // tsmiEnvio
            // 
            this.tsmiEnvio.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnVerDetallesEnvio,
            this.btnModificarEnvio,
            this.btnCombinarEnvios,
            this.btnCrearEnvioRetorno,
            this.btnEditShipmentDate,
            this.btnNewShipmentsMassive,
            this.toolStripSeparator1,
            this.btnCancelarEnvio,
            this.btnRestablecerEnvio,
            this.toolStripSeparator2,
            this.btnReimprimirTicket,
            this.btnGenerarReciboDeConformidad,
            this.btnEnviarCorreoDeEstatus,
            this.btnGetCommercialInvoice,
            this.toolStripSeparator3,
            this.btnExportAll});
            this.tsmiEnvio.Name = "tsmiEnvio";
            this.tsmiEnvio.Text = "&Envío";
            // 
            // btnVerDatosRemitente
            // 
            this.btnVerDatosRemitente.Name = "btnVerDatosRemitente";
            this.btnVerDatosRemitente.Text = "Ver datos del remitente";
            this.btnVerDatosRemitente.Click += new System.EventHandler(this.btnVerDatosRemitente_Click);
            // 
            // btnVerDatosDestinatario
            // 
            this.btnVerDatosDestinatario.Name = "btnVerDatosDestinatario";
            this.btnVerDatosDestinatario.Text = "Ver datos del destinatario";
            this.btnVerDatosDestinatario.Click += new System.EventHandler(this.btnVerDatosDestinatario_Click);
            // 
            // btnAsignarDestinatarioExistente
            // 
            this.btnAsignarDestinatarioExistente.Name = "btnAsignarDestinatarioExistente";
            this.btnAsignarDestinatarioExistente.Text = "Asignar destinatario existente";
            this.btnAsignarDestinatarioExistente.Click += new System.EventHandler(this.btnAsignarDestinatarioExistente_Click);
            // 
            // btnActualizarDestinatarioDeRecoleccion
            // 
            this.btnActualizarDestinatarioDeRecoleccion.Name = "btnActualizarDestinatarioDeRecoleccion";
            this.btnActualizarDestinatarioDeRecoleccion.Text = "Actualizar destinatario de recolección";
            this.btnActualizarDestinatarioDeRecoleccion.Enabled = false;
            this.btnActualizarDestinatarioDeRecoleccion.Click += new System.EventHandler(this.btnActualizarDestinatarioDeRecoleccion_Click);
            // 
            // tsmiContactos
            // 
            this.tsmiContactos.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnVerDatosRemitente,
            this.btnVerDatosDestinatario,
            this.btnAsignarDestinatarioExistente,
            this.btnActualizarDestinatarioDeRecoleccion});
            this.tsmiContactos.Name = "tsmiContactos";
            this.tsmiContactos.Text = "&Contactos";
            // 
            // btnAbonarPago
            // 
            this.btnAbonarPago.Name = "btnAbonarPago";
            this.btnAbonarPago.Text = "Abonar pago";
            this.btnAbonarPago.Click += new System.EventHandler(this.btnAbonarPago_Click);
            // 
            // btnVerSolicitudesDeFacturas
            // 
            this.btnVerSolicitudesDeFacturas.Name = "btnVerSolicitudesDeFacturas";
            this.btnVerSolicitudesDeFacturas.Text = "Ver solicitudes de facturas";
            this.btnVerSolicitudesDeFacturas.Click += new System.EventHandler(this.btnVerSolicitudesDeFacturas_Click);
            // 
            // btnCreateCfdiWithCredit
            // 
            this.btnCreateCfdiWithCredit.Name = "btnCreateCfdiWithCredit";
            this.btnCreateCfdiWithCredit.Text = "Facturar a crédito (CFDI)";
            this.btnCreateCfdiWithCredit.Visible = false;
            this.btnCreateCfdiWithCredit.Click += new System.EventHandler(this.btnCreateCfdiWithCredit_Click);
            // 
            // tsmiPagos
            // 
            this.tsmiPagos.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnAbonarPago,
            this.btnVerSolicitudesDeFacturas,
            this.btnCreateCfdiWithCredit});
            this.tsmiPagos.Name = "tsmiPagos";
            this.tsmiPagos.Text = "&Pagos y facturación";
            // 
            // btnChangeToPickedUp
            // 
            this.btnChangeToPickedUp.Name = "btnChangeToPickedUp";
            this.btnChangeToPickedUp.Text = "Marcar como recolectado";
            this.btnChangeToPickedUp.Click += new System.EventHandler(this.btnChangeToPickedUp_Click);
            // 
            // btnChangeToNotPickedUp
            // 
            this.btnChangeToNotPickedUp.Name = "btnChangeToNotPickedUp";
            this.btnChangeToNotPickedUp.Text = "Marcar como no recolectado";
            this.btnChangeToNotPickedUp.Click += new System.EventHandler(this.btnChangeToNotPickedUp_Click);
            // 
            // btnChangeToDelivered
            // 
            this.btnChangeToDelivered.Name = "btnChangeToDelivered";
            this.btnChangeToDelivered.Text = "Marcar como entregado";
            this.btnChangeToDelivered.Click += new System.EventHandler(this.btnChangeToDelivered_Click);
            // 
            // btnChangeToNotDelivered
            // 
            this.btnChangeToNotDelivered.Name = "btnChangeToNotDelivered";
            this.btnChangeToNotDelivered.Text = "Marcar como no entregado";
            this.btnChangeToNotDelivered.Click += new System.EventHandler(this.btnChangeToNotDelivered_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            // 
            // btnIdentificarPaquetesRecolectados
            // 
            this.btnIdentificarPaquetesRecolectados.Name = "btnIdentificarPaquetesRecolectados";
            this.btnIdentificarPaquetesRecolectados.Text = "FedEx";
            this.btnIdentificarPaquetesRecolectados.Click += new System.EventHandler(this.btnIdentificarPaquetesRecolectados_Click);
            // 
            // btnIdentificarRecolectadosRedpack
            // 
            this.btnIdentificarRecolectadosRedpack.Name = "btnIdentificarRecolectadosRedpack";
            this.btnIdentificarRecolectadosRedpack.Text = "Redpack";
            this.btnIdentificarRecolectadosRedpack.Click += new System.EventHandler(this.btnIdentificarRecolectadosRedpack_Click);
            // 
            // btnIdentificarRecolectadosEstafeta
            // 
            this.btnIdentificarRecolectadosEstafeta.Name = "btnIdentificarRecolectadosEstafeta";
            this.btnIdentificarRecolectadosEstafeta.Text = "Estafeta";
            this.btnIdentificarRecolectadosEstafeta.Click += new System.EventHandler(this.btnIdentificarRecolectadosEstafeta_Click);
            // 
            // btnIdentifyPickedUpDhl
            // 
            this.btnIdentifyPickedUpDhl.Name = "btnIdentifyPickedUpDhl";
            this.btnIdentifyPickedUpDhl.Text = "DHL";
            this.btnIdentifyPickedUpDhl.Click += new System.EventHandler(this.btnIdentifyPickedUpDhl_Click);
            // 
            // btnIdentifyPickedUpFlechaAm
            // 
            this.btnIdentifyPickedUpFlechaAm.Name = "btnIdentifyPickedUpFlechaAm";
            this.btnIdentifyPickedUpFlechaAm.Text = "Flecha Amarilla";
            this.btnIdentifyPickedUpFlechaAm.Click += new System.EventHandler(this.btnIdentifyPickedUpFlechaAm_Click);
            // 
            // btnIdentifyPickedUpSendEx
            // 
            this.btnIdentifyPickedUpSendEx.Name = "btnIdentifyPickedUpSendEx";
            this.btnIdentifyPickedUpSendEx.Text = "SendEx";
            this.btnIdentifyPickedUpSendEx.Click += new System.EventHandler(this.btnIdentifyPickedUpSendEx_Click);
            // 
            // btnIdentifyPickedUpPaquetexpress
            // 
            this.btnIdentifyPickedUpPaquetexpress.Name = "btnIdentifyPickedUpPaquetexpress";
            this.btnIdentifyPickedUpPaquetexpress.Text = "Paquetexpress";
            this.btnIdentifyPickedUpPaquetexpress.Click += new System.EventHandler(this.btnIdentifyPickedUpPaquetexpress_Click);
            // 
            // btnIdentifyPickedUpJtExpress
            // 
            this.btnIdentifyPickedUpJtExpress.Name = "btnIdentifyPickedUpJtExpress";
            this.btnIdentifyPickedUpJtExpress.Text = "J&&T Express";
            this.btnIdentifyPickedUpJtExpress.Click += new System.EventHandler(this.btnIdentifyPickedUpJtExpress_Click);
            // 
            // tsmiIdentificarRecolectados
            // 
            this.tsmiIdentificarRecolectados.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnIdentificarPaquetesRecolectados,
            this.btnIdentificarRecolectadosRedpack,
            this.btnIdentificarRecolectadosEstafeta,
            this.btnIdentifyPickedUpDhl,
            this.btnIdentifyPickedUpFlechaAm,
            this.btnIdentifyPickedUpSendEx,
            this.btnIdentifyPickedUpPaquetexpress,
            this.btnIdentifyPickedUpJtExpress});
            this.tsmiIdentificarRecolectados.Name = "tsmiIdentificarRecolectados";
            this.tsmiIdentificarRecolectados.Text = "Identificar paquetes recolectados";
            // 
            // tsmiEstatus
            // 
            this.tsmiEstatus.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnChangeToPickedUp,
            this.btnChangeToNotPickedUp,
            this.btnChangeToDelivered,
            this.btnChangeToNotDelivered,
            this.toolStripSeparator4,
            this.tsmiIdentificarRecolectados});
            this.tsmiEstatus.Name = "tsmiEstatus";
            this.tsmiEstatus.Text = "E&status";
            // 
            // btnGenerarEtiquetasFedex
            // 
            this.btnGenerarEtiquetasFedex.Name = "btnGenerarEtiquetasFedex";
            this.btnGenerarEtiquetasFedex.Text = "FedEx";
            this.btnGenerarEtiquetasFedex.Click += new System.EventHandler(this.btnGenerarEtiquetasFedex_Click);
            // 
            // btnCreateDhlLabel
            // 
            this.btnCreateDhlLabel.Name = "btnCreateDhlLabel";
            this.btnCreateDhlLabel.Text = "DHL";
            this.btnCreateDhlLabel.Click += new System.EventHandler(this.btnCreateDhlLabel_Click);
            // 
            // generarGuíasToolStripMenuItem
            // 
            this.generarGuíasToolStripMenuItem.Name = "generarGuíasToolStripMenuItem";
            this.generarGuíasToolStripMenuItem.Text = "DHL Express";
            this.generarGuíasToolStripMenuItem.Click += new System.EventHandler(this.generarGuíasToolStripMenuItem_Click);
            // 
            // btnCreateEYLabel
            // 
            this.btnCreateEYLabel.Name = "btnCreateEYLabel";
            this.btnCreateEYLabel.Text = "DHL Express (EY)";
            this.btnCreateEYLabel.Click += new System.EventHandler(this.btnCreateEYLabel_Click);
            // 
            // btnCreateUpsLabel
            // 
            this.btnCreateUpsLabel.Name = "btnCreateUpsLabel";
            this.btnCreateUpsLabel.Text = "UPS";
            this.btnCreateUpsLabel.Click += new System.EventHandler(this.btnCreateUpsLabel_Click);
            // 
            // btnGenerarGuiaRedpack
            // 
            this.btnGenerarGuiaRedpack.Name = "btnGenerarGuiaRedpack";
            this.btnGenerarGuiaRedpack.Text = "Redpack";
            this.btnGenerarGuiaRedpack.Click += new System.EventHandler(this.btnGenerarGuiaRedpack_Click);
            // 
            // btnGenerarGuiasEstafeta
            // 
            this.btnGenerarGuiasEstafeta.Name = "btnGenerarGuiasEstafeta";
            this.btnGenerarGuiasEstafeta.Text = "Estafeta";
            this.btnGenerarGuiasEstafeta.Click += new System.EventHandler(this.btnGenerarGuiasEstafeta_Click);
            // 
            // btnCreatePaquetexpressLabel
            // 
            this.btnCreatePaquetexpressLabel.Name = "btnCreatePaquetexpressLabel";
            this.btnCreatePaquetexpressLabel.Text = "Paquetexpress";
            this.btnCreatePaquetexpressLabel.Click += new System.EventHandler(this.btnCreatePaquetexpressLabel_Click);
            // 
            // btnCreateSendExLabel
            // 
            this.btnCreateSendExLabel.Name = "btnCreateSendExLabel";
            this.btnCreateSendExLabel.Text = "SendEx";
            this.btnCreateSendExLabel.Click += new System.EventHandler(this.btnCreateSendExLabel_Click);
            // 
            // btnCreateFlechaAmLabel
            // 
            this.btnCreateFlechaAmLabel.Name = "btnCreateFlechaAmLabel";
            this.btnCreateFlechaAmLabel.Text = "Flecha Amarilla";
            this.btnCreateFlechaAmLabel.Click += new System.EventHandler(this.btnCreateFlechaAmLabel_Click);
            // 
            // btnCreateTravisaLabel
            // 
            this.btnCreateTravisaLabel.Name = "btnCreateTravisaLabel";
            this.btnCreateTravisaLabel.Text = "Travisa";
            this.btnCreateTravisaLabel.Click += new System.EventHandler(this.btnCreateTravisaLabel_Click);
            // 
            // btnCreateAmpmLabel
            // 
            this.btnCreateAmpmLabel.Name = "btnCreateAmpmLabel";
            this.btnCreateAmpmLabel.Text = "AMPM";
            this.btnCreateAmpmLabel.Click += new System.EventHandler(this.btnCreateAmpmLabel_Click);
            // 
            // btnCreateTresGuerrasLabel
            // 
            this.btnCreateTresGuerrasLabel.Name = "btnCreateTresGuerrasLabel";
            this.btnCreateTresGuerrasLabel.Text = "Tres Guerras";
            this.btnCreateTresGuerrasLabel.Click += new System.EventHandler(this.btnCreateTresGuerrasLabel_Click);
            // 
            // btnCreateHappyLabel
            // 
            this.btnCreateHappyLabel.Name = "btnCreateHappyLabel";
            this.btnCreateHappyLabel.Text = "Happy";
            this.btnCreateHappyLabel.Click += new System.EventHandler(this.btnCreateHappyLabel_Click);
            // 
            // btnCreateChinaExpressLabel
            // 
            this.btnCreateChinaExpressLabel.Name = "btnCreateChinaExpressLabel";
            this.btnCreateChinaExpressLabel.Text = "China Express";
            this.btnCreateChinaExpressLabel.Click += new System.EventHandler(this.btnCreateChinaExpressLabel_Click);
            // 
            // btnCreateObritorLabelWithWS
            // 
            this.btnCreateObritorLabelWithWS.Name = "btnCreateObritorLabelWithWS";
            this.btnCreateObritorLabelWithWS.Text = "Obritor (servicio web)";
            this.btnCreateObritorLabelWithWS.Click += new System.EventHandler(this.btnCreateObritorLabelWithWS_Click);
            // 
            // btnCreateObritorLabel
            // 
            this.btnCreateObritorLabel.Name = "btnCreateObritorLabel";
            this.btnCreateObritorLabel.Text = "Obritor (captura manual)";
            this.btnCreateObritorLabel.Click += new System.EventHandler(this.btnCreateObritorLabel_Click);
            // 
            // btnGenerarFormatoEtiquetaTufesa
            // 
            this.btnGenerarFormatoEtiquetaTufesa.Name = "btnGenerarFormatoEtiquetaTufesa";
            this.btnGenerarFormatoEtiquetaTufesa.Text = "Formato de etiqueta Tufesa";
            this.btnGenerarFormatoEtiquetaTufesa.Click += new System.EventHandler(this.btnGenerarFormatoEtiquetaTufesa_Click);
            // 
            // btnCreateMidedorLabel
            // 
            this.btnCreateMidedorLabel.Name = "btnCreateMidedorLabel";
            this.btnCreateMidedorLabel.Text = "Midedor";
            this.btnCreateMidedorLabel.Click += new System.EventHandler(this.btnCreateMidedorLabel_Click);
            // 
            // tsmiGenerarGuias
            // 
            this.tsmiGenerarGuias.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnGenerarEtiquetasFedex,
            this.btnCreateDhlLabel,
            this.generarGuíasToolStripMenuItem,
            this.btnCreateEYLabel,
            this.btnCreateUpsLabel,
            this.btnGenerarGuiaRedpack,
            this.btnGenerarGuiasEstafeta,
            this.btnCreatePaquetexpressLabel,
            this.btnCreateSendExLabel,
            this.btnCreateFlechaAmLabel,
            this.btnCreateTravisaLabel,
            this.btnCreateAmpmLabel,
            this.btnCreateTresGuerrasLabel,
            this.btnCreateHappyLabel,
            this.btnCreateChinaExpressLabel,
            this.btnCreateObritorLabelWithWS,
            this.btnCreateObritorLabel,
            this.btnGenerarFormatoEtiquetaTufesa,
            this.btnCreateMidedorLabel});
            this.tsmiGenerarGuias.Name = "tsmiGenerarGuias";
            this.tsmiGenerarGuias.Text = "Generar guías";
            // 
            // btnRecoverShipmentLabel
            // 
            this.btnRecoverShipmentLabel.Name = "btnRecoverShipmentLabel";
            this.btnRecoverShipmentLabel.Text = "Etiquetas de las guías seleccionadas";
            this.btnRecoverShipmentLabel.Click += new System.EventHandler(this.btnRecoverShipmentLabel_Click);
            // 
            // btnRecoverFlechaAmLabel
            // 
            this.btnRecoverFlechaAmLabel.Name = "btnRecoverFlechaAmLabel";
            this.btnRecoverFlechaAmLabel.Text = "Etiqueta de Flecha Amarilla";
            this.btnRecoverFlechaAmLabel.Click += new System.EventHandler(this.btnRecoverFlechaAmLabel_Click);
            // 
            // btnGetObritorPegote
            // 
            this.btnGetObritorPegote.Name = "btnGetObritorPegote";
            this.btnGetObritorPegote.Text = "Pegote de Obritor";
            this.btnGetObritorPegote.Click += new System.EventHandler(this.btnGetObritorPegote_Click);
            // 
            // tsmiRecuperarEtiquetas
            // 
            this.tsmiRecuperarEtiquetas.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnRecoverShipmentLabel,
            this.btnRecoverFlechaAmLabel,
            this.btnGetObritorPegote});
            this.tsmiRecuperarEtiquetas.Name = "tsmiRecuperarEtiquetas";
            this.tsmiRecuperarEtiquetas.Text = "Recuperar etiquetas";
            // 
            // btnCancelFedexShipment
            // 
            this.btnCancelFedexShipment.Name = "btnCancelFedexShipment";
            this.btnCancelFedexShipment.Text = "FedEx";
            this.btnCancelFedexShipment.Click += new System.EventHandler(this.btnCancelFedexShipment_Click);
            // 
            // btnCancelUpsShipment
            // 
            this.btnCancelUpsShipment.Name = "btnCancelUpsShipment";
            this.btnCancelUpsShipment.Text = "UPS";
            this.btnCancelUpsShipment.Click += new System.EventHandler(this.btnCancelUpsShipment_Click);
            // 
            // btnCancelPaquetexpressShipment
            // 
            this.btnCancelPaquetexpressShipment.Name = "btnCancelPaquetexpressShipment";
            this.btnCancelPaquetexpressShipment.Text = "Paquetexpress";
            this.btnCancelPaquetexpressShipment.Click += new System.EventHandler(this.btnCancelPaquetexpressShipment_Click);
            // 
            // btnCancelSendexShipment
            // 
            this.btnCancelSendexShipment.Name = "btnCancelSendexShipment";
            this.btnCancelSendexShipment.Text = "SendEx";
            this.btnCancelSendexShipment.Click += new System.EventHandler(this.btnCancelSendexShipment_Click);
            // 
            // btnCancelFlechaAmShipment
            // 
            this.btnCancelFlechaAmShipment.Name = "btnCancelFlechaAmShipment";
            this.btnCancelFlechaAmShipment.Text = "Flecha Amarilla";
            this.btnCancelFlechaAmShipment.Click += new System.EventHandler(this.btnCancelFlechaAmShipment_Click);
            // 
            // tsmiCancelarGuias
            // 
            this.tsmiCancelarGuias.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnCancelFedexShipment,
            this.btnCancelUpsShipment,
            this.btnCancelPaquetexpressShipment,
            this.btnCancelSendexShipment,
            this.btnCancelFlechaAmShipment});
            this.tsmiCancelarGuias.Name = "tsmiCancelarGuias";
            this.tsmiCancelarGuias.Text = "Cancelar guías con el proveedor";
            // 
            // tsmiGuias
            // 
            this.tsmiGuias.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiGenerarGuias,
            this.tsmiRecuperarEtiquetas,
            this.tsmiCancelarGuias});
            this.tsmiGuias.Name = "tsmiGuias";
            this.tsmiGuias.Text = "&Guías";
            // 
            // obtenerPesosYMedidasRealesToolStripMenuItem
            // 
            this.obtenerPesosYMedidasRealesToolStripMenuItem.Name = "obtenerPesosYMedidasRealesToolStripMenuItem";
            this.obtenerPesosYMedidasRealesToolStripMenuItem.Text = "Obtener pesos y medidas reales (Redpack)";
            this.obtenerPesosYMedidasRealesToolStripMenuItem.Click += new System.EventHandler(this.obtenerPesosYMedidasRealesToolStripMenuItem_Click);
            // 
            // btnObtenerPesoReal
            // 
            this.btnObtenerPesoReal.Name = "btnObtenerPesoReal";
            this.btnObtenerPesoReal.Text = "Obtener pesos y medidas reales (FedEx)";
            this.btnObtenerPesoReal.Click += new System.EventHandler(this.btnObtenerPesoReal_Click);
            // 
            // btnGetRealWeightDhl
            // 
            this.btnGetRealWeightDhl.Name = "btnGetRealWeightDhl";
            this.btnGetRealWeightDhl.Text = "Obtener pesos y medidas reales (DHL)";
            this.btnGetRealWeightDhl.Click += new System.EventHandler(this.btnGetRealWeightDhl_Click);
            // 
            // btnGetActualWeightDhlBenddi
            // 
            this.btnGetActualWeightDhlBenddi.Name = "btnGetActualWeightDhlBenddi";
            this.btnGetActualWeightDhlBenddi.Text = "Obtener pesos y medidas reales (DHL Benddi)";
            this.btnGetActualWeightDhlBenddi.Click += new System.EventHandler(this.btnGetActualWeightDhlBenddi_Click);
            // 
            // btnObtenerPesoyMedidasEstafeta
            // 
            this.btnObtenerPesoyMedidasEstafeta.Name = "btnObtenerPesoyMedidasEstafeta";
            this.btnObtenerPesoyMedidasEstafeta.Text = "Obtener pesos y medidas reales (Estafeta)";
            this.btnObtenerPesoyMedidasEstafeta.Click += new System.EventHandler(this.btnObtenerPesoyMedidasEstafeta_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            // 
            // btnObtenerCentroDeCostos
            // 
            this.btnObtenerCentroDeCostos.Name = "btnObtenerCentroDeCostos";
            this.btnObtenerCentroDeCostos.Text = "Obtener centro de costos (Estafeta)";
            this.btnObtenerCentroDeCostos.Click += new System.EventHandler(this.btnObtenerCentroDeCostos_Click);
            // 
            // btnAddBillingAdjustmentOverweight
            // 
            this.btnAddBillingAdjustmentOverweight.Name = "btnAddBillingAdjustmentOverweight";
            this.btnAddBillingAdjustmentOverweight.Text = "Agregar ajustes por sobrepeso";
            this.btnAddBillingAdjustmentOverweight.Click += new System.EventHandler(this.btnAddBillingAdjustmentOverweight_Click);
            // 
            // tsmiPesos
            // 
            this.tsmiPesos.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.obtenerPesosYMedidasRealesToolStripMenuItem,
            this.btnObtenerPesoReal,
            this.btnGetRealWeightDhl,
            this.btnGetActualWeightDhlBenddi,
            this.btnObtenerPesoyMedidasEstafeta,
            this.toolStripSeparator5,
            this.btnObtenerCentroDeCostos,
            this.btnAddBillingAdjustmentOverweight});
            this.tsmiPesos.Name = "tsmiPesos";
            this.tsmiPesos.Text = "P&esos y costos";
            // 
            // cmsShipments
            // 
            this.cmsShipments.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnLiquidarDeuda,
            this.btnMarcarComoNoPagado});
            this.cmsShipments.Name = "cmsShipments";
            this.cmsShipments.Size = new System.Drawing.Size(200, 48);
            // 
            // btnLiquidarDeuda
            // 
            this.btnLiquidarDeuda.Name = "btnLiquidarDeuda";
            this.btnLiquidarDeuda.Text = "Liquidar deuda";
            this.btnLiquidarDeuda.Click += new System.EventHandler(this.btnLiquidarDeuda_Click);
            // 
            // btnMarcarComoNoPagado
            // 
            this.btnMarcarComoNoPagado.Name = "btnMarcarComoNoPagado";
            this.btnMarcarComoNoPagado.Text = "Marcar como no pagado";
            this.btnMarcarComoNoPagado.Click += new System.EventHandler(this.btnMarcarComoNoPagado_Click);
            // 
            // dgvShipments
            // 
            this.dgvShipments.AllowUserToAddRows = false;
            this.dgvShipments.AllowUserToDeleteRows = false;
            this.dgvShipments.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvShipments.ContextMenuStrip = this.cmsShipments;
            this.dgvShipments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvShipments.Location = new System.Drawing.Point(0, 92);
            this.dgvShipments.Name = "dgvShipments";
            this.dgvShipments.ReadOnly = true;
            this.dgvShipments.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvShipments.MultiSelect = true;
            this.dgvShipments.Size = new System.Drawing.Size(1184, 475);
            this.dgvShipments.TabIndex = 2;
            this.dgvShipments.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvEnvio_RowEnter);
            // 
            // bwActionsShipment
            // 
            this.bwActionsShipment.WorkerReportsProgress = true;
            this.bwActionsShipment.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerPaqueterias_DoWork);
            this.bwActionsShipment.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorkerPaqueterias_ProgressChanged);
            this.bwActionsShipment.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerPaqueterias_RunWorkerCompleted);
            // 
            // lblFechaInicial
            // 
            this.lblFechaInicial.AutoSize = true;
            this.lblFechaInicial.Location = new System.Drawing.Point(10, 10);
            this.lblFechaInicial.Name = "lblFechaInicial";
            this.lblFechaInicial.Size = new System.Drawing.Size(70, 13);
            this.lblFechaInicial.Text = "Fecha inicial:";
            // 
            // dtpFechaInicial
            // 
            this.dtpFechaInicial.Location = new System.Drawing.Point(90, 6);
            this.dtpFechaInicial.Name = "dtpFechaInicial";
            this.dtpFechaInicial.Size = new System.Drawing.Size(220, 20);
            this.dtpFechaInicial.TabIndex = 0;
            this.dtpFechaInicial.ValueChanged += new System.EventHandler(this.dtpFechaInicial_ValueChanged);
            // 
            // lblFechaFinal
            // 
            this.lblFechaFinal.AutoSize = true;
            this.lblFechaFinal.Location = new System.Drawing.Point(10, 38);
            this.lblFechaFinal.Name = "lblFechaFinal";
            this.lblFechaFinal.Size = new System.Drawing.Size(63, 13);
            this.lblFechaFinal.Text = "Fecha final:";
            // 
            // dtpFechaFinal
            // 
            this.dtpFechaFinal.Location = new System.Drawing.Point(90, 34);
            this.dtpFechaFinal.Name = "dtpFechaFinal";
            this.dtpFechaFinal.Size = new System.Drawing.Size(220, 20);
            this.dtpFechaFinal.TabIndex = 1;
            this.dtpFechaFinal.ValueChanged += new System.EventHandler(this.dtpFechaFinal_ValueChanged);
            // 
            // btnBuscar
            // 
            this.btnBuscar.Location = new System.Drawing.Point(320, 6);
            this.btnBuscar.Name = "btnBuscar";
            this.btnBuscar.Size = new System.Drawing.Size(80, 48);
            this.btnBuscar.TabIndex = 2;
            this.btnBuscar.Text = "Buscar";
            this.btnBuscar.UseVisualStyleBackColor = true;
            this.btnBuscar.Click += new System.EventHandler(this.btnBuscar_Click);
            // 
            // lblBuscarPor
            // 
            this.lblBuscarPor.AutoSize = true;
            this.lblBuscarPor.Location = new System.Drawing.Point(415, 10);
            this.lblBuscarPor.Name = "lblBuscarPor";
            this.lblBuscarPor.Size = new System.Drawing.Size(61, 13);
            this.lblBuscarPor.Text = "Buscar por:";
            // 
            // cbFiltro
            // 
            this.cbFiltro.FormattingEnabled = true;
            this.cbFiltro.Items.AddRange(new object[] {
            "Núm. Ticket",
            "Fecha",
            "Nombre del Remitente",
            "Compañía del Remitente",
            "Nombre del Destinatario",
            "Compañía del Destinatario",
            "Destino",
            "Total a Pagar",
            "Forma de Pago",
            "Facturado",
            "Cancelado"});
            this.cbFiltro.Location = new System.Drawing.Point(480, 6);
            this.cbFiltro.Name = "cbFiltro";
            this.cbFiltro.Size = new System.Drawing.Size(200, 21);
            this.cbFiltro.TabIndex = 3;
            this.cbFiltro.TextChanged += new System.EventHandler(this.cbFiltro_TextChanged);
            // 
            // lblContiene
            // 
            this.lblContiene.AutoSize = true;
            this.lblContiene.Location = new System.Drawing.Point(415, 38);
            this.lblContiene.Name = "lblContiene";
            this.lblContiene.Size = new System.Drawing.Size(52, 13);
            this.lblContiene.Text = "Contiene:";
            // 
            // txtFiltro
            // 
            this.txtFiltro.Location = new System.Drawing.Point(480, 34);
            this.txtFiltro.Name = "txtFiltro";
            this.txtFiltro.Size = new System.Drawing.Size(200, 20);
            this.txtFiltro.TabIndex = 4;
            this.txtFiltro.TextChanged += new System.EventHandler(this.txtFiltro_TextChanged);
            // 
            // cbMostrarCancelados
            // 
            this.cbMostrarCancelados.AutoSize = true;
            this.cbMostrarCancelados.Location = new System.Drawing.Point(700, 8);
            this.cbMostrarCancelados.Name = "cbMostrarCancelados";
            this.cbMostrarCancelados.Size = new System.Drawing.Size(118, 17);
            this.cbMostrarCancelados.TabIndex = 5;
            this.cbMostrarCancelados.Text = "Mostrar cancelados";
            this.cbMostrarCancelados.UseVisualStyleBackColor = true;
            this.cbMostrarCancelados.CheckedChanged += new System.EventHandler(this.cbMostrarCancelados_CheckedChanged);
            // 
            // cbMostrarSoloRecolectados
            // 
            this.cbMostrarSoloRecolectados.AutoSize = true;
            this.cbMostrarSoloRecolectados.Location = new System.Drawing.Point(700, 35);
            this.cbMostrarSoloRecolectados.Name = "cbMostrarSoloRecolectados";
            this.cbMostrarSoloRecolectados.Size = new System.Drawing.Size(148, 17);
            this.cbMostrarSoloRecolectados.TabIndex = 6;
            this.cbMostrarSoloRecolectados.Text = "Mostrar sólo recolectados";
            this.cbMostrarSoloRecolectados.UseVisualStyleBackColor = true;
            this.cbMostrarSoloRecolectados.Visible = false;
            this.cbMostrarSoloRecolectados.CheckedChanged += new System.EventHandler(this.cbMostrarSoloRecolectados_CheckedChanged);
            // 
            // cbMostrarPrecioDeCompra
            // 
            this.cbMostrarPrecioDeCompra.AutoSize = true;
            this.cbMostrarPrecioDeCompra.Location = new System.Drawing.Point(870, 8);
            this.cbMostrarPrecioDeCompra.Name = "cbMostrarPrecioDeCompra";
            this.cbMostrarPrecioDeCompra.Size = new System.Drawing.Size(146, 17);
            this.cbMostrarPrecioDeCompra.TabIndex = 7;
            this.cbMostrarPrecioDeCompra.Text = "Mostrar precio de compra";
            this.cbMostrarPrecioDeCompra.UseVisualStyleBackColor = true;
            this.cbMostrarPrecioDeCompra.Visible = false;
            this.cbMostrarPrecioDeCompra.CheckedChanged += new System.EventHandler(this.cbMostrarPrecioDeCompra_CheckedChanged);
            // 
            // lblEncontrados
            // 
            this.lblEncontrados.AutoSize = true;
            this.lblEncontrados.Location = new System.Drawing.Point(10, 8);
            this.lblEncontrados.Name = "lblEncontrados";
            this.lblEncontrados.Size = new System.Drawing.Size(120, 13);
            this.lblEncontrados.Text = "Elementos encontrados:";
            // 
            // lblElementosEncontrados
            // 
            this.lblElementosEncontrados.AutoSize = true;
            this.lblElementosEncontrados.Location = new System.Drawing.Point(135, 8);
            this.lblElementosEncontrados.Name = "lblElementosEncontrados";
            this.lblElementosEncontrados.Size = new System.Drawing.Size(13, 13);
            this.lblElementosEncontrados.Text = "0";
            // 
            // lblPeriodo
            // 
            this.lblPeriodo.AutoSize = true;
            this.lblPeriodo.Location = new System.Drawing.Point(0, 4);
            this.lblPeriodo.Name = "lblPeriodo";
            this.lblPeriodo.Size = new System.Drawing.Size(48, 13);
            this.lblPeriodo.Text = "Periodo:";
            // 
            // lblFechaInicio
            // 
            this.lblFechaInicio.Location = new System.Drawing.Point(55, 4);
            this.lblFechaInicio.Name = "lblFechaInicio";
            this.lblFechaInicio.Size = new System.Drawing.Size(180, 13);
            this.lblFechaInicio.Text = "";
            // 
            // lblAl
            // 
            this.lblAl.AutoSize = true;
            this.lblAl.Location = new System.Drawing.Point(238, 4);
            this.lblAl.Name = "lblAl";
            this.lblAl.Size = new System.Drawing.Size(15, 13);
            this.lblAl.Text = "al";
            // 
            // lblFechaFin
            // 
            this.lblFechaFin.Location = new System.Drawing.Point(258, 4);
            this.lblFechaFin.Name = "lblFechaFin";
            this.lblFechaFin.Size = new System.Drawing.Size(180, 13);
            this.lblFechaFin.Text = "";
            // 
            // lblCantidadDeDiasEntreFechas
            // 
            this.lblCantidadDeDiasEntreFechas.Location = new System.Drawing.Point(440, 4);
            this.lblCantidadDeDiasEntreFechas.Name = "lblCantidadDeDiasEntreFechas";
            this.lblCantidadDeDiasEntreFechas.Size = new System.Drawing.Size(90, 13);
            this.lblCantidadDeDiasEntreFechas.Text = "";
            // 
            // lblTotalAPagar
            // 
            this.lblTotalAPagar.AutoSize = true;
            this.lblTotalAPagar.Location = new System.Drawing.Point(0, 7);
            this.lblTotalAPagar.Name = "lblTotalAPagar";
            this.lblTotalAPagar.Size = new System.Drawing.Size(75, 13);
            this.lblTotalAPagar.Text = "Total a pagar:";
            // 
            // txtTotalAPagar
            // 
            this.txtTotalAPagar.Location = new System.Drawing.Point(85, 4);
            this.txtTotalAPagar.Name = "txtTotalAPagar";
            this.txtTotalAPagar.ReadOnly = true;
            this.txtTotalAPagar.Size = new System.Drawing.Size(160, 20);
            this.txtTotalAPagar.TabIndex = 0;
            this.txtTotalAPagar.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // cbOnlyUpdateIfRealWeightIsGreater
            // 
            this.cbOnlyUpdateIfRealWeightIsGreater.AutoSize = true;
            this.cbOnlyUpdateIfRealWeightIsGreater.Location = new System.Drawing.Point(590, 38);
            this.cbOnlyUpdateIfRealWeightIsGreater.Name = "cbOnlyUpdateIfRealWeightIsGreater";
            this.cbOnlyUpdateIfRealWeightIsGreater.Size = new System.Drawing.Size(330, 17);
            this.cbOnlyUpdateIfRealWeightIsGreater.TabIndex = 1;
            this.cbOnlyUpdateIfRealWeightIsGreater.Text = "Actualizar pesos sólo si el peso real es mayor al documentado";
            this.cbOnlyUpdateIfRealWeightIsGreater.UseVisualStyleBackColor = true;
            this.cbOnlyUpdateIfRealWeightIsGreater.Visible = false;
            // 
            // btnActualizarTabla
            // 
            this.btnActualizarTabla.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnActualizarTabla.Location = new System.Drawing.Point(1086, 6);
            this.btnActualizarTabla.Name = "btnActualizarTabla";
            this.btnActualizarTabla.Size = new System.Drawing.Size(90, 25);
            this.btnActualizarTabla.TabIndex = 2;
            this.btnActualizarTabla.Text = "Actualizar";
            this.btnActualizarTabla.UseVisualStyleBackColor = true;
            this.btnActualizarTabla.Click += new System.EventHandler(this.btnActualizarTabla_Click);
            // 
            // btnExportar
            // 
            this.btnExportar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExportar.Location = new System.Drawing.Point(1086, 34);
            this.btnExportar.Name = "btnExportar";
            this.btnExportar.Size = new System.Drawing.Size(90, 25);
            this.btnExportar.TabIndex = 3;
            this.btnExportar.Text = "Exportar";
            this.btnExportar.UseVisualStyleBackColor = true;
            this.btnExportar.Visible = false;
            this.btnExportar.Click += new System.EventHandler(this.btnExportar_Click);
            // 
            // pBarEstatus
            // 
            this.pBarEstatus.Location = new System.Drawing.Point(10, 6);
            this.pBarEstatus.Name = "pBarEstatus";
            this.pBarEstatus.Size = new System.Drawing.Size(400, 18);
            this.pBarEstatus.TabIndex = 0;
            // 
            // lblStatusProgress
            // 
            this.lblStatusProgress.AutoSize = true;
            this.lblStatusProgress.Location = new System.Drawing.Point(420, 8);
            this.lblStatusProgress.Name = "lblStatusProgress";
            this.lblStatusProgress.Size = new System.Drawing.Size(70, 13);
            this.lblStatusProgress.Text = "Progreso: 0%";
            // 
            // panelFehcaInicioyFin
            // 
            this.panelFehcaInicioyFin.Controls.Add(this.lblCantidadDeDiasEntreFechas);
            this.panelFehcaInicioyFin.Controls.Add(this.lblFechaFin);
            this.panelFehcaInicioyFin.Controls.Add(this.lblAl);
            this.panelFehcaInicioyFin.Controls.Add(this.lblFechaInicio);
            this.panelFehcaInicioyFin.Controls.Add(this.lblPeriodo);
            this.panelFehcaInicioyFin.Location = new System.Drawing.Point(10, 34);
            this.panelFehcaInicioyFin.Name = "panelFehcaInicioyFin";
            this.panelFehcaInicioyFin.Size = new System.Drawing.Size(540, 22);
            this.panelFehcaInicioyFin.TabIndex = 4;
            this.panelFehcaInicioyFin.Visible = false;
            // 
            // panelSumaTotalAPagar
            // 
            this.panelSumaTotalAPagar.Controls.Add(this.txtTotalAPagar);
            this.panelSumaTotalAPagar.Controls.Add(this.lblTotalAPagar);
            this.panelSumaTotalAPagar.Location = new System.Drawing.Point(590, 4);
            this.panelSumaTotalAPagar.Name = "panelSumaTotalAPagar";
            this.panelSumaTotalAPagar.Size = new System.Drawing.Size(250, 28);
            this.panelSumaTotalAPagar.TabIndex = 5;
            this.panelSumaTotalAPagar.Visible = false;
            // 
            // panelBusqueda
            // 
            this.panelBusqueda.Controls.Add(this.cbMostrarPrecioDeCompra);
            this.panelBusqueda.Controls.Add(this.cbMostrarSoloRecolectados);
            this.panelBusqueda.Controls.Add(this.cbMostrarCancelados);
            this.panelBusqueda.Controls.Add(this.txtFiltro);
            this.panelBusqueda.Controls.Add(this.lblContiene);
            this.panelBusqueda.Controls.Add(this.cbFiltro);
            this.panelBusqueda.Controls.Add(this.lblBuscarPor);
            this.panelBusqueda.Controls.Add(this.btnBuscar);
            this.panelBusqueda.Controls.Add(this.dtpFechaFinal);
            this.panelBusqueda.Controls.Add(this.lblFechaFinal);
            this.panelBusqueda.Controls.Add(this.dtpFechaInicial);
            this.panelBusqueda.Controls.Add(this.lblFechaInicial);
            this.panelBusqueda.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelBusqueda.Location = new System.Drawing.Point(0, 24);
            this.panelBusqueda.Name = "panelBusqueda";
            this.panelBusqueda.Size = new System.Drawing.Size(1184, 62);
            this.panelBusqueda.TabIndex = 0;
            // 
            // panelProgressBar
            // 
            this.panelProgressBar.Controls.Add(this.lblStatusProgress);
            this.panelProgressBar.Controls.Add(this.pBarEstatus);
            this.panelProgressBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelProgressBar.Location = new System.Drawing.Point(0, 567);
            this.panelProgressBar.Name = "panelProgressBar";
            this.panelProgressBar.Size = new System.Drawing.Size(1184, 30);
            this.panelProgressBar.TabIndex = 3;
            this.panelProgressBar.Visible = false;
            // 
            // panelInferior
            // 
            this.panelInferior.Controls.Add(this.btnExportar);
            this.panelInferior.Controls.Add(this.btnActualizarTabla);
            this.panelInferior.Controls.Add(this.cbOnlyUpdateIfRealWeightIsGreater);
            this.panelInferior.Controls.Add(this.panelSumaTotalAPagar);
            this.panelInferior.Controls.Add(this.panelFehcaInicioyFin);
            this.panelInferior.Controls.Add(this.lblElementosEncontrados);
            this.panelInferior.Controls.Add(this.lblEncontrados);
            this.panelInferior.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelInferior.Location = new System.Drawing.Point(0, 597);
            this.panelInferior.Name = "panelInferior";
            this.panelInferior.Size = new System.Drawing.Size(1184, 64);
            this.panelInferior.TabIndex = 1;
            // 
            // FrmCMEnvio
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1184, 661);
            this.Controls.Add(this.dgvShipments);
            this.Controls.Add(this.panelProgressBar);
            this.Controls.Add(this.panelInferior);
            this.Controls.Add(this.panelBusqueda);
            this.Controls.Add(this.menuStrip);
            this.MainMenuStrip = this.menuStrip;
            this.MinimumSize = new System.Drawing.Size(800, 400);
            this.Name = "FrmCMEnvio";
            this.Text = "Envíos";
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.cmsShipments.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvShipments)).EndInit();
            this.panelBusqueda.ResumeLayout(false);
            this.panelBusqueda.PerformLayout();
            this.panelInferior.ResumeLayout(false);
            this.panelInferior.PerformLayout();
            this.panelFehcaInicioyFin.ResumeLayout(false);
            this.panelFehcaInicioyFin.PerformLayout();
            this.panelSumaTotalAPagar.ResumeLayout(false);
            this.panelSumaTotalAPagar.PerformLayout();
            this.panelProgressBar.ResumeLayout(false);
            this.panelProgressBar.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem tsmiEnvio;
        private System.Windows.Forms.ToolStripMenuItem btnVerDetallesEnvio;
        private System.Windows.Forms.ToolStripMenuItem btnModificarEnvio;
        private System.Windows.Forms.ToolStripMenuItem btnCombinarEnvios;
        private System.Windows.Forms.ToolStripMenuItem btnCrearEnvioRetorno;
        private System.Windows.Forms.ToolStripMenuItem btnEditShipmentDate;
        private System.Windows.Forms.ToolStripMenuItem btnNewShipmentsMassive;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem btnCancelarEnvio;
        private System.Windows.Forms.ToolStripMenuItem btnRestablecerEnvio;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem btnReimprimirTicket;
        private System.Windows.Forms.ToolStripMenuItem btnGenerarReciboDeConformidad;
        private System.Windows.Forms.ToolStripMenuItem btnEnviarCorreoDeEstatus;
        private System.Windows.Forms.ToolStripMenuItem btnGetCommercialInvoice;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem btnExportAll;
        private System.Windows.Forms.ToolStripMenuItem tsmiContactos;
        private System.Windows.Forms.ToolStripMenuItem btnVerDatosRemitente;
        private System.Windows.Forms.ToolStripMenuItem btnVerDatosDestinatario;
        private System.Windows.Forms.ToolStripMenuItem btnAsignarDestinatarioExistente;
        private System.Windows.Forms.ToolStripMenuItem btnActualizarDestinatarioDeRecoleccion;
        private System.Windows.Forms.ToolStripMenuItem tsmiPagos;
        private System.Windows.Forms.ToolStripMenuItem btnAbonarPago;
        private System.Windows.Forms.ToolStripMenuItem btnVerSolicitudesDeFacturas;
        private System.Windows.Forms.ToolStripMenuItem btnCreateCfdiWithCredit;
        private System.Windows.Forms.ToolStripMenuItem tsmiEstatus;
        private System.Windows.Forms.ToolStripMenuItem btnChangeToPickedUp;
        private System.Windows.Forms.ToolStripMenuItem btnChangeToNotPickedUp;
        private System.Windows.Forms.ToolStripMenuItem btnChangeToDelivered;
        private System.Windows.Forms.ToolStripMenuItem btnChangeToNotDelivered;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem tsmiIdentificarRecolectados;
        private System.Windows.Forms.ToolStripMenuItem btnIdentificarPaquetesRecolectados;
        private System.Windows.Forms.ToolStripMenuItem btnIdentificarRecolectadosRedpack;
        private System.Windows.Forms.ToolStripMenuItem btnIdentificarRecolectadosEstafeta;
        private System.Windows.Forms.ToolStripMenuItem btnIdentifyPickedUpDhl;
        private System.Windows.Forms.ToolStripMenuItem btnIdentifyPickedUpFlechaAm;
        private System.Windows.Forms.ToolStripMenuItem btnIdentifyPickedUpSendEx;
        private System.Windows.Forms.ToolStripMenuItem btnIdentifyPickedUpPaquetexpress;
        private System.Windows.Forms.ToolStripMenuItem btnIdentifyPickedUpJtExpress;
        private System.Windows.Forms.ToolStripMenuItem tsmiGuias;
        private System.Windows.Forms.ToolStripMenuItem tsmiGenerarGuias;
        private System.Windows.Forms.ToolStripMenuItem btnGenerarEtiquetasFedex;
        private System.Windows.Forms.ToolStripMenuItem btnCreateDhlLabel;
        private System.Windows.Forms.ToolStripMenuItem generarGuíasToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem btnCreateEYLabel;
        private System.Windows.Forms.ToolStripMenuItem btnCreateUpsLabel;
        private System.Windows.Forms.ToolStripMenuItem btnGenerarGuiaRedpack;
        private System.Windows.Forms.ToolStripMenuItem btnGenerarGuiasEstafeta;
        private System.Windows.Forms.ToolStripMenuItem btnCreatePaquetexpressLabel;
        private System.Windows.Forms.ToolStripMenuItem btnCreateSendExLabel;
        private System.Windows.Forms.ToolStripMenuItem btnCreateFlechaAmLabel;
        private System.Windows.Forms.ToolStripMenuItem btnCreateTravisaLabel;
        private System.Windows.Forms.ToolStripMenuItem btnCreateAmpmLabel;
        private System.Windows.Forms.ToolStripMenuItem btnCreateTresGuerrasLabel;
        private System.Windows.Forms.ToolStripMenuItem btnCreateHappyLabel;
        private System.Windows.Forms.ToolStripMenuItem btnCreateChinaExpressLabel;
        private System.Windows.Forms.ToolStripMenuItem btnCreateObritorLabelWithWS;
        private System.Windows.Forms.ToolStripMenuItem btnCreateObritorLabel;
        private System.Windows.Forms.ToolStripMenuItem btnGenerarFormatoEtiquetaTufesa;
        private System.Windows.Forms.ToolStripMenuItem btnCreateMidedorLabel;
        private System.Windows.Forms.ToolStripMenuItem tsmiRecuperarEtiquetas;
        private System.Windows.Forms.ToolStripMenuItem btnRecoverShipmentLabel;
        private System.Windows.Forms.ToolStripMenuItem btnRecoverFlechaAmLabel;
        private System.Windows.Forms.ToolStripMenuItem btnGetObritorPegote;
        private System.Windows.Forms.ToolStripMenuItem tsmiCancelarGuias;
        private System.Windows.Forms.ToolStripMenuItem btnCancelFedexShipment;
        private System.Windows.Forms.ToolStripMenuItem btnCancelUpsShipment;
        private System.Windows.Forms.ToolStripMenuItem btnCancelPaquetexpressShipment;
        private System.Windows.Forms.ToolStripMenuItem btnCancelSendexShipment;
        private System.Windows.Forms.ToolStripMenuItem btnCancelFlechaAmShipment;
        private System.Windows.Forms.ToolStripMenuItem tsmiPesos;
        private System.Windows.Forms.ToolStripMenuItem obtenerPesosYMedidasRealesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem btnObtenerPesoReal;
        private System.Windows.Forms.ToolStripMenuItem btnGetRealWeightDhl;
        private System.Windows.Forms.ToolStripMenuItem btnGetActualWeightDhlBenddi;
        private System.Windows.Forms.ToolStripMenuItem btnObtenerPesoyMedidasEstafeta;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem btnObtenerCentroDeCostos;
        private System.Windows.Forms.ToolStripMenuItem btnAddBillingAdjustmentOverweight;
        private System.Windows.Forms.ContextMenuStrip cmsShipments;
        private System.Windows.Forms.ToolStripMenuItem btnLiquidarDeuda;
        private System.Windows.Forms.ToolStripMenuItem btnMarcarComoNoPagado;
        private System.Windows.Forms.DataGridView dgvShipments;
        private System.ComponentModel.BackgroundWorker bwActionsShipment;
        private System.Windows.Forms.Label lblFechaInicial;
        private System.Windows.Forms.DateTimePicker dtpFechaInicial;
        private System.Windows.Forms.Label lblFechaFinal;
        private System.Windows.Forms.DateTimePicker dtpFechaFinal;
        private System.Windows.Forms.Button btnBuscar;
        private System.Windows.Forms.Label lblBuscarPor;
        private System.Windows.Forms.ComboBox cbFiltro;
        private System.Windows.Forms.Label lblContiene;
        private System.Windows.Forms.TextBox txtFiltro;
        private System.Windows.Forms.CheckBox cbMostrarCancelados;
        private System.Windows.Forms.CheckBox cbMostrarSoloRecolectados;
        private System.Windows.Forms.CheckBox cbMostrarPrecioDeCompra;
        private System.Windows.Forms.Label lblEncontrados;
        private System.Windows.Forms.Label lblElementosEncontrados;
        private System.Windows.Forms.Label lblPeriodo;
        private System.Windows.Forms.Label lblFechaInicio;
        private System.Windows.Forms.Label lblAl;
        private System.Windows.Forms.Label lblFechaFin;
        private System.Windows.Forms.Label lblCantidadDeDiasEntreFechas;
        private System.Windows.Forms.Label lblTotalAPagar;
        private System.Windows.Forms.TextBox txtTotalAPagar;
        private System.Windows.Forms.CheckBox cbOnlyUpdateIfRealWeightIsGreater;
        private System.Windows.Forms.Button btnActualizarTabla;
        private System.Windows.Forms.Button btnExportar;
        private System.Windows.Forms.ProgressBar pBarEstatus;
        private System.Windows.Forms.Label lblStatusProgress;
        private System.Windows.Forms.Panel panelFehcaInicioyFin;
        private System.Windows.Forms.Panel panelSumaTotalAPagar;
        private System.Windows.Forms.Panel panelBusqueda;
        private System.Windows.Forms.Panel panelProgressBar;
        private System.Windows.Forms.Panel panelInferior;
    }
}
