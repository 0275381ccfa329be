/*
 * Represents a login under a corporate account, with data annotations that drive validation and
 * Spanish display labels. The Password setter hashes whatever it receives, and both parameterised
 * constructors pass plain text through it. The default constructor creates the master account,
 * main contact, balance and an empty overdue-bill list, and the long constructor relies on this
 * when it writes ids into those nested objects.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace DrariLix.Models
{
    public class Subaccount
    {
        #region ATTRIBUTES

        [Required]
        public Int64 SubaccountId { get; set; }

        [Required]
        public CorporateAccount MasterAccount { get; set; }
        [Required]
        public Contact MainContact { get; set; }

        [Required]
        [StringLength(50)]
        [Display(Name = "*Nombre de Usuario")]
        public String UserName { get; set; }

        private String password;
        [Required]
        [StringLength(32)]
        [Display(Name = "*Contraseña")]
        public String Password
        {
            get
            {
                // Returns an empty string rather than null before any password is set, so hash
                // comparisons need no null check.
                if (password != null)
                    return password;
                return "";
            }
            set
            {
                // Stores the MD5 hex digest from FormsAuthentication, so reading Password back
                // gives the hash, not the plain text; assigning a value that is already hashed
                // hashes it again.
                password = System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(value, "MD5");
            }
        }
        public String PasswordMD5 { get; set; }

        [Required]
        [StringLength(50)]
        [EmailAddress]
        [Display(Name = "*Correo Electrónico")]
        public String Email { get; set; }

        [Required]
        [StringLength(4)]
        [Display(Name = "*Número de PIN")]
        public String PIN { get; set; }

        [Required]
        [Display(Name = "*Cuenta Principal")]
        public bool IsMainSubaccount { get; set; }

        public List<Bill> OverdueBills{ get; set; }
        public Money Balance { get; set; }

        [Required]
        public bool Enabled { get; set; }

        [Required]
        public String ApiTestKey { get; set; }

        [Required]
        public String ApiProductionKey { get; set; }

        #endregion

        #region CONSTRUCTORS AND FINALIZERS

        public Subaccount()
        {
            this.MasterAccount = new CorporateAccount();
            this.MainContact = new Contact();
            this.Balance = new Money();
            OverdueBills = new List<Bill>();
        }

        public Subaccount(Int64 SubaccountId, Int64 CorporateAccountId, int Id, String UserName, String Password,
            String PIN, bool IsMainSubaccount, bool Enabled) : this()
        {
            this.SubaccountId = SubaccountId;
            // Only the ids are set on the nested objects built by this(); all their other fields
            // keep their defaults.
            this.MasterAccount.CorporateAccountId = CorporateAccountId;
            this.MainContact.Id = Id;
            this.UserName = UserName;
            this.Password = Password;
            this.PIN = PIN;
            this.IsMainSubaccount = IsMainSubaccount;
            this.Enabled = Enabled; 
        }

        public Subaccount(String UserName, String Password) : this()
        {
            this.UserName = UserName;
            this.Password = Password;
        }
        #endregion
    }
}
