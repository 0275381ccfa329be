/*
 * Reads and writes invoice rows in the Invoices table through MySQL commands. Each method opens
 * its own connection from CtrlBase.GetConnection and closes it in a finally block. Amounts live
 * inside Payment as TotalAmount and PaidAmount. The payment method is held on the model as a
 * Spanish string, which MethodOfPayment converts to and from the integer stored in the table.
 * Writes return true only when exactly one row is affected, and reads build a list row by row from
 * fixed column positions. Errors raised inside the try blocks are caught, so callers get false or
 * the list gathered so far instead of an exception.
 */
using System;
using System.Collections.Generic;
using System.Text;
using MySql.Data.MySqlClient;
using System.Data.Common;
using System.Data;

namespace DrariLix.DAL
{
    /// <summary>
    /// Holds no fields; every method builds its own command and connection, so calls are
    /// independent and can be made in any order.
    /// </summary>
    public class CtrlInvoice
    {
        //Este método inserta una nueva factura en el sistema
        public bool InsertFactura(Models.Invoice factura)
        {
            // Stays false unless the insert reports exactly one affected row; an exception before
            // that point also leaves it false.
            bool incerto = false;

            // InvoiceId is left out of the column list, so the InvoiceId on factura is not written
            // by this insert.
            MySqlCommand mySqlCommand = new MySqlCommand("INSERT INTO Invoices " +
                                                             "(SubaccountId,Folio,DateOfIssue,ExpirationDate,TotalAmount,PaidAmount,Currency," +
                                                             "MethodOfPayment,InvoiceType,IsInDispute,Notes) VALUES " +
                                                             "(@SubaccountId,@Folio,@DateOfIssue,@ExpirationDate,@TotalAmount,@PaidAmount,@Currency," +
                                                             "@MethodOfPayment,@InvoiceType,@IsInDispute,@Notes)");
            // These parameter lines run before the try block, so a null factura, or a null
            // Payment, TotalAmount or PaidAmount, throws straight to the caller instead of
            // returning false.
            mySqlCommand.Parameters.AddWithValue("@SubaccountId", factura.SubaccountId);
            mySqlCommand.Parameters.AddWithValue("@Folio", factura.Folio);
            mySqlCommand.Parameters.AddWithValue("@DateOfIssue", factura.DateOfIssue);
            mySqlCommand.Parameters.AddWithValue("@ExpirationDate", factura.ExpirationDate);
            mySqlCommand.Parameters.AddWithValue("@TotalAmount", factura.Payment.TotalAmount.Amount);
            mySqlCommand.Parameters.AddWithValue("@PaidAmount", factura.Payment.PaidAmount.Amount);
            mySqlCommand.Parameters.AddWithValue("@Currency", factura.Currency);
            // The readers turn column 8 into a Spanish string, so PaymentForm is turned back into
            // that number.
            mySqlCommand.Parameters.AddWithValue("@MethodOfPayment", Models.MethodOfPayment.GetMethodOfPaymentOfSpanishString(factura.Payment.PaymentForm));
            mySqlCommand.Parameters.AddWithValue("@InvoiceType", factura.InvoiceType);
            mySqlCommand.Parameters.AddWithValue("@IsInDispute", factura.IsInDispute);
            mySqlCommand.Parameters.AddWithValue("@Notes", factura.Notes);

            // The connection is attached but not opened yet; opening happens inside try, so a
            // failure to open is caught like any other error.
            mySqlCommand.Connection = CtrlBase.GetConnection();

            try
            {
                mySqlCommand.Connection.Open();
                // ExecuteNonQuery returns the affected row count; a single-row INSERT succeeds
                // with 1, and any other count leaves the result false.
                if (mySqlCommand.ExecuteNonQuery() == 1)
                {
                    incerto = true;
                }
            }
            catch (Exception ex)
            {
                string mensajeError = ex.Message;
            }
            finally
            {
                // Runs on success and failure alike so the connection is released; closing a
                // connection that never opened does not throw in ADO.NET.
                mySqlCommand.Connection.Close();
            }

            return incerto;
        }


