/*
 * Wraps the invoicing API client. It builds a client for production or sandbox, depending on a
 * private flag, and offers customer records, catalogs, CFDI issuing and file downloads. Every
 * method creates its own FacturamaApi through GetFacturamaApiObject, which also sets the static
 * base URL, so the flag decides both the credentials and the endpoint. CreateCfdi is the main
 * path: it resolves catalog entries by matching upper-cased names against the bill's fields and
 * builds line items with GetCfdiItemsFromServicesToBill. It can turn the request into a payment
 * complement using GetCfdiResponseById, then issues it, can show the PDF fetched by GetCfdiFiles,
 * and mails it. Outcomes are reported through an OperationResult paired with the returned model.
 */
using System;
using System.Collections.Generic;
using DrariLix.Models;
using System.Linq;
using Facturama;
using Facturama.FacturamaCatalogServices;
using Facturama.FacturamaClientServices;
using Facturama.FacturamaProductServices;
using Facturama.Models.Request;
using Facturama.Models.Response.Catalogs.Cfdi;
using Facturama.Services;
using Facturama.Models.Response;
using Facturama.Models.Request.Reports;
using Facturama.Models.Response.Branches;
using Facturama.Models;
using Facturama.Models.Complements;
using Payment = Facturama.Models.Complements.Payment;

using DrariLix.Utilities;

namespace DrariLix.WebService
{
    /// <summary>
    /// Carries no state besides the environment flag; each public method builds a fresh API object
    /// instead of keeping one.
    /// </summary>
    public class WSFacturama
    {
        /// <summary>
        /// Shape that WSRest deserializes from the file endpoints; Content holds the file as
        /// base64, which CreateCfdi decodes, and ContentType is what CreateCfdi compares with "pdf"
        /// to pick the PDF.
        /// </summary>
        public class FacturamaGetInvoiceResponse
        {
            public string ContentEncoding { get; set; }
            public string ContentType { get; set; }
            public int ContentLength { get; set; }
            public string Content { get; set; }
        }

        /// <summary>
        /// Read by both GetFacturamaApiObject and GetCfdiFiles, so setting it to false moves the
        /// SDK calls and the direct file downloads to the sandbox URL and user together.
        /// </summary>
        private bool FACTURAMA_USE_PRODUCTION_CREDENTIALS = true;

        /// <summary>
        /// Fixed CFDI use code written on every client CreateClient makes; issued invoices do not
        /// depend on it because CreateCfdi sets the receiver's use per bill, or CP01 for payment
        /// complements.
        /// </summary>
        private const string CFDI_USE_TO_BE_DEFINED = "P01";

        /// <summary>
        /// BaseUrlOverride is static, so it is set again before each construction and the most
        /// recent call decides the URL for the whole process; the third constructor argument is
        /// true only in the sandbox branch.
        /// </summary>
        private FacturamaApi GetFacturamaApiObject()
        {
            if (FACTURAMA_USE_PRODUCTION_CREDENTIALS)
            {
                FacturamaApi.BaseUrlOverride = Properties.Settings.Default.Facturama_Url;
                return new FacturamaApi("FACTURAMA_PRODUCTION_USER", "FACTURAMA_PASSWORD", false);
            }
            else
            {
                FacturamaApi.BaseUrlOverride = Properties.Settings.Default.FacturamaSandbox_Url;
                return new FacturamaApi("FACTURAMA_SANDBOX_USER", "FACTURAMA_PASSWORD", true);
            }
        }

        #region Catalogs
        public Facturama.Services.CatalogService GetFacturamaCatalogs()
        {
            // Each call builds a new API object, so CreateClient and CreateCfdi go through a fresh
            // client for each regime lookup made here.
            return GetFacturamaApiObject().Catalogs;
        }
        #endregion

        #region CRUD CLIENT

        public List<Facturama.Models.Product> GetProducts()
        {
            FacturamaApi facturama = GetFacturamaApiObject();

            return facturama.Products.List();
        }

