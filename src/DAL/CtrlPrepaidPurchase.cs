/*
 * Reads and writes rows of the PrepaidPurchases table for PrepaidPurchase objects. The
 * single-object insert and update open their own connection and return true only when exactly one
 * row was affected. The list overloads re-run one prepared command per item inside a transaction.
 * That transaction is either their own, committed at the end and rolled back on failure, or the
 * caller's oldTransaction, whose commit, rollback and connection stay with the caller. Three
 * readers map the same thirteen columns by ordinal, and two of them join Services to add
 * ServiceName. Exceptions are absorbed: writes return false, and reads return whatever the list
 * held when the error occurred.
 */
using DrariLix.Models;
using DrariLix.Utilities;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Text;

namespace DrariLix.DAL
{
    public class CtrlPrepaidPurchase
    {
        /// <summary>
        /// Subaccount and Service are dereferenced before the try, so a null in either throws to
        /// the caller instead of producing false.
        /// </summary>
        public bool InsertVentasPrepago(PrepaidPurchase prepaidPurchase)
        {
            // Stays false when opening or executing throws, because the catch below discards the
            // exception.
            bool blnResult = false;
            MySqlCommand comm = new MySqlCommand("INSERT INTO PrepaidPurchases (SubaccountId,ServiceId,PurchaseDate,ExpirationDate,FromKg,ToKg,TotalPurchased,TotalUsed,UnitPrice,TaxRate,HasInvoiceIssued,IsMetropolitanPrepaidShipment) VALUES (@SubaccountId,@ServiceId,@PurchaseDate,@ExpirationDate,@FromKg,@ToKg,@TotalPurchased,@TotalUsed,@UnitPrice,@TaxRate,@HasInvoiceIssued,@IsMetropolitanPrepaidShipment)");
            comm.Parameters.AddWithValue("@SubaccountId", prepaidPurchase.Subaccount.SubaccountId);
            comm.Parameters.AddWithValue("@ServiceId", prepaidPurchase.Service.ServiceId);
            comm.Parameters.AddWithValue("@PurchaseDate", prepaidPurchase.PurchaseDate);
            comm.Parameters.AddWithValue("@ExpirationDate", prepaidPurchase.ExpirationDate);
            comm.Parameters.AddWithValue("@FromKg", prepaidPurchase.FromKg);
            comm.Parameters.AddWithValue("@ToKg", prepaidPurchase.ToKg);
            comm.Parameters.AddWithValue("@TotalPurchased", prepaidPurchase.TotalPurchased);
            comm.Parameters.AddWithValue("@TotalUsed", prepaidPurchase.TotalUsed);
            comm.Parameters.AddWithValue("@UnitPrice", prepaidPurchase.UnitPrice);
            comm.Parameters.AddWithValue("@TaxRate", prepaidPurchase.TaxRate);
            comm.Parameters.AddWithValue("@HasInvoiceIssued", prepaidPurchase.HasInvoiceIssued);
            comm.Parameters.AddWithValue("@IsMetropolitanPrepaidShipment", prepaidPurchase.IsMetropolitanPrepaidShipment);

            comm.Connection = CtrlBase.GetConnection();
            try
            {
                comm.Connection.Open();
                // Any affected-row count other than 1 gives false. For a plain insert that
                // normally means the statement failed.
                blnResult = (comm.ExecuteNonQuery() == 1) ? true : false;
            }
            catch (Exception ex) { }
            finally
            {
                // Runs whether or not the insert succeeded, so the connection opened above never
                // stays open after the method returns.
                comm.Connection.Close();
            }

            return blnResult;
        }

