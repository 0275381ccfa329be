namespace DrariLix.Boundaries.EnviosBoundary
{
    partial class FrmNewShipment
    {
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
            this.btnNuevoRemitente = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.txtNombreDestinatario = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtNombreRemitente = new System.Windows.Forms.TextBox();
            this.btnBuscarRemitente = new System.Windows.Forms.Button();
            this.btnBuscarDestinatario = new System.Windows.Forms.Button();
            this.btnNuevoDestinatario = new System.Windows.Forms.Button();
            this.txtPesoVolumetricoPaquete = new System.Windows.Forms.Label();
            this.txtTrackingNumber = new System.Windows.Forms.TextBox();
            this.label39 = new System.Windows.Forms.Label();
            this.txtPackageContent = new System.Windows.Forms.TextBox();
            this.lblContentPackage = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.txtReglaDivisionPaquete = new System.Windows.Forms.TextBox();
            this.txtPackageQuantity = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.txtWeight = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.txtWidth = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.txtHeight = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.txtLarge = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.txtObservaciones = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label88 = new System.Windows.Forms.Label();
            this.label61 = new System.Windows.Forms.Label();
            this.label59 = new System.Windows.Forms.Label();
            this.label87 = new System.Windows.Forms.Label();
            this.label60 = new System.Windows.Forms.Label();
            this.label55 = new System.Windows.Forms.Label();
            this.txtCambio = new System.Windows.Forms.Label();
            this.label86 = new System.Windows.Forms.Label();
            this.txtTotalAPagar = new System.Windows.Forms.Label();
            this.label84 = new System.Windows.Forms.Label();
            this.cbFormaDePago = new System.Windows.Forms.ComboBox();
            this.txtTotalRecibido = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.btnAceptar = new System.Windows.Forms.Button();
            this.dgvPackages = new System.Windows.Forms.DataGridView();
            this.btnAgregarPaquete = new System.Windows.Forms.Button();
            this.btnLimpiarCampos = new System.Windows.Forms.Button();
            this.label16 = new System.Windows.Forms.Label();
            this.txtSaldoPorPagar = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.btnModificarRemitente = new System.Windows.Forms.Button();
            this.btnModificarDestinatario = new System.Windows.Forms.Button();
            this.label17 = new System.Windows.Forms.Label();
            this.txtDeclaredValue = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.cbPorConfirmarDestinatario = new System.Windows.Forms.CheckBox();
            this.label20 = new System.Windows.Forms.Label();
            this.tabShipment = new System.Windows.Forms.TabControl();
            this.tabNuevoPaquete = new System.Windows.Forms.TabPage();
            this.tabNuevoServAdic = new System.Windows.Forms.TabPage();
            this.btnAgregarSA = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.txtPrecioUnitarioSA = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtCantidadSA = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cbServicioAdicional = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label72 = new System.Windows.Forms.Label();
            this.dgvServiciosAdicionales = new System.Windows.Forms.DataGridView();
            this.label21 = new System.Windows.Forms.Label();
            this.dgvServiciosDisponibles = new System.Windows.Forms.DataGridView();
            this.label22 = new System.Windows.Forms.Label();
            this.cbServicioPaquete = new System.Windows.Forms.ComboBox();
            this.label34 = new System.Windows.Forms.Label();
            this.cbProveedor = new System.Windows.Forms.ComboBox();
            this.label71 = new System.Windows.Forms.Label();
            this.label83 = new System.Windows.Forms.Label();
            this.txtCostoDelEnvioManual = new System.Windows.Forms.TextBox();
            this.label74 = new System.Windows.Forms.Label();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Quantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Precio = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label25 = new System.Windows.Forms.Label();
            this.tabControlServiciosDisponibles = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.pbCargarTEOtrosProveedores = new System.Windows.Forms.ProgressBar();
            this.cbDefinirCostoManualmente = new System.Windows.Forms.CheckBox();
            this.btnObtenerServicios = new System.Windows.Forms.Button();
            this.lblElementosAgregados = new System.Windows.Forms.Label();
            this.Cantidad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Proveedor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TipoDeServicio = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TiempoDeEntrega = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CostoDelEnvio = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Currency = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label23 = new System.Windows.Forms.Label();
            this.txtDiscountCode = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.txtSubtotal = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.txtDiscount = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.txtSubcountNumber = new System.Windows.Forms.TextBox();
            this.btnSearchSubaccount = new System.Windows.Forms.Button();
            this.btnClearSubaccount = new System.Windows.Forms.Button();
            this.label36 = new System.Windows.Forms.Label();
            this.cbSelectedCarrier = new System.Windows.Forms.ComboBox();
            this.tabInternationalShipmentDetails = new System.Windows.Forms.TabPage();
            this.label40 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.cbShipmentType = new System.Windows.Forms.ComboBox();
            this.cbUseExternalBrokerage = new System.Windows.Forms.CheckBox();
            this.btnEditBroker = new System.Windows.Forms.Button();
            this.txtBrokerName = new System.Windows.Forms.TextBox();
            this.btnSearchBroker = new System.Windows.Forms.Button();
            this.btnNewBroker = new System.Windows.Forms.Button();
            this.lblTotalCustomsValueCurrency = new System.Windows.Forms.Label();
            this.lblDeclaredValueCurrency = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.txtCommodityDescription = new System.Windows.Forms.TextBox();
            this.lblCommodityQuantityUnits = new System.Windows.Forms.Label();
            this.txtCommodityQuantity = new System.Windows.Forms.TextBox();
            this.label51 = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.txtCommodityWeight = new System.Windows.Forms.TextBox();
            this.lblCommodityUnitPriceCurrency = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.txtCommodityUnitPrice = new System.Windows.Forms.TextBox();
            this.label54 = new System.Windows.Forms.Label();
            this.cbCommodityCountryOfManufacture = new System.Windows.Forms.ComboBox();
            this.label56 = new System.Windows.Forms.Label();
            this.label57 = new System.Windows.Forms.Label();
            this.txtCommodityHarmonizedCode = new System.Windows.Forms.TextBox();
            this.dgvCommodityInfo = new System.Windows.Forms.DataGridView();
            this.btnEraseCommodityInfo = new System.Windows.Forms.Button();
            this.btnAddCommodityInfo = new System.Windows.Forms.Button();
            this.Descripcion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CantidadProducto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UnidadCantidad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Peso = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PrecioUnitario = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UnidadPrecio = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PaisOrigen = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CodigoArmonizado = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtTotalCustomsValue = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.label58 = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.label62 = new System.Windows.Forms.Label();
            this.label63 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.cbIsPackagePickedUp = new System.Windows.Forms.CheckBox();
            this.label37 = new System.Windows.Forms.Label();
            this.lblNoticeDeclaredValue = new System.Windows.Forms.Label();
            this.cbShowTicket = new System.Windows.Forms.CheckBox();
            this.linkLabelOpenGoogleTranslate = new System.Windows.Forms.LinkLabel();
            this.cbDutiesPaymentType = new System.Windows.Forms.ComboBox();
            this.label44 = new System.Windows.Forms.Label();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Length = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Height = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Width = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DivisionRule = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DeclaredValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Content = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TrackingNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Reference = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label64 = new System.Windows.Forms.Label();
            this.txtReference = new System.Windows.Forms.TextBox();
            this.btnAddPrepaidCredit = new System.Windows.Forms.Button();
            this.toolTipAyuda = new System.Windows.Forms.ToolTip(this.components);
            this.panel1.SuspendLayout();
            this.tabShipment.SuspendLayout();
            this.tabNuevoPaquete.SuspendLayout();
            this.tabNuevoServAdic.SuspendLayout();
            this.tabControlServiciosDisponibles.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabInternationalShipmentDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPackages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvServiciosAdicionales)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvServiciosDisponibles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCommodityInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnNuevoRemitente
            // 
            this.btnNuevoRemitente.Location = new System.Drawing.Point(482, 62);
            this.btnNuevoRemitente.Name = "btnNuevoRemitente";
            this.btnNuevoRemitente.Size = new System.Drawing.Size(75, 23);
            this.btnNuevoRemitente.TabIndex = 6;
            this.btnNuevoRemitente.Text = "Nuevo";
            this.btnNuevoRemitente.UseVisualStyleBackColor = true;
            this.btnNuevoRemitente.Click += new System.EventHandler(this.btnNuevoRemitente_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 96);
            this.label2.Name = "label2";
            this.label2.TabIndex = 8;
            this.label2.Text = "Destinatario:";
            // 
            // txtNombreDestinatario
            // 
            this.txtNombreDestinatario.Location = new System.Drawing.Point(95, 93);
            this.txtNombreDestinatario.Name = "txtNombreDestinatario";
            this.txtNombreDestinatario.ReadOnly = true;
            this.txtNombreDestinatario.Size = new System.Drawing.Size(300, 20);
            this.txtNombreDestinatario.TabIndex = 9;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 67);
            this.label1.Name = "label1";
            this.label1.TabIndex = 3;
            this.label1.Text = "Remitente:";
            // 
            // txtNombreRemitente
            // 
            this.txtNombreRemitente.Location = new System.Drawing.Point(95, 64);
            this.txtNombreRemitente.Name = "txtNombreRemitente";
            this.txtNombreRemitente.ReadOnly = true;
            this.txtNombreRemitente.Size = new System.Drawing.Size(300, 20);
            this.txtNombreRemitente.TabIndex = 4;
            // 
            // btnBuscarRemitente
            // 
            this.btnBuscarRemitente.Location = new System.Drawing.Point(401, 62);
            this.btnBuscarRemitente.Name = "btnBuscarRemitente";
            this.btnBuscarRemitente.Size = new System.Drawing.Size(75, 23);
            this.btnBuscarRemitente.TabIndex = 5;
            this.btnBuscarRemitente.Text = "Buscar";
            this.btnBuscarRemitente.UseVisualStyleBackColor = true;
            this.btnBuscarRemitente.Click += new System.EventHandler(this.btnBuscarRemitente_Click);
            // 
            // btnBuscarDestinatario
            // 
            this.btnBuscarDestinatario.Location = new System.Drawing.Point(401, 91);
            this.btnBuscarDestinatario.Name = "btnBuscarDestinatario";
            this.btnBuscarDestinatario.Size = new System.Drawing.Size(75, 23);
            this.btnBuscarDestinatario.TabIndex = 10;
            this.btnBuscarDestinatario.Text = "Buscar";
            this.btnBuscarDestinatario.UseVisualStyleBackColor = true;
            this.btnBuscarDestinatario.Click += new System.EventHandler(this.btnBuscarDestinatario_Click);
            // 
            // btnNuevoDestinatario
            // 
            this.btnNuevoDestinatario.Location = new System.Drawing.Point(482, 91);
            this.btnNuevoDestinatario.Name = "btnNuevoDestinatario";
            this.btnNuevoDestinatario.Size = new System.Drawing.Size(75, 23);
            this.btnNuevoDestinatario.TabIndex = 11;
            this.btnNuevoDestinatario.Text = "Nuevo";
            this.btnNuevoDestinatario.UseVisualStyleBackColor = true;
            this.btnNuevoDestinatario.Click += new System.EventHandler(this.btnNuevoDestinatario_Click);
            // 
            // txtPesoVolumetricoPaquete
            // 
            this.txtPesoVolumetricoPaquete.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtPesoVolumetricoPaquete.Location = new System.Drawing.Point(260, 68);
            this.txtPesoVolumetricoPaquete.Name = "txtPesoVolumetricoPaquete";
            this.txtPesoVolumetricoPaquete.Size = new System.Drawing.Size(60, 20);
            this.txtPesoVolumetricoPaquete.TabIndex = 14;
            this.txtPesoVolumetricoPaquete.Text = "0";
            this.txtPesoVolumetricoPaquete.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtTrackingNumber
            // 
            this.txtTrackingNumber.Location = new System.Drawing.Point(110, 152);
            this.txtTrackingNumber.Name = "txtTrackingNumber";
            this.txtTrackingNumber.Size = new System.Drawing.Size(200, 20);
            this.txtTrackingNumber.TabIndex = 23;
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(8, 155);
            this.label39.Name = "label39";
            this.label39.TabIndex = 22;
            this.label39.Text = "Núm. de rastreo:";
            // 
            // txtPackageContent
            // 
            this.txtPackageContent.Location = new System.Drawing.Point(110, 124);
            this.txtPackageContent.Name = "txtPackageContent";
            this.txtPackageContent.Size = new System.Drawing.Size(510, 20);
            this.txtPackageContent.TabIndex = 21;
            // 
            // lblContentPackage
            // 
            this.lblContentPackage.AutoSize = true;
            this.lblContentPackage.Location = new System.Drawing.Point(8, 127);
            this.lblContentPackage.Name = "lblContentPackage";
            this.lblContentPackage.TabIndex = 20;
            this.lblContentPackage.Text = "Contenido:";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(180, 71);
            this.label33.Name = "label33";
            this.label33.TabIndex = 13;
            this.label33.Text = "Peso volum.:";
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(8, 71);
            this.label50.Name = "label50";
            this.label50.TabIndex = 11;
            this.label50.Text = "Regla de división:";
            // 
            // txtReglaDivisionPaquete
            // 
            this.txtReglaDivisionPaquete.Location = new System.Drawing.Point(110, 68);
            this.txtReglaDivisionPaquete.Name = "txtReglaDivisionPaquete";
            this.txtReglaDivisionPaquete.Size = new System.Drawing.Size(50, 20);
            this.txtReglaDivisionPaquete.TabIndex = 12;
            this.txtReglaDivisionPaquete.Text = "5000";
            this.txtReglaDivisionPaquete.TextChanged += new System.EventHandler(this.txtReglaDivisionPaquete_TextChanged);
            this.txtReglaDivisionPaquete.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtReglaDivisionPaquete_KeyPress);
            // 
            // txtPackageQuantity
            // 
            this.txtPackageQuantity.Location = new System.Drawing.Point(110, 12);
            this.txtPackageQuantity.Name = "txtPackageQuantity";
            this.txtPackageQuantity.Size = new System.Drawing.Size(50, 20);
            this.txtPackageQuantity.TabIndex = 1;
            this.txtPackageQuantity.Text = "1";
            this.txtPackageQuantity.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCantidadPaquete_KeyPress);
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(8, 15);
            this.label31.Name = "label31";
            this.label31.TabIndex = 0;
            this.label31.Text = "Cantidad:";
            // 
            // txtWeight
            // 
            this.txtWeight.Location = new System.Drawing.Point(260, 12);
            this.txtWeight.Name = "txtWeight";
            this.txtWeight.Size = new System.Drawing.Size(60, 20);
            this.txtWeight.TabIndex = 3;
            this.txtWeight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPesoFisicoPaquete_KeyPress);
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(180, 15);
            this.label27.Name = "label27";
            this.label27.TabIndex = 2;
            this.label27.Text = "Peso (kg):";
            // 
            // txtWidth
            // 
            this.txtWidth.Location = new System.Drawing.Point(430, 40);
            this.txtWidth.Name = "txtWidth";
            this.txtWidth.Size = new System.Drawing.Size(60, 20);
            this.txtWidth.TabIndex = 10;
            this.txtWidth.TextChanged += new System.EventHandler(this.txtAnchoPaquete_TextChanged);
            this.txtWidth.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAnchoPaquete_KeyPress);
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(350, 43);
            this.label30.Name = "label30";
            this.label30.TabIndex = 9;
            this.label30.Text = "Ancho (cm):";
            // 
            // txtHeight
            // 
            this.txtHeight.Location = new System.Drawing.Point(260, 40);
            this.txtHeight.Name = "txtHeight";
            this.txtHeight.Size = new System.Drawing.Size(60, 20);
            this.txtHeight.TabIndex = 8;
            this.txtHeight.TextChanged += new System.EventHandler(this.txtAltoPaquete_TextChanged);
            this.txtHeight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAltoPaquete_KeyPress);
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(180, 43);
            this.label29.Name = "label29";
            this.label29.TabIndex = 7;
            this.label29.Text = "Alto (cm):";
            // 
            // txtLarge
            // 
            this.txtLarge.Location = new System.Drawing.Point(110, 40);
            this.txtLarge.Name = "txtLarge";
            this.txtLarge.Size = new System.Drawing.Size(50, 20);
            this.txtLarge.TabIndex = 6;
            this.txtLarge.TextChanged += new System.EventHandler(this.txtLargoPaquete_TextChanged);
            this.txtLarge.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLargoPaquete_KeyPress);
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(8, 43);
            this.label28.Name = "label28";
            this.label28.TabIndex = 5;
            this.label28.Text = "Largo (cm):";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(12, 9);
            this.label7.Name = "label7";
            this.label7.TabIndex = 0;
            this.label7.Text = "NUEVO ENVÍO";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.ForeColor = System.Drawing.Color.Navy;
            this.label8.Location = new System.Drawing.Point(12, 40);
            this.label8.Name = "label8";
            this.label8.TabIndex = 2;
            this.label8.Text = "1. REMITENTE Y DESTINATARIO";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.ForeColor = System.Drawing.Color.Navy;
            this.label9.Location = new System.Drawing.Point(12, 148);
            this.label9.Name = "label9";
            this.label9.TabIndex = 15;
            this.label9.Text = "2. CUENTA DEL CLIENTE";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.ForeColor = System.Drawing.Color.Navy;
            this.label11.Location = new System.Drawing.Point(665, 40);
            this.label11.Name = "label11";
            this.label11.TabIndex = 24;
            this.label11.Text = "4. SERVICIO DE PAQUETERÍA";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.ForeColor = System.Drawing.Color.Navy;
            this.label12.Location = new System.Drawing.Point(8, 8);
            this.label12.Name = "label12";
            this.label12.TabIndex = 0;
            this.label12.Text = "5. DOCUMENTACIÓN ADUANAL (SÓLO ENVÍOS INTERNACIONALES)";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.ForeColor = System.Drawing.Color.Navy;
            this.label10.Location = new System.Drawing.Point(12, 220);
            this.label10.Name = "label10";
            this.label10.TabIndex = 22;
            this.label10.Text = "3. PAQUETES Y SERVICIOS ADICIONALES";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.ForeColor = System.Drawing.Color.Navy;
            this.label13.Location = new System.Drawing.Point(665, 410);
            this.label13.Name = "label13";
            this.label13.TabIndex = 31;
            this.label13.Text = "6. PAGO";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.ForeColor = System.Drawing.Color.Navy;
            this.label14.Location = new System.Drawing.Point(665, 645);
            this.label14.Name = "label14";
            this.label14.TabIndex = 33;
            this.label14.Text = "7. FINALIZAR VENTA";
            // 
            // txtObservaciones
            // 
            this.txtObservaciones.Location = new System.Drawing.Point(760, 667);
            this.txtObservaciones.Multiline = true;
            this.txtObservaciones.Name = "txtObservaciones";
            this.txtObservaciones.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtObservaciones.Size = new System.Drawing.Size(515, 45);
            this.txtObservaciones.TabIndex = 35;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(665, 670);
            this.label15.Name = "label15";
            this.label15.TabIndex = 34;
            this.label15.Text = "Observaciones:";
            // 
            // label88
            // 
            this.label88.AutoSize = true;
            this.label88.Location = new System.Drawing.Point(10, 93);
            this.label88.Name = "label88";
            this.label88.TabIndex = 11;
            this.label88.Text = "Forma de pago:";
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.Location = new System.Drawing.Point(275, 121);
            this.label61.Name = "label61";
            this.label61.TabIndex = 16;
            this.label61.Text = "MXN";
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.ForeColor = System.Drawing.SystemColors.GrayText;
            this.label59.Location = new System.Drawing.Point(340, 93);
            this.label59.Name = "label59";
            this.label59.TabIndex = 13;
            this.label59.Text = "CRÉDITO y CRÉDITO PREPAGO requieren\nel número de cuenta (paso 2).";
            // 
            // label87
            // 
            this.label87.AutoSize = true;
            this.label87.Location = new System.Drawing.Point(10, 121);
            this.label87.Name = "label87";
            this.label87.TabIndex = 14;
            this.label87.Text = "Total recibido:";
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.Location = new System.Drawing.Point(275, 149);
            this.label60.Name = "label60";
            this.label60.TabIndex = 19;
            this.label60.Text = "MXN";
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Location = new System.Drawing.Point(10, 149);
            this.label55.Name = "label55";
            this.label55.TabIndex = 17;
            this.label55.Text = "Cambio:";
            // 
            // txtCambio
            // 
            this.txtCambio.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtCambio.Location = new System.Drawing.Point(150, 146);
            this.txtCambio.Name = "txtCambio";
            this.txtCambio.Size = new System.Drawing.Size(120, 20);
            this.txtCambio.TabIndex = 18;
            this.txtCambio.Text = "0.00";
            this.txtCambio.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label86
            // 
            this.label86.AutoSize = true;
            this.label86.Location = new System.Drawing.Point(275, 63);
            this.label86.Name = "label86";
            this.label86.TabIndex = 10;
            this.label86.Text = "MXN";
            // 
            // txtTotalAPagar
            // 
            this.txtTotalAPagar.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtTotalAPagar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTotalAPagar.Location = new System.Drawing.Point(150, 60);
            this.txtTotalAPagar.Name = "txtTotalAPagar";
            this.txtTotalAPagar.Size = new System.Drawing.Size(120, 20);
            this.txtTotalAPagar.TabIndex = 9;
            this.txtTotalAPagar.Text = "0.00";
            this.txtTotalAPagar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label84
            // 
            this.label84.AutoSize = true;
            this.label84.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label84.Location = new System.Drawing.Point(10, 63);
            this.label84.Name = "label84";
            this.label84.TabIndex = 8;
            this.label84.Text = "Total a pagar:";
            // 
            // cbFormaDePago
            // 
            this.cbFormaDePago.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFormaDePago.FormattingEnabled = true;
            this.cbFormaDePago.Location = new System.Drawing.Point(150, 90);
            this.cbFormaDePago.Name = "cbFormaDePago";
            this.cbFormaDePago.Size = new System.Drawing.Size(180, 21);
            this.cbFormaDePago.TabIndex = 12;
            this.cbFormaDePago.Items.AddRange(new object[] {
            "EFECTIVO",
            "TARJETA DE CRÉDITO",
            "TARJETA DE DÉBITO",
            "CRÉDITO",
            "CRÉDITO PREPAGO",
            "POR DEFINIR"});
            // 
            // txtTotalRecibido
            // 
            this.txtTotalRecibido.Location = new System.Drawing.Point(150, 118);
            this.txtTotalRecibido.Name = "txtTotalRecibido";
            this.txtTotalRecibido.Size = new System.Drawing.Size(120, 20);
            this.txtTotalRecibido.TabIndex = 15;
            this.txtTotalRecibido.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTotalRecibido.TextChanged += new System.EventHandler(this.txtTotalRecibido_TextChanged);
            this.txtTotalRecibido.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTotalRecibido_KeyPress);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label18);
            this.panel1.Controls.Add(this.txtSaldoPorPagar);
            this.panel1.Controls.Add(this.label16);
            this.panel1.Controls.Add(this.label60);
            this.panel1.Controls.Add(this.txtCambio);
            this.panel1.Controls.Add(this.label55);
            this.panel1.Controls.Add(this.label61);
            this.panel1.Controls.Add(this.txtTotalRecibido);
            this.panel1.Controls.Add(this.label87);
            this.panel1.Controls.Add(this.label59);
            this.panel1.Controls.Add(this.cbFormaDePago);
            this.panel1.Controls.Add(this.label88);
            this.panel1.Controls.Add(this.label86);
            this.panel1.Controls.Add(this.txtTotalAPagar);
            this.panel1.Controls.Add(this.label84);
            this.panel1.Controls.Add(this.label38);
            this.panel1.Controls.Add(this.txtDiscount);
            this.panel1.Controls.Add(this.label35);
            this.panel1.Controls.Add(this.txtDiscountCode);
            this.panel1.Controls.Add(this.label23);
            this.panel1.Controls.Add(this.label32);
            this.panel1.Controls.Add(this.txtSubtotal);
            this.panel1.Controls.Add(this.label24);
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Location = new System.Drawing.Point(665, 428);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(610, 205);
            this.panel1.TabIndex = 32;
            // 
            // btnCancelar
            // 
            this.btnCancelar.Location = new System.Drawing.Point(1170, 722);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(105, 30);
            this.btnCancelar.TabIndex = 38;
            this.btnCancelar.Text = "Cancelar (F3)";
            this.btnCancelar.UseVisualStyleBackColor = true;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // btnAceptar
            // 
            this.btnAceptar.Location = new System.Drawing.Point(1055, 722);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new System.Drawing.Size(105, 30);
            this.btnAceptar.TabIndex = 37;
            this.btnAceptar.Text = "Aceptar (F2)";
            this.btnAceptar.UseVisualStyleBackColor = true;
            this.btnAceptar.Click += new System.EventHandler(this.btnAceptar_Click);
            // 
            // dgvPackages
            // 
            this.dgvPackages.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn4,
            this.dataGridViewTextBoxColumn3,
            this.Length,
            this.Height,
            this.Width,
            this.DivisionRule,
            this.dataGridViewTextBoxColumn5,
            this.DeclaredValue,
            this.Content,
            this.TrackingNumber,
            this.Reference});
            this.dgvPackages.AllowUserToAddRows = false;
            this.dgvPackages.AllowUserToDeleteRows = true;
            this.dgvPackages.AllowUserToResizeRows = false;
            this.dgvPackages.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvPackages.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPackages.Location = new System.Drawing.Point(8, 212);
            this.dgvPackages.MultiSelect = false;
            this.dgvPackages.Name = "dgvPackages";
            this.dgvPackages.ReadOnly = true;
            this.dgvPackages.RowHeadersWidth = 25;
            this.dgvPackages.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvPackages.Size = new System.Drawing.Size(612, 274);
            this.dgvPackages.TabIndex = 29;
            this.dgvPackages.UserDeletedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this.dgvServiciosPaqueteria_UserDeletedRow);
            // 
            // btnAgregarPaquete
            // 
            this.btnAgregarPaquete.Location = new System.Drawing.Point(110, 180);
            this.btnAgregarPaquete.Name = "btnAgregarPaquete";
            this.btnAgregarPaquete.Size = new System.Drawing.Size(120, 25);
            this.btnAgregarPaquete.TabIndex = 26;
            this.btnAgregarPaquete.Text = "Agregar paquete";
            this.btnAgregarPaquete.UseVisualStyleBackColor = true;
            this.btnAgregarPaquete.Click += new System.EventHandler(this.btnAgregarPaquete_Click);
            // 
            // btnLimpiarCampos
            // 
            this.btnLimpiarCampos.Location = new System.Drawing.Point(236, 180);
            this.btnLimpiarCampos.Name = "btnLimpiarCampos";
            this.btnLimpiarCampos.Size = new System.Drawing.Size(120, 25);
            this.btnLimpiarCampos.TabIndex = 27;
            this.btnLimpiarCampos.Text = "Limpiar campos";
            this.btnLimpiarCampos.UseVisualStyleBackColor = true;
            this.btnLimpiarCampos.Click += new System.EventHandler(this.btnLimpiarCampos_Click);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(10, 175);
            this.label16.Name = "label16";
            this.label16.TabIndex = 20;
            this.label16.Text = "Saldo por pagar:";
            // 
            // txtSaldoPorPagar
            // 
            this.txtSaldoPorPagar.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtSaldoPorPagar.Location = new System.Drawing.Point(150, 172);
            this.txtSaldoPorPagar.Name = "txtSaldoPorPagar";
            this.txtSaldoPorPagar.Size = new System.Drawing.Size(120, 20);
            this.txtSaldoPorPagar.TabIndex = 21;
            this.txtSaldoPorPagar.Text = "0.00";
            this.txtSaldoPorPagar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(275, 175);
            this.label18.Name = "label18";
            this.label18.TabIndex = 22;
            this.label18.Text = "MXN";
            // 
            // btnModificarRemitente
            // 
            this.btnModificarRemitente.Location = new System.Drawing.Point(563, 62);
            this.btnModificarRemitente.Name = "btnModificarRemitente";
            this.btnModificarRemitente.Size = new System.Drawing.Size(75, 23);
            this.btnModificarRemitente.TabIndex = 7;
            this.btnModificarRemitente.Text = "Modificar";
            this.btnModificarRemitente.UseVisualStyleBackColor = true;
            this.btnModificarRemitente.Click += new System.EventHandler(this.btnModificarRemitente_Click);
            // 
            // btnModificarDestinatario
            // 
            this.btnModificarDestinatario.Location = new System.Drawing.Point(563, 91);
            this.btnModificarDestinatario.Name = "btnModificarDestinatario";
            this.btnModificarDestinatario.Size = new System.Drawing.Size(75, 23);
            this.btnModificarDestinatario.TabIndex = 12;
            this.btnModificarDestinatario.Text = "Modificar";
            this.btnModificarDestinatario.UseVisualStyleBackColor = true;
            this.btnModificarDestinatario.Click += new System.EventHandler(this.btnModificarDestinatario_Click);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(8, 99);
            this.label17.Name = "label17";
            this.label17.TabIndex = 16;
            this.label17.Text = "Valor declarado:";
            // 
            // txtDeclaredValue
            // 
            this.txtDeclaredValue.Location = new System.Drawing.Point(110, 96);
            this.txtDeclaredValue.Name = "txtDeclaredValue";
            this.txtDeclaredValue.Size = new System.Drawing.Size(80, 20);
            this.txtDeclaredValue.TabIndex = 17;
            this.txtDeclaredValue.Text = "0";
            this.txtDeclaredValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtValorDeclarado_KeyPress);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.ForeColor = System.Drawing.SystemColors.GrayText;
            this.label19.Location = new System.Drawing.Point(260, 120);
            this.label19.Name = "label19";
            this.label19.TabIndex = 14;
            this.label19.Text = "(el envío se registra sin destinatario)";
            // 
            // cbPorConfirmarDestinatario
            // 
            this.cbPorConfirmarDestinatario.AutoSize = true;
            this.cbPorConfirmarDestinatario.Location = new System.Drawing.Point(95, 119);
            this.cbPorConfirmarDestinatario.Name = "cbPorConfirmarDestinatario";
            this.cbPorConfirmarDestinatario.TabIndex = 13;
            this.cbPorConfirmarDestinatario.Text = "Destinatario por confirmar";
            this.cbPorConfirmarDestinatario.UseVisualStyleBackColor = true;
            this.cbPorConfirmarDestinatario.CheckedChanged += new System.EventHandler(this.cbPorConfirmarDestinatario_CheckedChanged);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.ForeColor = System.Drawing.SystemColors.GrayText;
            this.label20.Location = new System.Drawing.Point(92, 197);
            this.label20.Name = "label20";
            this.label20.TabIndex = 21;
            this.label20.Text = "Deje el número de cuenta vacío para los clientes de mostrador.";
            // 
            // tabShipment
            // 
            this.tabShipment.Controls.Add(this.tabNuevoPaquete);
            this.tabShipment.Controls.Add(this.tabNuevoServAdic);
            this.tabShipment.Controls.Add(this.tabInternationalShipmentDetails);
            this.tabShipment.Location = new System.Drawing.Point(12, 240);
            this.tabShipment.Name = "tabShipment";
            this.tabShipment.Size = new System.Drawing.Size(640, 520);
            this.tabShipment.TabIndex = 23;
            // 
            // tabNuevoPaquete
            // 
            this.tabNuevoPaquete.Controls.Add(this.dgvPackages);
            this.tabNuevoPaquete.Controls.Add(this.lblElementosAgregados);
            this.tabNuevoPaquete.Controls.Add(this.btnLimpiarCampos);
            this.tabNuevoPaquete.Controls.Add(this.btnAgregarPaquete);
            this.tabNuevoPaquete.Controls.Add(this.txtReference);
            this.tabNuevoPaquete.Controls.Add(this.label64);
            this.tabNuevoPaquete.Controls.Add(this.txtTrackingNumber);
            this.tabNuevoPaquete.Controls.Add(this.label39);
            this.tabNuevoPaquete.Controls.Add(this.txtPackageContent);
            this.tabNuevoPaquete.Controls.Add(this.lblContentPackage);
            this.tabNuevoPaquete.Controls.Add(this.lblNoticeDeclaredValue);
            this.tabNuevoPaquete.Controls.Add(this.lblDeclaredValueCurrency);
            this.tabNuevoPaquete.Controls.Add(this.txtDeclaredValue);
            this.tabNuevoPaquete.Controls.Add(this.label17);
            this.tabNuevoPaquete.Controls.Add(this.label37);
            this.tabNuevoPaquete.Controls.Add(this.txtPesoVolumetricoPaquete);
            this.tabNuevoPaquete.Controls.Add(this.label33);
            this.tabNuevoPaquete.Controls.Add(this.txtReglaDivisionPaquete);
            this.tabNuevoPaquete.Controls.Add(this.label50);
            this.tabNuevoPaquete.Controls.Add(this.txtWidth);
            this.tabNuevoPaquete.Controls.Add(this.label30);
            this.tabNuevoPaquete.Controls.Add(this.txtHeight);
            this.tabNuevoPaquete.Controls.Add(this.label29);
            this.tabNuevoPaquete.Controls.Add(this.txtLarge);
            this.tabNuevoPaquete.Controls.Add(this.label28);
            this.tabNuevoPaquete.Controls.Add(this.cbIsPackagePickedUp);
            this.tabNuevoPaquete.Controls.Add(this.txtWeight);
            this.tabNuevoPaquete.Controls.Add(this.label27);
            this.tabNuevoPaquete.Controls.Add(this.txtPackageQuantity);
            this.tabNuevoPaquete.Controls.Add(this.label31);
            this.tabNuevoPaquete.Location = new System.Drawing.Point(4, 22);
            this.tabNuevoPaquete.Name = "tabNuevoPaquete";
            this.tabNuevoPaquete.Padding = new System.Windows.Forms.Padding(3);
            this.tabNuevoPaquete.Size = new System.Drawing.Size(632, 494);
            this.tabNuevoPaquete.TabIndex = 0;
            this.tabNuevoPaquete.Text = "Paquetes";
            this.tabNuevoPaquete.UseVisualStyleBackColor = true;
            // 
            // tabNuevoServAdic
            // 
            this.tabNuevoServAdic.Controls.Add(this.label21);
            this.tabNuevoServAdic.Controls.Add(this.dgvServiciosAdicionales);
            this.tabNuevoServAdic.Controls.Add(this.label72);
            this.tabNuevoServAdic.Controls.Add(this.btnAgregarSA);
            this.tabNuevoServAdic.Controls.Add(this.label4);
            this.tabNuevoServAdic.Controls.Add(this.txtPrecioUnitarioSA);
            this.tabNuevoServAdic.Controls.Add(this.label5);
            this.tabNuevoServAdic.Controls.Add(this.txtCantidadSA);
            this.tabNuevoServAdic.Controls.Add(this.label6);
            this.tabNuevoServAdic.Controls.Add(this.cbServicioAdicional);
            this.tabNuevoServAdic.Controls.Add(this.label3);
            this.tabNuevoServAdic.Location = new System.Drawing.Point(4, 22);
            this.tabNuevoServAdic.Name = "tabNuevoServAdic";
            this.tabNuevoServAdic.Padding = new System.Windows.Forms.Padding(3);
            this.tabNuevoServAdic.Size = new System.Drawing.Size(632, 494);
            this.tabNuevoServAdic.TabIndex = 1;
            this.tabNuevoServAdic.Text = "Servicios adicionales";
            this.tabNuevoServAdic.UseVisualStyleBackColor = true;
            // 
            // btnAgregarSA
            // 
            this.btnAgregarSA.Location = new System.Drawing.Point(420, 38);
            this.btnAgregarSA.Name = "btnAgregarSA";
            this.btnAgregarSA.Size = new System.Drawing.Size(100, 23);
            this.btnAgregarSA.TabIndex = 7;
            this.btnAgregarSA.Text = "Agregar";
            this.btnAgregarSA.UseVisualStyleBackColor = true;
            this.btnAgregarSA.Click += new System.EventHandler(this.btnAgregarSA_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(375, 43);
            this.label4.Name = "label4";
            this.label4.TabIndex = 6;
            this.label4.Text = "MXN";
            // 
            // txtPrecioUnitarioSA
            // 
            this.txtPrecioUnitarioSA.Location = new System.Drawing.Point(290, 40);
            this.txtPrecioUnitarioSA.Name = "txtPrecioUnitarioSA";
            this.txtPrecioUnitarioSA.Size = new System.Drawing.Size(80, 20);
            this.txtPrecioUnitarioSA.TabIndex = 5;
            this.txtPrecioUnitarioSA.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPrecioUnitarioSA_KeyPress);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(200, 43);
            this.label5.Name = "label5";
            this.label5.TabIndex = 4;
            this.label5.Text = "Precio unitario:";
            // 
            // txtCantidadSA
            // 
            this.txtCantidadSA.Location = new System.Drawing.Point(120, 40);
            this.txtCantidadSA.Name = "txtCantidadSA";
            this.txtCantidadSA.Size = new System.Drawing.Size(60, 20);
            this.txtCantidadSA.TabIndex = 3;
            this.txtCantidadSA.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCantidadSA_KeyPress);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(8, 43);
            this.label6.Name = "label6";
            this.label6.TabIndex = 2;
            this.label6.Text = "Cantidad:";
            // 
            // cbServicioAdicional
            // 
            this.cbServicioAdicional.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbServicioAdicional.FormattingEnabled = true;
            this.cbServicioAdicional.Location = new System.Drawing.Point(120, 12);
            this.cbServicioAdicional.Name = "cbServicioAdicional";
            this.cbServicioAdicional.Size = new System.Drawing.Size(400, 21);
            this.cbServicioAdicional.TabIndex = 1;
            this.cbServicioAdicional.SelectedIndexChanged += new System.EventHandler(this.cbServicioAdicional_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 15);
            this.label3.Name = "label3";
            this.label3.TabIndex = 0;
            this.label3.Text = "Servicio adicional:";
            // 
            // label72
            // 
            this.label72.AutoSize = true;
            this.label72.Location = new System.Drawing.Point(8, 75);
            this.label72.Name = "label72";
            this.label72.TabIndex = 8;
            this.label72.Text = "Servicios adicionales agregados:";
            // 
            // dgvServiciosAdicionales
            // 
            this.dgvServiciosAdicionales.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.Quantity,
            this.Precio});
            this.dgvServiciosAdicionales.AllowUserToAddRows = false;
            this.dgvServiciosAdicionales.AllowUserToDeleteRows = true;
            this.dgvServiciosAdicionales.AllowUserToResizeRows = false;
            this.dgvServiciosAdicionales.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvServiciosAdicionales.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvServiciosAdicionales.Location = new System.Drawing.Point(8, 92);
            this.dgvServiciosAdicionales.MultiSelect = false;
            this.dgvServiciosAdicionales.Name = "dgvServiciosAdicionales";
            this.dgvServiciosAdicionales.ReadOnly = true;
            this.dgvServiciosAdicionales.RowHeadersWidth = 25;
            this.dgvServiciosAdicionales.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvServiciosAdicionales.Size = new System.Drawing.Size(612, 360);
            this.dgvServiciosAdicionales.TabIndex = 9;
            this.dgvServiciosAdicionales.UserDeletedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this.dgvServiciosAdicionales_UserDeletedRow);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.ForeColor = System.Drawing.SystemColors.GrayText;
            this.label21.Location = new System.Drawing.Point(8, 460);
            this.label21.Name = "label21";
            this.label21.TabIndex = 10;
            this.label21.Text = "Para quitar un servicio, selecciónelo y presione la tecla Supr.";
            // 
            // dgvServiciosDisponibles
            // 
            this.dgvServiciosDisponibles.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Proveedor,
            this.TipoDeServicio,
            this.TiempoDeEntrega,
            this.CostoDelEnvio,
            this.Currency});
            this.dgvServiciosDisponibles.AllowUserToAddRows = false;
            this.dgvServiciosDisponibles.AllowUserToDeleteRows = false;
            this.dgvServiciosDisponibles.AllowUserToResizeRows = false;
            this.dgvServiciosDisponibles.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvServiciosDisponibles.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvServiciosDisponibles.Location = new System.Drawing.Point(6, 24);
            this.dgvServiciosDisponibles.MultiSelect = false;
            this.dgvServiciosDisponibles.Name = "dgvServiciosDisponibles";
            this.dgvServiciosDisponibles.ReadOnly = true;
            this.dgvServiciosDisponibles.RowHeadersWidth = 25;
            this.dgvServiciosDisponibles.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvServiciosDisponibles.Size = new System.Drawing.Size(590, 204);
            this.dgvServiciosDisponibles.TabIndex = 1;
            this.dgvServiciosDisponibles.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvServiciosDisponibles_RowEnter);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(8, 43);
            this.label22.Name = "label22";
            this.label22.TabIndex = 2;
            this.label22.Text = "Servicio:";
            // 
            // cbServicioPaquete
            // 
            this.cbServicioPaquete.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbServicioPaquete.FormattingEnabled = true;
            this.cbServicioPaquete.Location = new System.Drawing.Point(110, 40);
            this.cbServicioPaquete.Name = "cbServicioPaquete";
            this.cbServicioPaquete.Size = new System.Drawing.Size(300, 21);
            this.cbServicioPaquete.TabIndex = 3;
            this.cbServicioPaquete.DropDown += new System.EventHandler(this.cbServicioPaquete_DropDown);
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(8, 15);
            this.label34.Name = "label34";
            this.label34.TabIndex = 0;
            this.label34.Text = "Proveedor:";
            // 
            // cbProveedor
            // 
            this.cbProveedor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbProveedor.FormattingEnabled = true;
            this.cbProveedor.Location = new System.Drawing.Point(110, 12);
            this.cbProveedor.Name = "cbProveedor";
            this.cbProveedor.Size = new System.Drawing.Size(300, 21);
            this.cbProveedor.TabIndex = 1;
            // 
            // label71
            // 
            this.label71.AutoSize = true;
            this.label71.ForeColor = System.Drawing.SystemColors.GrayText;
            this.label71.Location = new System.Drawing.Point(8, 100);
            this.label71.Name = "label71";
            this.label71.TabIndex = 7;
            this.label71.Text = "El costo manual sustituye a las tarifas de los proveedores.\nElija también el proveedor en \"Proveedor seleccionado\".";
            // 
            // label83
            // 
            this.label83.AutoSize = true;
            this.label83.Location = new System.Drawing.Point(8, 71);
            this.label83.Name = "label83";
            this.label83.TabIndex = 4;
            this.label83.Text = "Costo del envío:";
            // 
            // txtCostoDelEnvioManual
            // 
            this.txtCostoDelEnvioManual.Location = new System.Drawing.Point(110, 68);
            this.txtCostoDelEnvioManual.Name = "txtCostoDelEnvioManual";
            this.txtCostoDelEnvioManual.Size = new System.Drawing.Size(100, 20);
            this.txtCostoDelEnvioManual.TabIndex = 5;
            this.txtCostoDelEnvioManual.Text = "0";
            this.txtCostoDelEnvioManual.TextChanged += new System.EventHandler(this.txtCostoDelEnvioManual_TextChanged);
            this.txtCostoDelEnvioManual.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCostoDelEnvioManual_KeyPress);
            // 
            // label74
            // 
            this.label74.AutoSize = true;
            this.label74.Location = new System.Drawing.Point(215, 71);
            this.label74.Name = "label74";
            this.label74.TabIndex = 6;
            this.label74.Text = "MXN";
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn1.HeaderText = "Servicio adicional";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // Quantity
            // 
            this.Quantity.HeaderText = "Cantidad";
            this.Quantity.Name = "Quantity";
            this.Quantity.ReadOnly = true;
            this.Quantity.Width = 80;
            // 
            // Precio
            // 
            this.Precio.HeaderText = "Precio unitario";
            this.Precio.Name = "Precio";
            this.Precio.ReadOnly = true;
            this.Precio.Width = 100;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(6, 6);
            this.label25.Name = "label25";
            this.label25.TabIndex = 0;
            this.label25.Text = "Seleccione el servicio con el que se enviarán los paquetes:";
            // 
            // tabControlServiciosDisponibles
            // 
            this.tabControlServiciosDisponibles.Controls.Add(this.tabPage1);
            this.tabControlServiciosDisponibles.Controls.Add(this.tabPage2);
            this.tabControlServiciosDisponibles.Location = new System.Drawing.Point(665, 110);
            this.tabControlServiciosDisponibles.Name = "tabControlServiciosDisponibles";
            this.tabControlServiciosDisponibles.Size = new System.Drawing.Size(610, 260);
            this.tabControlServiciosDisponibles.TabIndex = 28;
            this.tabControlServiciosDisponibles.SelectedIndexChanged += new System.EventHandler(this.tabControlServiciosDisponibles_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.dgvServiciosDisponibles);
            this.tabPage1.Controls.Add(this.label25);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(602, 234);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Servicios disponibles";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.label71);
            this.tabPage2.Controls.Add(this.label74);
            this.tabPage2.Controls.Add(this.txtCostoDelEnvioManual);
            this.tabPage2.Controls.Add(this.label83);
            this.tabPage2.Controls.Add(this.cbServicioPaquete);
            this.tabPage2.Controls.Add(this.label22);
            this.tabPage2.Controls.Add(this.cbProveedor);
            this.tabPage2.Controls.Add(this.label34);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(602, 234);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Costo manual";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // pbCargarTEOtrosProveedores
            // 
            this.pbCargarTEOtrosProveedores.Location = new System.Drawing.Point(665, 92);
            this.pbCargarTEOtrosProveedores.Name = "pbCargarTEOtrosProveedores";
            this.pbCargarTEOtrosProveedores.Size = new System.Drawing.Size(610, 12);
            this.pbCargarTEOtrosProveedores.TabIndex = 27;
            // 
            // cbDefinirCostoManualmente
            // 
            this.cbDefinirCostoManualmente.AutoSize = true;
            this.cbDefinirCostoManualmente.Enabled = false;
            this.cbDefinirCostoManualmente.Location = new System.Drawing.Point(885, 64);
            this.cbDefinirCostoManualmente.Name = "cbDefinirCostoManualmente";
            this.cbDefinirCostoManualmente.TabIndex = 26;
            this.cbDefinirCostoManualmente.Text = "Definir el costo manualmente";
            this.cbDefinirCostoManualmente.UseVisualStyleBackColor = true;
            this.cbDefinirCostoManualmente.CheckedChanged += new System.EventHandler(this.cbDefinirCostoManualmente_CheckedChanged);
            // 
            // btnObtenerServicios
            // 
            this.btnObtenerServicios.Location = new System.Drawing.Point(665, 60);
            this.btnObtenerServicios.Name = "btnObtenerServicios";
            this.btnObtenerServicios.Size = new System.Drawing.Size(200, 25);
            this.btnObtenerServicios.TabIndex = 25;
            this.btnObtenerServicios.Text = "Obtener servicios disponibles";
            this.btnObtenerServicios.UseVisualStyleBackColor = true;
            this.btnObtenerServicios.Click += new System.EventHandler(this.btnObtenerServicios_Click);
            // 
            // lblElementosAgregados
            // 
            this.lblElementosAgregados.AutoSize = true;
            this.lblElementosAgregados.Location = new System.Drawing.Point(400, 186);
            this.lblElementosAgregados.Name = "lblElementosAgregados";
            this.lblElementosAgregados.TabIndex = 28;
            this.lblElementosAgregados.Text = "Elementos agregados: 0";
            // 
            // Cantidad
            // 
            this.Cantidad.HeaderText = "Cantidad";
            this.Cantidad.Name = "Cantidad";
            this.Cantidad.ReadOnly = true;
            this.Cantidad.Width = 60;
            // 
            // Proveedor
            // 
            this.Proveedor.HeaderText = "Proveedor";
            this.Proveedor.Name = "Proveedor";
            this.Proveedor.ReadOnly = true;
            this.Proveedor.Width = 150;
            // 
            // TipoDeServicio
            // 
            this.TipoDeServicio.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.TipoDeServicio.HeaderText = "Tipo de servicio";
            this.TipoDeServicio.Name = "TipoDeServicio";
            this.TipoDeServicio.ReadOnly = true;
            // 
            // TiempoDeEntrega
            // 
            this.TiempoDeEntrega.HeaderText = "Tiempo de entrega";
            this.TiempoDeEntrega.Name = "TiempoDeEntrega";
            this.TiempoDeEntrega.ReadOnly = true;
            this.TiempoDeEntrega.Width = 110;
            // 
            // CostoDelEnvio
            // 
            this.CostoDelEnvio.HeaderText = "Costo del envío";
            this.CostoDelEnvio.Name = "CostoDelEnvio";
            this.CostoDelEnvio.ReadOnly = true;
            this.CostoDelEnvio.Width = 80;
            // 
            // Currency
            // 
            this.Currency.HeaderText = "Moneda";
            this.Currency.Name = "Currency";
            this.Currency.ReadOnly = true;
            this.Currency.Width = 55;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(320, 11);
            this.label23.Name = "label23";
            this.label23.TabIndex = 3;
            this.label23.Text = "Código de descuento:";
            // 
            // txtDiscountCode
            // 
            this.txtDiscountCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDiscountCode.Location = new System.Drawing.Point(435, 8);
            this.txtDiscountCode.Name = "txtDiscountCode";
            this.txtDiscountCode.Size = new System.Drawing.Size(160, 20);
            this.txtDiscountCode.TabIndex = 4;
            this.txtDiscountCode.TextChanged += new System.EventHandler(this.txtDiscountCode_TextChanged);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(10, 11);
            this.label24.Name = "label24";
            this.label24.TabIndex = 0;
            this.label24.Text = "Subtotal:";
            // 
            // txtSubtotal
            // 
            this.txtSubtotal.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtSubtotal.Location = new System.Drawing.Point(150, 8);
            this.txtSubtotal.Name = "txtSubtotal";
            this.txtSubtotal.Size = new System.Drawing.Size(120, 20);
            this.txtSubtotal.TabIndex = 1;
            this.txtSubtotal.Text = "0.00";
            this.txtSubtotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(275, 11);
            this.label32.Name = "label32";
            this.label32.TabIndex = 2;
            this.label32.Text = "MXN";
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(10, 37);
            this.label35.Name = "label35";
            this.label35.TabIndex = 5;
            this.label35.Text = "Descuento:";
            // 
            // txtDiscount
            // 
            this.txtDiscount.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtDiscount.Location = new System.Drawing.Point(150, 34);
            this.txtDiscount.Name = "txtDiscount";
            this.txtDiscount.Size = new System.Drawing.Size(120, 20);
            this.txtDiscount.TabIndex = 6;
            this.txtDiscount.Text = "0.00";
            this.txtDiscount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(275, 37);
            this.label38.Name = "label38";
            this.label38.TabIndex = 7;
            this.label38.Text = "MXN";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(12, 175);
            this.label26.Name = "label26";
            this.label26.TabIndex = 16;
            this.label26.Text = "Núm. de cuenta:";
            // 
            // txtSubcountNumber
            // 
            this.txtSubcountNumber.Location = new System.Drawing.Point(95, 172);
            this.txtSubcountNumber.Name = "txtSubcountNumber";
            this.txtSubcountNumber.Size = new System.Drawing.Size(120, 20);
            this.txtSubcountNumber.TabIndex = 17;
            this.txtSubcountNumber.TextChanged += new System.EventHandler(this.txtSubcountNumber_TextChanged);
            // 
            // btnSearchSubaccount
            // 
            this.btnSearchSubaccount.Location = new System.Drawing.Point(221, 170);
            this.btnSearchSubaccount.Name = "btnSearchSubaccount";
            this.btnSearchSubaccount.Size = new System.Drawing.Size(75, 23);
            this.btnSearchSubaccount.TabIndex = 18;
            this.btnSearchSubaccount.Text = "Buscar";
            this.btnSearchSubaccount.UseVisualStyleBackColor = true;
            this.btnSearchSubaccount.Click += new System.EventHandler(this.btnSearchSubaccount_Click);
            // 
            // btnClearSubaccount
            // 
            this.btnClearSubaccount.Location = new System.Drawing.Point(302, 170);
            this.btnClearSubaccount.Name = "btnClearSubaccount";
            this.btnClearSubaccount.Size = new System.Drawing.Size(75, 23);
            this.btnClearSubaccount.TabIndex = 19;
            this.btnClearSubaccount.Text = "Limpiar";
            this.btnClearSubaccount.UseVisualStyleBackColor = true;
            this.btnClearSubaccount.Click += new System.EventHandler(this.btnClearSubaccount_Click);
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(665, 380);
            this.label36.Name = "label36";
            this.label36.TabIndex = 29;
            this.label36.Text = "Proveedor seleccionado:";
            // 
            // cbSelectedCarrier
            // 
            this.cbSelectedCarrier.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.cbSelectedCarrier.FormattingEnabled = true;
            this.cbSelectedCarrier.Location = new System.Drawing.Point(795, 377);
            this.cbSelectedCarrier.Name = "cbSelectedCarrier";
            this.cbSelectedCarrier.Size = new System.Drawing.Size(220, 21);
            this.cbSelectedCarrier.TabIndex = 30;
            this.cbSelectedCarrier.Items.AddRange(new object[] {
            "AIRPOST",
            "AMPM",
            "CHINA EXPRESS",
            "PROVEEDOR NACIONAL",
            "FEDEX",
            "SENDEX",
            "ESTAFETA",
            "REDPACK",
            "DHL",
            "DHL EXPRESS",
            "UPS",
            "FLECHA AMARILLA",
            "TRAVISA",
            "HAPPY",
            "OBRITOR",
            "PAQUETEXPRESS",
            "TRES GUERRAS",
            "ETIQUETA GENÉRICA"});
            // 
            // tabInternationalShipmentDetails
            // 
            this.tabInternationalShipmentDetails.Controls.Add(this.label52);
            this.tabInternationalShipmentDetails.Controls.Add(this.label48);
            this.tabInternationalShipmentDetails.Controls.Add(this.lblTotalCustomsValueCurrency);
            this.tabInternationalShipmentDetails.Controls.Add(this.txtTotalCustomsValue);
            this.tabInternationalShipmentDetails.Controls.Add(this.label57);
            this.tabInternationalShipmentDetails.Controls.Add(this.dgvCommodityInfo);
            this.tabInternationalShipmentDetails.Controls.Add(this.label63);
            this.tabInternationalShipmentDetails.Controls.Add(this.btnEraseCommodityInfo);
            this.tabInternationalShipmentDetails.Controls.Add(this.btnAddCommodityInfo);
            this.tabInternationalShipmentDetails.Controls.Add(this.label56);
            this.tabInternationalShipmentDetails.Controls.Add(this.txtCommodityHarmonizedCode);
            this.tabInternationalShipmentDetails.Controls.Add(this.label54);
            this.tabInternationalShipmentDetails.Controls.Add(this.cbCommodityCountryOfManufacture);
            this.tabInternationalShipmentDetails.Controls.Add(this.label53);
            this.tabInternationalShipmentDetails.Controls.Add(this.label58);
            this.tabInternationalShipmentDetails.Controls.Add(this.lblCommodityUnitPriceCurrency);
            this.tabInternationalShipmentDetails.Controls.Add(this.txtCommodityUnitPrice);
            this.tabInternationalShipmentDetails.Controls.Add(this.label51);
            this.tabInternationalShipmentDetails.Controls.Add(this.label62);
            this.tabInternationalShipmentDetails.Controls.Add(this.label49);
            this.tabInternationalShipmentDetails.Controls.Add(this.txtCommodityWeight);
            this.tabInternationalShipmentDetails.Controls.Add(this.label47);
            this.tabInternationalShipmentDetails.Controls.Add(this.lblCommodityQuantityUnits);
            this.tabInternationalShipmentDetails.Controls.Add(this.txtCommodityQuantity);
            this.tabInternationalShipmentDetails.Controls.Add(this.label46);
            this.tabInternationalShipmentDetails.Controls.Add(this.txtCommodityDescription);
            this.tabInternationalShipmentDetails.Controls.Add(this.label45);
            this.tabInternationalShipmentDetails.Controls.Add(this.linkLabelOpenGoogleTranslate);
            this.tabInternationalShipmentDetails.Controls.Add(this.label43);
            this.tabInternationalShipmentDetails.Controls.Add(this.btnEditBroker);
            this.tabInternationalShipmentDetails.Controls.Add(this.btnNewBroker);
            this.tabInternationalShipmentDetails.Controls.Add(this.btnSearchBroker);
            this.tabInternationalShipmentDetails.Controls.Add(this.txtBrokerName);
            this.tabInternationalShipmentDetails.Controls.Add(this.label41);
            this.tabInternationalShipmentDetails.Controls.Add(this.cbUseExternalBrokerage);
            this.tabInternationalShipmentDetails.Controls.Add(this.label44);
            this.tabInternationalShipmentDetails.Controls.Add(this.cbDutiesPaymentType);
            this.tabInternationalShipmentDetails.Controls.Add(this.label42);
            this.tabInternationalShipmentDetails.Controls.Add(this.cbShipmentType);
            this.tabInternationalShipmentDetails.Controls.Add(this.label40);
            this.tabInternationalShipmentDetails.Controls.Add(this.label12);
            this.tabInternationalShipmentDetails.Location = new System.Drawing.Point(4, 22);
            this.tabInternationalShipmentDetails.Name = "tabInternationalShipmentDetails";
            this.tabInternationalShipmentDetails.Padding = new System.Windows.Forms.Padding(3);
            this.tabInternationalShipmentDetails.Size = new System.Drawing.Size(632, 494);
            this.tabInternationalShipmentDetails.TabIndex = 2;
            this.tabInternationalShipmentDetails.Text = "Documentación aduanal (paso 5)";
            this.tabInternationalShipmentDetails.UseVisualStyleBackColor = true;
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(8, 35);
            this.label40.Name = "label40";
            this.label40.TabIndex = 1;
            this.label40.Text = "Tipo de envío:";
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(320, 35);
            this.label42.Name = "label42";
            this.label42.TabIndex = 3;
            this.label42.Text = "Pago de aranceles:";
            // 
            // cbShipmentType
            // 
            this.cbShipmentType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbShipmentType.FormattingEnabled = true;
            this.cbShipmentType.Location = new System.Drawing.Point(120, 32);
            this.cbShipmentType.Name = "cbShipmentType";
            this.cbShipmentType.Size = new System.Drawing.Size(180, 21);
            this.cbShipmentType.TabIndex = 2;
            // 
            // cbUseExternalBrokerage
            // 
            this.cbUseExternalBrokerage.AutoSize = true;
            this.cbUseExternalBrokerage.Location = new System.Drawing.Point(8, 80);
            this.cbUseExternalBrokerage.Name = "cbUseExternalBrokerage";
            this.cbUseExternalBrokerage.TabIndex = 6;
            this.cbUseExternalBrokerage.Text = "Usar agente aduanal externo";
            this.cbUseExternalBrokerage.UseVisualStyleBackColor = true;
            this.cbUseExternalBrokerage.CheckedChanged += new System.EventHandler(this.cbUseExternalBrokerage_CheckedChanged);
            // 
            // btnEditBroker
            // 
            this.btnEditBroker.Enabled = false;
            this.btnEditBroker.Location = new System.Drawing.Point(538, 102);
            this.btnEditBroker.Name = "btnEditBroker";
            this.btnEditBroker.Size = new System.Drawing.Size(75, 23);
            this.btnEditBroker.TabIndex = 11;
            this.btnEditBroker.Text = "Modificar";
            this.btnEditBroker.UseVisualStyleBackColor = true;
            this.btnEditBroker.Click += new System.EventHandler(this.btnEditBroker_Click);
            // 
            // txtBrokerName
            // 
            this.txtBrokerName.Location = new System.Drawing.Point(120, 104);
            this.txtBrokerName.Name = "txtBrokerName";
            this.txtBrokerName.ReadOnly = true;
            this.txtBrokerName.Size = new System.Drawing.Size(250, 20);
            this.txtBrokerName.TabIndex = 8;
            // 
            // btnSearchBroker
            // 
            this.btnSearchBroker.Enabled = false;
            this.btnSearchBroker.Location = new System.Drawing.Point(376, 102);
            this.btnSearchBroker.Name = "btnSearchBroker";
            this.btnSearchBroker.Size = new System.Drawing.Size(75, 23);
            this.btnSearchBroker.TabIndex = 9;
            this.btnSearchBroker.Text = "Buscar";
            this.btnSearchBroker.UseVisualStyleBackColor = true;
            this.btnSearchBroker.Click += new System.EventHandler(this.btnSearchBroker_Click);
            // 
            // btnNewBroker
            // 
            this.btnNewBroker.Enabled = false;
            this.btnNewBroker.Location = new System.Drawing.Point(457, 102);
            this.btnNewBroker.Name = "btnNewBroker";
            this.btnNewBroker.Size = new System.Drawing.Size(75, 23);
            this.btnNewBroker.TabIndex = 10;
            this.btnNewBroker.Text = "Nuevo";
            this.btnNewBroker.UseVisualStyleBackColor = true;
            this.btnNewBroker.Click += new System.EventHandler(this.btnNewBroker_Click);
            // 
            // lblTotalCustomsValueCurrency
            // 
            this.lblTotalCustomsValueCurrency.AutoSize = true;
            this.lblTotalCustomsValueCurrency.Location = new System.Drawing.Point(255, 440);
            this.lblTotalCustomsValueCurrency.Name = "lblTotalCustomsValueCurrency";
            this.lblTotalCustomsValueCurrency.TabIndex = 38;
            this.lblTotalCustomsValueCurrency.Text = "MXN";
            // 
            // lblDeclaredValueCurrency
            // 
            this.lblDeclaredValueCurrency.AutoSize = true;
            this.lblDeclaredValueCurrency.Location = new System.Drawing.Point(195, 99);
            this.lblDeclaredValueCurrency.Name = "lblDeclaredValueCurrency";
            this.lblDeclaredValueCurrency.TabIndex = 18;
            this.lblDeclaredValueCurrency.Text = "MXN";
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(8, 188);
            this.label46.Name = "label46";
            this.label46.TabIndex = 16;
            this.label46.Text = "Cantidad:";
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(8, 160);
            this.label45.Name = "label45";
            this.label45.TabIndex = 14;
            this.label45.Text = "Descripción (inglés):";
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(230, 188);
            this.label47.Name = "label47";
            this.label47.TabIndex = 19;
            this.label47.Text = "Peso (kg):";
            // 
            // txtCommodityDescription
            // 
            this.txtCommodityDescription.Location = new System.Drawing.Point(120, 157);
            this.txtCommodityDescription.Name = "txtCommodityDescription";
            this.txtCommodityDescription.Size = new System.Drawing.Size(500, 20);
            this.txtCommodityDescription.TabIndex = 15;
            // 
            // lblCommodityQuantityUnits
            // 
            this.lblCommodityQuantityUnits.AutoSize = true;
            this.lblCommodityQuantityUnits.Location = new System.Drawing.Point(185, 188);
            this.lblCommodityQuantityUnits.Name = "lblCommodityQuantityUnits";
            this.lblCommodityQuantityUnits.TabIndex = 18;
            this.lblCommodityQuantityUnits.Text = "PCS";
            // 
            // txtCommodityQuantity
            // 
            this.txtCommodityQuantity.Location = new System.Drawing.Point(120, 185);
            this.txtCommodityQuantity.Name = "txtCommodityQuantity";
            this.txtCommodityQuantity.Size = new System.Drawing.Size(60, 20);
            this.txtCommodityQuantity.TabIndex = 17;
            this.txtCommodityQuantity.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCommodityQuantity_KeyPress);
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(8, 216);
            this.label51.Name = "label51";
            this.label51.TabIndex = 23;
            this.label51.Text = "Precio unitario:";
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(365, 188);
            this.label49.Name = "label49";
            this.label49.TabIndex = 21;
            this.label49.Text = "kg";
            // 
            // txtCommodityWeight
            // 
            this.txtCommodityWeight.Location = new System.Drawing.Point(300, 185);
            this.txtCommodityWeight.Name = "txtCommodityWeight";
            this.txtCommodityWeight.Size = new System.Drawing.Size(60, 20);
            this.txtCommodityWeight.TabIndex = 20;
            this.txtCommodityWeight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCommodityWeight_KeyPress);
            // 
            // lblCommodityUnitPriceCurrency
            // 
            this.lblCommodityUnitPriceCurrency.AutoSize = true;
            this.lblCommodityUnitPriceCurrency.Location = new System.Drawing.Point(195, 216);
            this.lblCommodityUnitPriceCurrency.Name = "lblCommodityUnitPriceCurrency";
            this.lblCommodityUnitPriceCurrency.TabIndex = 25;
            this.lblCommodityUnitPriceCurrency.Text = "MXN";
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(300, 216);
            this.label53.Name = "label53";
            this.label53.TabIndex = 27;
            this.label53.Text = "País de fabricación:";
            // 
            // txtCommodityUnitPrice
            // 
            this.txtCommodityUnitPrice.Location = new System.Drawing.Point(120, 213);
            this.txtCommodityUnitPrice.Name = "txtCommodityUnitPrice";
            this.txtCommodityUnitPrice.Size = new System.Drawing.Size(70, 20);
            this.txtCommodityUnitPrice.TabIndex = 24;
            this.txtCommodityUnitPrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCommodityUnitPrice_KeyPress);
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Location = new System.Drawing.Point(8, 244);
            this.label54.Name = "label54";
            this.label54.TabIndex = 29;
            this.label54.Text = "Código armonizado:";
            // 
            // cbCommodityCountryOfManufacture
            // 
            this.cbCommodityCountryOfManufacture.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cbCommodityCountryOfManufacture.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbCommodityCountryOfManufacture.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.cbCommodityCountryOfManufacture.FormattingEnabled = true;
            this.cbCommodityCountryOfManufacture.Location = new System.Drawing.Point(410, 213);
            this.cbCommodityCountryOfManufacture.Name = "cbCommodityCountryOfManufacture";
            this.cbCommodityCountryOfManufacture.Size = new System.Drawing.Size(210, 21);
            this.cbCommodityCountryOfManufacture.TabIndex = 28;
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.ForeColor = System.Drawing.SystemColors.GrayText;
            this.label56.Location = new System.Drawing.Point(245, 244);
            this.label56.Name = "label56";
            this.label56.TabIndex = 31;
            this.label56.Text = "(opcional)";
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Location = new System.Drawing.Point(8, 440);
            this.label57.Name = "label57";
            this.label57.TabIndex = 36;
            this.label57.Text = "Valor total para aduana:";
            // 
            // txtCommodityHarmonizedCode
            // 
            this.txtCommodityHarmonizedCode.Location = new System.Drawing.Point(120, 241);
            this.txtCommodityHarmonizedCode.Name = "txtCommodityHarmonizedCode";
            this.txtCommodityHarmonizedCode.Size = new System.Drawing.Size(120, 20);
            this.txtCommodityHarmonizedCode.TabIndex = 30;
            // 
            // dgvCommodityInfo
            // 
            this.dgvCommodityInfo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Descripcion,
            this.CantidadProducto,
            this.UnidadCantidad,
            this.Peso,
            this.PrecioUnitario,
            this.UnidadPrecio,
            this.PaisOrigen,
            this.CodigoArmonizado});
            this.dgvCommodityInfo.AllowUserToAddRows = false;
            this.dgvCommodityInfo.AllowUserToDeleteRows = false;
            this.dgvCommodityInfo.AllowUserToResizeRows = false;
            this.dgvCommodityInfo.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvCommodityInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCommodityInfo.Location = new System.Drawing.Point(8, 285);
            this.dgvCommodityInfo.MultiSelect = false;
            this.dgvCommodityInfo.Name = "dgvCommodityInfo";
            this.dgvCommodityInfo.ReadOnly = true;
            this.dgvCommodityInfo.RowHeadersWidth = 25;
            this.dgvCommodityInfo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvCommodityInfo.Size = new System.Drawing.Size(612, 145);
            this.dgvCommodityInfo.TabIndex = 35;
            // 
            // btnEraseCommodityInfo
            // 
            this.btnEraseCommodityInfo.Location = new System.Drawing.Point(521, 239);
            this.btnEraseCommodityInfo.Name = "btnEraseCommodityInfo";
            this.btnEraseCommodityInfo.Size = new System.Drawing.Size(95, 23);
            this.btnEraseCommodityInfo.TabIndex = 33;
            this.btnEraseCommodityInfo.Text = "Eliminar";
            this.btnEraseCommodityInfo.UseVisualStyleBackColor = true;
            this.btnEraseCommodityInfo.Click += new System.EventHandler(this.btnEraseCommodityInfo_Click);
            // 
            // btnAddCommodityInfo
            // 
            this.btnAddCommodityInfo.Location = new System.Drawing.Point(420, 239);
            this.btnAddCommodityInfo.Name = "btnAddCommodityInfo";
            this.btnAddCommodityInfo.Size = new System.Drawing.Size(95, 23);
            this.btnAddCommodityInfo.TabIndex = 32;
            this.btnAddCommodityInfo.Text = "Agregar";
            this.btnAddCommodityInfo.UseVisualStyleBackColor = true;
            this.btnAddCommodityInfo.Click += new System.EventHandler(this.btnAddCommodityInfo_Click);
            // 
            // Descripcion
            // 
            this.Descripcion.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Descripcion.HeaderText = "Descripción";
            this.Descripcion.Name = "Descripcion";
            this.Descripcion.ReadOnly = true;
            // 
            // CantidadProducto
            // 
            this.CantidadProducto.HeaderText = "Cantidad";
            this.CantidadProducto.Name = "CantidadProducto";
            this.CantidadProducto.ReadOnly = true;
            this.CantidadProducto.Width = 60;
            // 
            // UnidadCantidad
            // 
            this.UnidadCantidad.HeaderText = "Unidad";
            this.UnidadCantidad.Name = "UnidadCantidad";
            this.UnidadCantidad.ReadOnly = true;
            this.UnidadCantidad.Width = 50;
            // 
            // Peso
            // 
            this.Peso.HeaderText = "Peso (kg)";
            this.Peso.Name = "Peso";
            this.Peso.ReadOnly = true;
            this.Peso.Width = 60;
            // 
            // PrecioUnitario
            // 
            this.PrecioUnitario.HeaderText = "Precio unitario";
            this.PrecioUnitario.Name = "PrecioUnitario";
            this.PrecioUnitario.ReadOnly = true;
            this.PrecioUnitario.Width = 70;
            // 
            // UnidadPrecio
            // 
            this.UnidadPrecio.HeaderText = "Moneda";
            this.UnidadPrecio.Name = "UnidadPrecio";
            this.UnidadPrecio.ReadOnly = true;
            this.UnidadPrecio.Width = 55;
            // 
            // PaisOrigen
            // 
            this.PaisOrigen.HeaderText = "País de fabricación";
            this.PaisOrigen.Name = "PaisOrigen";
            this.PaisOrigen.ReadOnly = true;
            this.PaisOrigen.Width = 110;
            // 
            // CodigoArmonizado
            // 
            this.CodigoArmonizado.HeaderText = "Código armonizado";
            this.CodigoArmonizado.Name = "CodigoArmonizado";
            this.CodigoArmonizado.ReadOnly = true;
            this.CodigoArmonizado.Width = 80;
            // 
            // txtTotalCustomsValue
            // 
            this.txtTotalCustomsValue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtTotalCustomsValue.Location = new System.Drawing.Point(150, 437);
            this.txtTotalCustomsValue.Name = "txtTotalCustomsValue";
            this.txtTotalCustomsValue.Size = new System.Drawing.Size(100, 20);
            this.txtTotalCustomsValue.TabIndex = 37;
            this.txtTotalCustomsValue.Text = "0.00";
            this.txtTotalCustomsValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(8, 107);
            this.label41.Name = "label41";
            this.label41.TabIndex = 7;
            this.label41.Text = "Agente aduanal:";
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label43.Location = new System.Drawing.Point(8, 135);
            this.label43.Name = "label43";
            this.label43.TabIndex = 12;
            this.label43.Text = "MERCANCÍAS";
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.ForeColor = System.Drawing.SystemColors.GrayText;
            this.label48.Location = new System.Drawing.Point(8, 460);
            this.label48.Name = "label48";
            this.label48.TabIndex = 39;
            this.label48.Text = "* Los valores de las mercancías deben sumar al menos los valores declarados de los paquetes (paso 3).";
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.ForeColor = System.Drawing.SystemColors.GrayText;
            this.label58.Location = new System.Drawing.Point(228, 216);
            this.label58.Name = "label58";
            this.label58.TabIndex = 26;
            this.label58.Text = "por pieza";
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.ForeColor = System.Drawing.SystemColors.GrayText;
            this.label52.Location = new System.Drawing.Point(8, 475);
            this.label52.Name = "label52";
            this.label52.TabIndex = 40;
            this.label52.Text = "* Los pesos de las mercancías no pueden sumar más que los pesos de los paquetes (paso 3).";
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.ForeColor = System.Drawing.SystemColors.GrayText;
            this.label62.Location = new System.Drawing.Point(385, 188);
            this.label62.Name = "label62";
            this.label62.TabIndex = 22;
            this.label62.Text = "(peso total de la partida)";
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.Location = new System.Drawing.Point(8, 268);
            this.label63.Name = "label63";
            this.label63.TabIndex = 34;
            this.label63.Text = "Mercancías agregadas:";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Help;
            this.pictureBox1.Image = System.Drawing.SystemIcons.Question.ToBitmap();
            this.pictureBox1.Location = new System.Drawing.Point(1243, 6);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 32);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // cbIsPackagePickedUp
            // 
            this.cbIsPackagePickedUp.AutoSize = true;
            this.cbIsPackagePickedUp.Location = new System.Drawing.Point(350, 14);
            this.cbIsPackagePickedUp.Name = "cbIsPackagePickedUp";
            this.cbIsPackagePickedUp.TabIndex = 4;
            this.cbIsPackagePickedUp.Text = "El paquete ya fue recolectado";
            this.cbIsPackagePickedUp.UseVisualStyleBackColor = true;
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(325, 71);
            this.label37.Name = "label37";
            this.label37.TabIndex = 15;
            this.label37.Text = "kg";
            // 
            // lblNoticeDeclaredValue
            // 
            this.lblNoticeDeclaredValue.AutoSize = true;
            this.lblNoticeDeclaredValue.ForeColor = System.Drawing.Color.DarkRed;
            this.lblNoticeDeclaredValue.Location = new System.Drawing.Point(235, 99);
            this.lblNoticeDeclaredValue.Name = "lblNoticeDeclaredValue";
            this.lblNoticeDeclaredValue.TabIndex = 19;
            this.lblNoticeDeclaredValue.Text = "Un valor declarado mayor a 0 agrega el seguro de la mercancía al costo.";
            // 
            // cbShowTicket
            // 
            this.cbShowTicket.AutoSize = true;
            this.cbShowTicket.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbShowTicket.Checked = true;
            this.cbShowTicket.Location = new System.Drawing.Point(665, 725);
            this.cbShowTicket.Name = "cbShowTicket";
            this.cbShowTicket.TabIndex = 36;
            this.cbShowTicket.Text = "Mostrar el ticket de venta al terminar";
            this.cbShowTicket.UseVisualStyleBackColor = true;
            // 
            // linkLabelOpenGoogleTranslate
            // 
            this.linkLabelOpenGoogleTranslate.AutoSize = true;
            this.linkLabelOpenGoogleTranslate.Location = new System.Drawing.Point(470, 135);
            this.linkLabelOpenGoogleTranslate.Name = "linkLabelOpenGoogleTranslate";
            this.linkLabelOpenGoogleTranslate.TabIndex = 13;
            this.linkLabelOpenGoogleTranslate.TabStop = true;
            this.linkLabelOpenGoogleTranslate.Text = "Abrir traductor de Google";
            this.linkLabelOpenGoogleTranslate.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelOpenGoogleTranslate_LinkClicked);
            // 
            // cbDutiesPaymentType
            // 
            this.cbDutiesPaymentType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDutiesPaymentType.FormattingEnabled = true;
            this.cbDutiesPaymentType.Location = new System.Drawing.Point(430, 32);
            this.cbDutiesPaymentType.Name = "cbDutiesPaymentType";
            this.cbDutiesPaymentType.Size = new System.Drawing.Size(150, 21);
            this.cbDutiesPaymentType.TabIndex = 4;
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.ForeColor = System.Drawing.SystemColors.GrayText;
            this.label44.Location = new System.Drawing.Point(8, 58);
            this.label44.Name = "label44";
            this.label44.TabIndex = 5;
            this.label44.Text = "Los aranceles a cargo del remitente sólo se facturan a cuentas con crédito y a través de FedEx.";
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.HeaderText = "Cantidad";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            this.dataGridViewTextBoxColumn4.Width = 55;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.HeaderText = "Peso (kg)";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.Width = 55;
            // 
            // Length
            // 
            this.Length.HeaderText = "Largo";
            this.Length.Name = "Length";
            this.Length.ReadOnly = true;
            this.Length.Width = 45;
            // 
            // Height
            // 
            this.Height.HeaderText = "Alto";
            this.Height.Name = "Height";
            this.Height.ReadOnly = true;
            this.Height.Width = 45;
            // 
            // Width
            // 
            this.Width.HeaderText = "Ancho";
            this.Width.Name = "Width";
            this.Width.ReadOnly = true;
            this.Width.Width = 45;
            // 
            // DivisionRule
            // 
            this.DivisionRule.HeaderText = "Regla de división";
            this.DivisionRule.Name = "DivisionRule";
            this.DivisionRule.ReadOnly = true;
            this.DivisionRule.Width = 60;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.HeaderText = "Peso volum.";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            this.dataGridViewTextBoxColumn5.Width = 55;
            // 
            // DeclaredValue
            // 
            this.DeclaredValue.HeaderText = "Valor declarado";
            this.DeclaredValue.Name = "DeclaredValue";
            this.DeclaredValue.ReadOnly = true;
            this.DeclaredValue.Width = 65;
            // 
            // Content
            // 
            this.Content.HeaderText = "Contenido";
            this.Content.Name = "Content";
            this.Content.ReadOnly = true;
            this.Content.Width = 120;
            // 
            // TrackingNumber
            // 
            this.TrackingNumber.HeaderText = "Núm. de rastreo";
            this.TrackingNumber.Name = "TrackingNumber";
            this.TrackingNumber.ReadOnly = true;
            this.TrackingNumber.Width = 100;
            // 
            // Reference
            // 
            this.Reference.HeaderText = "Referencia";
            this.Reference.Name = "Reference";
            this.Reference.ReadOnly = true;
            this.Reference.Width = 90;
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.Location = new System.Drawing.Point(325, 155);
            this.label64.Name = "label64";
            this.label64.TabIndex = 24;
            this.label64.Text = "Referencia:";
            // 
            // txtReference
            // 
            this.txtReference.Location = new System.Drawing.Point(400, 152);
            this.txtReference.Name = "txtReference";
            this.txtReference.Size = new System.Drawing.Size(220, 20);
            this.txtReference.TabIndex = 25;
            // 
            // btnAddPrepaidCredit
            // 
            this.btnAddPrepaidCredit.Location = new System.Drawing.Point(383, 170);
            this.btnAddPrepaidCredit.Name = "btnAddPrepaidCredit";
            this.btnAddPrepaidCredit.Size = new System.Drawing.Size(150, 23);
            this.btnAddPrepaidCredit.TabIndex = 20;
            this.btnAddPrepaidCredit.Text = "Abonar crédito prepago";
            this.btnAddPrepaidCredit.UseVisualStyleBackColor = true;
            this.btnAddPrepaidCredit.Click += new System.EventHandler(this.btnAddPrepaidCredit_Click);
            // 
            // FrmNewShipment
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1290, 765);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.btnAceptar);
            this.Controls.Add(this.cbShowTicket);
            this.Controls.Add(this.txtObservaciones);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.cbSelectedCarrier);
            this.Controls.Add(this.label36);
            this.Controls.Add(this.tabControlServiciosDisponibles);
            this.Controls.Add(this.pbCargarTEOtrosProveedores);
            this.Controls.Add(this.cbDefinirCostoManualmente);
            this.Controls.Add(this.btnObtenerServicios);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.tabShipment);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.btnAddPrepaidCredit);
            this.Controls.Add(this.btnClearSubaccount);
            this.Controls.Add(this.btnSearchSubaccount);
            this.Controls.Add(this.txtSubcountNumber);
            this.Controls.Add(this.label26);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.cbPorConfirmarDestinatario);
            this.Controls.Add(this.btnModificarDestinatario);
            this.Controls.Add(this.btnNuevoDestinatario);
            this.Controls.Add(this.btnBuscarDestinatario);
            this.Controls.Add(this.txtNombreDestinatario);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnModificarRemitente);
            this.Controls.Add(this.btnNuevoRemitente);
            this.Controls.Add(this.btnBuscarRemitente);
            this.Controls.Add(this.txtNombreRemitente);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label7);
            this.KeyPreview = true;
            this.Name = "FrmNewShipment";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Nuevo envío";
            this.toolTipAyuda.SetToolTip(this.pictureBox1, "F2 = Guardar el envío\nF3 = Cancelar");
            this.toolTipAyuda.SetToolTip(this.btnObtenerServicios, "Cotiza con todos los proveedores los paquetes agregados en el paso 3.");
            this.toolTipAyuda.SetToolTip(this.txtReglaDivisionPaquete, "Divisor del peso volumétrico: largo × alto × ancho ÷ regla.");
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FrmNuevoEnvio_KeyUp);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPackages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvServiciosAdicionales)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvServiciosDisponibles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCommodityInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tabInternationalShipmentDetails.ResumeLayout(false);
            this.tabInternationalShipmentDetails.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabControlServiciosDisponibles.ResumeLayout(false);
            this.tabNuevoServAdic.ResumeLayout(false);
            this.tabNuevoServAdic.PerformLayout();
            this.tabNuevoPaquete.ResumeLayout(false);
            this.tabNuevoPaquete.PerformLayout();
            this.tabShipment.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
