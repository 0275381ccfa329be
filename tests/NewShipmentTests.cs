using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using DrariLix.Boundaries;
using DrariLix.Boundaries.AbonosBoundary;
using DrariLix.Boundaries.Contacts;
using DrariLix.Boundaries.CorporateAccounts;
using DrariLix.Boundaries.EnviosBoundary;
using DrariLix.DAL;
using DrariLix.Models;
using MySql.Data.MySqlClient;
using Xunit;
using Label = System.Windows.Forms.Label;

namespace DrariLix.Tests
{
    // Menu Envíos > Nuevo envío (FrmNewShipment): the counter sale, the international sale, the
    // corporate sales on credit and prepaid credit, and the mistakes the form refuses.
    public class NewShipmentTests
    {
        // ---------- helpers ----------

        static FrmNewShipment Open()
        {
            FrmMain main = App.Start();
            var before = main.MdiChildren.ToList();
            App.Click(main, "menuNuevoEnvio_Click");
            return main.MdiChildren.OfType<FrmNewShipment>().Single(f => !before.Contains(f));
        }

        static T F<T>(Form form, string name) => App.Field<T>(form, name);
        static void Set(Form form, string name, string text) => F<Control>(form, name).Text = text;
        static void Pick(Form form, string combo, string startsWith)
        {
            ComboBox cb = F<ComboBox>(form, combo);
            cb.SelectedItem = cb.Items.Cast<object>().First(i => i.ToString().StartsWith(startsWith));
        }

        // Picks a contact of the catalogue through the search window (FrmCMContact).
        static void SearchContact(Form form, string button, string name, long contactId)
        {
            Dialogs.Run(() => App.Click(form, button), onDialog: d =>
            {
                Set(d, "txtBuscar", name);
                App.Click(d, "btnBuscar_Click");
                DataGridView grid = F<DataGridView>(d, "dgvContacts");
                DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().First(r => ((Contact)r.Tag).Id == contactId);
                grid.CurrentCell = row.Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                App.Click(d, "btnSeleccionar_Click");
            });
        }

        // Creates a contact through the new-contact window (FrmContact) and returns its name.
        static string NewContact(Form form, string button, string zip, string city, string state, string country)
        {
            string name = "PRUEBA " + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper();
            var messages = Dialogs.Run(() => App.Click(form, button), onDialog: d =>
            {
                Set(d, "txtContactName", name);
                Set(d, "txtStreetLine1", "CALLE 1");
                Set(d, "txtStreetLine2", "CENTRO");
                Set(d, "txtZipCode", zip);
                Set(d, "txtCity", city);
                Set(d, "txtState", state);
                Set(d, "cbCountry", country);
                Set(d, "txtPhone1", "5511112222");
                Set(d, "txtEmail", "prueba@correo.example");
                App.Click(d, "btnGuardar_Click");
            });
            Assert.Empty(messages);
            return name;
        }

        static void AddPackage(Form form, string weight, string length, string height, string width, string declaredValue = "0")
        {
            Set(form, "txtPackageQuantity", "1");
            Set(form, "txtWeight", weight);
            Set(form, "txtLarge", length);
            Set(form, "txtHeight", height);
            Set(form, "txtWidth", width);
            Set(form, "txtDeclaredValue", declaredValue);
            Set(form, "txtPackageContent", "ROPA");
            App.Click(form, "btnAgregarPaquete_Click");
        }

        // "Obtener servicios": the quotations arrive asynchronously.
        static DataGridView Quote(Form form)
        {
            DataGridView grid = F<DataGridView>(form, "dgvServiciosDisponibles");
            App.Click(form, "btnObtenerServicios_Click");
            var watch = Stopwatch.StartNew();
            while (grid.Rows.Count == 0 && watch.Elapsed.TotalSeconds < 60)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }
            return grid;
        }

        static void ChooseService(Form form, string carrier, string service)
        {
            DataGridView grid = F<DataGridView>(form, "dgvServiciosDisponibles");
            DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().First(r => r.Cells[0].Value.ToString().Contains(carrier) && r.Cells[1].Value.ToString().Contains(service));
            grid.CurrentCell = row.Cells[0];
            App.Call(form, "dgvServiciosDisponibles_RowEnter", grid, new DataGridViewCellEventArgs(0, row.Index));
        }

        static void ManualCost(Form form, string carrier, string service, string cost)
        {
            F<CheckBox>(form, "cbDefinirCostoManualmente").Checked = true;
            Pick(form, "cbProveedor", carrier);
            Pick(form, "cbServicioPaquete", service);
            Set(form, "txtCostoDelEnvioManual", cost);
        }

        // F2 saves; returns the messages shown and the id of the saved shipment (0 if none), read
        // from the window that opens next, which is closed.
        static List<string> Save(Form form, out long shipmentId)
        {
            FrmMain main = App.Start();
            var before = main.MdiChildren.ToList();
            var messages = Dialogs.Run(() => App.Call(form, "FrmNuevoEnvio_KeyUp", form, new KeyEventArgs(Keys.F2)), DialogResult.OK);
            shipmentId = 0;
            foreach (Form next in main.MdiChildren.Where(f => !before.Contains(f)).ToList())
            {
                if (next is FrmGenerarGuias)
                    shipmentId = App.Field<long>(next, "shipmentId");
                next.Close();
            }
            return messages;
        }