        /// <summary>
        /// The parameters are created once with explicit MySQL types, and only their Value changes
        /// per item, so one command object is executed again for every purchase. An empty list
        /// skips the loop and still reaches the true assignment, so it returns true without
        /// touching the table.
        /// </summary>
        public bool InsertVentasPrepago(List<PrepaidPurchase> lstVentasprepago, MySqlTransaction oldTransaction = null)
        {
            bool blnResult = false;
            MySqlCommand comm = new MySqlCommand("INSERT INTO PrepaidPurchases (SubaccountId,ServiceId,PurchaseDate,ExpirationDate,FromKg,ToKg,TotalPurchased,TotalUsed,UnitPrice,TaxRate,HasInvoiceIssued,IsMetropolitanPrepaidShipment) VALUES (@SubaccountId,@ServiceId,@PurchaseDate,@ExpirationDate,@FromKg,@ToKg,@TotalPurchased,@TotalUsed,@UnitPrice,@TaxRate,@HasInvoiceIssued,@IsMetropolitanPrepaidShipment)");

            MySqlParameter prmSubaccountId = comm.Parameters.Add("@SubaccountId", MySqlDbType.Int64);
            MySqlParameter prmServiceId = comm.Parameters.Add("@ServiceId", MySqlDbType.Int32);
            MySqlParameter prmPurchaseDate = comm.Parameters.Add("@PurchaseDate", MySqlDbType.DateTime);
            MySqlParameter prmExpirationDate = comm.Parameters.Add("@ExpirationDate", MySqlDbType.DateTime);
            MySqlParameter prmFromKg = comm.Parameters.Add("@FromKg", MySqlDbType.Int32);
            MySqlParameter prmToKg = comm.Parameters.Add("@ToKg", MySqlDbType.Int32);
            MySqlParameter prmTotalPurchased = comm.Parameters.Add("@TotalPurchased", MySqlDbType.Int32);
            MySqlParameter prmTotalUsed = comm.Parameters.Add("@TotalUsed", MySqlDbType.Int32);
            MySqlParameter prmUnitPrice = comm.Parameters.Add("@UnitPrice", MySqlDbType.Double);
            MySqlParameter prmTaxRate = comm.Parameters.Add("@TaxRate", MySqlDbType.Decimal);
            MySqlParameter prmHasInvoiceIssued = comm.Parameters.Add("@HasInvoiceIssued", MySqlDbType.Bit);
            MySqlParameter prmIsMetropolitanPrepaidShipment = comm.Parameters.Add("@IsMetropolitanPrepaidShipment", MySqlDbType.Bit);

            // With oldTransaction the command borrows that transaction's connection, which must
            // already be open. Otherwise it gets a fresh connection from CtrlBase.
            comm.Connection = oldTransaction == null ? CtrlBase.GetConnection() : oldTransaction.Connection;

            try
            {
                // Only a connection created by this method is opened here; a borrowed connection
                // is left exactly as the caller set it up.
                if (oldTransaction == null)
                {
                    comm.Connection.Open();
                }

                // Every execution below runs under this one transaction, so either all items are
                // inserted or none are once a rollback happens.
                comm.Transaction = oldTransaction == null ? comm.Connection.BeginTransaction() : oldTransaction;

                foreach (PrepaidPurchase prepaidPurchase in lstVentasprepago)
                {
                    prmSubaccountId.Value = prepaidPurchase.Subaccount.SubaccountId;
                    prmServiceId.Value = prepaidPurchase.Service.ServiceId;
                    prmPurchaseDate.Value = prepaidPurchase.PurchaseDate;
                    prmExpirationDate.Value = prepaidPurchase.ExpirationDate;
                    prmFromKg.Value = prepaidPurchase.FromKg;
                    prmToKg.Value = prepaidPurchase.ToKg;
                    prmTotalPurchased.Value = prepaidPurchase.TotalPurchased;
                    prmTotalUsed.Value = prepaidPurchase.TotalUsed;
                    prmUnitPrice.Value = prepaidPurchase.UnitPrice;
                    prmTaxRate.Value = prepaidPurchase.TaxRate;
                    prmHasInvoiceIssued.Value = prepaidPurchase.HasInvoiceIssued;
                    prmIsMetropolitanPrepaidShipment.Value = prepaidPurchase.IsMetropolitanPrepaidShipment;

                    // A count other than 1 is turned into an exception, so the catch runs. With an
                    // own transaction, that rolls back every item already inserted in this call.
                    // For example, if the third of five fails, the first two are undone as well.
                    blnResult = (comm.ExecuteNonQuery() == 1) ? true : false;

                    if (!blnResult)
                    {
                        throw new Exception();
                    }
                }

                // A caller-supplied transaction is not committed here. In that case true only
                // means each statement affected one row, and the rows become permanent only when
                // the caller commits.
                if (oldTransaction == null)
                {
                    comm.Transaction.Commit();
                }

                // Reached only after every item succeeded and, for an own transaction, after the
                // commit.
                blnResult = true;
            }
            catch (Exception ex)
            {
                // With a caller-supplied transaction nothing is rolled back here, so a caller that
                // gets false must roll back its own transaction. If Open or BeginTransaction
                // threw, comm.Transaction is still null, and the inner catch absorbs the resulting
                // error.
                blnResult = false;
                try
                {
                    if (oldTransaction == null)
                    {
                        comm.Transaction.Rollback();
                    }
                }
                catch (Exception ex1)
                { }
            }
            finally
            {
                // Only the connection this method opened is closed; a borrowed connection must
                // stay open for the caller's transaction.
                if (oldTransaction == null)
                {
                    comm.Connection.Close();
                }
            }

            return blnResult;
        }

