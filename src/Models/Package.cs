/*
 * Models one package in a shipment with its measured and documented weights and dimensions,
 * prices, tracking status and events. Volumetric weight is derived on each read by dividing the
 * product of the three dimensions by DivisionRule, and the maximum weight is the larger of actual
 * and volumetric weight. The Documented properties repeat the same rule for the figures recorded
 * earlier. Only DataMember members take part in data contract serialization, so PurchasePrice,
 * Discount and the documented figures stay out of it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace DrariLix.Models
{
    [DataContract]
    public class Package
    {
        [DataMember]
        public long PackageId { get; set; }

        public long ShipmentId { get; set; }

        [DataMember]
        public Service Service { get; set; }

        public Label Label { get; set; }

        [DataMember]
        public string TrackingNumber { get; set; }

        /// <summary>
        /// Validation accepts 0.1 to 1000 for the weight and each dimension; the computed
        /// properties below treat zero as missing.
        /// </summary>
        [DataMember]
        [Required]
        [Range(0.1, 1000)]
        public decimal Weight { get; set; }

        [DataMember]
        [Required]
        [Range(0.1, 1000)]
        public decimal Length { get; set; }
        [DataMember]
        [Required]
        [Range(0.1, 1000)]
        public decimal Height { get; set; }
        [DataMember]
        [Required]
        [Range(0.1, 1000)]
        public decimal Width { get; set; }

        private int divisionRule;
        /// <summary>
        /// Reads as 5000, the divisor used for both volumetric weights.
        /// </summary>
        public int DivisionRule { get => 5000; set => divisionRule = value; }
        private decimal volumetricWeight;
        public decimal VolumetricWeight
        {
            get
            {
                // Any zero or negative dimension yields 0 instead of a partial product; e.g. 50 ×
                // 40 × 30 = 60000, divided by 5000, gives 12.
                if (Height > 0 && Length > 0 && Width > 0 && DivisionRule > 0)
                    return ((Height * Width * Length) / DivisionRule);
                else
                    return 0;
            }
            set
            {
                volumetricWeight = value;
            }
        }

        private decimal maxWeight;
        /// <summary>
        /// The larger of actual and volumetric weight: with Weight 10 and VolumetricWeight 12 the
        /// result is 12; on a tie Weight is returned, which is the same value.
        /// </summary>
        public decimal MaxWeight { get => (Weight > VolumetricWeight ? Weight : VolumetricWeight); set => maxWeight = value; }

        private decimal documentedMaxWeight;
        /// <summary>
        /// Applies the same larger-of rule to DocumentedWeight and DocumentedVolumetricWeight.
        /// </summary>
        public decimal DocumentedMaxWeight { get => (DocumentedWeight > DocumentedVolumetricWeight ? DocumentedWeight : DocumentedVolumetricWeight); set => documentedMaxWeight = value; }

        public decimal DocumentedWeight { get; set; }
        public decimal DocumentedLength { get; set; }
        public decimal DocumentedHeight { get; set; }
        public decimal DocumentedWidth { get; set; }
        private decimal documentedVolumetricWeight;
        public decimal DocumentedVolumetricWeight
        {
            get
            {
                // Mirrors VolumetricWeight but uses the documented dimensions, returning 0 when
                // any of them is not positive.
                if (DocumentedHeight > 0 && DocumentedLength > 0 && DocumentedWidth > 0 && DivisionRule > 0)
                    return ((DocumentedHeight * DocumentedWidth * DocumentedLength) / DivisionRule);
                else
                    return 0;
            }
            set
            {
                documentedVolumetricWeight = value;
            }
        }
        public Money DocumentedDeclaredValue { get; set; }
        public Money DocumentedPublicPrice { get; set; }

        public Money PurchasePrice { get; set; }
        public decimal Discount { get; set; }
        [DataMember]
        public decimal TaxRate { get; set; }
        [DataMember]
        public Money PublicPrice { get; set; }
        [DataMember]
        public Money DeclaredValue { get; set; }
        [DataMember]
        [Required]
        public string Content { get; set; }
        [DataMember]
        public string Reference { get; set; }
        public string CostCenter { get; set; }

        [DataMember]
        public bool IsExtendedArea { get; set; }
        [DataMember]
        public bool IsPickedUp { get; set; }
        public bool IsOnTime { get; set; }
        public bool IsException { get; set; }
        [DataMember]
        public bool IsDelivered { get; set; }
        [DataMember]
        public DateTime EstimatedDeliveryDate { get; set; }
        public string EstimatedDeliveryLongDate
        {
            get
            {
                // When IsOnTime is false the text is a fixed Spanish notice that no estimate is
                // available, even if EstimatedDeliveryDate holds a value.
                if (!IsOnTime)
                    return "No hay fecha de entrega estimada disponible";
                else
                    return EstimatedDeliveryDate.ToLongDateString();
            }
        }
        [DataMember]
        public DateTime DeliveryDate { get; set; }
        public string DeliveryLongDate
        {
            // Formats date and time with the current culture joined by a Spanish connector; an
            // unset DeliveryDate renders as DateTime.MinValue.
            get => $"{DeliveryDate.ToLongDateString()} a las {DeliveryDate.ToShortTimeString()}";
        }

        [DataMember]
        public string ReceivedBy { get; set; }
        [DataMember]
        public string ShipmentStatus { get; set; }
        [DataMember]
        public string ShipmentStatusCode { get; set; }
        [DataMember]
        public string ShipmentSubstatus { get; set; }
        [DataMember]
        public List<Event> Events { get; set; }

        public bool Enabled { get; set; }


        /// <summary>
        /// Creates the Service, Label, empty Events list and every Money so callers can assign
        /// amounts without null checks.
        /// </summary>
        public Package()
        {
            Service = new Service();
            Label = new Label();
            Events = new List<Event>();
            DocumentedDeclaredValue = new Money();
            DocumentedPublicPrice = new Money();
            PurchasePrice = new Money();
            PublicPrice = new Money();
            DeclaredValue = new Money();
        }

        /// <summary>
        /// Whole-number weight and dimensions are widened to decimal, and the first parameter fills
        /// PackageId; the Service and Money arguments replace the defaults, so null arguments leave
        /// those properties null.
        /// </summary>
        public Package(long PackagesDetailId, long ShipmentId, Service Service, string TrackingNumber, int Weight, int Length, int Height, int Width, int DivisionRule, string Content, Money PurchasePrice, Money PublicPrice, decimal Discount, decimal TaxRate, Money DeclaredValue, bool IsPickedUp, bool IsDelivered) : this()
        {
            this.PackageId = PackagesDetailId;
            this.ShipmentId = ShipmentId;
            this.Service = Service;
            this.TrackingNumber = TrackingNumber;
            this.Weight = Weight;
            this.Length = Length;
            this.Height = Height;
            this.Width = Width;
            this.DivisionRule = DivisionRule;
            this.Content = Content;
            this.PurchasePrice = PurchasePrice;
            this.PublicPrice = PublicPrice;
            this.Discount = Discount;
            this.TaxRate = TaxRate;
            this.DeclaredValue = DeclaredValue;
            this.IsPickedUp = IsPickedUp;
            this.IsDelivered = IsDelivered;
        }
    }
}
