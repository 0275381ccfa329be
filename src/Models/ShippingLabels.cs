/*
 * Holds the labels built for a shipment's packages. Each Guia groups packages with their total
 * weight, purchase price and an operation message. ShippingLabels collects the Guia objects
 * together with the shipment, a tree view for display, notifications, expected, payable and
 * previously calculated totals, a reference and the multi-piece maximum weight used.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using static DrariLix.Models.Carrier;

namespace DrariLix.Models {
    public class Guia {
        public List<Package> Packages { get; set; }
        public decimal PesoTotalRemesa { get; set; }
        public decimal PrecioCompraRemesa { get; set; }
        public string MensajeDeOperacion { get; set; }

        public Guia() {
            this.Packages = new List<Package>();
        }

    }
    public class ShippingLabels {
        public List<Guia> Guias { get; set; }
        public Shipment Shipment { get; set; }
        public TreeView TreeOfShippingLabels {
            get;
            set;
        }
        public List<Notification> Notifications { get; set; }
        public int NumberOfShippingLabelsCreatedManually { get; set; }
        public decimal TotalWeight { get; set; }
        public decimal CostoTotalEsperado { get; set; }
        public decimal CostoTotalAPagar {
            get; set;
        }
        public decimal CostoTotalCalculadoPreviamente {
            get; set;
        }
        public string Reference { get; set; }
        public decimal PesoMaximoMultipiezaUtilizado { get; set; }
        /// <summary>
        /// Creates a Windows Forms TreeView along with the lists, so constructing this object also
        /// constructs a UI control.
        /// </summary>
        public ShippingLabels() {
            this.Shipment = new Shipment();
            this.Guias = new List<Guia>();
            TreeOfShippingLabels = new TreeView();
            this.Notifications = new List<Notification>();
        }
    }
}
