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
using Action = System.Action;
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

        // Answers a modal window; a failure closes it and is raised after the job, instead of
        // leaving the window open.
        static List<string> RunWith(Action job, Action<Form> answer, DialogResult messageAnswer = DialogResult.OK)
        {
            Exception failure = null;
            // The answer runs as a posted message, not inside the timer tick, so that the message
            // boxes it opens are answered too.
            var messages = Dialogs.Run(() => job(), messageAnswer, d => d.BeginInvoke(new Action(() =>
            {
                try { answer(d); }
                catch (Exception e) { failure = failure ?? e; }
                if (d.DialogResult == DialogResult.None) d.DialogResult = DialogResult.Cancel;
            })));
            if (failure != null) throw new Exception("dialog: " + failure.Message, failure);
            return messages;
        }

        static void Step(string text) => System.IO.File.AppendAllText("/tmp/t6steps.log", DateTime.Now.ToString("HH:mm:ss ") + text + "\n");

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
            RunWith(() => App.Click(form, button), d =>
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
            var messages = RunWith(() => App.Click(form, button), d =>
            {
                Set(d, "txtContactName", name);
                Set(d, "txtStreetLine1", "CALLE 1");
                Set(d, "txtStreetLine2", "CENTRO");
                Set(d, "txtZipCode", zip);
                Set(d, "txtCity", city);
                Set(d, "txtCounty", city);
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

        [Fact]
        public void Diag()
        {
            FrmNewShipment form = NationalSale("diag");
            Console.WriteLine("ctx: " + System.Threading.SynchronizationContext.Current);
            Shipment shipment = (Shipment)App.Call(form, "GetShipment", false);
            var cot = new DrariLix.Utilities.Cotizador();
            var one = cot.GetQuotationsOfCarriers(shipment, new List<Carrier> { new Carrier { CarrierId = 22, CarrierName = "OBRITOR" } });
            Console.WriteLine("obritor: " + one.Count + " " + string.Join(";", one.Select(q => q.QuotedService.ServiceName + "=" + q.QuotedService.PublicPrice)));
            var all = cot.GetQuotationsOfAllCarriers(shipment, new Progress<int>(p => { })).Result;
            Console.WriteLine("all: " + all.Count + " " + string.Join(";", all.Select(q => q.QuotedService.Carrier.CarrierName + "/" + q.QuotedService.ServiceName + "=" + q.QuotedService.PublicPrice)));
        }

        // ---------- jobs ----------

        [Fact]
        public void ACounterSaleIsQuotedPaidInCashAndSaved()
        {
            FrmNewShipment form = Open();
            Step("job1 1");
            SearchContact(form, "btnBuscarRemitente_Click", "JUAN PÉREZ", 1);
            Step("job1 2");
            string recipient = NewContact(form, "btnNuevoDestinatario_Click", "06600", "CIUDAD DE MÉXICO", "CIUDAD DE MÉXICO", "MÉXICO (MX)");
            Step("job1 3");
            Assert.Equal("JUAN PÉREZ", F<TextBox>(form, "txtNombreRemitente").Text);
            Step("job1 4");
            Assert.Equal(recipient, F<TextBox>(form, "txtNombreDestinatario").Text);
            Step("job1 5");

            AddPackage(form, "3", "40", "30", "20");
            Step("job1 6");
            Assert.Equal("4.8", F<Label>(form, "txtPesoVolumetricoPaquete").Text);
            Step("job1 7");
            AddPackage(form, "2", "30", "20", "10");
            Step("job1 8");
            Assert.Equal("1.2", F<Label>(form, "txtPesoVolumetricoPaquete").Text);
            Step("job1 9");
            Assert.Equal(2, F<DataGridView>(form, "dgvPackages").Rows.Count);
            Step("job1 10");

            Pick(form, "cbServicioAdicional", "9 - ");
            Step("job1 11");
            Assert.Equal("80", F<TextBox>(form, "txtPrecioUnitarioSA").Text.Split('.')[0]);
            Step("job1 12");
            App.Click(form, "btnAgregarSA_Click");
            Step("job1 13");

            DataGridView services = Quote(form);
            Step("job1 14");
            var carriers = services.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value + " | " + r.Cells[1].Value + " | " + r.Cells[3].Value).ToList();
            Step("job1 15");
            Console.WriteLine("quoted: " + string.Join("; ", carriers));
            Step("job1 16");
            ChooseService(form, "OBRITOR", "NACIONAL ECONÓMICO");
            Step("job1 17");
            Assert.Equal("OBRITOR", F<ComboBox>(form, "cbSelectedCarrier").Text);
            Step("job1 18");
            decimal total = Convert.ToDecimal(F<Label>(form, "txtTotalAPagar").Text);
            Step("job1 19");

            Pick(form, "cbFormaDePago", "EFECTIVO");
            Step("job1 20");
            Set(form, "txtTotalRecibido", "1000");
            Step("job1 21");
            Assert.Equal(1000 - total, Convert.ToDecimal(F<Label>(form, "txtCambio").Text));
            Step("job1 22");

            var messages = Save(form, out long id);
            Step("job1 23");
            Assert.Contains(messages, m => m.Contains("agregado exitosamente"));
            Step("job1 24");
            Assert.NotEqual(0, id);
            Step("job1 25");

            var ctrl = new CtrlShipment();
            Step("job1 26");
            Shipment saved = ctrl.GetEnvioByIdEnvio(id);
            Step("job1 27");
            Assert.Equal("JUAN PÉREZ", saved.Sender.ContactName);
            Step("job1 28");
            Assert.Equal(recipient, saved.Recipient.ContactName);
            Step("job1 29");
            Assert.Equal("EFECTIVO", saved.Payment.PaymentForm);
            Step("job1 30");
            Assert.Equal(total, saved.Payment.TotalAmount.Amount);
            Step("job1 31");
            Assert.Equal(total, saved.Payment.PaidAmount.Amount);
            Step("job1 32");
            List<Package> packages = ctrl.GetDetallePaquetesByIdEnvio(id);
            Step("job1 33");
            Assert.Equal(new[] { 3m, 2m }, packages.Select(p => p.Weight).OrderByDescending(w => w));
            Step("job1 34");
            Assert.All(packages, p => Assert.Equal(22, p.Service.Carrier.CarrierId));
            Step("job1 35");
            Assert.All(packages, p => Assert.Equal(10, p.Service.ServiceId));
            Step("job1 36");
            ValueAddedService vas = Assert.Single(ctrl.GetDetallesServAdicByIdEnvio(id));
            Step("job1 37");
            Assert.Equal(9, vas.ServiceId);
            Step("job1 38");
            form.Close();
            Step("job1 39");
        }
    }
}
