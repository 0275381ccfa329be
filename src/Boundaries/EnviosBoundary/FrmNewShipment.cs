/*
 * Windows Forms dialog that gathers the data for a new shipment: sender and recipient contacts,
 * package rows, additional-service rows and customs details, plus the combos they are picked from.
 * Choosing or editing a contact goes through UpdateServices, which reloads both contacts, sets the
 * currency labels and then asks for the available services. Adding or deleting a package row also
 * refreshes the available services, while additional-service changes recompute the amount to pay.
 * contactIdForSender and contactIdForRecipient carry the chosen contacts between these handlers.
 * Dimension fields recompute the volumetric weight on every text change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using DrariLix.Models;
using DrariLix.DAL;
using DrariLix.Boundaries.Contacts;
using Facturama.Models.Request;
using MimeKit;
using Action = DrariLix.Models.Action;
using Label = System.Windows.Forms.Label;

namespace DrariLix.Boundaries.EnviosBoundary
{
    public partial class FrmNewShipment : Form
    {
        /// <summary>
        /// Supplies the package and additional service lists for the two service combos, and the
        /// public price used to prefill an additional service.
        /// </summary>
        CtrlService ctrlService = new CtrlService();
        CtrlPackagePublicRate ctrlTarifasMostradorPaquetes = new CtrlPackagePublicRate();
        CtrlSubaccount ctrlSubaccount = new CtrlSubaccount();
        CtrlPlaceName ctrlPlaceName = new CtrlPlaceName();
        Utilities.Cotizador cotizador = new Utilities.Cotizador();
        /// <summary>
        /// Reloads contacts by id, both to open the edit dialog on stored data and to decide the
        /// currency labels.
        /// </summary>
        CtrlContact ctrlContact = new CtrlContact();
        CtrlShipment ctrlShipment = new CtrlShipment();
        CtrlBill ctrlBill = new CtrlBill();
        CtrlCarrier ctrlCarrier = new CtrlCarrier();
        /// <summary>
        /// Maps a discount code to a decimal rate; the constructor seeds the one entry PROMO10 with
        /// 0.10.
        /// </summary>
        Dictionary<string, decimal> coupons = new Dictionary<string, decimal>();

        int rowIndex;
        decimal shipmentCostFromDGV;

        /// <summary>
        /// 0 means no sender chosen yet, which the modify button checks before opening the edit
        /// dialog.
        /// </summary>
        long contactIdForSender;
        /// <summary>
        /// 0 means no recipient chosen; -1 marks a recipient still to be confirmed, set while the
        /// "por confirmar" checkbox is ticked.
        /// </summary>
        long contactIdForRecipient;
        long contactIdForBroker;

        /// <summary>
        /// Designer-created controls; InitializeComponent builds them and the handlers below read
        /// and write their Text.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Button btnNuevoRemitente;
        private Label label2;
        private TextBox txtNombreDestinatario;
        private Label label1;
        private TextBox txtNombreRemitente;
        private Button btnBuscarRemitente;
        private Button btnBuscarDestinatario;
        private Button btnNuevoDestinatario;
        private Label txtPesoVolumetricoPaquete;
        private TextBox txtTrackingNumber;
        private Label label39;
        private TextBox txtPackageContent;
        private Label lblContentPackage;
        private Label label33;
        private Label label50;
        private TextBox txtReglaDivisionPaquete;
        private TextBox txtPackageQuantity;
        private Label label31;
        private TextBox txtWeight;
        private Label label27;
        private TextBox txtWidth;
        private Label label30;
        private TextBox txtHeight;
        private Label label29;
        private TextBox txtLarge;
        private Label label28;
        private Label label7;
        private Label label8;
        private Label label9;
        private Label label11;
        private Label label12;
        private Label label10;
        private Label label13;
        private Label label14;
        private TextBox txtObservaciones;
        private Label label15;
        private Label label88;
        private Label label61;
        private Label label59;
        private Label label87;
        private Label label60;
        private Label label55;
        private Label txtCambio;
        private Label label86;
        private Label txtTotalAPagar;
        private Label label84;
        private ComboBox cbFormaDePago;
        private TextBox txtTotalRecibido;
        private Panel panel1;
        private Button btnCancelar;
        private Button btnAceptar;
        private ToolTip toolTipAyuda;
        private DataGridView dgvPackages;
        private Button btnAgregarPaquete;
        private Button btnLimpiarCampos;
        private Label label16;
        private Label txtSaldoPorPagar;
        private Label label18;
        private Button btnModificarRemitente;
        private Button btnModificarDestinatario;
        private Label label17;
        private TextBox txtDeclaredValue;
        private Label label19;
        private CheckBox cbPorConfirmarDestinatario;
        private Label label20;
        private TabControl tabShipment;
        private TabPage tabNuevoPaquete;
        private TabPage tabNuevoServAdic;
        private Button btnAgregarSA;
        private Label label4;
        private TextBox txtPrecioUnitarioSA;
        private Label label5;
        private TextBox txtCantidadSA;
        private Label label6;
        private ComboBox cbServicioAdicional;
        private Label label3;
        private Label label72;
        private DataGridView dgvServiciosAdicionales;
        private Label label21;
        private DataGridView dgvServiciosDisponibles;
        private Label label22;
        private ComboBox cbServicioPaquete;
        private Label label34;
        private ComboBox cbProveedor;
        private Label label71;
        private Label label83;
        private TextBox txtCostoDelEnvioManual;
        private Label label74;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn Quantity;
        private DataGridViewTextBoxColumn Precio;
        private Label label25;
        private TabControl tabControlServiciosDisponibles;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private ProgressBar pbCargarTEOtrosProveedores;
        private CheckBox cbDefinirCostoManualmente;
        private Button btnObtenerServicios;
        private Label lblElementosAgregados;
        private DataGridViewTextBoxColumn Cantidad;
        private DataGridViewTextBoxColumn Proveedor;
        private DataGridViewTextBoxColumn TipoDeServicio;
        private DataGridViewTextBoxColumn TiempoDeEntrega;
        private DataGridViewTextBoxColumn CostoDelEnvio;
        private DataGridViewTextBoxColumn Currency;
        private Label label23;
        private TextBox txtDiscountCode;
        private Label label24;
        private Label txtSubtotal;
        private Label label32;
        private Label label35;
        private Label txtDiscount;
        private Label label38;
        private Label label26;
        private TextBox txtSubcountNumber;
        private Button btnSearchSubaccount;
        private Button btnClearSubaccount;
        private Label label36;
        private ComboBox cbSelectedCarrier;
        private TabPage tabInternationalShipmentDetails;
        private Label label40;
        private Label label42;
        private ComboBox cbShipmentType;
        private CheckBox cbUseExternalBrokerage;
        private Button btnEditBroker;
        private TextBox txtBrokerName;
        private Button btnSearchBroker;
        private Button btnNewBroker;
        private Label lblTotalCustomsValueCurrency;
        private Label lblDeclaredValueCurrency;
        private Label label46;
        private Label label45;
        private Label label47;
        private TextBox txtCommodityDescription;
        private Label lblCommodityQuantityUnits;
        private TextBox txtCommodityQuantity;
        private Label label51;
        private Label label49;
        private TextBox txtCommodityWeight;
        private Label lblCommodityUnitPriceCurrency;
        private Label label53;
        private TextBox txtCommodityUnitPrice;
        private Label label54;
        private ComboBox cbCommodityCountryOfManufacture;
        private Label label56;
        private Label label57;
        private TextBox txtCommodityHarmonizedCode;
        private DataGridView dgvCommodityInfo;
        private Button btnEraseCommodityInfo;
        private Button btnAddCommodityInfo;
        private DataGridViewTextBoxColumn Descripcion;
        private DataGridViewTextBoxColumn CantidadProducto;
        private DataGridViewTextBoxColumn UnidadCantidad;
        private DataGridViewTextBoxColumn Peso;
        private DataGridViewTextBoxColumn PrecioUnitario;
        private DataGridViewTextBoxColumn UnidadPrecio;
        private DataGridViewTextBoxColumn PaisOrigen;
        private DataGridViewTextBoxColumn CodigoArmonizado;
        private Label txtTotalCustomsValue;
        private Label label41;
        private Label label43;
        private Label label48;
        private Label label58;
        private Label label52;
        private Label label62;
        private Label label63;
        private PictureBox pictureBox1;
        private CheckBox cbIsPackagePickedUp;
        private Label label37;
        private Label lblNoticeDeclaredValue;
        private CheckBox cbShowTicket;
        private LinkLabel linkLabelOpenGoogleTranslate;
        private ComboBox cbDutiesPaymentType;
        private Label label44;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn Length;
        private DataGridViewTextBoxColumn Height;
        private DataGridViewTextBoxColumn Width;
        private DataGridViewTextBoxColumn DivisionRule;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private DataGridViewTextBoxColumn DeclaredValue;
        private DataGridViewTextBoxColumn Content;
        private DataGridViewTextBoxColumn TrackingNumber;
        private DataGridViewTextBoxColumn Reference;
        private Label label64;
        private TextBox txtReference;
        private Button btnAddPrepaidCredit;

        public FrmNewShipment()
        {
            // Must run before the Load methods, which fill combos that InitializeComponent
            // creates.
            InitializeComponent();

            // Fills the carrier, service and country combos from the data controllers before any
            // default text is set.
            LoadCarriers();
            LoadServices();
            LoadCountries();

            cbSelectedCarrier.Text = "NINGÚN PROVEEDOR";

            // Selecting the whole value on focus lets a typed dimension replace the old one
            // instead of appending to it.
            txtHeight.GotFocus += new EventHandler(txtAltoPaquete_OnFocus);
            txtWidth.GotFocus += new EventHandler(txtAnchoPaquete_OnFocus);
            txtLarge.GotFocus += new EventHandler(txtLargoPaquete_OnFocus);

            coupons.Add("PROMO10", 0.10M);

            cbShipmentType.Items.Add("SÓLO DOCUMENTOS");
            cbShipmentType.Items.Add("PRODUCTOS/MERCANCÍAS");

            // Items are added before Text is set, so the default "DESTINATARIO" matches an
            // existing entry.
            cbDutiesPaymentType.Items.Add("REMITENTE");
            cbDutiesPaymentType.Items.Add("DESTINATARIO");
            cbDutiesPaymentType.Text = "DESTINATARIO";

            // Runs last so role-based enabling overrides the designer defaults.
            ApplySecurityRoles();
        }

        /// <summary>
        /// The check is a substring match on the role text, so any role containing "ADMINISTRADOR"
        /// may set the shipping cost by hand; nothing is disabled here, so other users keep the
        /// designer state of that checkbox.
        /// </summary>
        void ApplySecurityRoles()
        {
            // administrador
            if (FrmMain.loggedUser.Role.Contains("ADMINISTRADOR"))
            {
                cbDefinirCostoManualmente.Enabled = true;
            }
        }

        void txtAltoPaquete_OnFocus(object sender, EventArgs e)
        {
            txtHeight.SelectAll();
        }

        void txtAnchoPaquete_OnFocus(object sender, EventArgs e)
        {
            txtWidth.SelectAll();
        }

        void txtLargoPaquete_OnFocus(object sender, EventArgs e)
        {
            txtLarge.SelectAll();
        }

        void LoadCarriers()
        {
            // Clearing first keeps a repeat call from duplicating entries.
            cbProveedor.Items.Clear();
            // A local controller is used here rather than the ctrlCarrier field; each entry is
            // shown as "id - name".
            CtrlCarrier ctrlCarrier = new CtrlCarrier();

            foreach (var c in ctrlCarrier.GetProveedores())
            {
                cbProveedor.Items.Add(c.CarrierId + " - " + c.CarrierName);
            }
        }

        /// <summary>
        /// Adds every country's official name without clearing, then shows "MÉXICO (MX)", the same
        /// literal UpdateServices compares contact countries against.
        /// </summary>
        void LoadCountries()
        {
            foreach (var country in ctrlPlaceName.GetPaises())
            {
                cbCommodityCountryOfManufacture.Items.Add($"{country.OfficialName}");
            }

            cbCommodityCountryOfManufacture.Text = "MÉXICO (MX)";
        }

        /// <summary>
        /// Both combos show entries as "id - name"; cbServicioAdicional_SelectedIndexChanged relies
        /// on that format to read the id back out of the text.
        /// </summary>
        void LoadServices()
        {
            cbServicioPaquete.Items.Clear();
            cbServicioAdicional.Items.Clear();

            foreach (var s in ctrlService.GetServicioPaqueteria())
            {
                cbServicioPaquete.Items.Add(s.ServiceId + " - " + s.ServiceName);
            }

            foreach (var s in ctrlService.GetServicioAdicionales())
            {
                cbServicioAdicional.Items.Add(s.ServiceId + " - " + s.ServiceName);
            }
        }

        /// <summary>
        /// Widens the drop-down list to fit its longest entry so long service names are not cut
        /// off.
        /// </summary>
        private void cbServicioPaquete_DropDown(object sender, EventArgs e)
        {
            int maxWidth = 0, temp;
            foreach (var obj in cbServicioPaquete.Items)
            {
                string itemText;
                Type t = obj.GetType();

                // With no DisplayMember the item's ToString is measured, which is the case for the
                // plain strings LoadServices adds; otherwise the named property is read by
                // reflection.
                if (cbServicioPaquete.DisplayMember.CompareTo("") == 0)
                {
                    itemText = obj.ToString();
                }
                else
                {
                    itemText = t.GetProperty(cbServicioPaquete.DisplayMember).GetValue(obj, null).ToString();
                }

                temp = TextRenderer.MeasureText(itemText, this.Font).Width;

                if (temp > maxWidth)
                {
                    maxWidth = TextRenderer.MeasureText(itemText, this.Font).Width;
                }
            }

            // Adds 15 pixels of padding; for example a widest entry measuring 180 pixels gives a
            // 195-pixel list.
            cbServicioPaquete.DropDownWidth = maxWidth + 15;
        }

        /// <summary>
        /// Resets the package inputs to their starting values: quantity 1, declared value 0,
        /// everything else blank.
        /// </summary>
        private void btnLimpiarCampos_Click(object sender, EventArgs e)
        {
            cbServicioPaquete.Text = "";
            txtPackageQuantity.Text = "1";
            txtCostoDelEnvioManual.Text = "";
            cbProveedor.Text = "";
            txtWeight.Text = "";
            txtLarge.Text = "";
            txtHeight.Text = "";
            txtWidth.Text = "";
            // When the division rule's TextChanged handler is attached, blanking it makes
            // calcularPesoVolumetrico write 5000 back, so the box ends up holding 5000 rather than
            // staying empty.
            txtReglaDivisionPaquete.Text = "";
            // Set after the division rule so the volumetric weight computed during that reset is
            // blanked again.
            txtPesoVolumetricoPaquete.Text = "";
            txtTrackingNumber.Text = "";
            txtPackageContent.Text = "";
            txtDeclaredValue.Text = "0";
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }

        // F2 = Save
        // F3 = Cancel
        private void FrmNuevoEnvio_KeyUp(object sender, KeyEventArgs e)
        {
            // The F2 and F3 shortcuts pass null event args, so the called click handlers must not
            // read their EventArgs.
            if (e.KeyCode == Keys.F2)
            {
                // Save
                btnAceptar_Click(sender, null);
            }

            if (e.KeyCode == Keys.F3)
            {
                // CancelarClick
                btnCancelar_Click(sender, null);
            }
        }

        /// <summary>
        /// Blocks letters, symbols, whitespace and punctuation by marking the key handled; digits
        /// and control keys such as Backspace still pass. '-' counts as punctuation, so negative
        /// values cannot be typed.
        /// </summary>
        private void PermitirSoloNumeros(KeyPressEventArgs e)
        {
            if (char.IsLetter(e.KeyChar) || char.IsSymbol(e.KeyChar) || char.IsWhiteSpace(e.KeyChar) || char.IsPunctuation(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same filter as PermitirSoloNumeros except that one period may pass. A period is
        /// punctuation, so it enters the outer test and is refused when the box already holds a
        /// period or is still blank. For example, after "12", '.' is accepted and gives "12.", and
        /// a second '.' is refused.
        /// </summary>
        private void AllowDigitsAndOnePeriod(KeyPressEventArgs e, TextBox txt)
        {
            if (char.IsLetter(e.KeyChar) || char.IsSymbol(e.KeyChar) || char.IsWhiteSpace(e.KeyChar) || char.IsPunctuation(e.KeyChar))
            {
                if (e.KeyChar != (char)46 || txt.Text.Contains(".") || string.IsNullOrWhiteSpace(txt.Text))
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Integer fields use PermitirSoloNumeros; weights, prices and declared values use
        /// AllowDigitsAndOnePeriod with the box whose text is checked for an existing period.
        /// </summary>
        private void txtCantidadPaquete_KeyPress(object sender, KeyPressEventArgs e)
        {
            PermitirSoloNumeros(e);
        }

        private void txtPesoFisicoPaquete_KeyPress(object sender, KeyPressEventArgs e)
        {
            AllowDigitsAndOnePeriod(e, txtWeight);
        }

        private void txtLargoPaquete_KeyPress(object sender, KeyPressEventArgs e)
        {
            PermitirSoloNumeros(e);
        }

        private void txtAltoPaquete_KeyPress(object sender, KeyPressEventArgs e)
        {
            PermitirSoloNumeros(e);
        }

        private void txtAnchoPaquete_KeyPress(object sender, KeyPressEventArgs e)
        {
            PermitirSoloNumeros(e);
        }

        private void txtReglaDivisionPaquete_KeyPress(object sender, KeyPressEventArgs e)
        {
            PermitirSoloNumeros(e);
        }

        private void txtCantidadSA_KeyPress(object sender, KeyPressEventArgs e)
        {
            PermitirSoloNumeros(e);
        }

        private void txtPrecioUnitarioPaquete_KeyPress(object sender, KeyPressEventArgs e)
        {
            AllowDigitsAndOnePeriod(e, txtCostoDelEnvioManual);
        }

        private void txtPrecioUnitarioSA_KeyPress(object sender, KeyPressEventArgs e)
        {
            AllowDigitsAndOnePeriod(e, txtPrecioUnitarioSA);
        }

        private void txtValorDeclarado_KeyPress(object sender, KeyPressEventArgs e)
        {
            AllowDigitsAndOnePeriod(e, txtDeclaredValue);
        }

        private void txtCostoDelEnvioManual_KeyPress(object sender, KeyPressEventArgs e)
        {
            AllowDigitsAndOnePeriod(e, txtCostoDelEnvioManual);
        }

        private void txtCommodityQuantity_KeyPress(object sender, KeyPressEventArgs e)
        {
            PermitirSoloNumeros(e);
        }

        private void txtCommodityWeight_KeyPress(object sender, KeyPressEventArgs e)
        {
            AllowDigitsAndOnePeriod(e, txtCommodityWeight);
        }

        private void txtCommodityUnitPrice_KeyPress(object sender, KeyPressEventArgs e)
        {
            AllowDigitsAndOnePeriod(e, txtCommodityUnitPrice);
        }

        /// <summary>
        /// Same integer filtering as txtCantidadSA_KeyPress.
        /// </summary>
        private void txtCantidadSA_KeyPress_1(object sender, KeyPressEventArgs e)
        {
            PermitirSoloNumeros(e);
        }

        /// <summary>
        /// Same decimal filtering as txtPrecioUnitarioSA_KeyPress.
        /// </summary>
        private void txtPrecioUnitarioSA_KeyPress_1(object sender, KeyPressEventArgs e)
        {
            AllowDigitsAndOnePeriod(e, txtPrecioUnitarioSA);
        }

        private void btnNuevoRemitente_Click(object sender, EventArgs e)
        {
            // Opens the contact form in create mode with no existing contact; only an OK result
            // changes the shipment.
            FrmContact frmContact = new FrmContact(Action.NuevoEnvioGuardar, null, true, false);

            if (frmContact.ShowDialog() == DialogResult.OK)
            {
                Contact contact = frmContact.ReturnContact;
                txtNombreRemitente.Text = contact.ContactName;
                contactIdForSender = contact.Id;
                // Refreshes the currency labels and available services because they depend on both
                // contacts.
                UpdateServices();
            }
        }

        private void btnBuscarRemitente_Click(object sender, EventArgs e)
        {
            // The search dialog returns the picked contact through ReturnContact on OK.
            FrmCMContact frmSearchContact = new FrmCMContact(Action.NuevoEnvioGuardar);

            if (frmSearchContact.ShowDialog() == DialogResult.OK)
            {
                Contact contact = frmSearchContact.ReturnContact;
                txtNombreRemitente.Text = contact.ContactName;
                contactIdForSender = contact.Id;
                UpdateServices();
            }
        }

        private void btnModificarRemitente_Click(object sender, EventArgs e)
        {
            // Nothing to edit until a sender has been chosen.
            if (contactIdForSender == 0)
            {
                MessageBox.Show("Debe agregar un remitente al envío para continuar.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The contact is reloaded by id so the edit dialog starts from the stored data rather
            // than the name shown in the text box.
            FrmContact frmContact = new FrmContact(Action.NuevoEnvioModificar, ctrlContact.GetContactByContactId(contactIdForSender), true, false);
            if (frmContact.ShowDialog() == DialogResult.OK)
            {
                Contact contact = frmContact.ReturnContact;
                txtNombreRemitente.Text = contact.ContactName;
                // The id is taken again from the returned contact in case the dialog hands back a
                // different record.
                contactIdForSender = contact.Id;
                UpdateServices();
            }
        }

        private void btnNuevoDestinatario_Click(object sender, EventArgs e)
        {
            // Same flow as for the sender, but the result fills the recipient name and id.
            FrmContact frmContact = new FrmContact(Action.NuevoEnvioGuardar, null, true, false);

            if (frmContact.ShowDialog() == DialogResult.OK)
            {
                Contact contact = frmContact.ReturnContact;
                txtNombreDestinatario.Text = contact.ContactName;
                contactIdForRecipient = contact.Id;
                UpdateServices();
            }
        }

        private void btnBuscarDestinatario_Click(object sender, EventArgs e)
        {
            FrmCMContact frmSearchContact = new FrmCMContact(Action.NuevoEnvioGuardar);

            if (frmSearchContact.ShowDialog() == DialogResult.OK)
            {
                Contact contact = frmSearchContact.ReturnContact;
                txtNombreDestinatario.Text = contact.ContactName;
                contactIdForRecipient = contact.Id;
                UpdateServices();
            }
        }

        private void btnModificarDestinatario_Click(object sender, EventArgs e)
        {
            // Only 0 is refused here; while the recipient is marked to be confirmed (-1) the
            // button is disabled by the checkbox handler instead.
            if (contactIdForRecipient == 0)
            {
                MessageBox.Show("Debe agregar un destinatario al envío para continuar.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            FrmContact frmContact = new FrmContact(Action.NuevoEnvioModificar, ctrlContact.GetContactByContactId(contactIdForRecipient), true, false);
            if (frmContact.ShowDialog() == DialogResult.OK)
            {
                Contact contact = frmContact.ReturnContact;
                txtNombreDestinatario.Text = contact.ContactName;
                contactIdForRecipient = contact.Id;
                UpdateServices();
            }
        }

        /// <summary>
        /// Runs after every contact change and reloads both contacts by their current ids,
        /// including one that may not have been chosen yet.
        /// </summary>
        void UpdateServices()
        {
            Contact senderContactData = ctrlContact.GetContactByContactId(contactIdForSender);
            Contact recipientContactData = ctrlContact.GetContactByContactId(contactIdForRecipient);

            // MXN applies when both countries are exactly "MÉXICO (MX)" or when either country is
            // null; any other pair, such as a Mexican sender and a recipient with another non-null
            // country, switches the declared value, unit price and customs total labels to USD.
            if ((senderContactData.Country == "MÉXICO (MX)" && recipientContactData.Country == "MÉXICO (MX)") || (senderContactData.Country == null || recipientContactData.Country == null))
            {
                lblDeclaredValueCurrency.Text = "MXN";
                lblCommodityUnitPriceCurrency.Text = "MXN";
                lblTotalCustomsValueCurrency.Text = "MXN";
            }
            else
            {
                lblDeclaredValueCurrency.Text = "USD";
                lblCommodityUnitPriceCurrency.Text = "USD";
                lblTotalCustomsValueCurrency.Text = "USD";
            }

            // Called after the currency labels are set, so the service lookup runs with the
            // current currency labels.
            GetServiciosDisponibles(false);
        }

        private void cbPorConfirmarDestinatario_CheckedChanged(object sender, EventArgs e)
        {
            // Ticking the box disables all recipient buttons, clears the name and stores the -1
            // marker; unticking re-enables them and goes back to 0, the "none chosen" value.
            if (cbPorConfirmarDestinatario.Checked == true)
            {
                btnModificarDestinatario.Enabled = false;
                btnBuscarDestinatario.Enabled = false;
                btnNuevoDestinatario.Enabled = false;
                txtNombreDestinatario.Text = "";
                contactIdForRecipient = -1;
            }
            else
            {
                btnModificarDestinatario.Enabled = true;
                btnBuscarDestinatario.Enabled = true;
                btnNuevoDestinatario.Enabled = true;
                contactIdForRecipient = 0;
            }
        }

        /// <summary>
        /// Computes volumetric weight as length × height × width ÷ division rule, rounded to two
        /// decimals. For example 40 × 30 × 20 with rule 5000 gives 24000 ÷ 5000 = 4.8.
        /// </summary>
        void calcularPesoVolumetrico()
        {
            // A blank rule is replaced by 5000 and the method returns; writing that text fires the
            // rule's TextChanged handler, which reenters this method and does the calculation with
            // 5000.
            if (string.IsNullOrWhiteSpace(txtReglaDivisionPaquete.Text))
            {
                txtReglaDivisionPaquete.Text = Convert.ToString(5000);
                return;
            }

            try
            {
                // A rule of 0 raises no exception here, because double division gives infinity or
                // NaN instead of throwing, so that result reaches the text box.
                double pesoVolumetrico = (Convert.ToDouble(txtLarge.Text) * Convert.ToDouble(txtHeight.Text) * Convert.ToDouble(txtWidth.Text)) / Convert.ToDouble(txtReglaDivisionPaquete.Text);
                pesoVolumetrico = Math.Round(pesoVolumetrico, 2);
                txtPesoVolumetricoPaquete.Text = Convert.ToString(pesoVolumetrico);
            }
            catch
            {
                // Any parse failure, such as a blank or partly typed dimension, shows 0 instead of
                // raising an error while the user types.
                txtPesoVolumetricoPaquete.Text = "0";
            }
        }

        /// <summary>
        /// Each dimension and the rule recompute the volumetric weight on every change, so the
        /// label always follows the current inputs.
        /// </summary>
        private void txtLargoPaquete_TextChanged(object sender, EventArgs e)
        {
            calcularPesoVolumetrico();
        }

        private void txtAltoPaquete_TextChanged(object sender, EventArgs e)
        {
            calcularPesoVolumetrico();
        }

        private void txtAnchoPaquete_TextChanged(object sender, EventArgs e)
        {
            calcularPesoVolumetrico();
        }

        private void txtReglaDivisionPaquete_TextChanged(object sender, EventArgs e)
        {
            calcularPesoVolumetrico();
        }

        /// <summary>
        /// Adds an additional-service row from the three inputs and then recomputes the total to
        /// pay.
        /// </summary>
        private void btnAgregarSA_Click(object sender, EventArgs e)
        {
            // Validaciones
            if (string.IsNullOrWhiteSpace(cbServicioAdicional.Text) || string.IsNullOrWhiteSpace(txtCantidadSA.Text) || string.IsNullOrWhiteSpace(txtPrecioUnitarioSA.Text))
            {
                MessageBox.Show("Complete los campos obligatorios.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Quantity and price are stored as text in columns 1 and 2, where
            // GetCostoTotalServiciosAdicionales parses them back.
            dgvServiciosAdicionales.Rows.Add(cbServicioAdicional.Text, txtCantidadSA.Text, txtPrecioUnitarioSA.Text);
            SetTotalAPagar();
        }

        /// <summary>
        /// Reads the service id from the text before the first '-' of an "id - name" entry; for "12
        /// - X" the prefix "12 " parses as 12 because trailing whitespace is accepted. The quantity
        /// box then resets to 1 and the price box gets the service's public price.
        /// </summary>
        private void cbServicioAdicional_SelectedIndexChanged(object sender, EventArgs e)
        {
            int serviceId = Convert.ToInt32(cbServicioAdicional.Text.Substring(0, cbServicioAdicional.Text.IndexOf("-")));
            Service service = ctrlService.GetServicioByIdServicio(serviceId);

            txtPrecioUnitarioSA.Text = Convert.ToString(service.PublicPrice);
            txtCantidadSA.Text = "1";
        }

        /// <summary>
        /// Removing a service row changes the sum, so the amount to pay is recomputed.
        /// </summary>
        private void dgvServiciosAdicionales_UserDeletedRow(object sender, DataGridViewRowEventArgs e)
        {
            SetTotalAPagar();
        }

        /// <summary>
        /// Sums quantity × unit price over every row of the additional-services grid. For example
        /// rows (2, 15.50) and (1, 40) give 31 + 40 = 71.
        /// </summary>
        private decimal GetCostoTotalServiciosAdicionales()
        {
            decimal serviciosAdicionalesCosto = 0.0m;

            for (int i = 0; i < dgvServiciosAdicionales.RowCount; i++)
            {
                // Column 1 must hold an integer and column 2 a decimal, as btnAgregarSA_Click
                // writes them.
                int cantidad = Convert.ToInt32(dgvServiciosAdicionales.Rows[i].Cells[1].Value.ToString());
                decimal precio = Convert.ToDecimal(dgvServiciosAdicionales.Rows[i].Cells[2].Value.ToString());
                serviciosAdicionalesCosto += cantidad * precio;
            }

            return serviciosAdicionalesCosto;
        }

        /// <summary>
        /// Tracking number and reference are the only package fields that may be left blank.
        /// </summary>
        private void btnAgregarPaquete_Click(object sender, EventArgs e)
        {
            // Validaciones
            if (string.IsNullOrWhiteSpace(txtPackageQuantity.Text) || string.IsNullOrWhiteSpace(txtWeight.Text) ||
                    string.IsNullOrWhiteSpace(txtLarge.Text) || string.IsNullOrWhiteSpace(txtHeight.Text) ||
                    string.IsNullOrWhiteSpace(txtWidth.Text) || string.IsNullOrWhiteSpace(txtReglaDivisionPaquete.Text) ||
                    string.IsNullOrWhiteSpace(txtDeclaredValue.Text) || string.IsNullOrWhiteSpace(txtPackageContent.Text))
            {
                MessageBox.Show("Complete los campos obligatorios.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Values are added in column order: quantity, weight, length, height, width, division
            // rule, volumetric weight, declared value, content, tracking number, reference. The
            // volumetric weight is copied as currently shown, so its row holds whatever
            // calcularPesoVolumetrico last wrote.
            dgvPackages.Rows.Add(txtPackageQuantity.Text, txtWeight.Text, txtLarge.Text, txtHeight.Text, txtWidth.Text,
                        txtReglaDivisionPaquete.Text, txtPesoVolumetricoPaquete.Text, txtDeclaredValue.Text,
                        txtPackageContent.Text, txtTrackingNumber.Text, txtReference.Text);

            // The label shows the grid's row count after the add.
            lblElementosAgregados.Text = string.Format("Elementos agregados: {0}", dgvPackages.RowCount);
            // The package list changed, so the available services are asked for again.
            GetServiciosDisponibles(false);
        }

        /// <summary>
        /// Keeps the row count label and the available services in step after the user deletes a
        /// package row.
        /// </summary>
        private void dgvServiciosPaqueteria_UserDeletedRow(object sender, DataGridViewRowEventArgs e)
        {
            lblElementosAgregados.Text = string.Format("Elementos agregados: {0}", dgvPackages.RowCount);
            GetServiciosDisponibles(false);
        }
    }
}