        /// <summary>
        /// Overwrites every column of the row whose PrepaidPurchaseId matches with the object's
        /// current values. Because the parameters are named, their order in the collection does not
        /// matter. An id that matches no row gives false, not an error.
        /// </summary>
        public bool UpdateVentasPrepago(PrepaidPurchase prepaidPurchase)
        {
            bool blnResult = false;
            MySqlCommand comm = new MySqlCommand("UPDATE PrepaidPurchases SET SubaccountId=@SubaccountId,ServiceId=@ServiceId,PurchaseDate=@PurchaseDate,ExpirationDate=@ExpirationDate,FromKg=@FromKg,ToKg=@ToKg,TotalPurchased=@TotalPurchased,TotalUsed=@TotalUsed,UnitPrice=@UnitPrice,TaxRate=@TaxRate,HasInvoiceIssued=@HasInvoiceIssued,IsMetropolitanPrepaidShipment=@IsMetropolitanPrepaidShipment WHERE PrepaidPurchaseId=@PrepaidPurchaseId");
            comm.Parameters.AddWithValue("@PrepaidPurchaseId", prepaidPurchase.PrepaidPurchaseId);
            // As in the insert, Subaccount and Service must be non-null, because they are read
            // outside the try.
            comm.Parameters.AddWithValue("@SubaccountId", prepaidPurchase.Subaccount.SubaccountId);
            comm.Parameters.AddWithValue("@ServiceId", prepaidPurchase.Service.ServiceId);
            comm.Parameters.AddWithValue("@PurchaseDate", prepaidPurchase.PurchaseDate);
            comm.Parameters.AddWithValue("@ExpirationDate", prepaidPurchase.ExpirationDate);
            comm.Parameters.AddWithValue("@FromKg", prepaidPurchase.FromKg);
            comm.Parameters.AddWithValue("@ToKg", prepaidPurchase.ToKg);
            comm.Parameters.AddWithValue("@TotalPurchased", prepaidPurchase.TotalPurchased);
            comm.Parameters.AddWithValue("@TotalUsed", prepaidPurchase.TotalUsed);
            comm.Parameters.AddWithValue("@UnitPrice", prepaidPurchase.UnitPrice);
            comm.Parameters.AddWithValue("@TaxRate", prepaidPurchase.TaxRate);
            comm.Parameters.AddWithValue("@HasInvoiceIssued", prepaidPurchase.HasInvoiceIssued);
            comm.Parameters.AddWithValue("@IsMetropolitanPrepaidShipment", prepaidPurchase.IsMetropolitanPrepaidShipment);

            comm.Connection = CtrlBase.GetConnection();
            try
            {
                comm.Connection.Open();
                // True only for exactly one affected row. Failures inside the try leave false.
                blnResult = (comm.ExecuteNonQuery() == 1) ? true : false;
            }
            catch (Exception ex) { }
            finally
            {
                comm.Connection.Close();
            }

            return blnResult;
        }

