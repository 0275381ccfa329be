using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DrariLix.DAL;
using DrariLix.Models;
using Action = DrariLix.Models.Action;

namespace DrariLix.Boundaries.Contacts
{
    /// <summary>
    /// Búsqueda de contactos del catálogo (CtrlContact.GetContactsByFilter). Se abre como ventana
    /// modal; el contacto elegido queda en ReturnContact con DialogResult.OK.
    /// </summary>
    public partial class FrmCMContact : Form
    {
        private readonly Action accion;
        private CtrlContact ctrlContact = new CtrlContact();

        /// <summary>
        /// Contacto elegido cuando la ventana cierra con DialogResult.OK.
        /// </summary>
        public Contact ReturnContact { get; private set; }

        public FrmCMContact(Action accion)
        {
            InitializeComponent();

            this.accion = accion;
            // The texts are the filters CtrlContact.GetContactsByFilter accepts.
            cbFiltro.Text = "Nombre";
        }

        private void btnBuscar_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(txtBuscar.Text))
            {
                MessageBox.Show("Ingrese el texto a buscar.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            Cursor = Cursors.WaitCursor;
            List<Contact> contacts = ctrlContact.GetContactsByFilter(cbFiltro.Text, "%" + txtBuscar.Text.Trim() + "%");
            dgvContacts.Rows.Clear();
            foreach (Contact contact in contacts)
            {
                int index = dgvContacts.Rows.Add(contact.Id, contact.ContactName, contact.Company, contact.StreetLine1, contact.StreetLine2,
                    contact.ZipCode, contact.City, contact.State, contact.Country, contact.Phone1, contact.Email);
                dgvContacts.Rows[index].Tag = contact;
            }
            lblResultados.Text = string.Format("Contactos encontrados: {0}", contacts.Count);
            Cursor = Cursors.Default;
        }

        private void txtBuscar_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true;
                btnBuscar_Click(sender, e);
            }
        }

        private void btnSeleccionar_Click(object sender, EventArgs e)
        {
            if (dgvContacts.CurrentRow == null)
            {
                MessageBox.Show("Seleccione un contacto para continuar.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            ReturnContact = (Contact)dgvContacts.CurrentRow.Tag;
            DialogResult = DialogResult.OK;
        }

        private void dgvContacts_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex > -1)
            {
                btnSeleccionar_Click(sender, e);
            }
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
