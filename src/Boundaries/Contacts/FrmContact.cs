using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Windows.Forms;
using DrariLix.DAL;
using DrariLix.Models;
using Action = DrariLix.Models.Action;

namespace DrariLix.Boundaries.Contacts
{
    /// <summary>
    /// Datos de un contacto. Dos usos:
    /// - NuevoEnvioGuardar (contacto null) / NuevoEnvioModificar: ventana modal que crea o modifica
    ///   un contacto del catálogo (CtrlContact) y lo devuelve en ReturnContact con DialogResult.OK.
    /// - Modificar: remitente o destinatario de un envío, abierto como ventana hija del MDI. Con
    ///   permitirEdicion = false sólo se consulta; con true se guardan los cambios del destinatario
    ///   del envío (CtrlRecipient), y con asignarContactoExistente = true además se puede copiar
    ///   un contacto del catálogo al destinatario.
    /// </summary>
    public partial class FrmContact : Form
    {
        private const string PAIS_POR_DEFECTO = "MÉXICO (MX)";

        private readonly Action accion;
        private readonly Contact contacto;
        private readonly bool permitirEdicion;
        private readonly bool asignarContactoExistente;
        private CtrlContact ctrlContact = new CtrlContact();

        /// <summary>
        /// Contacto guardado (con su Id) cuando la ventana cierra con DialogResult.OK.
        /// </summary>
        public Contact ReturnContact { get; private set; }

        public FrmContact(Action accion, Contact contacto, bool permitirEdicion, bool asignarContactoExistente = false)
        {
            InitializeComponent();

            this.accion = accion;
            this.contacto = contacto;
            this.permitirEdicion = permitirEdicion;
            this.asignarContactoExistente = asignarContactoExistente;
        }

        private void FrmContact_Load(object sender, EventArgs e)
        {
            foreach (var country in new CtrlPlaceName().GetPaises())
            {
                cbCountry.Items.Add(country.OfficialName);
            }

            if (accion == Action.NuevoEnvioGuardar)
            {
                Text = "Nuevo contacto";
            }
            else if (accion == Action.NuevoEnvioModificar)
            {
                Text = "Modificar contacto";
            }
            else
            {
                Text = permitirEdicion ? "Modificar destinatario del envío" : "Datos del contacto";
            }

            if (contacto != null)
            {
                MostrarContacto(contacto);
            }
            else
            {
                cbCountry.Text = PAIS_POR_DEFECTO;
            }

            btnBuscarContactoExistente.Visible = asignarContactoExistente && permitirEdicion;

            if (!permitirEdicion)
            {
                foreach (TextBox textBox in new TextBox[] { txtContactName, txtCompany, txtGovernmentId, txtTaxpayerId, txtStreetLine1,
                    txtStreetLine2, txtZipCode, txtCity, txtCounty, txtState, txtPhone1, txtExt1, txtPhone2, txtExt2,
                    txtMobilePhone, txtEmail, txtNotes })
                {
                    textBox.ReadOnly = true;
                }
                cbCountry.Enabled = false;
                btnGuardar.Visible = false;
                btnCancelar.Text = "Cerrar";
            }
        }

        private void MostrarContacto(Contact c)
        {
            txtContactName.Text = c.ContactName;
            txtCompany.Text = c.Company;
            txtGovernmentId.Text = c.GovernmentId;
            txtTaxpayerId.Text = c.TaxpayerId;
            txtStreetLine1.Text = c.StreetLine1;
            txtStreetLine2.Text = c.StreetLine2;
            txtZipCode.Text = c.ZipCode;
            txtCity.Text = c.City;
            txtCounty.Text = c.County;
            txtState.Text = c.State;
            cbCountry.Text = c.Country;
            txtPhone1.Text = c.Phone1;
            txtExt1.Text = c.Ext1;
            txtPhone2.Text = c.Phone2;
            txtExt2.Text = c.Ext2;
            txtMobilePhone.Text = c.MobilePhone;
            txtEmail.Text = c.Email;
            txtNotes.Text = c.Notes;
        }

        private Contact LeerContacto()
        {
            Contact c = new Contact();
            c.Id = contacto != null ? contacto.Id : 0;
            c.ContactName = txtContactName.Text.Trim();
            c.Company = txtCompany.Text.Trim();
            c.GovernmentId = txtGovernmentId.Text.Trim();
            c.TaxpayerId = txtTaxpayerId.Text.Trim();
            c.StreetLine1 = txtStreetLine1.Text.Trim();
            c.StreetLine2 = txtStreetLine2.Text.Trim();
            c.ZipCode = txtZipCode.Text.Trim();
            c.City = txtCity.Text.Trim();
            c.County = txtCounty.Text.Trim();
            c.State = txtState.Text.Trim();
            c.Country = cbCountry.Text.Trim();
            c.Phone1 = txtPhone1.Text.Trim();
            c.Ext1 = txtExt1.Text.Trim();
            c.Phone2 = txtPhone2.Text.Trim();
            c.Ext2 = txtExt2.Text.Trim();
            c.MobilePhone = txtMobilePhone.Text.Trim();
            c.Email = txtEmail.Text.Trim();
            c.Notes = txtNotes.Text.Trim();
            c.Enabled = true;
            return c;
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            Contact c = LeerContacto();

            // The Contact model carries the rules (required fields, lengths, phone and e-mail).
            List<ValidationResult> errores = new List<ValidationResult>();
            if (!Validator.TryValidateObject(c, new ValidationContext(c, null, null), errores, true))
            {
                string mensaje = "Corrija los siguientes datos:\n";
                foreach (ValidationResult error in errores)
                {
                    mensaje += "\n- " + error.ErrorMessage;
                }
                MessageBox.Show(mensaje, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            OperationResult result;
            if (accion == Action.NuevoEnvioGuardar)
            {
                result = ctrlContact.InsertContactAndGetId(c);
                result.IsSuccessful = result.Id > 0;
                c.Id = result.Id;
            }
            else if (accion == Action.NuevoEnvioModificar)
            {
                result = ctrlContact.UpdateContact(c);
            }
            else
            {
                // Modificar: the contact is the recipient of a shipment (Recipients table).
                result = new CtrlRecipient().UpdateRecipient(c);
            }

            if (!result.IsSuccessful)
            {
                MessageBox.Show("Ha ocurrido un error al guardar el contacto. " + result.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            ReturnContact = c;

            if (accion == Action.Modificar)
            {
                MessageBox.Show("Los datos del destinatario han sido actualizados exitosamente.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                Close();
            }
            else
            {
                DialogResult = DialogResult.OK;
            }
        }

        private void btnBuscarContactoExistente_Click(object sender, EventArgs e)
        {
            FrmCMContact frmSearchContact = new FrmCMContact(accion);

            if (frmSearchContact.ShowDialog() == DialogResult.OK)
            {
                // The picked contact's data replace the fields; the Id stays the one being edited.
                MostrarContacto(frmSearchContact.ReturnContact);
            }
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void txtSoloNumeros_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }
    }
}
