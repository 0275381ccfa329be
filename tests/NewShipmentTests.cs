/*
 * Drives the new-shipment window the way a clerk would. Open starts it from the main menu, and the
 * helpers fill contacts through their own modal windows, add packages, quote or set a manual cost,
 * and save with F2. Save detects success by the label window that opens next and reads the
 * shipment id from it. Each test then reads the database back through the controllers. Refusals
 * are proven by a 0 id and by counting rows with the GUID-marked notes, which must stay at zero.
 */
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
            // Single fails if the menu opened no new FrmNewShipment or more than one, so the
            // window returned is the one this click created.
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
                // Setting DialogResult on a modal form closes it. If the answer did not close the
                // window, Cancel is forced so the job's ShowDialog returns.
                if (d.DialogResult == DialogResult.None) d.DialogResult = DialogResult.Cancel;
            })));
            if (failure != null) throw new Exception("dialog: " + failure.Message, failure);
            return messages;
        }


        static T F<T>(Form form, string name) => App.Field<T>(form, name);
        static void Set(Form form, string name, string text) => F<Control>(form, name).Text = text;
        static void Pick(Form form, string combo, string startsWith)
        {
            ComboBox cb = F<ComboBox>(form, combo);
            // First throws if no item text starts with the prefix, so a missing catalogue entry
            // fails the test here. Callers pass prefixes such as "22 - " to pick by id.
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
                // The search grid rows carry the Contact object in their Tag, so the row is
                // matched by contact id rather than by the displayed text.
                DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().First(r => ((Contact)r.Tag).Id == contactId);
                // WinForms refuses a hidden cell as CurrentCell, so the first visible cell of the
                // row is used to select it.
                grid.CurrentCell = row.Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                App.Click(d, "btnSeleccionar_Click");
            });
        }

        // Creates a contact through the new-contact window (FrmContact) and returns its name.
        static string NewContact(Form form, string button, string zip, string city, string state, string country)
        {
            // A random eight-character upper-case suffix keeps each created contact's name unique
            // across runs.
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
            // Saving the contact must raise no message box. Any validation message would mean the
            // contact was not created as filled.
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
            // Quotes arrive asynchronously, so the UI queue is pumped with DoEvents every 50 ms
            // until rows appear or 150 seconds pass. On timeout the empty grid is returned and the
            // caller's row lookup fails.
            while (grid.Rows.Count == 0 && watch.Elapsed.TotalSeconds < 150)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }
            return grid;
        }

        static void ChooseService(Form form, string carrier, string service)
        {
            DataGridView grid = F<DataGridView>(form, "dgvServiciosDisponibles");
            // The row is matched on carrier text in column 0 and service text in column 1. First
            // fails the test if the quote list lacks that pair.
            DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().First(r => r.Cells[0].Value.ToString().Contains(carrier) && r.Cells[1].Value.ToString().Contains(service));
            grid.CurrentCell = row.Cells[0];
            // The row-enter handler is called directly with that row's index, so the form applies
            // the chosen carrier and price whether or not setting CurrentCell raised the event.
            App.Call(form, "dgvServiciosDisponibles_RowEnter", grid, new DataGridViewCellEventArgs(0, row.Index));
        }

        static void ManualCost(Form form, string carrier, string service, string cost)
        {
            // Checking the manual-cost box lets the carrier and service be chosen from combos
            // without quoting, which keeps the tests independent of the quoting services.
            F<CheckBox>(form, "cbDefinirCostoManualmente").Checked = true;
            Pick(form, "cbProveedor", carrier);
            Pick(form, "cbServicioPaquete", service);
            Set(form, "txtCostoDelEnvioManual", cost);
            // The carrier whose labels are made next.
            string name = F<ComboBox>(form, "cbProveedor").Text;
            // The carrier combo items read "<id> - <name>", so the text after " - " is the carrier
            // name. For example, "22 - OBRITOR" gives "OBRITOR".
            F<ComboBox>(form, "cbSelectedCarrier").Text = name.Substring(name.IndexOf(" - ") + 3).Trim();
        }

        // F2 saves; returns the messages shown and the id of the saved shipment (0 if none), read
        // from the window that opens next, which is closed.
        static List<string> Save(Form form, out long shipmentId)
        {
            FrmMain main = App.Start();
            // The main window's MDI children are snapshotted before saving, so any window that
            // appears afterwards can be identified as opened by this save.
            var before = main.MdiChildren.ToList();
            // F2 is simulated by calling the key-up handler with the form as sender. Message boxes
            // are answered OK and their texts collected.
            var messages = Dialogs.Run(() => App.Call(form, "FrmNuevoEnvio_KeyUp", form, new KeyEventArgs(Keys.F2)), DialogResult.OK);
            shipmentId = 0;
            foreach (Form next in main.MdiChildren.Where(f => !before.Contains(f)).ToList())
            {
                // Only a label window carries the saved shipment's id. If none opened, shipmentId
                // stays 0, which the refusal checks rely on.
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
                // The count is parameterized on the exact notes text. Because tests append a GUID
                // to their notes, zero rows proves a refused sale wrote nothing.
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
            // The user name gets ten random hex characters after "t6", and the same value builds
            // the e-mail, so repeated runs never clash.
            var subaccount = new Subaccount { UserName = user, Password = "X", Email = user + "@correo.example", PIN = "0000", IsMainSubaccount = true, Enabled = true };
            subaccount.MainContact.Id = 1;
            account.Subaccounts.Add(subaccount);
            Assert.True(new CtrlCorporateAccount().InsertClienteCorporativo(account));
            // The id is read back from the subaccount object after the insert.
            return account.Subaccounts[0].SubaccountId;
        }

        // A national sale Monterrey -> Mexico City (contacts 1 and 2), two packages.
        static FrmNewShipment NationalSale(string notes)
        {
            // Both contacts are picked from the catalogue by name and id. The two packages added
            // give a two-row package grid before any pricing.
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
            // The expected values equal length × height × width / 5000: 40×30×20 = 24000 gives
            // 4.8, and 30×20×10 = 6000 gives 1.2.
            Assert.Equal("4.8", F<Label>(form, "txtPesoVolumetricoPaquete").Text);
            AddPackage(form, "2", "30", "20", "10");
            Assert.Equal("1.2", F<Label>(form, "txtPesoVolumetricoPaquete").Text);
            Assert.Equal(2, F<DataGridView>(form, "dgvPackages").Rows.Count);

            Pick(form, "cbServicioAdicional", "9 - ");
            // Only the integer part is compared, so the check holds whatever decimal digits the
            // form shows for the unit price of additional service 9.
            Assert.Equal("80", F<TextBox>(form, "txtPrecioUnitarioSA").Text.Split('.')[0]);
            App.Click(form, "btnAgregarSA_Click");

            // Database-priced OBRITOR and the REDPACK and ESTAFETA stand-ins quote this route.
            DataGridView services = Quote(form);
            var quoted = services.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value.ToString()).ToList();
            Assert.Contains(quoted, c => c.Contains("OBRITOR"));
            Assert.Contains(quoted, c => c.Contains("REDPACK"));
            Assert.Contains(quoted, c => c.Contains("ESTAFETA"));
            ChooseService(form, "OBRITOR", "NACIONAL ECONÓMICO");
            Assert.Equal("OBRITOR", F<ComboBox>(form, "cbSelectedCarrier").Text);
            Assert.Equal(380m, Convert.ToDecimal(F<Label>(form, "txtTotalAPagar").Text));  // 150 + 150 + 80
            decimal total = Convert.ToDecimal(F<Label>(form, "txtTotalAPagar").Text);

            Pick(form, "cbFormaDePago", "EFECTIVO");
            Set(form, "txtTotalRecibido", "1000");
            // Change is what was received minus the total: 1000 − 380 = 620.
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
            // Weights are sorted before comparing, so the check does not depend on the order in
            // which packages are stored.
            Assert.Equal(new[] { 3m, 2m }, packages.Select(p => p.Weight).OrderByDescending(w => w));
            // Choosing the OBRITOR row must have stored carrier 22 and service 10 on every
            // package.
            Assert.All(packages, p => Assert.Equal(22, p.Service.Carrier.CarrierId));
            Assert.All(packages, p => Assert.Equal(10, p.Service.ServiceId));
            // Assert.Single both checks that exactly one additional service was saved and returns
            // it.
            ValueAddedService vas = Assert.Single(ctrl.GetDetallesServAdicByIdEnvio(id));
            Assert.Equal(9, vas.ServiceId);
            form.Close();
        }

        [Fact]
        public void AnInternationalShipmentIsSavedWithItsCustomsData()
        {
            FrmNewShipment form = Open();
            SearchContact(form, "btnBuscarRemitente_Click", "JUAN PÉREZ", 1);
            string recipient = NewContact(form, "btnNuevoDestinatario_Click", "10001", "NEW YORK", "NEW YORK", "UNITED STATES (US)");
            // A United States recipient switches the declared-value currency label to USD, and the
            // customs value below is expected in that currency.
            Assert.Equal("USD", F<Label>(form, "lblDeclaredValueCurrency").Text);
            AddPackage(form, "4", "40", "30", "20", "100");

            Pick(form, "cbShipmentType", "PRODUCTOS");
            Pick(form, "cbDutiesPaymentType", "DESTINATARIO");
            Set(form, "txtCommodityDescription", "camisas de algodón");
            Set(form, "txtCommodityQuantity", "10");
            Set(form, "txtCommodityWeight", "3");
            Set(form, "txtCommodityUnitPrice", "12");
            Set(form, "txtCommodityHarmonizedCode", "620520");
            App.Click(form, "btnAddCommodityInfo_Click");
            // Customs value is quantity × unit price: 10 × 12 = 120.
            Assert.Equal("120", F<Label>(form, "txtTotalCustomsValue").Text);
            F<CheckBox>(form, "cbUseExternalBrokerage").Checked = true;
            SearchContact(form, "btnSearchBroker_Click", "CARLOS RUIZ", 4);

            // Carrier 5 and service 6 are set manually, so the international sale is saved without
            // quoting.
            ManualCost(form, "5 - ", "6 - ", "1500");
            Pick(form, "cbFormaDePago", "EFECTIVO");
            Set(form, "txtTotalRecibido", "1500");
            var messages = Save(form, out long id);
            Assert.Contains(messages, m => m.Contains("agregado exitosamente"));
            Assert.NotEqual(0, id);

            var ctrl = new CtrlShipment();
            Assert.Equal(recipient, ctrl.GetEnvioByIdEnvio(id).Recipient.ContactName);
            Package package = Assert.Single(ctrl.GetDetallePaquetesByIdEnvio(id));
            Assert.Equal(5, package.Service.Carrier.CarrierId);
            CustomsClearance customs = ctrl.GetCustomsClearanceInfoByShipmentId(id);
            Assert.Equal(120m, customs.CustomsValue.Amount);
            Assert.Equal("USD", customs.CustomsValue.Currency);
            Assert.False(customs.IsDocument);
            Assert.True(customs.ThirdPartyBrokerage);
            Assert.Equal(DutiesPaymentType.RECIPIENT, customs.DutiesPayment.PaymentType);
            Assert.Equal("CARLOS RUIZ", customs.Broker.ContactName);
            Commodity commodity = Assert.Single(customs.Commodities);
            // The description typed in lower case is expected back in upper case.
            Assert.Equal("CAMISAS DE ALGODÓN", commodity.Description);
            Assert.Equal(10m, commodity.Quantity);
            Assert.Equal("620520", commodity.HarmonizedCode);
            form.Close();
        }

        [Fact]
        public void ACorporateSaleOnCreditIsChargedToTheSubaccountAndAnOverdueBillRefusesIt()
        {
            // The subaccount is picked through the corporate-account search window.
            FrmNewShipment form = NationalSale("T6 CREDITO " + Guid.NewGuid());
            RunWith(() => App.Click(form, "btnSearchSubaccount_Click"), d =>
            {
                DataGridView grid = F<DataGridView>(d, "dgvSubaccounts");
                // The subaccount grid is searched by its "Núm. de Cuenta" column for account 1,
                // and that cell is made current before selecting.
                DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().First(r => Convert.ToInt64(r.Cells["Núm. de Cuenta"].Value) == 1);
                grid.CurrentCell = row.Cells["Núm. de Cuenta"];
                App.Click(d, "btnSeleccionar_Click");
            });
            Assert.Equal("1", F<TextBox>(form, "txtSubcountNumber").Text);
            Quote(form);
            ChooseService(form, "OBRITOR", "NACIONAL ECONÓMICO");
            // Account 1's quote replaces the public price, so the same route costs 240 instead of
            // the counter sale's 300.
            Assert.Equal(240m, Convert.ToDecimal(F<Label>(form, "txtTotalAPagar").Text));  // negotiated 120 + 120
            Pick(form, "cbFormaDePago", "CRÉDITO");
            Set(form, "txtTotalRecibido", "0");
            var messages = Save(form, out long id);
            Assert.Contains(messages, m => m.Contains("agregado exitosamente"));
            Shipment saved = new CtrlShipment().GetEnvioByIdEnvio(id);
            Assert.Equal(1, saved.Subaccount.SubaccountId);
            Assert.Equal("CRÉDITO", saved.Payment.PaymentForm);
            Assert.Equal(240m, saved.Payment.TotalAmount.Amount);
            // A credit sale stores the full total with nothing paid, leaving the whole amount
            // charged to the account.
            Assert.Equal(0m, saved.Payment.PaidAmount.Amount);
            Assert.Contains(new CtrlShipment().GetShipmentsBySubaccountId(1), s => s.ShipmentId == id);
            form.Close();

            // A credit account of its own with a bill ten days overdue.
            long subaccount = NewSubaccount(30);
            // The bill was issued 40 days ago and fell due 10 days ago, so it is overdue on the
            // new account when the next credit sale is saved.
            var bill = new Bill { TaxpayerId = "XAXX010101000", ExternalCfdiId = Guid.NewGuid().ToString(), BillType = "FACTURA", DateOfIssue = DateTime.Now.AddDays(-40), DueDate = DateTime.Now.AddDays(-10), CfdiUse = "G03", Notes = "" };
            bill.OriginalAmountBilled.PaymentDate = bill.DateOfIssue;
            bill.OriginalAmountBilled.PaymentForm = "99";
            bill.OriginalAmountBilled.PaymentMethod = "PPD";
            bill.OriginalAmountBilled.TotalAmount.Amount = 1000m;
            bill.OriginalAmountBilled.TotalAmount.Currency = "MXN";
            bill.RelatedSubaccount.SubaccountId = subaccount;
            Assert.True(new CtrlBill().InsertBill(bill).IsSuccessful);

            string notes = "T6 VENCIDA " + Guid.NewGuid();
            form = NationalSale(notes);
            // The account number is typed rather than searched, and a manual cost is used, so the
            // only thing that can refuse the sale is the overdue bill.
            Set(form, "txtSubcountNumber", subaccount.ToString());
            ManualCost(form, "22 - ", "10 - ", "300");
            Pick(form, "cbFormaDePago", "CRÉDITO");
            Set(form, "txtTotalRecibido", "0");
            messages = Save(form, out id);
            Assert.Contains(messages, m => m.Contains("facturas vencidas"));
            // A 0 id means no label window opened, and the notes count confirms no shipment row
            // was written.
            Assert.Equal(0, id);
            Assert.Equal(0, CountShipmentsWithNotes(notes));
            form.Close();
        }

        [Fact]
        public void APrepaidDepositPaysForASaleAndTooSmallABalanceRefusesTheNext()
        {
            long subaccount = NewSubaccount(-2);

            // The deposit, from the sale window's button (FrmAbonoCreditoPrepago).
            FrmNewShipment form = NationalSale("T6 PREPAGO " + Guid.NewGuid());
            Set(form, "txtSubcountNumber", subaccount.ToString());
            var messages = RunWith(() => App.Click(form, "btnAddPrepaidCredit_Click"), d =>
            {
                // The button must open the deposit window. If not, the failure is raised after the
                // window is closed.
                Assert.IsType<FrmAbonoCreditoPrepago>(d);
                Set(d, "txtAmount", "500");
                Pick(d, "cbFormaDePago", "EFECTIVO");
                App.Click(d, "btnAceptar_Click");
            });
            Assert.Contains(messages, m => m.Contains("abonado exitosamente"));
            var ledger = new CtrlAccountStatement();
            // The account's ledger movements in MXN must sum to exactly the 500 deposited, since
            // the account is new.
            Assert.Equal(500m, ledger.GetAccountStatementBySubaccountIdAndCurrency(subaccount, "MXN", true).Sum(m => m.TransactionMoney.Amount));

            // A sale of 300 with the generic label is charged to the balance (the amount received
            // is the amount taken from it).
            ManualCost(form, "-1 - ", "10 - ", "300");
            Pick(form, "cbFormaDePago", "CRÉDITO PREPAGO");
            Set(form, "txtTotalRecibido", "300");
            messages = Save(form, out long id);
            Assert.Contains(messages, m => m.Contains("agregado exitosamente"));
            // Exactly one ledger movement is tied to this shipment. It is a negative shipping fee
            // of 300, taking the balance from 500 to 200.
            AccountStatement charge = Assert.Single(ledger.GetAccountStatementBySubaccountIdAndCurrency(subaccount, "MXN", true), m => m.ShipmentId == id);
            Assert.Equal(-300m, charge.TransactionMoney.Amount);
            Assert.Equal(AccountStatementTransactionType.SHIPPING_FEE, charge.TransactionType);
            Assert.Equal("CRÉDITO PREPAGO", new CtrlShipment().GetEnvioByIdEnvio(id).Payment.PaymentForm);
            // Picking carrier -1 in the manual cost is stored as is on both packages.
            Assert.Equal(new[] { -1, -1 }, new CtrlShipment().GetDetallePaquetesByIdEnvio(id).Select(p => p.Service.Carrier.CarrierId));
            form.Close();

            // The next sale of 300 finds only 200 left.
            string notes = "T6 SIN SALDO " + Guid.NewGuid();
            form = NationalSale(notes);
            Set(form, "txtSubcountNumber", subaccount.ToString());
            ManualCost(form, "22 - ", "10 - ", "300");
            Pick(form, "cbFormaDePago", "CRÉDITO PREPAGO");
            Set(form, "txtTotalRecibido", "300");
            messages = Save(form, out id);
            // A second sale of 300 against the remaining 200 must be refused for lack of credit,
            // leaving no shipment and the balance unchanged at 200.
            Assert.Contains(messages, m => m.Contains("no posee suficiente crédito"));
            Assert.Equal(0, CountShipmentsWithNotes(notes));
            Assert.Equal(200m, ledger.GetAccountStatementBySubaccountIdAndCurrency(subaccount, "MXN", true).Sum(m => m.TransactionMoney.Amount));
            form.Close();
        }

        [Fact]
        public void ASaleWithoutRecipientOrAPackageWithoutWeightIsRefused()
        {
            string notes = "T6 SIN DESTINATARIO " + Guid.NewGuid();
            FrmNewShipment form = Open();
            SearchContact(form, "btnBuscarRemitente_Click", "JUAN PÉREZ", 1);
            AddPackage(form, "3", "40", "30", "20");
            Set(form, "txtObservaciones", notes);
            ManualCost(form, "22 - ", "10 - ", "300");
            Pick(form, "cbFormaDePago", "EFECTIVO");
            Set(form, "txtTotalRecibido", "300");
            // The sale has a sender, a package and a cost but no recipient, and the only message
            // must be the required-fields error.
            var messages = Save(form, out long id);
            Assert.Equal(new[] { "Error: Complete los campos obligatorios." }, messages);
            Assert.Equal(0, CountShipmentsWithNotes(notes));

            // An empty weight must be refused with the same message, and the package grid keeps
            // its single earlier row.
            var packageMessages = Dialogs.Run(() => AddPackage(form, "", "40", "30", "20"));
            Assert.Equal(new[] { "Error: Complete los campos obligatorios." }, packageMessages);
            Assert.Equal(1, F<DataGridView>(form, "dgvPackages").Rows.Count);
            form.Close();
        }

        // ---------- rules under the jobs ----------

        [Fact]
        public void TheCouponDiscountsTheWholeSubtotalAndTheBalanceDueFollowsTheAmountReceived()
        {
            FrmNewShipment form = Open();
            ManualCost(form, "22 - ", "10 - ", "200");
            Pick(form, "cbServicioAdicional", "7 - ");
            Set(form, "txtCantidadSA", "2");
            Set(form, "txtPrecioUnitarioSA", "15.50");
            App.Click(form, "btnAgregarSA_Click");
            // Subtotal is the manual cost plus the additional services: 200 + 2 × 15.50 = 231.
            Assert.Equal(231m, Convert.ToDecimal(F<Label>(form, "txtSubtotal").Text));
            Set(form, "txtDiscountCode", "PROMO10");
            // The code PROMO10 is expected to take 10% of the whole subtotal: 231 × 0.10 = 23.1,
            // leaving a total of 207.9.
            Assert.Equal(23.1m, Convert.ToDecimal(F<Label>(form, "txtDiscount").Text));
            Assert.Equal(207.9m, Convert.ToDecimal(F<Label>(form, "txtTotalAPagar").Text));
            Set(form, "txtTotalRecibido", "200");
            // Receiving 200 of 207.9 leaves 7.9 due, compared to two decimal places. Change stays
            // 0 because less than the total was received.
            Assert.Equal(7.9m, Convert.ToDecimal(F<Label>(form, "txtSaldoPorPagar").Text), 2);
            Assert.Equal(0m, Convert.ToDecimal(F<Label>(form, "txtCambio").Text));
            Set(form, "txtDiscountCode", "OTRO");
            // An unrecognized code removes the discount and the total returns to the full 231.
            Assert.Equal(231m, Convert.ToDecimal(F<Label>(form, "txtTotalAPagar").Text));
            form.Close();
        }

        [Fact]
        public void ThePaymentFormMustMatchTheKindOfAccount()
        {
            string notes = "T6 FORMA " + Guid.NewGuid();
            FrmNewShipment form = NationalSale(notes);
            ManualCost(form, "22 - ", "10 - ", "300");
            Set(form, "txtTotalRecibido", "0");

            // Each save below must be refused. The window's state carries from one step to the
            // next, so the order matters: cash with 0 received falls short, and credit without an
            // account asks for one.
            Pick(form, "cbFormaDePago", "EFECTIVO");
            Assert.Contains(Save(form, out _), m => m.Contains("El total recibido es menor"));
            Pick(form, "cbFormaDePago", "CRÉDITO");
            Assert.Contains(Save(form, out _), m => m.Contains("Ingrese el número de cuenta"));
            Set(form, "txtSubcountNumber", "2");
            // Account 2 is refused for credit, and account 1 is refused for prepaid credit. Yet
            // account 2 accepts only prepaid credit, so a form still to be defined is refused too.
            Assert.Contains(Save(form, out _), m => m.Contains("no es una cuenta con crédito autorizado"));
            Set(form, "txtSubcountNumber", "1");
            Set(form, "txtTotalRecibido", "300");
            Pick(form, "cbFormaDePago", "CRÉDITO PREPAGO");
            Assert.Contains(Save(form, out _), m => m.Contains("no es una cuenta de crédito prepago"));
            Set(form, "txtSubcountNumber", "2");
            Pick(form, "cbFormaDePago", "POR DEFINIR");
            Assert.Contains(Save(form, out _), m => m.Contains("únicamente acepta como forma de pago CRÉDITO PREPAGO"));
            // None of the five refused saves may have written a shipment with this test's notes.
            Assert.Equal(0, CountShipmentsWithNotes(notes));
            form.Close();
        }
    }
}
