/*
 * Describes a scheduled pickup: contact, package count, total weight, date and time window, notes
 * and carrier, plus the assigned user, actual pickup time, courier notes and a numeric status.
 * Validation and display attributes drive the form. The constructor pre-creates Contact and
 * AssignedUser so their nested fields can be set directly.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace DrariLix.Models {
    public class Pickup {
        [Required()]
        public int PickupId { get; set; }
        [Required()]
        public Contact Contact { get; set; }
        [Required()]
        [Display(Name = "*Cantidad Total de Paquetes")]
        public int NumberOfPackages { get; set; }
        [Required()]
        [Display(Name = "*Peso Total")]
        public decimal TotalWeight { get; set; }
        [Required()]
        [Display(Name = "*Fecha de Recolección")]
        public DateTime PickupDate { get; set; }
        [Required()]
        [Display(Name = "*Hora Inicio")]
        public DateTime StartTime { get; set; }
        [Required()]
        [Display(Name = "*Hora Fin")]
        public DateTime EndTime { get; set; }
        /// <summary>
        /// Validation rejects notes longer than 20 characters.
        /// </summary>
        [StringLength(20)]
        [Display(Name = "Observaciones")]
        public string Notes { get; set; }
        [Required()]
        public Carrier Carrier { get; set; }
        public User AssignedUser { get; set; }
        public DateTime ActualPickupTime { get; set; }
        public string CourierNotes { get; set; }
        public int Status { get; set; }
        public Pickup() {
            Contact = new Contact();
            AssignedUser = new User();
        }
    }
}