        /// <summary>
        /// Follows the same transaction rules as the batch insert, with each item matched by
        /// PrepaidPurchaseId. One id that matches no row fails the whole batch, and with an own
        /// transaction it undoes the updates already made in this call.
        /// </summary>
        public bool UpdateVentasPrepago(List<PrepaidPurchase> lstVentasprepago, MySqlTransaction oldTransaction = null)
        {
            bool blnResult = false;
            MySqlCommand comm = new MySqlCommand("UPDATE PrepaidPurchases SET SubaccountId=@SubaccountId,ServiceId=@ServiceId,PurchaseDate=@PurchaseDate,ExpirationDate=@ExpirationDate,FromKg=@FromKg,ToKg=@ToKg,TotalPurchased=@TotalPurchased,TotalUsed=@TotalUsed,UnitPrice=@UnitPrice,TaxRate=@TaxRate,HasInvoiceIssued=@HasInvoiceIssued,IsMetropolitanPrepaidShipment=@IsMetropolitanPrepaidShipment WHERE PrepaidPurchaseId=@PrepaidPurchaseId");

            // The Int64 types for the id and SubaccountId line up with the GetInt64 reads used for
            // those columns.
            MySqlParameter prmPrepaidPurchaseId = comm.Parameters.Add("@PrepaidPurchaseId", MySqlDbType.Int64);
            MySqlParameter prmSubaccountId = comm.Parameters.Add("@SubaccountId", MySqlDbType.Int64);
            MySqlParameter prmServiceId = comm.Parameters.Add("@ServiceId", MySqlDbType.Int32);
            MySqlParameter prmPurchaseDate = comm.Parameters.Add("@PurchaseDate", MySqlDbType.DateTime);
            MySqlParameter prmExpirationDate = comm.Parameters.Add("@ExpirationDate", MySqlDbType.DateTime);
            MySqlParameter prmFromKg = comm.Parameters.Add("@FromKg", MySqlDbType.Int32);
            MySqlParameter prmToKg = comm.Parameters.Add("@ToKg", MySqlDbType.Int32);
            MySqlParameter prmTotalPurchased = comm.Parameters.Add("@TotalPurchased", MySqlDbType.Int32);
            MySqlParameter prmTotalUsed = comm.Parameters.Add("@TotalUsed", MySqlDbType.Int32);
            MySqlParameter prmUnitPrice = comm.Parameters.Add("@UnitPrice", MySqlDbType.Double);
            MySqlParameter prmTaxRate = comm.Parameters.Add("@TaxRate", MySqlDbType.Decimal);
            MySqlParameter prmHasInvoiceIssued = comm.Parameters.Add("@HasInvoiceIssued", MySqlDbType.Bit);
            MySqlParameter prmIsMetropolitanPrepaidShipment = comm.Parameters.Add("@IsMetropolitanPrepaidShipment", MySqlDbType.Bit);

            // With oldTransaction the command shares the caller's open connection. Otherwise
            // CtrlBase supplies a new one.
            comm.Connection = oldTransaction == null ? CtrlBase.GetConnection() : oldTransaction.Connection;
            try
            {
                if (oldTransaction == null)
                {
                    comm.Connection.Open();
                }

                // The own transaction begins only after the connection is open, because
                // BeginTransaction needs an open connection.
                comm.Transaction = oldTransaction == null ? comm.Connection.BeginTransaction() : oldTransaction;

                foreach (PrepaidPurchase prepaidPurchase in lstVentasprepago)
                {
                    prmPrepaidPurchaseId.Value = prepaidPurchase.PrepaidPurchaseId;
                    prmSubaccountId.Value = prepaidPurchase.Subaccount.SubaccountId;
                    prmServiceId.Value = prepaidPurchase.Service.ServiceId;
                    prmPurchaseDate.Value = prepaidPurchase.PurchaseDate;
                    prmExpirationDate.Value = prepaidPurchase.ExpirationDate;
                    prmFromKg.Value = prepaidPurchase.FromKg;
                    prmToKg.Value = prepaidPurchase.ToKg;
                    prmTotalPurchased.Value = prepaidPurchase.TotalPurchased;
                    prmTotalUsed.Value = prepaidPurchase.TotalUsed;
                    prmUnitPrice.Value = prepaidPurchase.UnitPrice;
                    prmTaxRate.Value = prepaidPurchase.TaxRate;
                    prmHasInvoiceIssued.Value = prepaidPurchase.HasInvoiceIssued;
                    prmIsMetropolitanPrepaidShipment.Value = prepaidPurchase.IsMetropolitanPrepaidShipment;

                    // The command text is fixed, so only the Value of each parameter changes
                    // between items.
                    blnResult = (comm.ExecuteNonQuery() == 1) ? true : false;

                    // This throw turns a zero-row update into a batch failure handled by the catch
                    // below.
                    if (!blnResult)
                    {
                        throw new Exception();
                    }
                }

                // Commit only an own transaction; a caller's transaction stays pending for the
                // caller to finish.
                if (oldTransaction == null)
                {
                    comm.Transaction.Commit();
                }

                blnResult = true;
            }
            catch (Exception ex)
            {
                // False tells the caller to abandon its transaction when it supplied one. Here, no
                // rollback was attempted on it.
                blnResult = false;

                try
                {
                    if (oldTransaction == null)
                    {
                        comm.Transaction.Rollback();
                    }
                }
                catch (Exception ex1)
                { }
            }
            finally
            {
                // Leaves a borrowed connection open, because closing it would end the caller's
                // transaction along with it.
                if (oldTransaction == null)
                {
                    comm.Connection.Close();
                }
            }

            return blnResult;
        }