        static long CountShipmentsWithNotes(string notes)
        {
            using (MySqlConnection connection = CtrlBase.GetConnection())
            {
                connection.Open();
                var command = new MySqlCommand("SELECT COUNT(*) FROM Shipments WHERE Notes = @Notes", connection);
                command.Parameters.AddWithValue("@Notes", notes);
                return Convert.ToInt64(command.ExecuteScalar());
            }
        }

        // A corporate account of its own (office 1, contact 1) so that its bills and balance are
        // this test's only.
        static long NewSubaccount(int creditDays)
        {
            var account = new CorporateAccount { MonthlyVolumeAgreed = 1, OfficeId = 1, CreditDays = creditDays };
            string user = "t6" + Guid.NewGuid().ToString("N").Substring(0, 10);
            var subaccount = new Subaccount { UserName = user, Password = "X", Email = user + "@correo.example", PIN = "0000", IsMainSubaccount = true, Enabled = true };
            subaccount.MainContact.Id = 1;
            account.Subaccounts.Add(subaccount);
            Assert.True(new CtrlCorporateAccount().InsertClienteCorporativo(account));
            return account.Subaccounts[0].SubaccountId;
        }

        // A national sale Monterrey -> Mexico City (contacts 1 and 2), two packages.
        static FrmNewShipment NationalSale(string notes)
        {
            FrmNewShipment form = Open();
            SearchContact(form, "btnBuscarRemitente_Click", "JUAN PÉREZ", 1);
            SearchContact(form, "btnBuscarDestinatario_Click", "MARÍA LÓPEZ", 2);
            AddPackage(form, "3", "40", "30", "20");
            AddPackage(form, "2", "30", "20", "10");
            Set(form, "txtObservaciones", notes);
            return form;
        }

        // ---------- jobs ----------

        [Fact]
        public void ACounterSaleIsQuotedPaidInCashAndSaved()
        {
            FrmNewShipment form = Open();
            SearchContact(form, "btnBuscarRemitente_Click", "JUAN PÉREZ", 1);
            string recipient = NewContact(form, "btnNuevoDestinatario_Click", "06600", "CIUDAD DE MÉXICO", "CIUDAD DE MÉXICO", "MÉXICO (MX)");
            Assert.Equal("JUAN PÉREZ", F<TextBox>(form, "txtNombreRemitente").Text);
            Assert.Equal(recipient, F<TextBox>(form, "txtNombreDestinatario").Text);

            AddPackage(form, "3", "40", "30", "20");
            Assert.Equal("4.8", F<Label>(form, "txtPesoVolumetricoPaquete").Text);
            AddPackage(form, "2", "30", "20", "10");
            Assert.Equal("1.2", F<Label>(form, "txtPesoVolumetricoPaquete").Text);
            Assert.Equal(2, F<DataGridView>(form, "dgvPackages").Rows.Count);

            Pick(form, "cbServicioAdicional", "9 - ");
            Assert.Equal("80", F<TextBox>(form, "txtPrecioUnitarioSA").Text.Split('.')[0]);
            App.Click(form, "btnAgregarSA_Click");

            DataGridView services = Quote(form);
            var carriers = services.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value + " | " + r.Cells[1].Value + " | " + r.Cells[3].Value).ToList();
            Console.WriteLine("quoted: " + string.Join("; ", carriers));
            ChooseService(form, "OBRITOR", "NACIONAL ECONÓMICO");
            Assert.Equal("OBRITOR", F<ComboBox>(form, "cbSelectedCarrier").Text);
            decimal total = Convert.ToDecimal(F<Label>(form, "txtTotalAPagar").Text);

            Pick(form, "cbFormaDePago", "EFECTIVO");
            Set(form, "txtTotalRecibido", "1000");
            Assert.Equal(1000 - total, Convert.ToDecimal(F<Label>(form, "txtCambio").Text));

            var messages = Save(form, out long id);
            Assert.Contains(messages, m => m.Contains("agregado exitosamente"));
            Assert.NotEqual(0, id);

            var ctrl = new CtrlShipment();
            Shipment saved = ctrl.GetEnvioByIdEnvio(id);
            Assert.Equal("JUAN PÉREZ", saved.Sender.ContactName);
            Assert.Equal(recipient, saved.Recipient.ContactName);
            Assert.Equal("EFECTIVO", saved.Payment.PaymentForm);
            Assert.Equal(total, saved.Payment.TotalAmount.Amount);
            Assert.Equal(total, saved.Payment.PaidAmount.Amount);
            List<Package> packages = ctrl.GetDetallePaquetesByIdEnvio(id);
            Assert.Equal(new[] { 3m, 2m }, packages.Select(p => p.Weight).OrderByDescending(w => w));
            Assert.All(packages, p => Assert.Equal(22, p.Service.Carrier.CarrierId));
            Assert.All(packages, p => Assert.Equal(10, p.Service.ServiceId));
            ValueAddedService vas = Assert.Single(ctrl.GetDetallesServAdicByIdEnvio(id));
            Assert.Equal(9, vas.ServiceId);
            form.Close();
        }
    }
}