        /// <summary>
        /// The fiscal regime is found by comparing each catalog name, upper-cased, with
        /// fiscalRegime exactly as passed, so the caller must pass it in upper case. A name with no
        /// match makes First throw InvalidOperationException, which is not a FacturamaException and
        /// so reaches the caller.
        /// </summary>
        public KeyValuePair<OperationResult, Facturama.Models.Client> CreateClient(Contact contact, string fiscalRegime)
        {
            OperationResult result = new OperationResult();
            Facturama.Models.Client newClient = null;
            FacturamaApi facturama = GetFacturamaApiObject();

            try
            {
                newClient = facturama.Clients.Create(new Facturama.Models.Client
                {
                    Address = new Facturama.Models.Address
                    {
                        Street = contact.StreetLine1,
                        Neighborhood = contact.StreetLine2,
                        ExteriorNumber = " ",
                        InteriorNumber = string.Empty,
                        ZipCode = contact.ZipCode,
                        Locality = contact.City,
                        Municipality = contact.County,
                        State = contact.State,
                        Country = contact.Country
                    },
                    CfdiUse = CFDI_USE_TO_BE_DEFINED,   //Esto se tiene que cambiar en cada factura en CFDI
                    Email = contact.Email,
                    Rfc = contact.TaxpayerId,
                    Name = contact.ContactName,
                    FiscalRegime = (from c in GetFacturamaCatalogs().FiscalRegimens where c.Name.ToUpper() == fiscalRegime select c).First().Value
                });

                // Only this branch and the catch assign result, so a null return leaves it as
                // newly constructed.
                if (newClient != null)
                {
                    result.IsSuccessful = true;
                    result.Message = "El cliente se ha creado exitosamente.";
                }
            }
            catch (FacturamaException ex)
            {
                result.IsSuccessful = false;
                result.Message = ex.Message;
            }

            return new KeyValuePair<OperationResult, Facturama.Models.Client>(result, newClient);
        }

        /// <summary>
        /// Pages through clients 100 at a time and appends each page until one comes back null or
        /// empty. For example, 250 clients are read at start 0, 100 and 200, then the empty page at
        /// start 300 ends the loop.
        /// </summary>
        public List<Facturama.Models.Client> GetClients()
        {
            FacturamaApi facturama = GetFacturamaApiObject();

            List<Facturama.Models.Client> clients = null;

            try
            {
                // An unpaged List() serves as the emptiness check: with no clients an empty list
                // is returned and no paging is done.
                if (facturama.Clients.List().Count == 0)
                {
                    return new List<Facturama.Models.Client>();
                }

                bool lenghtOfRecordsIsOne = true;
                int lenght = 100;
                int start = 0;
                while (lenghtOfRecordsIsOne)
                {
                    Facturama.Models.Client[] auxClients = facturama.Clients.List2(string.Format("start={0}&lenght={1}", start, lenght));

                    if (auxClients != null && auxClients.Count() > 0)
                    {
                        // start is 0 only on the first pass, so the first page becomes the list
                        // and later pages are appended to it.
                        if (start == 0 || clients == null)
                        {
                            clients = auxClients.ToList();
                        }
                        else
                        {
                            clients.AddRange(auxClients.ToList());
                        }

                        // The offset advances by the page size, giving requests at 0, 100, 200 and
                        // so on.
                        start = start + lenght;
                    }
                    else
                    {
                        lenghtOfRecordsIsOne = false;
                    }
                }
            }
            catch (Exception) { }


            // If an exception ended the loop, this holds the pages gathered so far, or null if it
            // failed before the first page was stored.
            return clients;
        }

        /// <summary>
        /// Matches Name exactly and case-sensitively against the full paged list. When nothing
        /// matches or the lookup throws, First's exception is swallowed and an empty Client comes
        /// back, not null, so callers must inspect its fields.
        /// </summary>
        public Facturama.Models.Client GetClientByTaxpayerName(string name)
        {
            Facturama.Models.Client client = new Facturama.Models.Client();

            try
            {
                client = (from c in GetClients() where c.Name == name select c).First();
            }
            catch { }

            return client;
        }

        /// <summary>
        /// Same lookup as by name but matching Rfc; each call downloads the whole client list again
        /// through GetClients.
        /// </summary>
        public Facturama.Models.Client GetClientByTaxpayerId(string taxpayerId)
        {
            Facturama.Models.Client client = new Facturama.Models.Client();

            try
            {
                client = (from c in GetClients() where c.Rfc == taxpayerId select c).First();
            }
            catch { }

            return client;
        }

        /// <summary>
        /// Unlike the list-based lookups, errors from Retrieve are not caught and reach the caller.
        /// </summary>
        public Facturama.Models.Client GetClientById(string id)
        {
            FacturamaApi facturama = GetFacturamaApiObject();
            return facturama.Clients.Retrieve(id);
        }