        /// <summary>
        /// Returns every row without a filter. Values are read by column position, so the SELECT
        /// list order must match the indexes 0 to 12 used below.
        /// </summary>
        public List<PrepaidPurchase> GetVentasPrepago()
        {
            List<PrepaidPurchase> lstVentasPrepago = new List<PrepaidPurchase>();

            MySqlCommand comm = new MySqlCommand("SELECT PrepaidPurchaseId,SubaccountId,ServiceId,PurchaseDate,ExpirationDate,FromKg,ToKg,TotalPurchased,TotalUsed,UnitPrice,TaxRate,HasInvoiceIssued,IsMetropolitanPrepaidShipment FROM PrepaidPurchases");

            comm.Connection = CtrlBase.GetConnection();
            try
            {
                // On any exception the list is returned as filled so far. An empty result can
                // therefore mean either no rows or a failed query.
                comm.Connection.Open();
                using (MySqlDataReader dr = comm.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        PrepaidPurchase prepaidPurchase = new PrepaidPurchase();
                        prepaidPurchase.PrepaidPurchaseId = dr.GetInt64(0);
                        // Sets only the id on the existing Subaccount and Service objects, so this
                        // relies on PrepaidPurchase providing them. If one is null, the exception
                        // ends the read and only earlier rows are returned.
                        prepaidPurchase.Subaccount.SubaccountId = dr.GetInt64(1);
                        prepaidPurchase.Service.ServiceId = dr.GetInt32(2);
                        prepaidPurchase.PurchaseDate = dr.GetDateTime(3);
                        prepaidPurchase.ExpirationDate = dr.GetDateTime(4);
                        prepaidPurchase.FromKg = dr.GetInt32(5);
                        prepaidPurchase.ToKg = dr.GetInt32(6);
                        prepaidPurchase.TotalPurchased = dr.GetInt32(7);
                        prepaidPurchase.TotalUsed = dr.GetInt32(8);
                        // UnitPrice is read as a double while TaxRate is read as a decimal,
                        // matching the parameter types used when writing.
                        prepaidPurchase.UnitPrice = dr.GetDouble(9);
                        prepaidPurchase.TaxRate = dr.GetDecimal(10);
                        // GetBoolean reads the bit columns, so a NULL in any of these columns ends
                        // the read at that row.
                        prepaidPurchase.HasInvoiceIssued = dr.GetBoolean(11);
                        prepaidPurchase.IsMetropolitanPrepaidShipment = dr.GetBoolean(12);

                        lstVentasPrepago.Add(prepaidPurchase);
                    }
                }
            }
            catch (Exception ex) { }
            finally
            {
                comm.Connection.Close();
            }

