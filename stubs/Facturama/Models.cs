// Stands in for the model classes of the Facturama .NET SDK (namespaces Facturama.Models,
// .Models.Request, .Models.Complements, .Models.Response and below; not served by NuGet). Only
// the members that src/WebService/WSFacturama.cs uses are here; the property names are the JSON
// names of the Facturama API.
using System;
using System.Collections.Generic;

namespace Facturama.Models
{
    public class Address
    {
        public string Street { get; set; }
        public string ExteriorNumber { get; set; }
        public string InteriorNumber { get; set; }
        public string Neighborhood { get; set; }
        public string ZipCode { get; set; }
        public string Locality { get; set; }
        public string Municipality { get; set; }
        public string State { get; set; }
        public string Country { get; set; }
    }

    public class Client
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string Rfc { get; set; }
        public string Email { get; set; }
        public string CfdiUse { get; set; }
        public string FiscalRegime { get; set; }
        public Address Address { get; set; }
    }

    public class Product
    {
        public string IdentificationNumber { get; set; }
        public string CodeProdServ { get; set; }
        public string UnitCode { get; set; }
        public string Unit { get; set; }
        public List<ProductTax> Taxes { get; set; }
    }

    public class ProductTax
    {
        public string Name { get; set; }
        public bool IsQuota { get; set; }
        public bool IsRetention { get; set; }
        public decimal Rate { get; set; }
    }
}

namespace Facturama.Models.Request
{
    /// <summary>
    /// CFDI types; the API takes the SAT letter.
    /// </summary>
    public static class CfdiType
    {
        public const string Payment = "P";
    }

    public class Cfdi
    {
        public string NameId { get; set; }
        public string CfdiType { get; set; }
        public string PaymentForm { get; set; }
        public string PaymentMethod { get; set; }
        public string Currency { get; set; }
        public DateTime? Date { get; set; }
        public string ExpeditionPlace { get; set; }
        public List<Item> Items { get; set; }
        public Receiver Receiver { get; set; }
        public string Observations { get; set; }
        public CfdiRelations Relations { get; set; }
        public Complement Complement { get; set; }
    }

    public class Receiver
    {
        public string CfdiUse { get; set; }
        public string Name { get; set; }
        public string Rfc { get; set; }
        public string FiscalRegime { get; set; }
        public string TaxZipCode { get; set; }
        public Facturama.Models.Address Address { get; set; }
    }

    public class Item
    {
        public string ProductCode { get; set; }
        public string UnitCode { get; set; }
        public string Unit { get; set; }
        public string Description { get; set; }
        public string IdentificationNumber { get; set; }
        public decimal Quantity { get; set; }
        public decimal Discount { get; set; }
        public decimal UnitPrice { get; set; }
        public decimal Subtotal { get; set; }
        public string TaxObject { get; set; }
        public List<Tax> Taxes { get; set; }
        public decimal Total { get; set; }
    }

    public class Tax
    {
        public string Name { get; set; }
        public bool IsQuota { get; set; }
        public bool IsRetention { get; set; }
        public decimal Rate { get; set; }
        public decimal Base { get; set; }
        public decimal Total { get; set; }
    }

    public class CfdiRelations
    {
        public string Type { get; set; }
        public List<CfdiRelation> Cfdis { get; set; }
    }

    public class CfdiRelation
    {
        public string Uuid { get; set; }
    }

    public class Complement
    {
        public List<Facturama.Models.Complements.Payment> Payments { get; set; }
    }
}

namespace Facturama.Models.Complements
{
    /// <summary>
    /// Payment of a payment-receipt CFDI (complemento de pago).
    /// </summary>
    public class Payment
    {
        public string Date { get; set; }
        public string PaymentForm { get; set; }
        public string Currency { get; set; }
        public decimal Amount { get; set; }
        public List<RelatedDocument> RelatedDocuments { get; set; }
    }

    public class RelatedDocument
    {
        public string Uuid { get; set; }
        public string Currency { get; set; }
        public string PaymentMethod { get; set; }
        public int PartialityNumber { get; set; }
        public decimal PreviousBalanceAmount { get; set; }
        public decimal AmountPaid { get; set; }
        public string TaxObject { get; set; }
        public List<Tax> Taxes { get; set; }
    }

    public class Tax
    {
        public string Name { get; set; }
        public decimal Rate { get; set; }
        public decimal Base { get; set; }
        public decimal Total { get; set; }
        public bool IsRetention { get; set; }
    }
}

namespace Facturama.Models.Response
{
    /// <summary>
    /// An issued CFDI as the API returns it.
    /// </summary>
    public class Cfdi
    {
        public string Id { get; set; }
        public CfdiComplement Complement { get; set; }
        public CfdiTax[] Taxes { get; set; }
    }

    public class CfdiComplement
    {
        public CfdiTaxStamp TaxStamp { get; set; }
    }

    public class CfdiTaxStamp
    {
        public string Uuid { get; set; }
    }

    public class CfdiTax
    {
        public decimal Rate { get; set; }
        public decimal Total { get; set; }
    }

    /// <summary>
    /// One row of the issued-CFDI listing.
    /// </summary>
    public class CfdiSearchResults
    {
        public string Rfc { get; set; }
    }
}

namespace Facturama.Models.Response.Catalogs
{
    public class CatalogViewModel
    {
        public string Name { get; set; }
        public string Value { get; set; }
    }
}

namespace Facturama.Models.Response.Catalogs.Cfdi
{
    public class CurrencyCatalog
    {
        public string Value { get; set; }
        public int Decimals { get; set; }
    }
}

namespace Facturama.Models.Response.Branches
{
    public class BranchOffice
    {
        public Facturama.Models.Address Address { get; set; }
    }
}