        /// <summary>
        /// Searches one unpaged List() call, not GetClients, for the first client with this Rfc. It
        /// overwrites email, RFC and name from contact and saves by the client's Id. No match makes
        /// First throw, and that message is returned in the result.
        /// </summary>
        public OperationResult UpdateClientByTaxpayerId(string taxpayerId, Contact contact)
        {
            OperationResult result = new OperationResult();
            FacturamaApi facturama = GetFacturamaApiObject();

            try
            {
                Facturama.Models.Client client = (from c in facturama.Clients.List() where c.Rfc == taxpayerId select c).First();
                client.Email = contact.Email;
                client.Rfc = contact.TaxpayerId;
                client.Name = contact.ContactName;
                facturama.Clients.Update(client, client.Id);
                result.IsSuccessful = true;
                result.Message = "El cliente ha sido modificado exitosamente.";
            }
            catch (Exception ex)
            {
                result.IsSuccessful = false;
                result.Message = ex.Message;
            }

            return result;
        }

        /// <summary>
        /// Removes each client from a single List() call in turn; if one Remove throws, the clients
        /// removed before it stay deleted and the result carries the error.
        /// </summary>
        public OperationResult RemoveAllClients()
        {
            OperationResult result = new OperationResult();
            FacturamaApi facturama = GetFacturamaApiObject();

            try
            {
                foreach(Facturama.Models.Client client in facturama.Clients.List())
                {
                    facturama.Clients.Remove(client.Id);
                }
                result.IsSuccessful = true;
                result.Message = "Los clientes han sido eliminados exitosamente.";
            }
            catch (Exception ex)
            {
                result.IsSuccessful = false;
                result.Message = ex.Message;
            }

            return result;
        }

        /// <summary>
        /// Filters every issued CFDI from one List() call by exact Rfc; it returns null if the
        /// listing throws, otherwise a list that may be empty.
        /// </summary>
        public List<CfdiSearchResults> GetBillsOfClientByTaxpayerId(string taxpayerId)
        {
            FacturamaApi facturama = GetFacturamaApiObject();
            List<CfdiSearchResults> bills = null;

            try
            {
                //Se buscan todas las facturas emitidas que se le fueron emitidas a esa razon social
                bills = facturama.Cfdis.List().Where(c => c.Rfc == taxpayerId).ToList();

                if (bills == null)
                {
                    bills = new List<CfdiSearchResults>();
                }
            }
            catch (Exception)
            {

            }

            return bills;
        }
        #endregion

        #region CFDI CRUD