            return lstVentasPrepago;
        }

        /// <summary>
        /// Returns every purchase of the subaccount, including expired and fully used ones. The
        /// implicit inner join with Services fills ServiceName but leaves out purchases whose
        /// ServiceId has no Services row.
        /// </summary>
        public List<PrepaidPurchase> GetAllVentasPrepagoOfSubcuenta(long subaccountId)
        {
            List <PrepaidPurchase> lstPrepaidPurchase = new List<PrepaidPurchase>();

            MySqlCommand comm = new MySqlCommand("SELECT VP.PrepaidPurchaseId,VP.SubaccountId,VP.ServiceId,VP.PurchaseDate,VP.ExpirationDate,VP.FromKg,VP.ToKg,VP.TotalPurchased,VP.TotalUsed,VP.UnitPrice,VP.TaxRate,VP.HasInvoiceIssued,VP.IsMetropolitanPrepaidShipment,CS.ServiceName FROM PrepaidPurchases VP, Services CS WHERE VP.ServiceId = CS.ServiceId AND VP.SubaccountId=@SubaccountId");
            comm.Parameters.AddWithValue("@SubaccountId", subaccountId);
            comm.Connection = CtrlBase.GetConnection();

            try
            {
                // Errors here or while reading end in the empty catch, and the list filled so far
                // is returned.
                comm.Connection.Open();
                using (MySqlDataReader dr = comm.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        PrepaidPurchase prepaidPurchase = new PrepaidPurchase();
                        prepaidPurchase.PrepaidPurchaseId = dr.GetInt64(0);
                        prepaidPurchase.Subaccount.SubaccountId = dr.GetInt64(1);
                        prepaidPurchase.Service.ServiceId = dr.GetInt32(2);
                        prepaidPurchase.PurchaseDate = dr.GetDateTime(3);
                        prepaidPurchase.ExpirationDate = dr.GetDateTime(4);
                        prepaidPurchase.FromKg = dr.GetInt32(5);
                        prepaidPurchase.ToKg = dr.GetInt32(6);
                        prepaidPurchase.TotalPurchased = dr.GetInt32(7);
                        prepaidPurchase.TotalUsed = dr.GetInt32(8);
                        prepaidPurchase.UnitPrice = dr.GetDouble(9);
                        prepaidPurchase.TaxRate = dr.GetDecimal(10);
                        prepaidPurchase.HasInvoiceIssued = dr.GetBoolean(11);
                        prepaidPurchase.IsMetropolitanPrepaidShipment = dr.GetBoolean(12);
                        // Column 13 comes from the joined Services table. A NULL ServiceName would
                        // throw at this point and cut the list short.
                        prepaidPurchase.Service.ServiceName = dr.GetString(13);

                        lstPrepaidPurchase.Add(prepaidPurchase);
                    }
                }
            }
            catch (Exception ex) { }
            finally
            {
                comm.Connection.Close();
            }

