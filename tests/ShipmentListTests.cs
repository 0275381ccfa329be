/*
 * Drives the shipment list window end to end through the main window's menu handlers. Each test
 * inserts its own shipments through CtrlShipment, all with one unique tag as the sender's name. It
 * opens a list, filters on that tag, selects rows and invokes click handlers by name, then checks
 * the grid, the texts of the dialogs raised and what CtrlShipment reads back from the database.
 * Dialogs are answered through Dialogs.Run, and Run and Later are used where a dialog's controls
 * must be filled before it closes. Each test ends in CloseAll inside finally, so its windows are
 * closed even when an assertion fails.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DrariLix.Boundaries;
using DrariLix.Boundaries.Contacts;
using DrariLix.Boundaries.CorporateAccounts;
using DrariLix.Boundaries.EnviosBoundary;
using DrariLix.Boundaries.Facturacion;
using DrariLix.Boundaries.Reports;
using DrariLix.DAL;
using DrariLix.Models;
using MySql.Data.MySqlClient;
using Xunit;
using WinLabel = System.Windows.Forms.Label;

namespace DrariLix.Tests
{
    // Envíos > Listado de Guías, Clientes mostrador, Cuentas corporativas and the invoicing mode:
    // FrmCMEnvio as FrmMain opens it, on shipments that each test creates for office 1 today.
    public class ShipmentListTests
    {
        // ---------- helpers ----------

        static readonly CtrlShipment Ctrl = new CtrlShipment();

        /// <summary>
        /// Tag: the prefix, the label and the tick count from its ninth digit on. Dropping the
        /// leading digits keeps the tag short, while the fast-changing low digits differ between
        /// calls made at different ticks. The label is kept as given, quotes and percent signs
        /// included, so filters are exercised with those characters.
        /// </summary>
        static string Tag(string what)
        {
            return "T7 " + what + " " + DateTime.Now.Ticks.ToString().Substring(8);
        }

        // A shipment sold today by admin (office 1), from a copy of seed contact 1 to seed contact 2;
        // the sender's name carries a tag that the tests filter on.
        static long NewShipment(string senderName, long subaccountId = -1, decimal price = 150m, int carrierId = 4,
            string tracking = "", bool enabled = true, bool pickedUp = false, decimal paid = 0m, ValueAddedService extra = null,
            AccountStatement ledger = null)
        {
            // The sender's name is overwritten on the fetched contact before the insert, so every
            // shipment a test makes with one tag is found by filtering "Nombre del Remitente" on
            // that tag, and by nothing else.
            CtrlContact contacts = new CtrlContact();
            Shipment shipment = new Shipment();
            shipment.Sender = contacts.GetContactByContactId(1);
            shipment.Sender.ContactName = senderName;
            shipment.Recipient = contacts.GetContactByContactId(2);
            // -1 is the default for "no subaccount". The summary test puts -1 shipments in the
            // walk-in list and subaccount 1 shipments in the corporate list, and the modify test
            // reads -1 back after saving.
            shipment.Subaccount.SubaccountId = subaccountId;
            shipment.User.UserName = "admin";
            shipment.ShipmentDate = DateTime.Now;
            // Paid defaults to 0, so the whole total is owed. For example, price 120 with paid 20
            // leaves the 100 balance that the walk-in summary shows.
            shipment.Payment.PaidAmount.Amount = paid;
            shipment.Payment.PaymentForm = "EFECTIVO";
            shipment.Notes = "";
            shipment.Enabled = enabled;
            // Declared and documented figures are set alike (2 kg, 20 x 15 x 10 cm, documented
            // price equal to the price). The cancel test relies on this when it expects a restored
            // ledger charge equal to the price.
            Package package = new Package { TrackingNumber = tracking, Weight = 2, Length = 20, Height = 10, Width = 15, Content = "DOCUMENTOS", Reference = "", ReceivedBy = "", IsPickedUp = pickedUp, TaxRate = 0.16m };
            package.Service.ServiceId = 10;
            package.Service.Carrier.CarrierId = carrierId;
            package.PublicPrice.Amount = price;
            package.PurchasePrice.Amount = price / 2;
            package.DeclaredValue.Currency = "MXN";
            package.DocumentedWeight = 2; package.DocumentedLength = 20; package.DocumentedHeight = 10; package.DocumentedWidth = 15;
            package.DocumentedPublicPrice.Amount = price;
            package.DeliveryDate = new DateTime(2000, 1, 1);
            // Each shipment built here has exactly one package. PackageOf reads index 0, and the
            // merge test expects two packages on the survivor after joining two shipments.
            shipment.Packages.Add(package);
            if (extra != null)
                shipment.ValueAddedServices.Add(extra);
            // The total is computed by the model from the package and any added service before the
            // insert. The merge test later expects the survivor's total to be the sum of both, 100
            // + 50 = 150.
            shipment.Payment.TotalAmount.Amount = shipment.CalculateTotalAmountOfShipment();
            // When a ledger entry is passed, it is filled as a shipping-fee charge on the same
            // subaccount for minus the price. For a 180 shipment, LedgerAmount reads -180 until a
            // cancel sets it to 0.
            if (ledger != null)
            {
                ledger.SubaccountId = subaccountId;
                ledger.Date = DateTime.Now;
                ledger.TransactionMoney.Amount = -price;
                ledger.TransactionMoney.Currency = "MXN";
                ledger.TaxRate = 0.16m;
                ledger.IsANationalTransaction = true;
                ledger.TransactionType = AccountStatementTransactionType.SHIPPING_FEE;
                ledger.Notes = ""; ledger.PaymentForm = "";
                ledger.CreatedByUser.UserName = "admin"; ledger.VendorUser.UserName = "admin";
            }
            // The insert's failure message becomes the assertion message. The returned Id is the
            // ticket number the grid shows under "Núm. Ticket" and that the Ctrl getters take.
            OperationResult result = Ctrl.InsertShipment(shipment, null, ledger);
            Assert.True(result.IsSuccessful, result.Message);
            return result.Id;
        }

        // Opens the list from FrmMain's menu and searches today's shipments (the Buscar button).
        static FrmCMEnvio Open(string menuHandler)
        {
            // The main window is reached through App.Start, as Child and CloseAll also do. The
            // list opened by the menu handler is then looked up among its MDI children.
            FrmMain main = App.Start();
            // the main window is up while the user works, so the windows it opens load
            main.Show();
            App.Click(main, menuHandler);
            // Last picks the list just opened, since a test can have several open at once; the
            // summary test opens three, and they stay open until CloseAll.
            FrmCMEnvio form = main.MdiChildren.OfType<FrmCMEnvio>().Last();
            // The list holds no rows until Buscar runs. After that, the filter fields and check
            // boxes narrow the loaded rows on their own: the tests read the counts right after
            // setting them, without searching again.
            App.Click(form, "btnBuscar_Click");
            return form;
        }

        static DataGridView Grid(FrmCMEnvio form)
        {
            // Reads the form's private grid by field name. Cells are then addressed by their
            // header texts, which serve as column names.
            return App.Field<DataGridView>(form, "dgvShipments");
        }

        static List<DataGridViewRow> Rows(FrmCMEnvio form, long ticket)
        {
            // Returns every row of the ticket, not only one. The invoicing mode shows a shipment
            // with an added service as two rows of the same ticket.
            return Grid(form).Rows.Cast<DataGridViewRow>().Where(r => Convert.ToInt64(r.Cells["Núm. Ticket"].Value) == ticket).ToList();
        }

        // Selects the rows of these tickets as the user does (the first one is the row entered).
        static void Select(FrmCMEnvio form, params long[] tickets)
        {
            DataGridView grid = Grid(form);
            // Clearing first keeps rows selected by an earlier Select out of this one. Tickets
            // with no visible row add nothing to the selection.
            grid.ClearSelection();
            foreach (long ticket in tickets)
                foreach (DataGridViewRow row in Rows(form, ticket))
                    row.Selected = true;
            // Setting Selected in code does not raise the row-enter event, so the handler is
            // called directly for the first ticket's first row. That ticket must have a visible
            // row, or indexing the empty list throws.
            App.Call(form, "dgvEnvio_RowEnter", grid, new DataGridViewCellEventArgs(0, Rows(form, tickets[0])[0].Index));
        }

        static void Filter(FrmCMEnvio form, string column, string text)
        {
            // The combo box text picks the filter column by its header. The text box change then
            // applies the filter, and the counts are read straight after.
            App.Field<ComboBox>(form, "cbFiltro").Text = column;
            App.Field<TextBox>(form, "txtFiltro").Text = text;
        }

        static T Child<T>() where T : Form
        {
            // The newest child of that type is the one the last click opened. When no such window
            // is open, Last throws.
            return App.Start().MdiChildren.OfType<T>().Last();
        }

        static void CloseAll()
        {
            // MdiChildren returns an array, so closing children while looping over it is allowed.
            // Hiding the main window undoes the Show in Open.
            foreach (Form child in App.Start().MdiChildren)
                child.Close();
            App.Start().Hide();
        }

        static string Joined(List<string> shown)
        {
            // Joining all collected dialog texts lets Assert.Contains find a phrase in any of the
            // dialogs at once.
            return string.Join(" | ", shown);
        }

        static Package PackageOf(long ticket)
        {
            // The first package is the shipment's only one, since NewShipment adds a single
            // package.
            return Ctrl.GetDetallePaquetesByIdEnvio(ticket)[0];
        }

        static decimal LedgerAmount(long subaccountId, long ticket)
        {
            // Sums every MXN movement of the subaccount tied to the ticket. A charge that was
            // zeroed and a charge that was offset both read as 0, and a restored one reads minus
            // the price again.
            return new CtrlAccountStatement().GetAccountStatementBySubaccountIdAndCurrency(subaccountId, "MXN", true)
                .Where(m => m.ShipmentId == ticket).Sum(m => m.TransactionMoney.Amount);
        }


        // Dialogs.Run, then disposes the modal windows the job left undisposed (as the program
        // does not), so that no finalizer disposes them later off the UI thread.
        static List<string> Run(System.Action job, Action<Form> onDialog)
        {
            // Dialogs are recorded as they appear, before onDialog fills them in, so each one can
            // be disposed after the job returns.
            List<Form> dialogs = new List<Form>();
            // DialogResult.OK is passed to Dialogs.Run together with the callback. The returned
            // list is the set of dialog texts that the tests join and search.
            List<string> shown = Dialogs.Run(job, DialogResult.OK, dialog => { dialogs.Add(dialog); onDialog(dialog); });
            foreach (Form dialog in dialogs)
                if (!dialog.IsDisposed) dialog.Dispose();
            return shown;
        }

        // Answers the modal dialog after the tick that found it has returned.
        static void Later(Form dialog, System.Action action)
        {
            // Queuing the action lets onDialog set every control first. The click, or the
            // DialogResult set in it, then ends the modal loop of the dialog.
            dialog.BeginInvoke(action);
        }

        // ---------- 1. list, filter, counts and totals ----------

        [Fact]
        public void TheWaybillListShowsTodaysShipmentsAndFiltersByTextCancelledPickedUpAndDates()
        {
            // The apostrophe and the percent sign in the tag make the filter count these rows with
            // those characters in the text.
            string tag = Tag("O'NEIL 50%");
            // Three shipments with one tag: one picked up (150), one open (99.5) and one cancelled
            // (70).
            long open = NewShipment(tag, price: 150m, pickedUp: true);
            long other = NewShipment(tag, price: 99.5m);
            long cancelled = NewShipment(tag, price: 70m, enabled: false);
            FrmCMEnvio form = Open("menuListadoDeGuias_Click");
            try
            {
                WinLabel found = App.Field<WinLabel>(form, "lblElementosEncontrados");
                TextBox total = App.Field<TextBox>(form, "txtTotalAPagar");
                Filter(form, "Nombre del Remitente", tag);
                // Two rows, because the cancelled shipment stays hidden until cancelled rows are
                // shown.
                Assert.Equal("2", found.Text);
                // The total covers only the rows shown: 150 + 99.5 = 249.5, formatted with the
                // current culture's currency format.
                Assert.Equal(string.Format("{0:C}", 249.5), total.Text);
                DataGridViewRow row = Rows(form, open)[0];
                Assert.Equal("SI", row.Cells["Recolectado"].Value);
                // Carrier 4, NewShipment's default, is listed under this carrier name.
                Assert.Equal("ESTAFETA", row.Cells["Proveedor"].Value);
                Assert.Equal("MARIA LOPEZ", row.Cells["Nombre del Destinatario"].Value);
                Assert.Empty(Rows(form, cancelled));

                // Showing cancelled rows adds the third shipment, which is marked "SI" under
                // "Cancelado".
                App.Field<CheckBox>(form, "cbMostrarCancelados").Checked = true;
                Assert.Equal("3", found.Text);
                Assert.Equal("SI", Rows(form, cancelled)[0].Cells["Cancelado"].Value);
                // With "only picked up" also checked, one row remains, and it is the shipment
                // created with pickedUp: true.
                App.Field<CheckBox>(form, "cbMostrarSoloRecolectados").Checked = true;
                Assert.Equal("1", found.Text);
                Assert.Equal(open, Convert.ToInt64(Grid(form).Rows[0].Cells["Núm. Ticket"].Value));
                App.Field<CheckBox>(form, "cbMostrarSoloRecolectados").Checked = false;

                // another column, and dates outside today's hide every row
                Filter(form, "Número de Rastreo", "NO-EXISTE-T7");
                // A tracking number that no row has leaves 0 rows.
                Assert.Equal("0", found.Text);
                Filter(form, "Nombre del Remitente", tag);
                // Both dates after today hide all three rows without a new search.
                App.Field<DateTimePicker>(form, "dtpFechaInicial").Value = DateTime.Today.AddDays(1);
                App.Field<DateTimePicker>(form, "dtpFechaFinal").Value = DateTime.Today.AddDays(2);
                Assert.Equal("0", found.Text);
                // Back on today, the three rows return, the cancelled one included because its
                // check box is still on.
                App.Field<DateTimePicker>(form, "dtpFechaInicial").Value = DateTime.Today;
                App.Field<DateTimePicker>(form, "dtpFechaFinal").Value = DateTime.Today;
                Assert.Equal("3", found.Text);
                Assert.NotNull(Rows(form, other).FirstOrDefault());
            }
            finally { CloseAll(); }
        }

        [Fact]
        public void TheWalkInAndCorporateSummariesAndTheInvoicingModeListTheirOwnShipments()
        {
            string tag = Tag("RESUMEN");
            // Walk-in shipment (subaccount -1), with 120 owed and 20 already paid.
            long walkIn = NewShipment(tag, subaccountId: -1, price: 120m, paid: 20m);
            long corporate = NewShipment(tag, subaccountId: 1, price: 200m);
            // The added service is 2 units of 45.50, so its row in the invoicing list totals 91.
            ValueAddedService packing = new ValueAddedService { ServiceId = 8, Quantity = 2, PublicPrice = 45.50m, PurchasePrice = 10m, TaxRate = 0.16m };
            packing.Carrier.CarrierId = 4;
            long withService = NewShipment(tag, subaccountId: 1, price: 100m, extra: packing);

            try
            {
                FrmCMEnvio counter = Open("menuClientesMostrador_Click");
                Filter(counter, "Nombre del Remitente", tag);
                // The counter summary lists only the walk-in shipment of this tag.
                Assert.Equal("1", App.Field<WinLabel>(counter, "lblElementosEncontrados").Text);
                // The balance is cut at the decimal point, so the check does not depend on how
                // many decimals the cell carries: 120 - 20 = 100.
                Assert.Equal("100", Convert.ToString(Rows(counter, walkIn)[0].Cells["Saldo por Pagar"].Value).Split('.')[0]);

                FrmCMEnvio corporateList = Open("menuCuentasCorporativas_Click");
                Filter(corporateList, "Nombre del Remitente", tag);
                // The corporate list holds both subaccount 1 shipments and leaves out the walk-in
                // one.
                Assert.Equal("2", App.Field<WinLabel>(corporateList, "lblElementosEncontrados").Text);
                Assert.Single(Rows(corporateList, corporate));
                Assert.Empty(Rows(corporateList, walkIn));

                // Facturar: the subaccount is chosen in FrmCMCorporateAccount
                Run(() => App.Click(App.Start(), "menuFacturarEnviosCCorp_Click"), dialog =>
                {
                    // The callback receives the subaccount picker. Making account 1's row current
                    // and then queuing Seleccionar chooses that account.
                    DataGridView accounts = App.Field<DataGridView>(dialog, "dgvSubaccounts");
                    DataGridViewRow first = accounts.Rows.Cast<DataGridViewRow>().First(r => Convert.ToInt64(r.Cells["Núm. de Cuenta"].Value) == 1);
                    accounts.CurrentCell = first.Cells[0];
                    Later(dialog, () => App.Click(dialog, "btnSeleccionar_Click"));
                });
                // The invoicing list opens as another FrmCMEnvio child, and it needs its own
                // Buscar before filtering.
                FrmCMEnvio invoicing = Child<FrmCMEnvio>();
                App.Click(invoicing, "btnBuscar_Click");
                Filter(invoicing, "Nombre del Remitente", tag);
                // Three rows for two corporate shipments: the added service of the third shipment
                // gets a row of its own.
                Assert.Equal("3", App.Field<WinLabel>(invoicing, "lblElementosEncontrados").Text);
                List<DataGridViewRow> serviceRows = Rows(invoicing, withService);
                Assert.Equal(2, serviceRows.Count);
                // The service row carries a label in the tracking column instead of a number. Its
                // total, 2 x 45.50 = 91, is parsed with the invariant culture.
                Assert.Contains(serviceRows, r => (string)r.Cells["Número de Rastreo"].Value == "SERVICIO ADICIONAL" && Convert.ToDecimal(r.Cells["Total a Pagar"].Value, CultureInfo.InvariantCulture) == 91m);
                Assert.Empty(Rows(invoicing, walkIn));

                // an operator's summary hides who sold each shipment, not whether it was cancelled
                FrmMain main = App.Start("operador", "operador123");
                App.Click(main, "menuClientesMostrador_Click");
                FrmCMEnvio asOperator = main.MdiChildren.OfType<FrmCMEnvio>().Last();
                App.Click(asOperator, "btnBuscar_Click");
                Assert.False(Grid(asOperator).Columns["Vendedor"].Visible);
                Assert.True(Grid(asOperator).Columns["Cancelado"].Visible);
            }
            finally { CloseAll(); }
        }

        // ---------- 2. export ----------

        static string ExportThrough(FrmCMEnvio form, string handler)
        {
            // A new GUID per file keeps exports of repeated or parallel runs apart in the temp
            // folder.
            string path = Path.Combine(Path.GetTempPath(), "t7_export_" + Guid.NewGuid().ToString("N") + ".xls");
            // If no file appears, the failure message lists the texts of the dialogs that were
            // raised.
            List<string> shown = Run(() => App.Click(form, handler), dialog => SaveAs(dialog, path));
            Assert.True(File.Exists(path), "not written: " + Joined(shown));
            return path;
        }

        // Types the file name in the save dialog and presses its save button.
        static void SaveAs(Form dialog, string path)
        {
            // Walks the whole control tree with an explicit stack, so the file name box and the
            // button are found however deeply they are nested.
            List<Control> controls = new List<Control>();
            Stack<Control> pending = new Stack<Control>(new[] { dialog });
            while (pending.Count > 0)
            {
                Control control = pending.Pop();
                controls.Add(control);
                foreach (Control child in control.Controls) pending.Push(child);
            }
            // The file name box is taken as the first editable drop-down combo box, and the save
            // button as the dialog's accept button.
            ComboBox name = controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown);
            Button save = controls.OfType<Button>().First(b => b == dialog.AcceptButton);
            Later(dialog, () => { name.Text = path; save.PerformClick(); });
        }

        static List<string[]> ReadExport(string path)
        {
            // The export is read with code page 1254 and split on tabs. The file is deleted as
            // soon as it has been read.
            List<string[]> lines = File.ReadAllLines(path, Encoding.GetEncoding(1254)).Select(line => line.Split('\t')).ToList();
            File.Delete(path);
            return lines;
        }

        [Fact]
        public void TheChosenColumnsAndAllColumnsAreExportedToASpreadsheetFile()
        {
            string tag = Tag("EXPORTAR");
            long ticket = NewShipment(tag, price: 321m);
            FrmCMEnvio form = Open("menuListadoDeGuias_Click");
            try
            {
                Filter(form, "Nombre del Remitente", tag);
                List<string[]> chosen = ReadExport(ExportThrough(form, "btnExportar_Click"));
                // The header ends with an empty cell because each line ends with a tab.
                Assert.Equal(new[] { "Núm. Ticket", "Fecha", "Número de Rastreo", "Proveedor", "Total a Pagar", "Nombre del Remitente", "Compañía del Remitente", "Nombre del Destinatario", "Destino", "Calle", "Servicio", "Peso Máximo Auditado y Documentado (PF/PV)", "Contenido", "" }, chosen[0]);
                // Values are written wrapped as ="..." and are compared in that form.
                Assert.Equal("=\"" + ticket + "\"", chosen[1][0]);
                Assert.Equal("=\"" + tag + "\"", chosen[1][5]);
                // Only the header and the one tagged row have more than one cell, so the export
                // followed the filter.
                Assert.Equal(2, chosen.Count(l => l.Length > 1));

                List<string[]> all = ReadExport(ExportThrough(form, "btnExportAll_Click"));
                int visible = Grid(form).Columns.Cast<DataGridViewColumn>().Count(c => c.Visible);
                // Export all has one cell per visible column plus the empty trailing cell.
                Assert.Equal(visible + 1, all[0].Length);
                Assert.Contains("Email del Destinatario", all[0]);
                Assert.Contains("=\"" + ticket + "\"", all[1]);
            }
            finally { CloseAll(); }
        }

        // ---------- 3. picked up / delivered ----------

        [Fact]
        public void PackagesAreMarkedPickedUpAndDeliveredAndBack()
        {
            string tag = Tag("ESTATUS");
            long ticket = NewShipment(tag);
            FrmCMEnvio form = Open("menuListadoDeGuias_Click");
            try
            {
                Filter(form, "Nombre del Remitente", tag);
                Select(form, ticket);
                // Marking a package picked up raises no dialog at all.
                Assert.Empty(Dialogs.Run(() => App.Click(form, "btnChangeToPickedUp_Click")));
                Assert.True(PackageOf(ticket).IsPickedUp);
                Assert.Equal("SI", Rows(form, ticket)[0].Cells["Recolectado"].Value);
                // Select is repeated before each action, so the current row is this ticket
                // whatever the previous action did to the grid.
                Select(form, ticket);
                App.Click(form, "btnChangeToDelivered_Click");
                Assert.True(PackageOf(ticket).IsDelivered);
                Select(form, ticket);
                App.Click(form, "btnChangeToNotDelivered_Click");
                Select(form, ticket);
                App.Click(form, "btnChangeToNotPickedUp_Click");
                // After going back and forth, both flags read false again from the database.
                Package package = PackageOf(ticket);
                Assert.False(package.IsDelivered);
                Assert.False(package.IsPickedUp);
            }
            finally { CloseAll(); }
        }

        // ---------- 4. payments ----------

        [Fact]
        public void TheDebtIsSettledMarkedUnpaidAndPaidInPart()
        {
            string tag = Tag("PAGOS");
            long first = NewShipment(tag, price: 200m);
            long second = NewShipment(tag, price: 80m, paid: 10m);
            FrmCMEnvio form = Open("menuClientesMostrador_Click");
            try
            {
                Filter(form, "Nombre del Remitente", tag);
                // Settling works on several rows at once; both tickets are selected here.
                Select(form, first, second);
                List<string> shown = Dialogs.Run(() => App.Click(form, "btnLiquidarDeuda_Click"), DialogResult.OK);
                // The message counts the two shipments and sums their totals, 200 + 80 = 280. Each
                // paid amount becomes its full total, including the second one's earlier 10.
                Assert.Contains("2 envío(s) con un monto total de $280", Joined(shown));
                Assert.Equal(200m, Ctrl.GetEnvioByIdEnvio(first).Payment.PaidAmount.Amount);
                Assert.Equal(80m, Ctrl.GetEnvioByIdEnvio(second).Payment.PaidAmount.Amount);

                Select(form, first);
                // Only the selected first ticket is reset to 0; the second keeps its 80.
                Dialogs.Run(() => App.Click(form, "btnMarcarComoNoPagado_Click"), DialogResult.OK);
                Assert.Equal(0m, Ctrl.GetEnvioByIdEnvio(first).Payment.PaidAmount.Amount);
                Assert.Equal(80m, Ctrl.GetEnvioByIdEnvio(second).Payment.PaidAmount.Amount);

                // a partial payment, then one larger than the balance
                Select(form, first);
                App.Click(form, "btnAbonarPago_Click");
                FrmAbonarPago payment = Child<FrmAbonarPago>();
                // The payment window shows the whole 200 as owed after the reset.
                Assert.Equal(string.Format("{0:C}", 200m), App.Field<TextBox>(payment, "txtSaldoPorPagar").Text);
                App.Field<TextBox>(payment, "txtAbono").Text = "50";
                Dialogs.Run(() => App.Click(payment, "btnAbonar_Click"), DialogResult.OK);
                Assert.Equal(50m, Ctrl.GetEnvioByIdEnvio(first).Payment.PaidAmount.Amount);

                App.Click(form, "btnAbonarPago_Click");
                payment = Child<FrmAbonarPago>();
                // 151 is one more than the remaining 200 - 50 = 150 balance, so it is refused and
                // the paid amount stays 50.
                App.Field<TextBox>(payment, "txtAbono").Text = "151";
                Assert.Contains("no puede ser mayor", Joined(Dialogs.Run(() => App.Click(payment, "btnAbonar_Click"), DialogResult.OK)));
                Assert.Equal(50m, Ctrl.GetEnvioByIdEnvio(first).Payment.PaidAmount.Amount);
            }
            finally { CloseAll(); }
        }

        // ---------- 5. cancel and restore ----------

        [Fact]
        public void AShipmentIsCancelledUnlessTheCarrierPickedItUpAndIsRestoredWithItsLedgerCharge()
        {
            string tag = Tag("CANCELAR");
            // DHL: any event is the pickup; Paquetexpress: one event at creation
            int dhl = _ConstSistema.ID_PROVEEDOR_DHL, paquetexpress = _ConstSistema.ID_PROVEEDOR_PAQUETEXPRESS;
            // Two DHL shipments on subaccount 1 with ledger charges of -180 and -90, and a
            // Paquetexpress shipment without an account.
            long ticket = NewShipment(tag, subaccountId: 1, price: 180m, carrierId: dhl, ledger: new AccountStatement());
            long pickedUp = NewShipment(tag, subaccountId: 1, price: 90m, carrierId: dhl, ledger: new AccountStatement());
            long documented = NewShipment(tag, carrierId: paquetexpress);
            CarrierJobsTests.Waybill(ticket, dhl);
            CarrierJobsTests.Waybill(documented, paquetexpress);
            // Only the 90 shipment gets a pickup event from the carrier. The other two are only
            // documented.
            CarrierJobsTests.CarrierPicksUp(CarrierJobsTests.Waybill(pickedUp, dhl));
            FrmCMEnvio form = Open("menuListadoDeGuias_Click");
            try
            {
                Filter(form, "Nombre del Remitente", tag);
                Select(form, pickedUp);
                // Cancelling a shipment the carrier already picked up is refused: it stays enabled
                // and keeps its -90 charge.
                List<string> refused = Dialogs.Run(() => App.Click(form, "btnCancelarEnvio_Click"), DialogResult.OK);
                Assert.Contains("ya fue recolectada por el transportista", Joined(refused));
                Assert.True(Ctrl.GetEnvioByIdEnvio(pickedUp).Enabled);
                Assert.Equal(-90m, LedgerAmount(1, pickedUp));

                // only documented at the carrier: cancelled, and its charge is set to 0
                Select(form, ticket);
                // A shipment that is only documented is cancelled, and its ledger charge is
                // removed, so the ledger sum becomes 0.
                List<string> cancelled = Dialogs.Run(() => App.Click(form, "btnCancelarEnvio_Click"), DialogResult.OK);
                Assert.True(Joined(cancelled).Contains("cancelado exitosamente"), Joined(cancelled));
                Assert.Contains("Se eliminó el cargo", Joined(cancelled));
                Assert.False(Ctrl.GetEnvioByIdEnvio(ticket).Enabled);
                Assert.Equal(0m, LedgerAmount(1, ticket));
                Select(form, documented);
                Assert.Contains("cancelado exitosamente", Joined(Dialogs.Run(() => App.Click(form, "btnCancelarEnvio_Click"), DialogResult.OK)));

                // restored: the charge is again the documented public price
                App.Field<CheckBox>(form, "cbMostrarCancelados").Checked = true;
                Select(form, ticket);
                List<string> restored = Dialogs.Run(() => App.Click(form, "btnRestablecerEnvio_Click"), DialogResult.OK);
                Assert.Contains("restablecido exitosamente", Joined(restored));
                Assert.True(Ctrl.GetEnvioByIdEnvio(ticket).Enabled);
                // The charge comes back as -180, the documented public price that NewShipment set
                // equal to the price.
                Assert.Equal(-180m, LedgerAmount(1, ticket));

                // restoring it again is refused
                Select(form, ticket);
                // Restoring a ticket that is already enabled is refused with its own message.
                Assert.Contains("actualmente habilitado", Joined(Dialogs.Run(() => App.Click(form, "btnRestablecerEnvio_Click"), DialogResult.OK)));
            }
            finally { CloseAll(); }
        }

        // ---------- 6. date, modify, merge, return ----------

        [Fact]
        public void TheDateOfSelectedShipmentsChangesAndAShipmentIsModified()
        {
            string tag = Tag("FECHA");
            long first = NewShipment(tag);
            long second = NewShipment(tag);
            FrmCMEnvio form = Open("menuListadoDeGuias_Click");
            try
            {
                Filter(form, "Nombre del Remitente", tag);
                Select(form, first, second);
                // Ten in the morning of the day before. Only the date part is compared.
                DateTime yesterday = DateTime.Today.AddDays(-1).AddHours(10);
                List<string> shown = Run(() => App.Click(form, "btnEditDate_Click"), dialog =>
                {
                    App.Field<DateTimePicker>(dialog, "dtpNuevaFecha").Value = yesterday;
                    Later(dialog, () => App.Click(dialog, "btnAceptar_Click"));
                });
                Assert.Contains("2 envío(s)", Joined(shown));
                Assert.Equal(yesterday.Date, Ctrl.GetEnvioByIdEnvio(first).ShipmentDate.Date);
                Assert.Equal(yesterday.Date, Ctrl.GetEnvioByIdEnvio(second).ShipmentDate.Date);
                // Moved to the day before, the first ticket drops out of today's list.
                Assert.Empty(Rows(form, first));

                // modify: notes and payment received of the other list's row
                long third = NewShipment(tag, price: 60m);
                // Refreshing loads the third shipment, created after the list was searched.
                App.Click(form, "btnActualizarTabla_Click");
                Select(form, third);
                App.Click(form, "btnModificarEnvio_Click");
                FrmModificarEnvio edit = Child<FrmModificarEnvio>();
                // The edit window opens on the selected ticket.
                Assert.Equal(third.ToString(), App.Field<TextBox>(edit, "txtNumTicket").Text);
                App.Field<TextBox>(edit, "txtNotas").Text = "ENTREGAR EN RECEPCIÓN";
                App.Field<TextBox>(edit, "txtTotalRecibido").Text = "60";
                Assert.Contains("modificado exitosamente", Joined(Dialogs.Run(() => App.Click(edit, "btnGuardar_Click"), DialogResult.OK)));
                Shipment saved = Ctrl.GetEnvioByIdEnvio(third);
                Assert.Equal("ENTREGAR EN RECEPCIÓN", saved.Notes);
                Assert.Equal(60m, saved.Payment.PaidAmount.Amount);
                // Saving notes and the amount received leaves the shipment without a subaccount,
                // as it was created.
                Assert.Equal(-1, saved.Subaccount.SubaccountId);
            }
            finally { CloseAll(); }
        }

        [Fact]
        public void TwoShipmentsOfTheSameSenderAndRecipientAreMergedAndOthersAreRefused()
        {
            string tag = Tag("COMBINAR");
            long first = NewShipment(tag, price: 100m);
            long second = NewShipment(tag, price: 50m);
            long stranger = NewShipment(tag, price: 10m);
            Shipment kept = Ctrl.GetEnvioByIdEnvio(first);
            // SQL points the second shipment at the first one's sender and recipient rows, so the
            // two match. The third keeps its own copies.
            App.Sql("UPDATE Shipments SET SenderId=@p0, RecipientId=@p1 WHERE ShipmentId=@p2", kept.Sender.Id, kept.Recipient.Id, second);
            FrmCMEnvio form = Open("menuListadoDeGuias_Click");
            try
            {
                Filter(form, "Nombre del Remitente", tag);
                Select(form, first, stranger);
                // A pair whose sender or recipient differs is refused, and the third shipment
                // stays enabled.
                Assert.Contains("no es el mismo", Joined(Dialogs.Run(() => App.Click(form, "btnCombinarEnvios_Click"), DialogResult.OK)));
                Assert.True(Ctrl.GetEnvioByIdEnvio(stranger).Enabled);

                Select(form, first, second);
                List<string> shown = Dialogs.Run(() => App.Click(form, "btnCombinarEnvios_Click"), DialogResult.OK);
                Assert.Contains("combinados exitosamente", Joined(shown));
                List<long> both = new List<long> { first, second };
                // The test does not fix which ticket survives: it finds the one still enabled.
                // That ticket holds both packages and a total of 100 + 50 = 150, and the other
                // holds none.
                long survivor = both.Single(t => Ctrl.GetEnvioByIdEnvio(t).Enabled);
                long merged = both.Single(t => t != survivor);
                Assert.Equal(2, Ctrl.GetDetallePaquetesByIdEnvio(survivor).Count);
                Assert.Empty(Ctrl.GetDetallePaquetesByIdEnvio(merged));
                Assert.Equal(150m, Ctrl.GetEnvioByIdEnvio(survivor).Payment.TotalAmount.Amount);
            }
            finally { CloseAll(); }
        }

        [Fact]
        public void TheReturnShipmentSwapsSenderAndRecipientWithoutWaybills()
        {
            string tag = Tag("RETORNO");
            // The ticks give the package a tracking number that no other run uses.
            long ticket = NewShipment(tag, tracking: "RT" + DateTime.Now.Ticks);
            FrmCMEnvio form = Open("menuListadoDeGuias_Click");
            try
            {
                Filter(form, "Nombre del Remitente", tag);
                Select(form, ticket);
                List<string> shown = Dialogs.Run(() => App.Click(form, "btnCrearEnvioRetorno_Click"), DialogResult.OK);
                // The new ticket number is read from the text of the confirmation dialog.
                Match created = Regex.Match(Joined(shown), @"número de ticket (\d+)\.");
                Assert.True(created.Success, Joined(shown));
                long back = long.Parse(created.Groups[1].Value);
                Shipment returned = Ctrl.GetEnvioByIdEnvio(back);
                Assert.Equal("MARÍA LÓPEZ", returned.Sender.ContactName);
                // Sender and recipient are swapped, so the tagged name is now the recipient. The
                // return has no tracking number and nothing paid.
                Assert.Equal(tag, returned.Recipient.ContactName);
                Assert.Equal("", PackageOf(back).TrackingNumber);
                Assert.Equal(0m, returned.Payment.PaidAmount.Amount);
                // The list is left filtered on the new ticket and shows its single row.
                Assert.Equal(back.ToString(), App.Field<TextBox>(form, "txtFiltro").Text);
                Assert.Single(Rows(form, back));
            }
            finally { CloseAll(); }
        }

        // ---------- 7. sender and recipient ----------

        [Fact]
        public void TheSenderIsShownAndTheRecipientIsEditedOrTakenFromAnotherShipmentOrTheCatalogue()
        {
            string tag = Tag("CONTACTOS");
            long ticket = NewShipment(tag);
            long source = NewShipment(tag);
            // The source shipment's recipient is renamed in SQL, so its name can be told apart
            // once another ticket takes that recipient.
            App.Sql("UPDATE Recipients R JOIN Shipments S ON S.RecipientId = R.RecipientId SET R.ContactName=@p0 WHERE S.ShipmentId=@p1", "DESTINO " + tag, source);
            FrmCMEnvio form = Open("menuListadoDeGuias_Click");
            try
            {
                Filter(form, "Nombre del Remitente", tag);
                Select(form, ticket);
                App.Click(form, "btnVerDatosRemitente_Click");
                FrmContact senderForm = Child<FrmContact>();
                Assert.Equal(tag, App.Field<TextBox>(senderForm, "txtContactName").Text);
                // The sender is shown read-only.
                Assert.True(App.Field<TextBox>(senderForm, "txtContactName").ReadOnly);

                App.Click(form, "btnVerDatosDestinatario_Click");
                Assert.Equal("MARÍA LÓPEZ", App.Field<TextBox>(Child<FrmContact>(), "txtContactName").Text);

                // assign a contact of the catalogue to the recipient and save it
                App.Click(form, "btnAsignarDestinatarioExistente_Click");
                FrmContact recipientForm = Child<FrmContact>();
                Run(() => App.Click(recipientForm, "btnBuscarContactoExistente_Click"), dialog =>
                {
                    // The contact search dialog is filled, searched, and its first row made
                    // current before Seleccionar is queued.
                    App.Field<TextBox>(dialog, "txtBuscar").Text = "ANA GAR";
                    App.Click(dialog, "btnBuscar_Click");
                    DataGridView contacts = App.Field<DataGridView>(dialog, "dgvContacts");
                    contacts.CurrentCell = contacts.Rows[0].Cells[1];
                    Later(dialog, () => App.Click(dialog, "btnSeleccionar_Click"));
                });
                App.Field<TextBox>(recipientForm, "txtNotes").Text = "TOCAR EL TIMBRE";
                Assert.Contains("actualizados exitosamente", Joined(Dialogs.Run(() => App.Click(recipientForm, "btnGuardar_Click"), DialogResult.OK)));
                Shipment saved = Ctrl.GetEnvioByIdEnvio(ticket);
                Assert.Equal("ANA GARCÍA", saved.Recipient.ContactName);
                // The chosen contact's data replaces the recipient's data, and the notes typed
                // afterwards are saved with it.
                Assert.Equal("44100", saved.Recipient.ZipCode);
                Assert.Equal("TOCAR EL TIMBRE", saved.Recipient.Notes);

                // the recipient registered on another ticket
                Select(form, ticket);
                List<string> shown = Run(() => App.Click(form, "btnActualizarDestinatarioDeRecoleccion_Click"), prompt =>
                {
                    // The prompt's first text box takes the source ticket number. Setting
                    // DialogResult to OK closes the prompt.
                    prompt.Controls.OfType<TextBox>().First().Text = source.ToString();
                    Later(prompt, () => prompt.DialogResult = DialogResult.OK);
                });
                Assert.Contains("actualizado exitosamente", Joined(shown));
                // Both tickets now point at the same recipient row, and the grid shows its new
                // name.
                Assert.Equal(Ctrl.GetEnvioByIdEnvio(source).Recipient.Id, Ctrl.GetEnvioByIdEnvio(ticket).Recipient.Id);
                Assert.Equal("DESTINO " + tag, Rows(form, ticket)[0].Cells["Nombre del Destinatario"].Value);
            }
            finally { CloseAll(); }
        }

        // ---------- 8. ticket, receipt, e-mail, invoice requests, commercial invoice ----------

        [Fact]
        public void TheTicketAndReceiptAreShownAndTheStatusMailIsSent()
        {
            string tag = Tag("TICKET");
            // 275 with 75 paid leaves 200 owed, which the sale ticket prints.
            long ticket = NewShipment(tag, price: 275m, paid: 75m);
            FrmCMEnvio form = Open("menuClientesMostrador_Click");
            try
            {
                Filter(form, "Nombre del Remitente", tag);
                Select(form, ticket);
                App.Click(form, "btnReimprimirTicket_Click");
                string sale = App.Field<RichTextBox>(Child<FrmTicketMostrador>(), "txtTicket").Text;
                Assert.Contains("TICKET DE VENTA", sale);
                Assert.Contains("Núm. Ticket: " + ticket, sale);
                Assert.Contains(string.Format("{0:C}", 200m), sale);
                App.Click(form, "btnGenerarReciboDeConformidad_Click");
                string receipt = App.Field<RichTextBox>(Child<FrmTicketMostrador>(), "txtTicket").Text;
                Assert.Contains("RECIBO DE CONFORMIDAD", receipt);
                Assert.Contains("Nombre y firma del remitente", receipt);

                App.Click(form, "btnEnviarCorreoDeEstatus_Click");
                FrmEnviarCorreoDeEstatus mail = Child<FrmEnviarCorreoDeEstatus>();
                // The recipient field is filled in advance with the e-mails of both contacts,
                // compared upper-cased.
                Assert.Equal("JUAN.PEREZ@CORREO.EXAMPLE; MARIA.LOPEZ@CORREO.EXAMPLE", App.Field<TextBox>(mail, "txtPara").Text.ToUpper());
                // Only mail files written since one second before sending are read. The message
                // whose subject holds the ticket number is then taken from them.
                DateTime before = DateTime.Now.AddSeconds(-1);
                Assert.Contains("enviado exitosamente", Joined(Dialogs.Run(() => App.Click(mail, "btnEnviar_Click"), DialogResult.OK)));
                MimeKit.MimeMessage sent = Directory.GetFiles("/tmp/standins-mail", "*.eml")
                    .Where(f => File.GetLastWriteTime(f) >= before).Select(f => MimeKit.MimeMessage.Load(f))
                    .First(m => m.Subject.Contains(ticket.ToString()));
                Assert.Contains(sent.To.Mailboxes, m => m.Address.ToLower() == "maria.lopez@correo.example");
                // The message body carries the shipment's status text.
                Assert.Contains("DOCUMENTADO, EN ESPERA DE RECOLECCIÓN", sent.TextBody);
            }
            finally { CloseAll(); }
        }

        [Fact]
        public void TheInvoiceRequestsOpenAndTheCommercialInvoiceLinkIsHandedToTheSystem()
        {
            string tag = Tag("FACTURAS");
            long ticket = NewShipment(tag);
            FrmCMEnvio form = Open("menuListadoDeGuias_Click");
            try
            {
                App.Click(form, "btnVerSolicitudesDeFacturas_Click");
                FrmCMBills bills = Child<FrmCMBills>();
                Assert.Equal("Solicitudes de facturas", bills.Text);
                // The invoice request list opens with nine columns.
                Assert.Equal(9, App.Field<DataGridView>(bills, "dgvBills").ColumnCount);

                // the link goes to the system's opener (Process.Start); this machine has none, so
                // Mono answers that it cannot find it
                Filter(form, "Nombre del Remitente", tag);
                Select(form, ticket);
                // The test passes whether the opener exists or not. When the call throws, the
                // handler's exception arrives wrapped, so its inner exception must be a
                // Win32Exception raised inside Process.Start.
                Exception thrown = Record.Exception(() => App.Click(form, "btnGetCommercialInvoice_Click"));
                if (thrown != null)
                {
                    Assert.IsType<System.ComponentModel.Win32Exception>(thrown.InnerException);
                    Assert.Contains("Process.Start", thrown.InnerException.StackTrace);
                }
            }
            finally { CloseAll(); }
        }

        // ---------- 9. the mistakes the form checks ----------

        [Fact]
        public void ActionsWithoutTheRowsTheyNeedAreRefusedWithTheirMessage()
        {
            FrmMain main = App.Start();
            main.Show();
            App.Click(main, "menuListadoDeGuias_Click");
            FrmCMEnvio empty = main.MdiChildren.OfType<FrmCMEnvio>().Last();
            try
            {
                // Both dates are set in the past before Buscar, so the grid holds no rows.
                App.Field<DateTimePicker>(empty, "dtpFechaFinal").Value = new DateTime(2001, 1, 2);
                App.Field<DateTimePicker>(empty, "dtpFechaInicial").Value = new DateTime(2001, 1, 1);
                App.Click(empty, "btnBuscar_Click");
                Assert.Equal(0, Grid(empty).RowCount);
                // Each of these actions needs one current row, and each one refuses with the same
                // message.
                foreach (string single in new[] { "btnCancelarEnvio_Click", "btnRestablecerEnvio_Click", "btnModificarEnvio_Click", "btnAbonarPago_Click",
                    "btnVerDatosRemitente_Click", "btnVerDatosDestinatario_Click", "btnAsignarDestinatarioExistente_Click", "btnCrearEnvioRetorno_Click",
                    "btnEnviarCorreoDeEstatus_Click", "btnGetCommercialInvoice_Click", "btnVerDetallesEnvio_Click", "btnActualizarDestinatarioDeRecoleccion_Click" })
                    Assert.Contains("Seleccione un envío para poder continuar.", Joined(Dialogs.Run(() => App.Click(empty, single), DialogResult.OK)));
                // Reprinting has its own message for an empty selection.
                Assert.Contains("Seleccione el número de ticket del envío que desea reimprimir.", Joined(Dialogs.Run(() => App.Click(empty, "btnReimprimirTicket_Click"), DialogResult.OK)));
                // Settling and marking as unpaid take one or more rows and share a message.
                foreach (string many in new[] { "btnLiquidarDeuda_Click", "btnMarcarComoNoPagado_Click" })
                    Assert.Contains("Seleccione uno o más envíos para poder continuar.", Joined(Dialogs.Run(() => App.Click(empty, many), DialogResult.OK)));

                string tag = Tag("ERRORES");
                long first = NewShipment(tag);
                long second = NewShipment(tag);
                // A second list is opened, and CloseAll in finally closes it together with the
                // empty one.
                FrmCMEnvio form = Open("menuListadoDeGuias_Click");
                Filter(form, "Nombre del Remitente", tag);
                Select(form, first);
                // Merging with a single row selected is refused.
                Assert.Contains("Seleccione dos o más envíos", Joined(Dialogs.Run(() => App.Click(form, "btnCombinarEnvios_Click"), DialogResult.OK)));
                Select(form, first, second);
                // With two rows selected but no tracking number, the label request is refused.
                Assert.Contains("Seleccione un número de rastreo para poder continuar.", Joined(Dialogs.Run(() => App.Click(form, "btnGetObritorPegote_Click"), DialogResult.OK)));
                // settling is for the walk-in and corporate summaries only
                Assert.False(App.Field<ToolStripItem>(form, "btnLiquidarDeuda").Enabled);
            }
            finally { CloseAll(); }
        }
    }
}