        //Este método actualiza una factura en el sistema
        public bool UpdateFactura(Models.Invoice factura)
        {
            // Same rule as the insert: true only for exactly one affected row, so an InvoiceId
            // that matches no row returns false.
            bool actualizo = false;

            // Every column except InvoiceId is overwritten, so the caller must pass a fully
            // populated Invoice; fields left at defaults replace the stored values.
            MySqlCommand mySqlCommand = new MySqlCommand("UPDATE Invoices SET SubaccountId=@SubaccountId,Folio=@Folio," +
                                                             "DateOfIssue=@DateOfIssue,ExpirationDate=@ExpirationDate,TotalAmount=@TotalAmount," +
                                                             "PaidAmount=@PaidAmount,Currency=@Currency,MethodOfPayment=@MethodOfPayment,InvoiceType=@InvoiceType,IsInDispute=@IsInDispute," +
                                                             "Notes=@Notes WHERE InvoiceId=@InvoiceId");
            mySqlCommand.Parameters.AddWithValue("@InvoiceId", factura.InvoiceId);
            mySqlCommand.Parameters.AddWithValue("@SubaccountId", factura.SubaccountId);
            mySqlCommand.Parameters.AddWithValue("@Folio", factura.Folio);
            mySqlCommand.Parameters.AddWithValue("@DateOfIssue", factura.DateOfIssue);
            mySqlCommand.Parameters.AddWithValue("@ExpirationDate", factura.ExpirationDate);
            mySqlCommand.Parameters.AddWithValue("@TotalAmount", factura.Payment.TotalAmount.Amount);
            mySqlCommand.Parameters.AddWithValue("@PaidAmount", factura.Payment.PaidAmount.Amount);
            mySqlCommand.Parameters.AddWithValue("@Currency", factura.Currency);
            // Uses the same conversion as InsertFactura, so the stored integer stays consistent
            // with what the readers decode at column 8.
            mySqlCommand.Parameters.AddWithValue("@MethodOfPayment", Models.MethodOfPayment.GetMethodOfPaymentOfSpanishString(factura.Payment.PaymentForm));
            mySqlCommand.Parameters.AddWithValue("@InvoiceType", factura.InvoiceType);
            mySqlCommand.Parameters.AddWithValue("@IsInDispute", factura.IsInDispute);
            mySqlCommand.Parameters.AddWithValue("@Notes", factura.Notes);

            mySqlCommand.Connection = CtrlBase.GetConnection();

            try
            {
                mySqlCommand.Connection.Open();
                if (mySqlCommand.ExecuteNonQuery() == 1)
                {
                    actualizo = true;
                }
            }
            catch (Exception ex)
            {
                string mensajeError = ex.Message;
            }
            finally
            {
                mySqlCommand.Connection.Close();
            }

            return actualizo;
        }

        //Este método devuelve la lista completa de las facturas registradas en el sistema
        public List<Models.Invoice> GetFacturas()
        {
            // Returned even when the query fails; an error after some rows were read leaves those
            // rows in the list, and a failure before reading gives an empty list.
            List<Models.Invoice> facturas = new List<Models.Invoice>();

            // There is no WHERE or ORDER BY, so every invoice is returned in whatever order MySQL
            // yields them.
            MySqlCommand mySqlCommand = new MySqlCommand("SELECT InvoiceId,SubaccountId,Folio,DateOfIssue,ExpirationDate,TotalAmount,PaidAmount,Currency, " +
                                                             "MethodOfPayment,InvoiceType,IsInDispute,Notes FROM Invoices");
            mySqlCommand.Connection = CtrlBase.GetConnection();

            try
            {
                mySqlCommand.Connection.Open();
                using (MySqlDataReader dataReader = mySqlCommand.ExecuteReader())
                {
                    while (dataReader.Read())
                    {
                        Models.Invoice factura = new Models.Invoice();
                        // Ordinals follow the SELECT list order; reordering the SELECT without
                        // updating these numbers would put values in the wrong fields or throw on
                        // a type mismatch.
                        factura.InvoiceId = dataReader.GetInt64(0);
                        factura.SubaccountId = dataReader.GetInt64(1);
                        factura.Folio = dataReader.GetString(2);
                        factura.DateOfIssue = dataReader.GetDateTime(3);
                        factura.ExpirationDate = dataReader.GetDateTime(4);
                        // Rounded to two places with Math.Round's default banker's rounding, e.g.
                        // 10.125 becomes 10.12 and 10.135 becomes 10.14.
                        factura.Payment.TotalAmount.Amount = Math.Round(dataReader.GetDecimal(5), 2);
                        factura.Payment.PaidAmount.Amount = Math.Round(dataReader.GetDecimal(6), 2);
                        factura.Currency = dataReader.GetString(7);
                        factura.Payment.PaymentForm = Models.MethodOfPayment.GetSpanishStringOfMethodOfPayment(dataReader.GetInt32(8));
                        factura.InvoiceType = dataReader.GetInt32(9);
                        factura.IsInDispute = dataReader.GetBoolean(10);
                        // GetString throws on a NULL Notes value, which ends the loop through the
                        // catch block with only the earlier rows in the list.
                        factura.Notes = dataReader.GetString(11);

                        facturas.Add(factura);
                    }
                }
            }
            catch (Exception ex)
            {
                string mensajeError = ex.Message;
            }
            finally
            {
                mySqlCommand.Connection.Close();
            }

            return facturas;
        }

