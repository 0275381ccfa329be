/*
 * Supplies fixed Spanish text labels for a shipments data grid on the partial form FrmCMEnvio, as
 * public string constants nested inside the form. The file holds no logic or state; other code
 * refers to a label as FrmCMEnvio.ColsDGVShipments.ShipmentId and so on.
 */
using System.Windows.Forms;

namespace DrariLix.Boundaries.EnviosBoundary
{
    public partial class FrmCMEnvio : Form
    {
        /// <summary>
        /// Because these are const fields, their values are copied into any code that uses them at
        /// compile time, so changing a label means recompiling every assembly that references it.
        /// </summary>
        public static class ColsDGVShipments
        {
            /// <summary>
            /// The values contain spaces, accents and periods, so any comparison against them must
            /// match the exact text, including diacritics.
            /// </summary>
            public const string ShipmentId = "Núm. Ticket";
            public const string SubaccountId = "Cuenta";
            public const string ShipmentDate = "Fecha";
            public const string TrackingNumber = "Número de Rastreo";
            public const string Carrier = "Proveedor";
            public const string IsDelivered = "Entregado";
            public const string IsPickedUp = "Recolectado";
            public const string TotalAmount = "Total a Pagar";
            public const string PurchasePrice = "Precio de Compra";
            public const string Incident = "Incidencia";
            /// <summary>
            /// Member names mix English and Spanish, and the language of a name says nothing about
            /// its value; all values are Spanish.
            /// </summary>
            public const string NombreRemitente = "Nombre del Remitente";
            public const string CompaniaRemitente = "Compañía del Remitente";
            public const string RecipientName = "Nombre del Destinatario";
            public const string RecipientCompany = "Compañía del Destinatario";
            public const string Destino = "Destino";
            public const string RecipientStreet = "Calle";
            public const string CodigoPostalDestino = "Código Postal del Destino";
            public const string PaymentForm = "Forma de Pago";
            public const string Facturado = "Facturado";
            public const string Cancelado = "Cancelado";
            public const string Service = "Servicio";
            public const string PackageId = "ID de Etiqueta";
            /// <summary>
            /// The Auditado labels here pair with the Documentado labels further down, and each
            /// pair must stay distinct text.
            /// </summary>
            public const string Weight = "Peso Físico Auditado";
            public const string VolumetricWeight = "Peso Volumétrico Auditado";
            public const string Length = "Largo Auditado";
            public const string Height = "Alto Auditado";
            public const string Width = "Ancho Auditado";
            public const string DeclaredValue = "Valor Declarado";
            public const string Content = "Contenido";
            public const string Reference = "Referencia";
            public const string PaidAmount = "Total Recibido";
            public const string SaldoPorPagar = "Saldo por Pagar";
            public const string Vendedor = "Vendedor";
            public const string ZonaExtendida = "Zona Extendida";
            public const string FechaDeEntrega = "Fecha de Entrega";
            public const string ReceivedBy = "Recibido por";
            public const string DocumentedMaxWeight = "Peso Máximo Documentado";
            public const string DocumentedWeight = "Peso Físico Documentado";
            public const string DocumentedVolumetricWeight = "Peso Volumétrico Documentado";
            public const string DocumentedLength = "Largo Documentado";
            public const string DocumentedHeight = "Alto Documentado";
            public const string DocumentedWidth = "Ancho Documentado";
            public const string DocumentedDeclaredValue = "Valor Declarado Documentado";
            public const string DocumentedPublicPrice = "Precio de Venta Documentado";
            public const string CentroDeCostos = "Centro de Costos";
            /// <summary>
            /// This label joins both audited and documented maximum weight and ends with a
            /// parenthesised, slash-separated suffix, which is part of the literal value.
            /// </summary>
            public const string MaxWeight = "Peso Máximo Auditado y Documentado (PF/PV)";
            public const string RecipientEmail = "Email del Destinatario";
        }
    }
}
