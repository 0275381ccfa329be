// Stands in for the services of the Facturama .NET SDK (namespace Facturama.Services; not served
// by NuGet): catalogs, products, clients, CFDIs and branch offices, with only the members that
// src/WebService/WSFacturama.cs calls. Each member is one request to the Facturama API through
// FacturamaHttpClient.
using System;
using System.Collections.Generic;
using Facturama.Models;
using Facturama.Models.Response;
using Facturama.Models.Response.Branches;
using Facturama.Models.Response.Catalogs;
using Facturama.Models.Response.Catalogs.Cfdi;

namespace Facturama.Services
{
    public class CatalogService
    {
        private readonly FacturamaHttpClient client;

        public CatalogService(FacturamaHttpClient client)
        {
            this.client = client;
        }

        public CatalogViewModel[] FiscalRegimens => client.Get<CatalogViewModel[]>("catalogs/FiscalRegimens");
        public CatalogViewModel[] NameIds => client.Get<CatalogViewModel[]>("catalogs/NameIds");
        public CatalogViewModel[] PaymentMethods => client.Get<CatalogViewModel[]>("catalogs/PaymentMethods");
        public CatalogViewModel[] PaymentForms => client.Get<CatalogViewModel[]>("catalogs/PaymentForms");
        public CurrencyCatalog[] Currencies => client.Get<CurrencyCatalog[]>("catalogs/Currencies");

        /// <summary>
        /// CFDI uses allowed for the given RFC.
        /// </summary>
        public CatalogViewModel[] CfdiUses(string keyword)
        {
            return client.Get<CatalogViewModel[]>("catalogs/CfdiUses?keyword=" + Uri.EscapeDataString(keyword ?? ""));
        }
    }

    public class ProductService
    {
        private readonly FacturamaHttpClient client;

        public ProductService(FacturamaHttpClient client)
        {
            this.client = client;
        }

        public List<Product> List()
        {
            return client.Get<List<Product>>("Product") ?? new List<Product>();
        }
    }

    public class ClientService
    {
        private readonly FacturamaHttpClient client;

        public ClientService(FacturamaHttpClient client)
        {
            this.client = client;
        }

        public Client Create(Client model)
        {
            return client.Post<Client>("Client", model);
        }

        public List<Client> List()
        {
            return client.Get<List<Client>>("Client") ?? new List<Client>();
        }

        /// <summary>
        /// Paged listing; the query is passed as is (e.g. "start=0&amp;lenght=100").
        /// </summary>
        public Client[] List2(string query)
        {
            return client.Get<Client[]>("Clients?" + query);
        }

        public Client Retrieve(string id)
        {
            return client.Get<Client>("Client/" + Uri.EscapeDataString(id));
        }

        public void Update(Client model, string id)
        {
            client.Put<object>("Client/" + Uri.EscapeDataString(id), model);
        }

        public Client Remove(string id)
        {
            return client.Delete<Client>("Client/" + Uri.EscapeDataString(id));
        }
    }

    public class CfdiService
    {
        private readonly FacturamaHttpClient client;

        public CfdiService(FacturamaHttpClient client)
        {
            this.client = client;
        }

        /// <summary>
        /// Issued CFDIs.
        /// </summary>
        public List<CfdiSearchResults> List()
        {
            return client.Get<List<CfdiSearchResults>>("Cfdi?type=issued") ?? new List<CfdiSearchResults>();
        }

        /// <summary>
        /// Issues (stamps) a CFDI 4.0.
        /// </summary>
        public Facturama.Models.Response.Cfdi Create(Facturama.Models.Request.Cfdi cfdi)
        {
            return client.Post<Facturama.Models.Response.Cfdi>("3/cfdis", cfdi);
        }

        public Facturama.Models.Response.Cfdi Retrieve(string id)
        {
            return client.Get<Facturama.Models.Response.Cfdi>("Cfdi/" + Uri.EscapeDataString(id) + "?type=issued");
        }

        /// <summary>
        /// Asks the API to e-mail the issued CFDI; true when it answers success.
        /// </summary>
        public bool SendByMail(string id, string email)
        {
            var answer = client.Post<SendMailAnswer>(string.Format("Cfdi?cfdiType=issued&cfdiId={0}&email={1}",
                Uri.EscapeDataString(id), Uri.EscapeDataString(email ?? "")), null);
            return answer != null && answer.success;
        }

        private class SendMailAnswer
        {
            public bool success { get; set; }
        }
    }

    public class BranchOfficeService
    {
        private readonly FacturamaHttpClient client;

        public BranchOfficeService(FacturamaHttpClient client)
        {
            this.client = client;
        }

        public List<BranchOffice> List()
        {
            return client.Get<List<BranchOffice>>("BranchOffice") ?? new List<BranchOffice>();
        }
    }
}