        //Este método devuelve la lista de facturas de una subcuente en específico
        public List<Models.Invoice> GetFacturas(long subaccountId)
        {
            List<Models.Invoice> facturas = new List<Models.Invoice>();

            MySqlCommand mySqlCommand = new MySqlCommand("SELECT InvoiceId,SubaccountId,Folio,DateOfIssue,ExpirationDate,TotalAmount,PaidAmount,Currency, " +
                                                             "MethodOfPayment,InvoiceType,IsInDispute,Notes FROM Invoices WHERE SubaccountId=@SubaccountId");
            // Matches only this exact subaccount; an id with no invoices yields an empty list.
            mySqlCommand.Parameters.AddWithValue("@SubaccountId", subaccountId);
            mySqlCommand.Connection = CtrlBase.GetConnection();

            try
            {
                mySqlCommand.Connection.Open();
                using (MySqlDataReader dataReader = mySqlCommand.ExecuteReader())
                {
                    while (dataReader.Read())
                    {
                        Models.Invoice factura = new Models.Invoice();
                        factura.InvoiceId = dataReader.GetInt64(0);
                        factura.SubaccountId = dataReader.GetInt64(1);
                        factura.Folio = dataReader.GetString(2);
                        factura.DateOfIssue = dataReader.GetDateTime(3);
                        factura.ExpirationDate = dataReader.GetDateTime(4);
                        // Unlike the unfiltered overload, amounts here are stored as read, without
                        // rounding to two places.
                        factura.Payment.TotalAmount.Amount = dataReader.GetDecimal(5);
                        factura.Payment.PaidAmount.Amount = dataReader.GetDecimal(6);
                        factura.Currency = dataReader.GetString(7);
                        factura.Payment.PaymentForm = Models.MethodOfPayment.GetSpanishStringOfMethodOfPayment(dataReader.GetInt32(8));
                        factura.InvoiceType = dataReader.GetInt32(9);
                        factura.IsInDispute = dataReader.GetBoolean(10);
                        factura.Notes = dataReader.GetString(11);

                        facturas.Add(factura);
                    }
                }
            }
            catch (Exception ex)
            {
                string mensajeError = ex.Message;
            }
            finally
            {
                mySqlCommand.Connection.Close();
            }

            return facturas;
        }

        //Este método devuelve la lista de facturas con adeudo de una subcuente en específico
        public List<Models.Invoice> GetFacturasConAdeudoOfSubcuenta(long subaccountId)
        {
            List<Models.Invoice> facturas = new List<Models.Invoice>();

            // Selects invoices at least one calendar day past ExpirationDate whose PaidAmount
            // differs from TotalAmount and that are not in dispute. DATEDIFF compares dates only,
            // so an invoice due yesterday gives 1 and is kept, while one due today gives 0 and is
            // skipped. The subquery widens the match from the given subaccount to every subaccount
            // of the same corporate account. An unknown subaccountId makes the subquery NULL, so
            // nothing matches. Rows come most overdue first.
            MySqlCommand mySqlCommand = new MySqlCommand("SELECT F.InvoiceId, F.SubaccountId, F.Folio, F.DateOfIssue, F.ExpirationDate, F.TotalAmount, F.PaidAmount, F.Currency, F.MethodOfPayment, F.InvoiceType, F.IsInDispute, F.Notes, DATEDIFF(NOW(), F.ExpirationDate) DiasDesdeVencimiento FROM Invoices F, subaccounts SCC WHERE DATEDIFF(NOW(), F.ExpirationDate) > 0 AND F.TotalAmount != F.PaidAmount AND F.IsInDispute = false AND F.SubaccountId = SCC.SubaccountId AND SCC.CorporateAccountId = (SELECT SCC.CorporateAccountId FROM subaccounts SCC WHERE SCC.SubaccountId = @SubaccountId) ORDER BY DiasDesdeVencimiento DESC");
            mySqlCommand.Parameters.AddWithValue("@SubaccountId", subaccountId );
            mySqlCommand.Connection = CtrlBase.GetConnection();

            try
            {
                mySqlCommand.Connection.Open();
                using (MySqlDataReader dataReader = mySqlCommand.ExecuteReader())
                {
                    while (dataReader.Read())
                    {
                        Models.Invoice factura = new Models.Invoice();
                        // DiasDesdeVencimiento, column 12, serves only the ORDER BY; the reader
                        // stops at column 11.
                        factura.InvoiceId = dataReader.GetInt64(0);
                        factura.SubaccountId = dataReader.GetInt64(1);
                        factura.Folio = dataReader.GetString(2);
                        factura.DateOfIssue = dataReader.GetDateTime(3);
                        factura.ExpirationDate = dataReader.GetDateTime(4);
                        factura.Payment.TotalAmount.Amount = dataReader.GetDecimal(5);
                        factura.Payment.PaidAmount.Amount = dataReader.GetDecimal(6);
                        factura.Currency = dataReader.GetString(7);
                        factura.Payment.PaymentForm = Models.MethodOfPayment.GetSpanishStringOfMethodOfPayment(dataReader.GetInt32(8));
                        factura.InvoiceType = dataReader.GetInt32(9);
                        factura.IsInDispute = dataReader.GetBoolean(10);
                        factura.Notes = dataReader.GetString(11);

                        facturas.Add(factura);
                    }
                }
            }
            catch (Exception ex)
            {
                string mensajeError = ex.Message;
            }
            finally
            {
                mySqlCommand.Connection.Close();
            }

            // Same empty-or-partial result on failure as the other readers in this class.
            return facturas;
        }

    }
}
