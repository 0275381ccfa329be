using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace DrariLix.Boundaries.EnviosBoundary
{
    public partial class FrmNewShipment : Form
    {
        #region "----- Clases y métodos -----"

        #region "Métodos de declaración de constantes"

        /// <summary>
        /// Métodos de declaración de constantes con el nombre de las columnas de la grilla DGVCommodityInfo.
        /// </summary>
        public static class ColsDGVCommodityInfo
        {
            /// <summary>
            /// Each value is a zero-based column index into DGVCommodityInfo, so the order of these
            /// constants must match the order in which the grid's columns are defined; moving a
            /// column without renumbering reads the wrong cell.
            /// </summary>
            public const int Description = 0;
            public const int Quantity = 1;
            public const int QuantityUnits = 2;
            public const int Weight = 3;
            public const int UnitPrice = 4;
            public const int UnitPriceCurrency = 5;
            public const int CountryCodeOfManufacture = 6;
            public const int HarmonizedCode = 7;
        }

        /// <summary>
        /// Métodos de declaración de constantes con el nombre de las columnas de la grilla DGVDeliveryServices.
        /// </summary>
        public static class ColsDGVDeliveryServices
        {
            /// <summary>
            /// Indexes into DGVDeliveryServices start at 0 and must stay contiguous and in the
            /// grid's column order, since each constant addresses one cell per row.
            /// </summary>
            public const int Carrier = 0;
            public const int ServiceName = 1;
            public const int ETA = 2;
            public const int ShipmentCost = 3;
            public const int Currency = 4;
        }

        /// <summary>
        /// Métodos de declaración de constantes con el nombre de las columnas de la grilla DGVPackagesDetails.
        /// </summary>
        public static class ColsDGVPackagesDetails
        {
            /// <summary>
            /// Columns of DGVPackagesDetails run from 0 to 10; the grid needs at least eleven
            /// columns or reading Reference falls outside the row's cells.
            /// </summary>
            public const int Quantity = 0;
            public const int Weight = 1;
            public const int Length = 2;
            public const int Height = 3;
            public const int Width = 4;
            public const int DivisionRule = 5;
            public const int VolumetricWeight = 6;
            public const int DeclaredValue = 7;
            public const int Content = 8;
            public const int TrackingNumber = 9;
            public const int Reference = 10;
        }

        /// <summary>
        /// Métodos de declaración de constantes con el nombre de las columnas de la grilla DGVValueAddedServices.
        /// </summary>
        public static class ColsDGVValueAddedServices
        {
            /// <summary>
            /// Precio keeps its own name as it stands; its index 2 must match the third column of
            /// DGVValueAddedServices.
            /// </summary>
            public const int ValueAddedService = 0;
            public const int Quantity = 1;
            public const int Precio = 2;
        }

        /// <summary>
        /// Métodos de declaración de constantes con el texto de las opciones de quién va a pagar los impuestos.
        /// </summary>
        public static class DutiesPaymentTypeStrings
        {
            /// <summary>
            /// These strings are the visible option texts, so any comparison against a selected
            /// option must use these exact uppercase values.
            /// </summary>
            public const string SENDER = "REMITENTE";
            public const string RECIPIENT = "DESTINATARIO";
        }

        /// <summary>
        /// Métodos de declaración de constantes con el texto de los tipos de envíos disponibles.
        /// </summary>
        public static class ShipmentType
        {
            /// <summary>
            /// The accented text must match the displayed option exactly, including the accents,
            /// for an equality check to succeed.
            /// </summary>
            public const string OnlyDocuments = "SÓLO DOCUMENTOS";
            public const string Products = "PRODUCTOS/MERCANCÍAS";
        }

        #endregion
        #endregion
    }
}
