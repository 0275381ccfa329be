using System;
using System.Linq;

namespace DrariLix.Models
{
    public class MethodOfPayment
    {
        /// <summary>
        /// Only POR_DEFINIR maps to text; every other type maps to an empty string.
        /// </summary>
        public static String GetSpanishStringOfMethodOfPayment(MethodOfPaymentType mpt)
        {
            String sMethodOfPayment = "";
            if (mpt == MethodOfPaymentType.POR_DEFINIR)
                return "POR DEFINIR";
            return sMethodOfPayment;
        }

        /// <summary>
        /// Compares the raw number with POR_DEFINIR's value, so numbers outside the enum also give
        /// an empty string.
        /// </summary>
        public static String GetSpanishStringOfMethodOfPayment(int mpt)
        {
            String sMethodOfPayment = "";
            if (mpt == (int)MethodOfPaymentType.POR_DEFINIR)
                return "POR DEFINIR";
            return sMethodOfPayment;
        }

        // The number whose Spanish string is the given text; an unknown text gives the first type.
        public static int GetMethodOfPaymentOfSpanishString(String sMethodOfPayment)
        {
            // Tries each enum value in GetValues order and returns the first whose text matches.
            // With no match, FirstOrDefault yields the enum's default, which casts to 0.
            return (int)Enum.GetValues(typeof(MethodOfPaymentType)).Cast<MethodOfPaymentType>().FirstOrDefault(m => GetSpanishStringOfMethodOfPayment(m) == sMethodOfPayment);
        }
    }
}
