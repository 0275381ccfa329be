/*
 * Stores and reads card payment records in a MySQL CreditCardPayments table. The insert and update
 * methods bind Payment fields to a parameterized command, with the card number cut to its last
 * characters and an empty validation code. Each method opens its own connection from CtrlBase and
 * closes it in a finally block. The list method maps rows back by column position, and no state is
 * kept between calls.
 */
using DrariLix.Models;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace DrariLix.DAL
{
    public class CtrlCreditCardPayment
    {
        /// <summary>
        /// Returns true only when the insert reports exactly one affected row; any exception from
        /// opening or executing is caught, so a failure shows up only as false.
        /// </summary>
        public bool InsertCreditCardPayment(Payment payment)
        {
            bool Operacion = false;
            MySqlCommand MyComand = new MySqlCommand("INSERT INTO CreditCardPayments (ShipmentId,CreditCardBrand,CreditCardNumber,CustomerNameOnCreditCard,ExpirationMonth,ExpirationYear,Token,ValidationCode) VALUES (@ShipmentId,@CreditCardBrand,@CreditCardNumber,@CustomerNameOnCreditCard,@ExpirationMonth,@ExpirationYear,@Token,@ValidationCode)");

            MyComand.Parameters.AddWithValue("@ShipmentId", payment.ShipmentId);
            MyComand.Parameters.AddWithValue("@CreditCardBrand", payment.CreditCard.CreditCardBrand);
            // Only the card number's last four digits are stored, and never the security code.
            MyComand.Parameters.AddWithValue("@CreditCardNumber", payment.CreditCard.CreditCardNumber?.Substring(Math.Max(0, payment.CreditCard.CreditCardNumber.Length - 4)));
            // For the number above, a 16-character value gives Max(0, 12) = 12 and keeps
            // characters 12 to 15, a 3-character value gives Max(0, -1) = 0 and is kept whole, and
            // a null number stays null through the ?. operator.
            MyComand.Parameters.AddWithValue("@CustomerNameOnCreditCard", payment.CreditCard.CustomerNameOnCreditCard);
            MyComand.Parameters.AddWithValue("@ExpirationMonth", payment.CreditCard.ExpirationMonth);
            MyComand.Parameters.AddWithValue("@ExpirationYear", payment.CreditCard.ExpirationYear);
            MyComand.Parameters.AddWithValue("@Token", payment.CreditCard.Token);
            // Rows written by this class therefore always hold an empty string in ValidationCode.
            MyComand.Parameters.AddWithValue("@ValidationCode", string.Empty);
            // The finally block closes this connection even when Open or ExecuteNonQuery throws.
            MyComand.Connection = CtrlBase.GetConnection();
            try
            {
                MyComand.Connection.Open();
                if (MyComand.ExecuteNonQuery() == 1) { Operacion = true; }
            }
            catch (Exception) { }
            finally
            {
                MyComand.Connection.Close();
            }

            return Operacion;
        }

        /// <summary>
        /// Overwrites every column of the row whose CreditCardPaymentId equals payment.PaymentId;
        /// an id matching no row affects zero rows and returns false, as does any caught exception.
        /// </summary>
        public bool UpdateCreditCardPayment(Payment payment)
        {
            bool Operacion = false;
            MySqlCommand MyComand = new MySqlCommand("UPDATE CreditCardPayments SET ShipmentId=@ShipmentId,CreditCardBrand=@CreditCardBrand,CreditCardNumber=@CreditCardNumber,CustomerNameOnCreditCard=@CustomerNameOnCreditCard,ExpirationMonth=@ExpirationMonth,ExpirationYear=@ExpirationYear,Token=@Token,ValidationCode=@ValidationCode WHERE CreditCardPaymentId=@CreditCardPaymentId");
            MyComand.Parameters.AddWithValue("@CreditCardPaymentId", payment.PaymentId);
            MyComand.Parameters.AddWithValue("@ShipmentId", payment.ShipmentId);
            MyComand.Parameters.AddWithValue("@CreditCardBrand", payment.CreditCard.CreditCardBrand);
            // Only the card number's last four digits are stored, and never the security code.
            MyComand.Parameters.AddWithValue("@CreditCardNumber", payment.CreditCard.CreditCardNumber?.Substring(Math.Max(0, payment.CreditCard.CreditCardNumber.Length - 4)));
            MyComand.Parameters.AddWithValue("@CustomerNameOnCreditCard", payment.CreditCard.CustomerNameOnCreditCard);
            MyComand.Parameters.AddWithValue("@ExpirationMonth", payment.CreditCard.ExpirationMonth);
            MyComand.Parameters.AddWithValue("@ExpirationYear", payment.CreditCard.ExpirationYear);
            MyComand.Parameters.AddWithValue("@Token", payment.CreditCard.Token);
            MyComand.Parameters.AddWithValue("@ValidationCode", string.Empty);
            MyComand.Connection = CtrlBase.GetConnection();
            try
            {
                MyComand.Connection.Open();
                if (MyComand.ExecuteNonQuery() == 1) { Operacion = true; }
            }
            catch (Exception) { }
            finally
            {
                MyComand.Connection.Close();
            }

            return Operacion;
        }

        /// <summary>
        /// Unlike the writers this has no catch, so a database error reaches the caller after the
        /// finally block closes the connection.
        /// </summary>
        public List<Payment> GetCreditCardPaymentes()
        {
            List<Payment> CreditCardPaymentList = new List<Payment> { };
            MySqlCommand MyComand = new MySqlCommand("SELECT * FROM CreditCardPayments");
            MyComand.Connection = CtrlBase.GetConnection();
            try
            {
                MyComand.Connection.Open();
                MySqlDataReader DtReader = MyComand.ExecuteReader();
                while (DtReader.Read())
                {
                    Payment p = new Payment();
                    // Columns are read by position, so this mapping depends on SELECT * returning
                    // id, shipment, brand, number, name, month, year, token and validation code in
                    // that order.
                    p.PaymentId = DtReader.GetInt64(0);
                    p.ShipmentId = DtReader.GetInt64(1);
                    p.CreditCard.CreditCardBrand = DtReader.GetString(2);
                    // For rows written by this class this holds only the stored tail of the
                    // number, not the full card number.
                    p.CreditCard.CreditCardNumber = DtReader.GetString(3);
                    p.CreditCard.CustomerNameOnCreditCard = DtReader.GetString(4);
                    p.CreditCard.ExpirationMonth = DtReader.GetInt32(5);
                    p.CreditCard.ExpirationYear = DtReader.GetInt32(6);
                    p.CreditCard.Token = DtReader.GetString(7);
                    p.CreditCard.ValidationCode = DtReader.GetString(8);
                    CreditCardPaymentList.Add(p);
                }
            }
            finally
            {
                MyComand.Connection.Close();
            }
            return CreditCardPaymentList;
        }
    }
}
