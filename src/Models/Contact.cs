/*
 * Describes a contact person on top of Address data, with DataAnnotations rules for form
 * validation and DataContract markings for serialization. Every string setter turns null or empty
 * input into an empty string and otherwise stores the value upper-cased, so stored text is uniform
 * however it was typed. The getters return the stored field, which stays null until first set,
 * except for Notes.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace DrariLix.Models
{
    /// <summary>
    /// Only members marked DataMember take part in data contract serialization, so Notes and
    /// Enabled are left out of it.
    /// </summary>
    [DataContract]
    public class Contact : Address
    {
        private string contactName;

        [Required]
        [DataMember]
        public long Id { get; set; }

        [Required]
        [StringLength(35)]
        [Display(Name = "*Nombre del Contacto")]
        [DataMember]

        public string ContactName
        {
            get => contactName;
            set
            {
                // Upper-casing happens before storage, so "abc" and "ABC" read back identically;
                // ToUpper without arguments uses the current culture.
                contactName = string.IsNullOrEmpty(value) ? "" : value.ToUpper();
            }
        }

        private string company;

        [StringLength(35)]
        [Display(Name = "Compañía")]
        [DataMember]
        public string Company
        {
            get => company;
            set
            {
                company = string.IsNullOrEmpty(value) ? "" : value.ToUpper();
            }
        }

        private string governmentId;

        [StringLength(25)]
        [Display(Name = "INE")]
        [DataMember]
        public string GovernmentId
        {
            get => governmentId;
            set
            {
                governmentId = string.IsNullOrEmpty(value) ? "" : value.ToUpper();
            }
        }

        private string taxpayerId;

        [StringLength(20)]
        [Display(Name = "RFC")]
        [DataMember]
        public string TaxpayerId
        {
            get => taxpayerId;
            set
            {
                taxpayerId = string.IsNullOrEmpty(value) ? "" : value.ToUpper();
            }
        }

        private string phone1;

        /// <summary>
        /// Validation requires 10 to 13 characters in a phone format; upper-casing in the setter
        /// leaves digits unchanged.
        /// </summary>
        [Required]
        [StringLength(13, MinimumLength = 10)]
        [Phone]
        [Display(Name = "*Teléfono 1")]
        [DataMember]
        public string Phone1
        {
            get => phone1;
            set
            {
                phone1 = string.IsNullOrEmpty(value) ? "" : value.ToUpper();
            }
        }
        private string ext1;

        /// <summary>
        /// The pattern has no anchors, but the RegularExpression attribute requires it to match the
        /// whole value, so only all-digit text passes; an empty value is not checked by it.
        /// </summary>
        [StringLength(5)]
        [RegularExpression("([0-9]+)")]
        [Display(Name = "Ext. 1")]
        [DataMember]
        public string Ext1
        {
            get => ext1;
            set
            {
                ext1 = string.IsNullOrEmpty(value) ? "" : value.ToUpper();
            }
        }

        private string phone2;


        [StringLength(13)]
        [RegularExpression("([0-9]+)")]
        [Display(Name = "Teléfono 2")]
        [DataMember]
        public string Phone2
        {
            get => phone2;
            set
            {
                phone2 = string.IsNullOrEmpty(value) ? "" : value.ToUpper();
            }
        }

        private string ext2;


        [StringLength(5)]
        [RegularExpression("([0-9]+)")]
        [Display(Name = "Ext. 2")]
        [DataMember]
        public string Ext2
        {
            get => ext2;
            set
            {
                ext2 = string.IsNullOrEmpty(value) ? "" : value.ToUpper();
            }
        }

        private string mobilePhone;

        [StringLength(13)]
        [RegularExpression("([0-9]+)")]
        [Display(Name = "Teléfono Móvil")]
        [DataMember]
        public string MobilePhone
        {
            get => mobilePhone;
            set
            {
                mobilePhone = string.IsNullOrEmpty(value) ? "" : value.ToUpper();
            }
        }

        private string email;

        [Required]
        [StringLength(50)]
        [DataType(DataType.EmailAddress)]
        [EmailAddress]
        [Display(Name = "*Correo Electrónico")]
        [DataMember]
        public string Email
        {
            get => email;
            set
            {
                // Email addresses are upper-cased too, so code comparing them with other input has
                // to ignore case.
                email = string.IsNullOrEmpty(value) ? "" : value.ToUpper();
            }
        }

        private string notes;


        [DataType(DataType.MultilineText)]
        [StringLength(500)]
        public string Notes
        {
            // Reads as an empty string even before Notes is first set, while the other getters
            // return null until assigned.
            get => notes ?? "";
            set
            {
                notes = string.IsNullOrEmpty(value) ? "" : value.ToUpper();
            }
        }

        public bool Enabled { get; set; }

        public Contact()
        {
        }
    }
}