        /// <summary>
        /// Each catalog value (series, currency, payment method and form, CFDI use, receiver
        /// regime) is found by comparing an upper-cased catalog name or value with the bill's
        /// field, so those fields must hold upper-case catalog text. Any miss throws from First
        /// before the try block and reaches the caller. relatedCfdiUuid both adds a relation and,
        /// for payment complements, identifies the paid document.
        /// </summary>
        public KeyValuePair<OperationResult, Facturama.Models.Response.Cfdi> CreateCfdi(Bill bill, string relatedCfdiUuid,
                                string taxpayerEmail, string taxpayerZipCode, string taxpayerFiscalRegime,
                                List<Service> services, bool showPdf)
        {
            OperationResult result = new OperationResult();
            Facturama.Models.Response.Cfdi cfdiResponse = null;
            FacturamaApi facturama = GetFacturamaApiObject();

            Facturama.Models.Response.Catalogs.CatalogViewModel serie = (from m in facturama.Catalogs.NameIds where m.Name.ToUpper() == bill.BillType select m).First();
            CurrencyCatalog moneda = (from m in facturama.Catalogs.Currencies where m.Value.ToUpper() == bill.OriginalAmountBilled.TotalAmount.Currency select m).First();
            Facturama.Models.Response.Catalogs.CatalogViewModel formaPago = (from p in facturama.Catalogs.PaymentMethods where p.Name.ToUpper() == bill.OriginalAmountBilled.PaymentMethod select p).First();
            Facturama.Models.Response.Catalogs.CatalogViewModel metodoPago = (from p in facturama.Catalogs.PaymentForms where p.Name.ToUpper() == bill.OriginalAmountBilled.PaymentForm select p).First();
            string receiverUseCfdi = facturama.Catalogs.CfdiUses("INFORMACIÓN NO DISPONIBLE").Where(p => p.Name.ToUpper() == bill.CfdiUse).First().Value;
            var branches = facturama.BranchOffices.List();
            // Only the first branch office is used, and its zip code becomes the expedition place;
            // an account with none makes First throw.
            BranchOffice bo = branches.First();

            // The currency's decimal count drives all rounding of item prices and taxes.
            int decimals = (int)moneda.Decimals;
            Facturama.Models.Request.Cfdi cfdi = new Facturama.Models.Request.Cfdi();
            cfdi.NameId = serie.Value;
            cfdi.CfdiType = bill.CfdiType;
            // metodoPago holds the entry from the PaymentForms catalog and formaPago the one from
            // PaymentMethods, so each value goes to the field of the catalog it came from.
            cfdi.PaymentForm = metodoPago.Value;
            cfdi.PaymentMethod = formaPago.Value;
            cfdi.Currency = moneda.Value;
            cfdi.Date = bill.DateOfIssue;
            cfdi.ExpeditionPlace = bo.Address.ZipCode;
            cfdi.Items = new List<Item>();
            cfdi.Receiver = new Receiver
            {
                CfdiUse = receiverUseCfdi,
                Name = bill.TaxpayerName,
                Rfc = bill.TaxpayerId,
                FiscalRegime = (from c in GetFacturamaCatalogs().FiscalRegimens where c.Name.ToUpper() == taxpayerFiscalRegime select c).First().Value,
                TaxZipCode = taxpayerZipCode,
                Address = new Facturama.Models.Address
                {
                    Street = bill.FiscalAddress.StreetLine1,
                    ExteriorNumber = " ",
                    InteriorNumber = string.Empty,
                    Neighborhood = bill.FiscalAddress.StreetLine2,
                    ZipCode = bill.FiscalAddress.ZipCode,
                    Locality = bill.FiscalAddress.City,
                    Municipality = bill.FiscalAddress.County,
                    State = bill.FiscalAddress.State,
                    Country = bill.FiscalAddress.Country
                }
            };

            cfdi.Observations = bill.Notes;
            // Replaces the empty list assigned above; items are built even for payment complements
            // and are cleared again below.
            cfdi.Items = GetCfdiItemsFromServicesToBill(facturama, decimals, services);

            

            // A null or blank UUID sends no relation at all; otherwise a single relation of type
            // 01 is attached.
            if (!string.IsNullOrWhiteSpace(relatedCfdiUuid))
            {
                cfdi.Relations = new CfdiRelations();
                cfdi.Relations.Type = "01"; //CUANDO ES REFACTURACION SE TIENE QUE USAR 04
                cfdi.Relations.Cfdis = new List<CfdiRelation>
                {
                    new CfdiRelation
                    {
                        Uuid = relatedCfdiUuid
                    }
                };
            }

            // The match on the bill type is exact. Items, form, method and currency are cleared on
            // the CFDI itself, so those values travel only inside the Payment element built below.
            if (bill.BillType == "COMPLEMENTO DE PAGO")
            {
                cfdi.Items = null;
                cfdi.PaymentForm = null;
                cfdi.PaymentMethod = null;
                cfdi.Currency = null;
                cfdi.CfdiType = CfdiType.Payment;
                cfdi.Receiver.CfdiUse = "CP01"; //Clave SAT de pago.

                cfdi.Complement = new Complement();
                cfdi.Complement.Payments = new List<Payment>();

                Payment p = new Payment();
                p.Amount = bill.OriginalAmountBilled.PaidAmount.Amount;
                p.Currency = moneda.Value;
                p.PaymentForm = metodoPago.Value;
                // The payment date is sent as text in yyyy-MM-dd form.
                p.Date = bill.OriginalAmountBilled.PaymentDate.ToString("yyyy-MM-dd");

                //Se busca la información del CFDI original relacionado con el complemento de pago.
                Facturama.Models.Response.Cfdi cfdiRelacionado = GetCfdiResponseById(bill.ExternalCfdiId);
                // The original is fetched by bill.ExternalCfdiId. If it cannot be retrieved, the
                // method returns early with a null Cfdi and without setting IsSuccessful, and
                // nothing is sent to the service.
                if (cfdiRelacionado == null)
                {
                    result.Message = "No se pudo obtener el CFDI relacionado con el complemento de pago.";
                    return new KeyValuePair<OperationResult, Facturama.Models.Response.Cfdi>(result, cfdiResponse);
                }

                p.RelatedDocuments = new List<RelatedDocument>();

                RelatedDocument rd = new RelatedDocument();
                // The related document's UUID comes from relatedCfdiUuid, not from the CFDI just
                // retrieved, which only supplies the taxes.
                rd.Uuid = relatedCfdiUuid;
                rd.Currency = moneda.Value;
                rd.PaymentMethod = formaPago.Value;
                rd.PreviousBalanceAmount = bill.OriginalAmountBilled.PreviousBalanceAmount.Amount;
                rd.AmountPaid = bill.OriginalAmountBilled.PaidAmount.Amount;
                rd.PartialityNumber = bill.OriginalAmountBilled.PartialityNumber;

                // The original's taxes decide the tax object: no taxes gives 01, any taxes give
                // 02.
                if (cfdiRelacionado.Taxes == null || cfdiRelacionado.Taxes.Length == 0)
                {
                    rd.TaxObject = "01";    //No objeto de impuesto.
                }
                else
                {
                    rd.TaxObject = "02";    //Si objeto de impuesto.
                    rd.Taxes = new List<Facturama.Models.Complements.Tax>();
                    foreach (var tax in cfdiRelacionado.Taxes)
                    {
                        // Only taxes with a positive rate and total are carried, so if none
                        // qualify TaxObject stays 02 with an empty Taxes list.
                        if (tax.Rate > 0 && tax.Total > 0)
                        {
                            Facturama.Models.Complements.Tax t = new Facturama.Models.Complements.Tax();

                            t.Name = "IVA"; //El monto cfdiRelacionado.Taxs[0].Name viene en inglés (VAT). Lo dejamos en IVA.
                            // The stored rate is a percentage and is turned into a fraction: 16
                            // becomes 0.16.
                            t.Rate = tax.Rate / 100;

                            //P= B (( 1 + T)) 
                            //Donde P es el pago, B es la base y T la tasa
                            t.Base = Math.Round(rd.AmountPaid / (1 + t.Rate), 2);
                            
                            //T = P - B
                            t.Total = rd.AmountPaid - t.Base;
                            
                            // Because Total is the payment minus the rounded Base, the two always
                            // add back to AmountPaid. For example, 500 at 0.16 gives Base 431.03
                            // and Total 68.97.
                            t.IsRetention = false;
                            rd.Taxes.Add(t);
                        }
                    }
                }

                p.RelatedDocuments.Add(rd);

                cfdi.Complement.Payments.Add(p);
            }

            try
            {
                cfdiResponse = facturama.Cfdis.Create(cfdi);
                // IsSuccessful is set only when the response has both an Id and a stamp UUID;
                // otherwise it stays unset while PDF display and mailing still run.
                if (!string.IsNullOrEmpty(cfdiResponse.Id) && !string.IsNullOrEmpty(cfdiResponse.Complement.TaxStamp.Uuid))
                {
                    result.IsSuccessful = true;
                    result.Message = string.Format("Se creó exitosamente el CFDI con el folio fiscal: {0}\n", cfdiResponse.Complement.TaxStamp.Uuid);

                }

                if (showPdf)
                {
                    // The PDF is the entry whose ContentType is "pdf"; if its download failed,
                    // nothing is shown and the invoice goes on to the mailing.
                    FacturamaGetInvoiceResponse wsFacturaMaPdf = GetCfdiFiles(cfdiResponse.Id).FirstOrDefault(f => f.ContentType == "pdf");

                    if (wsFacturaMaPdf != null)
                    {
                        byte[] pdfByteArray = Convert.FromBase64String(wsFacturaMaPdf.Content);
                        // The decoded bytes are handed over with a file name built from the CFDI's
                        // internal Id.
                        new UtilShipmentLabel().MostrarEtiqueta(string.Format("{0}.pdf", cfdiResponse.Id), pdfByteArray);
                    }
                }

                // The copy to the fixed billing mailbox goes first. The taxpayer's address is
                // tried only if that send returns true, and only when both succeed is the mail
                // line appended.
                if (facturama.Cfdis.SendByMail(cfdiResponse.Id, "facturacion@billing-office.example"))
                {
                    //Se envía una copia a administración.
                    //Y también se le envía a los destinatarios correspondientes.
                    if(facturama.Cfdis.SendByMail(cfdiResponse.Id, taxpayerEmail))
                    {
                        result.Message += "Se envió correctamente el CFDI por correo electrónico.\n";
                    }

                }
            }
            catch (FacturamaException fex)
            {
                result.IsSuccessful = false;
                result.Message = fex.Message;
                // The error text is the exception message followed by the first text of each
                // detail entry, or by the model's message when there are no details. For example,
                // "Error" with one detail ["bad RFC"] becomes "Error bad RFC".
                if (fex.Model.Details != null)
                {
                    foreach (var item in fex.Model.Details)
                    {
                        result.Message = string.Format("{0} {1}", result.Message, item.Value[0]);
                    }
                }
                else
                {
                    result.Message = string.Format("{0} {1}", result.Message, fex.Model.Message);
                }

            }
            catch (Exception ex)
            {
                // Any other failure, such as PDF decoding, display or mailing, replaces the
                // message with its own and marks the result unsuccessful.
                result.IsSuccessful = false;
                result.Message = ex.Message;
            }

            // cfdiResponse is returned even when a later step threw, so a CFDI that was already
            // created can come back paired with IsSuccessful false.
            return new KeyValuePair<OperationResult, Facturama.Models.Response.Cfdi>(result, cfdiResponse);
        }

