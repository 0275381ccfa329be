/*
 * Represents a corporate customer's agreement with an office: the agreed monthly volume, credit
 * days, and lists of subaccounts and negotiated rates. Both lists start empty, and the full
 * constructor chains to the parameterless one so they exist there too.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace DrariLix.Models
{
    public class CorporateAccount
    {
        [Required]
        public long CorporateAccountId { get; set; }
        [Required]
        public int OfficeId { get; set; }
        [Required]
        [Display(Name = "Volúmen mensual pactado")]
        public int MonthlyVolumeAgreed { get; set; }
        [Required]
        [Display(Name = "Días de crédito")]
        public int CreditDays { get; set; }
        public List<Subaccount> Subaccounts { get; set; }
        public List<NegotiatedRate> NegotiatedRates { get; set; }

        public CorporateAccount()
        {
            Subaccounts = new List<Subaccount>();
            NegotiatedRates = new List<NegotiatedRate>();
        }

        /// <summary>
        /// Argument order differs from property order: the monthly volume comes before the office
        /// id.
        /// </summary>
        public CorporateAccount(long CorporateAccountId, int MonthlyVolumeAgreed, int OfficeId, int CreditDays) : this()
        {
            this.CorporateAccountId = CorporateAccountId;
            this.MonthlyVolumeAgreed = MonthlyVolumeAgreed;
            this.OfficeId = OfficeId;
            this.CreditDays = CreditDays;
        }
    }
}