            return lstPrepaidPurchase;
        }

        /// <summary>
        /// Returns only purchases of the subaccount that still have a balance and have not expired.
        /// For example, TotalPurchased 10 and TotalUsed 7 leaves 3 &gt; 0, so the purchase is
        /// included, while 10 and 10 leaves 0, so it is excluded.
        /// </summary>
        public List<PrepaidPurchase> GetVentasPrepagoOfSubcuenta(long subaccountId, int idServicio = 0)
        {
            List<PrepaidPurchase> lstPrepaidPurchase = new List<PrepaidPurchase>();

            string query = "SELECT VP.PrepaidPurchaseId,VP.SubaccountId,VP.ServiceId,VP.PurchaseDate,VP.ExpirationDate,VP.FromKg,VP.ToKg,VP.TotalPurchased,VP.TotalUsed,VP.UnitPrice,VP.TaxRate,VP.HasInvoiceIssued,VP.IsMetropolitanPrepaidShipment,CS.ServiceName FROM PrepaidPurchases VP, Services CS WHERE VP.ServiceId = CS.ServiceId AND VP.SubaccountId=@SubaccountId AND (VP.TotalPurchased-VP.TotalUsed) > 0 AND VP.ExpirationDate >= @ExpirationDate";

            // An idServicio of 0 means no service filter. The clause and its parameter are both
            // added under the same test so they stay in step.
            if (idServicio != 0)
            {
                query += " AND VP.ServiceId=@ServiceId";
            }

            MySqlCommand comm = new MySqlCommand(query);

            comm.Parameters.AddWithValue("@SubaccountId", subaccountId);
            // Expiry is compared against the time from GlobalUtility.GetServerDateTime rather than
            // the local clock. Because the test is >=, a purchase expiring exactly at that instant
            // still counts.
            comm.Parameters.AddWithValue("@ExpirationDate", GlobalUtility.GetServerDateTime());
            if (idServicio != 0)
            {
                comm.Parameters.AddWithValue("@ServiceId", idServicio);
            }

            comm.Connection = CtrlBase.GetConnection();
            try
            {
                comm.Connection.Open();
                // The reader is disposed by the using block before the finally closes the
                // connection.
                using (MySqlDataReader dr = comm.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        PrepaidPurchase prepaidPurchase = new PrepaidPurchase();
                        prepaidPurchase.PrepaidPurchaseId = dr.GetInt64(0);
                        prepaidPurchase.Subaccount.SubaccountId = dr.GetInt64(1);
                        prepaidPurchase.Service.ServiceId = dr.GetInt32(2);
                        prepaidPurchase.PurchaseDate = dr.GetDateTime(3);
                        prepaidPurchase.ExpirationDate = dr.GetDateTime(4);
                        prepaidPurchase.FromKg = dr.GetInt32(5);
                        prepaidPurchase.ToKg = dr.GetInt32(6);
                        prepaidPurchase.TotalPurchased = dr.GetInt32(7);
                        prepaidPurchase.TotalUsed = dr.GetInt32(8);
                        prepaidPurchase.UnitPrice = dr.GetDouble(9);
                        prepaidPurchase.TaxRate = dr.GetDecimal(10);
                        prepaidPurchase.HasInvoiceIssued = dr.GetBoolean(11);
                        prepaidPurchase.IsMetropolitanPrepaidShipment = dr.GetBoolean(12);
                        // ServiceName comes from the join, so these objects carry the service name
                        // as well as its id.
                        prepaidPurchase.Service.ServiceName = dr.GetString(13);

                        lstPrepaidPurchase.Add(prepaidPurchase);
                    }
                }
            }
            catch (Exception ex) { }
            finally
            {
                comm.Connection.Close();
            }

            // Purchases come back in whatever order the database returns them, since the query has
            // no ORDER BY.
            return lstPrepaidPurchase;
        }
    }
}