        /// <summary>
        /// Turns each Service into one line item with quantity 1 and no discount. Services with
        /// TaxRate 0 use the product whose IdentificationNumber is INTERNACIONAL, the others
        /// NACIONAL. The product list is fetched again for every service, and a missing product
        /// throws at index 0.
        /// </summary>
        private List<Item> GetCfdiItemsFromServicesToBill(FacturamaApi facturama, int decimals, List<Service> services)
        {
            List<Item> cfdiItems = new List<Item>();

            foreach (Service service in services)
            {
                int quantity = 1;
                int discount = 0;
                Facturama.Models.Product product = new Facturama.Models.Product();

                #region Selección de PRODUCTO
                if (service.TaxRate == 0)
                {
                    product = facturama.Products.List().Where(p => p.IdentificationNumber == "INTERNACIONAL").ToList()[0];
                }
                else
                {
                    product = facturama.Products.List().Where(p => p.IdentificationNumber == "NACIONAL").ToList()[0];
                }
                #endregion

                // PublicPrice includes tax, so the pre-tax price is backed out. With 2 decimals,
                // 116 at TaxRate 0.16 gives 100.00, and at TaxRate 0 the price is unchanged.
                decimal subtotal = Math.Round(service.PublicPrice / (service.TaxRate + 1), decimals);

                // Every item is marked as tax object 02. Its taxes come from the chosen product,
                // not from service.TaxRate, each with the rounded subtotal as base and base times
                // rate as total: base 100.00 at 0.16 gives 16.00.
                Item item = new Item
                {
                    ProductCode = product.CodeProdServ,
                    UnitCode = product.UnitCode,
                    Unit = product.Unit,
                    Description = service.ServiceName,
                    IdentificationNumber = product.IdentificationNumber,
                    Quantity = (decimal)quantity,
                    Discount = (decimal)discount,
                    UnitPrice = subtotal,
                    Subtotal = subtotal,
                    TaxObject = "02",
                    Taxes = product.Taxes == null ? null : product.Taxes.Select(t => new Facturama.Models.Request.Tax
                    {
                        Name = t.Name,
                        IsQuota = t.IsQuota,
                        IsRetention = t.IsRetention,
                        Rate = Math.Round(t.Rate, 6),
                        Base = Math.Round(subtotal - discount, decimals),
                        Total = Math.Round((Math.Round(subtotal - discount, decimals) * t.Rate), decimals)
                    }).ToList()
                };

                // Transferred taxes are added and retentions subtracted, so 100.00 with a 16.00
                // transferred tax totals 116.00.
                item.Total = item.Subtotal - Convert.ToDecimal(item.Discount)
                    + (item.Taxes == null ? 0 : item.Taxes.Where(t => !t.IsRetention).Sum(t => t.Total))
                    - (item.Taxes == null ? 0 : item.Taxes.Where(t => t.IsRetention).Sum(t => t.Total));

                cfdiItems.Add(item);
            }

            return cfdiItems;
        }

