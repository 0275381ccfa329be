using System;

namespace DrariLix.Models
{
    public class MethodOfPayment
    {
        /// <summary>
        /// Only POR_DEFINIR has a label. Every other value returns an empty string.
        /// </summary>
        public static String GetSpanishStringOfMethodOfPayment(MethodOfPaymentType mpt)
        {
            String sMethodOfPayment = "";
            if (mpt == MethodOfPaymentType.POR_DEFINIR)
                return "POR DEFINIR";
            return sMethodOfPayment;
        }

        /// <summary>
        /// Overload for raw integer codes.
        /// </summary>
        public static String GetSpanishStringOfMethodOfPayment(int mpt)
        {
            String sMethodOfPayment = "";
            if (mpt == (int)MethodOfPaymentType.POR_DEFINIR)
                return "POR DEFINIR";
            return sMethodOfPayment;
        }
    }
}