        /// <summary>
        /// Downloads an issued CFDI's PDF and then its XML with direct GET calls through WSRest. It
        /// uses Basic authentication from the user:password pair, ASCII-encoded as base64, against
        /// the same URL the flag selects for the SDK. The list holds zero, one or two entries, in
        /// that order.
        /// </summary>
        public List<FacturamaGetInvoiceResponse> GetCfdiFiles(string cfdiInternalId)
        {
            List<FacturamaGetInvoiceResponse> invoices = new List<FacturamaGetInvoiceResponse>();

            WSRest rest = new WSRest();

            // Each path is joined directly with the internal Id to form the request path.
            string urlPdf = "/cfdi/pdf/issued/";
            string urlXml = "/cfdi/xml/issued/";
            string authorization = "Basic";

            if (FACTURAMA_USE_PRODUCTION_CREDENTIALS)
            {
                //Producción
                var jsonPdfResponse = rest.GET<FacturamaGetInvoiceResponse>(Properties.Settings.Default.Facturama_Url, (urlPdf + cfdiInternalId), new Dictionary<string, string>(), true, authorization,
                    System.Convert.ToBase64String(System.Text.Encoding.ASCII.GetBytes(string.Format("{0}:{1}", "FACTURAMA_PRODUCTION_USER", "FACTURAMA_PASSWORD"))));

                // Only a successful, non-null response is added, so a failed PDF download shifts
                // the XML to index 0; each entry's ContentType tells which file it is.
                if (jsonPdfResponse.Key != null && jsonPdfResponse.Value != null && jsonPdfResponse.Key.IsSuccessful)
                {
                    invoices.Add(jsonPdfResponse.Value);
                }

                var xmlPdfResponse = rest.GET<FacturamaGetInvoiceResponse>(Properties.Settings.Default.Facturama_Url, (urlXml + cfdiInternalId), new Dictionary<string, string>(), true, authorization,
                    System.Convert.ToBase64String(System.Text.Encoding.ASCII.GetBytes(string.Format("{0}:{1}", "FACTURAMA_PRODUCTION_USER", "FACTURAMA_PASSWORD"))));

                if (xmlPdfResponse.Key != null && xmlPdfResponse.Value != null && xmlPdfResponse.Key.IsSuccessful)
                {
                    invoices.Add(xmlPdfResponse.Value);
                }
            }
            else
            {
                //Sandbox
                var jsonPdfResponse = rest.GET<FacturamaGetInvoiceResponse>(Properties.Settings.Default.FacturamaSandbox_Url, (urlPdf + cfdiInternalId), new Dictionary<string, string>(), true, authorization,
                    System.Convert.ToBase64String(System.Text.Encoding.ASCII.GetBytes(string.Format("{0}:{1}", "FACTURAMA_SANDBOX_USER", "FACTURAMA_PASSWORD"))));

                // The sandbox branch repeats the production requests and checks, changing only the
                // URL and the user.
                if (jsonPdfResponse.Key != null && jsonPdfResponse.Value != null && jsonPdfResponse.Key.IsSuccessful)
                {
                    invoices.Add(jsonPdfResponse.Value);
                }

                var xmlPdfResponse = rest.GET<FacturamaGetInvoiceResponse>(Properties.Settings.Default.FacturamaSandbox_Url, (urlXml + cfdiInternalId), new Dictionary<string, string>(), true, authorization,
                    System.Convert.ToBase64String(System.Text.Encoding.ASCII.GetBytes(string.Format("{0}:{1}", "FACTURAMA_SANDBOX_USER", "FACTURAMA_PASSWORD"))));

                if (xmlPdfResponse.Key != null && xmlPdfResponse.Value != null && xmlPdfResponse.Key.IsSuccessful)
                {
                    invoices.Add(xmlPdfResponse.Value);
                }
            }

            return invoices;
        }

        /// <summary>
        /// Any failure in Retrieve yields null instead of an exception; CreateCfdi checks for that
        /// null to stop a payment complement before sending it.
        /// </summary>
        public Facturama.Models.Response.Cfdi GetCfdiResponseById(string id)
        {
            FacturamaApi facturama = GetFacturamaApiObject();
            Facturama.Models.Response.Cfdi cfdi = null;

            try
            {
                cfdi = facturama.Cfdis.Retrieve(id);
            }
            catch { }


            return cfdi;
        }
        #endregion
    }
}
