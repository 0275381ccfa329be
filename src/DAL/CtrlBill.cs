/*
 * Reads and writes bills in a MySQL database, and links them to related bills, subaccounts and
 * shipments. Each method gets its own connection from CtrlBase.GetConnection, runs parameterized
 * SQL, maps the result onto Bill objects and closes the connection in a finally block. InsertBill
 * writes a bill and its link rows in one transaction; UpdateBill rewrites only the Bills row. The
 * readers LEFT JOIN the link tables, so one bill can span several rows; the list readers merge
 * these by BillId. OrganizeBills folds credit-note and payment-complement bills into their
 * "FACTURA" bill, which feeds the subaccount and overdue queries.
 */
using DrariLix.Models;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace DrariLix.DAL
{
    /// <summary>
    /// Has no fields, so each call stands alone and shares no state with other calls. Failures come
    /// back as values (an OperationResult, false, an empty Bill or a partial list) rather than as
    /// exceptions, except where noted below.
    /// </summary>
    public class CtrlBill
    {
        /// <summary>
        /// Returns the new BillId in operationResult.Id with IsSuccessful true. On failure it
        /// returns Id 0, IsSuccessful false and the exception message. The steps run in a fixed
        /// order: insert the Bills row, read its id, add the optional bill link, add the optional
        /// subaccount link, then for each shipment insert a link row and flag the shipment. It
        /// commits only after every step has passed.
        /// </summary>
        public OperationResult InsertBill(Bill bill)
        {
            OperationResult operationResult = new OperationResult();

            // Stays null until BeginTransaction runs. If opening the connection throws first, the
            // Rollback call in the catch block meets a null reference, and the inner try absorbs
            // that error.
            MySqlTransaction myTran = null;

            // The parameters below are filled outside the try block. So a null
            // OriginalAmountBilled or TotalAmount raises an exception to the caller before any
            // connection opens.
            MySqlCommand sqlCommand = new MySqlCommand("INSERT INTO Bills (TaxpayerId,ExternalCfdiId,BillType,DateOfIssue,DueDate,PaymentDate,PaymentForm, " +
                "PaymentMethod,CfdiUse,TotalAmount,Currency,IsInDispute,Notes) VALUES ( @TaxpayerId,@ExternalCfdiId,@BillType,@DateOfIssue,@DueDate,@PaymentDate,@PaymentForm, " +
                "@PaymentMethod,@CfdiUse,@TotalAmount,@Currency,@IsInDispute,@Notes)");
            sqlCommand.Parameters.AddWithValue("@TaxpayerId", bill.TaxpayerId);
            sqlCommand.Parameters.AddWithValue("@ExternalCfdiId", bill.ExternalCfdiId);
            sqlCommand.Parameters.AddWithValue("@BillType", bill.BillType);
            sqlCommand.Parameters.AddWithValue("@DateOfIssue", bill.DateOfIssue);
            sqlCommand.Parameters.AddWithValue("@DueDate", bill.DueDate);
            // Payment date, form, method, amount and currency come from bill.OriginalAmountBilled,
            // not from the Bill itself. The readers below fill these same nested fields back in.
            sqlCommand.Parameters.AddWithValue("@PaymentDate", bill.OriginalAmountBilled.PaymentDate);
            sqlCommand.Parameters.AddWithValue("@PaymentForm", bill.OriginalAmountBilled.PaymentForm);
            sqlCommand.Parameters.AddWithValue("@PaymentMethod", bill.OriginalAmountBilled.PaymentMethod);
            sqlCommand.Parameters.AddWithValue("@CfdiUse", bill.CfdiUse);
            sqlCommand.Parameters.AddWithValue("@TotalAmount", bill.OriginalAmountBilled.TotalAmount.Amount);
            sqlCommand.Parameters.AddWithValue("@Currency", bill.OriginalAmountBilled.TotalAmount.Currency);
            sqlCommand.Parameters.AddWithValue("@IsInDispute", bill.IsInDispute);
            sqlCommand.Parameters.AddWithValue("@Notes", bill.Notes);

            // The new BillId is the last auto-increment value generated on this connection, read
            // inside the same transaction as the INSERT.
            MySqlCommand cmdGetBillId = new MySqlCommand("SELECT CAST(LAST_INSERT_ID() AS SIGNED) AS BillId");

            // These link commands use typed parameters that are created once and given values only
            // just before they run. This lets cmdShipmentsOfBill and cmdUpdateShipment run again
            // for each shipment with new values.
            MySqlCommand cmdBillingRelationship = new MySqlCommand("INSERT INTO BillingRelationships (BillId, RelatesToBillId) VALUES ( @BillId, @RelatesToBillId)");
            MySqlParameter br_BillId = cmdBillingRelationship.Parameters.Add("@BillId", MySqlDbType.Int64);
            MySqlParameter br_RelatesToBillId = cmdBillingRelationship.Parameters.Add("@RelatesToBillId", MySqlDbType.Int64);

            MySqlCommand cabRelationship = new MySqlCommand("INSERT INTO CorporateAccountsOfBills (BillId, SubaccountId) VALUES ( @BillId, @SubaccountId)");
            MySqlParameter cab_BillId = cabRelationship.Parameters.Add("@BillId", MySqlDbType.Int64);
            MySqlParameter cab_SubaccountId = cabRelationship.Parameters.Add("@SubaccountId", MySqlDbType.Int64);

            MySqlCommand cmdShipmentsOfBill = new MySqlCommand("INSERT INTO ShipmentsOfBills (BillId, ShipmentId, TotalAmountBilled, CurrencyBilled) VALUES ( @BillId, @ShipmentId, @TotalAmountBilled, @CurrencyBilled)");
            MySqlParameter sob_BillId = cmdShipmentsOfBill.Parameters.Add("@BillId", MySqlDbType.Int64);
            MySqlParameter sob_ShipmentId = cmdShipmentsOfBill.Parameters.Add("@ShipmentId", MySqlDbType.Int64);
            MySqlParameter sob_TotalAmountBilled = cmdShipmentsOfBill.Parameters.Add("@TotalAmountBilled", MySqlDbType.Decimal);
            MySqlParameter sob_BillCurrency = cmdShipmentsOfBill.Parameters.Add("@CurrencyBilled", MySqlDbType.VarChar);

            MySqlCommand cmdUpdateShipment = new MySqlCommand("UPDATE Shipments SET HasInvoiceIssued=true WHERE ShipmentId=@ShipmentId");
            MySqlParameter cus_ShimentId = cmdUpdateShipment.Parameters.Add("@ShipmentId", MySqlDbType.Int64);

            try
            {
                // Every command shares this one connection. LAST_INSERT_ID is kept per connection,
                // so cmdGetBillId must run on the same connection as the INSERT to see the new id.
                sqlCommand.Connection = CtrlBase.GetConnection();
                sqlCommand.Connection.Open();
                cmdGetBillId.Connection = sqlCommand.Connection;
                cmdBillingRelationship.Connection = sqlCommand.Connection;
                cabRelationship.Connection = sqlCommand.Connection;
                cmdShipmentsOfBill.Connection = sqlCommand.Connection;
                cmdUpdateShipment.Connection = sqlCommand.Connection;
                // The transaction starts only after the connection is open. Each follow-up command
                // is enlisted in it, so a throw at any later step lets the catch block undo the
                // whole group.
                myTran = sqlCommand.Connection.BeginTransaction();
                cmdGetBillId.Transaction = myTran;
                cmdBillingRelationship.Transaction = myTran;
                cabRelationship.Transaction = myTran;
                cmdShipmentsOfBill.Transaction = myTran;
                cmdUpdateShipment.Transaction = myTran;

                // ExecuteNonQuery returns the number of affected rows. Zero rows raises a bare
                // Exception, so the caller gets that exception's generic text as Message.
                operationResult.IsSuccessful = (sqlCommand.ExecuteNonQuery() >= 1);
                if (!operationResult.IsSuccessful)
                    throw new Exception();

                // The id is cast to SIGNED so it can be read as a long with GetInt64(0). For
                // example, if the new Bills row got id 57, operationResult.Id becomes 57.
                using (MySqlDataReader reader = cmdGetBillId.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        operationResult.Id = reader.GetInt64(0);
                    }
                }

                // Id is still 0 here only if the reader returned no row, and that case is treated
                // as a failure.
                if (operationResult.Id == 0)
                    throw new Exception();

                // A RelatedBillId of 0 means "no related bill", so no BillingRelationships row is
                // written. The readers use the same 0 through IFNULL(..., 0).
                if (bill.RelatedBillId != 0)
                {
                    br_BillId.Value = operationResult.Id;
                    br_RelatesToBillId.Value = bill.RelatedBillId;

                    operationResult.IsSuccessful = (cmdBillingRelationship.ExecuteNonQuery() >= 1);
                    if (!operationResult.IsSuccessful)
                        throw new Exception();
                }

                // The subaccount link is skipped both when RelatedSubaccount is null and when its
                // SubaccountId is 0.
                if (bill.RelatedSubaccount!=null && bill.RelatedSubaccount.SubaccountId!=0)
                {
                    cab_BillId.Value = operationResult.Id;
                    cab_SubaccountId.Value = bill.RelatedSubaccount.SubaccountId;

                    operationResult.IsSuccessful = (cabRelationship.ExecuteNonQuery() >= 1);
                    if (!operationResult.IsSuccessful)
                        throw new Exception();
                }

                // For each shipment, the code writes a ShipmentsOfBills row, then sets
                // HasInvoiceIssued on that shipment. If either statement affects no row, the loop
                // stops and the whole insert is rolled back, including the bill row.
                if (bill.RelatedShipments != null && bill.RelatedShipments.Count > 0)
                {
                    foreach (Shipment shipment in bill.RelatedShipments)
                    {
                        sob_BillId.Value = operationResult.Id;
                        sob_ShipmentId.Value = shipment.ShipmentId;
                        // The stored amount is the shipment's own Payment.TotalAmount.Amount. The
                        // currency, however, is the bill's currency. A null Payment or TotalAmount
                        // throws here, inside the try block, which leads to a rollback.
                        sob_TotalAmountBilled.Value = shipment.Payment.TotalAmount.Amount;
                        sob_BillCurrency.Value = bill.OriginalAmountBilled.TotalAmount.Currency;

                        operationResult.IsSuccessful = (cmdShipmentsOfBill.ExecuteNonQuery() >= 1);
                        if (!operationResult.IsSuccessful)
                            throw new Exception();

                        cus_ShimentId.Value = shipment.ShipmentId;

                        operationResult.IsSuccessful = (cmdUpdateShipment.ExecuteNonQuery() >= 1);
                        if (!operationResult.IsSuccessful)
                            throw new Exception();
                    }
                }

                // Commit is reached only after every enabled step has affected at least one row.
                myTran.Commit();
                operationResult.IsSuccessful = true;
            }
            catch (Exception ex)
            {
                // Id is reset to 0 on every failure, even one raised after the bill row was
                // inserted, so callers never get the id of a rolled-back row.
                operationResult.Id = 0;
                operationResult.IsSuccessful = false;
                operationResult.Message = ex.Message;
                try
                {
                    // The rollback sits in its own try block. If it fails, or if myTran is still
                    // null, the original exception's message in operationResult is kept.
                    myTran.Rollback();
                }
                catch (Exception) { }
            }
            finally
            {
                // Closes the connection on both paths, after a commit or after a rollback attempt.
                sqlCommand.Connection.Close();
            }

            return operationResult;
        }

        /// <summary>
        /// Overwrites every Bills column for bill.BillId with the values in bill. Link rows for
        /// related bills, subaccounts and shipments are left unchanged. Returns true only when
        /// exactly one row is affected; a BillId with no row, or any exception, gives false.
        /// </summary>
        public bool UpdateBill(Bill bill)
        {
            bool isSuccesful = false;
            MySqlCommand sqlMySqlCommand = new MySqlCommand("UPDATE Bills SET TaxpayerId=@TaxpayerId,ExternalCfdiId=@ExternalCfdiId,BillType=@BillType, " +
                "DateOfIssue=@DateOfIssue,DueDate=@DueDate,PaymentDate=@PaymentDate,PaymentForm=@PaymentForm, PaymentMethod=@PaymentMethod,CfdiUse=@CfdiUse,TotalAmount=@TotalAmount,Currency=@Currency, IsInDispute=@IsInDispute,Notes=@Notes WHERE BillId=@BillId");
            sqlMySqlCommand.Parameters.AddWithValue("@BillId", bill.BillId);
            sqlMySqlCommand.Parameters.AddWithValue("@TaxpayerId", bill.TaxpayerId);
            sqlMySqlCommand.Parameters.AddWithValue("@ExternalCfdiId", bill.ExternalCfdiId);
            sqlMySqlCommand.Parameters.AddWithValue("@BillType", bill.BillType);
            sqlMySqlCommand.Parameters.AddWithValue("@DateOfIssue", bill.DateOfIssue);
            sqlMySqlCommand.Parameters.AddWithValue("@DueDate", bill.DueDate);
            sqlMySqlCommand.Parameters.AddWithValue("@PaymentDate", bill.OriginalAmountBilled.PaymentDate);
            sqlMySqlCommand.Parameters.AddWithValue("@PaymentForm", bill.OriginalAmountBilled.PaymentForm);
            sqlMySqlCommand.Parameters.AddWithValue("@PaymentMethod", bill.OriginalAmountBilled.PaymentMethod);
            sqlMySqlCommand.Parameters.AddWithValue("@CfdiUse", bill.CfdiUse);
            sqlMySqlCommand.Parameters.AddWithValue("@TotalAmount", bill.OriginalAmountBilled.TotalAmount.Amount);
            sqlMySqlCommand.Parameters.AddWithValue("@Currency", bill.OriginalAmountBilled.TotalAmount.Currency);
            sqlMySqlCommand.Parameters.AddWithValue("@IsInDispute", bill.IsInDispute);
            sqlMySqlCommand.Parameters.AddWithValue("@Notes", bill.Notes);
            sqlMySqlCommand.Connection = CtrlBase.GetConnection();
            try
            {
                sqlMySqlCommand.Connection.Open();
                // This requires exactly 1 row, while InsertBill accepts 1 or more. BillId is the
                // WHERE key, so more than one match is not expected.
                isSuccesful = sqlMySqlCommand.ExecuteNonQuery() == 1;
            }
            catch (Exception ex)
            { }
            finally
            {
                sqlMySqlCommand.Connection.Close();
            }
            return isSuccesful;
        }

        /// <summary>
        /// Returns every bill, each with its bill link, its subaccount (id and user name) and its
        /// shipments gathered from all of its joined rows. On any error it returns the bills mapped
        /// up to that point, which may be an empty list.
        /// </summary>
        public List<Bill> GetBills()
        {
            List<Bill> bills = new List<Bill>();

            // The LEFT JOINs produce one row for each combination of a bill's shipment,
            // relationship and subaccount rows. IFNULL turns a missing link into 0 or ''. The
            // reader below reads columns by position 0 to 19, so any change to this select list
            // must keep that order.
            MySqlCommand sqlCommand = new MySqlCommand("SELECT B.BillId, B.TaxpayerId, B.ExternalCfdiId, B.BillType, B.DateOfIssue, B.DueDate, B.PaymentDate, B.PaymentForm, " +
                "B.PaymentMethod, B.CfdiUse, B.TotalAmount, B.Currency, B.IsInDispute, B.Notes, IFNULL(BR.RelatesToBillId, 0) RelatesToBillId, IFNULL(CAB.SubaccountId, 0) SubaccountId, IFNULL(SA.UserName, '') UserName, IFNULL(SB.ShipmentId, 0) ShipmentId, IFNULL(SB.TotalAmountBilled, 0) ShipmentTotalAmountBilled, IFNULL(SB.CurrencyBilled , 0) ShipmentCurrencyBilled " +
                "FROM Bills B LEFT JOIN Shipmentsofbills SB ON B.BillId = SB.BillId LEFT JOIN BillingRelationships BR ON B.BillId = BR.BillId LEFT JOIN Corporateaccountsofbills CAB ON B.BillId = CAB.BillId LEFT JOIN Subaccounts SA ON CAB.SubaccountId = SA.SubaccountId ");
            sqlCommand.Connection = CtrlBase.GetConnection();
            try
            {
                sqlCommand.Connection.Open();

                MySqlDataReader rs = sqlCommand.ExecuteReader();
                // The first row for a BillId creates the Bill; each later row with the same BillId
                // only appends a Shipment. For example, bill 7 with shipments 3 and 4 arrives as
                // two rows and becomes one Bill with two RelatedShipments. A bill with no
                // shipments still gets one Shipment with ShipmentId 0 and amount 0.
                while (rs.Read())
                {
                    int index = -1;
                    try
                    {
                        // This is a linear search of the bills already built, so the work grows
                        // with the square of the row count. If the lookup throws, index stays -1
                        // and the row goes to the new-bill branch.
                        index = bills.FindIndex((b) => { return b.BillId == rs.GetInt64(0); });
                    }
                    catch { }
                    if (index >= 0)
                    {
                        // Appends to RelatedShipments without creating the list. The list must
                        // therefore exist after new Bill(); otherwise the outer catch ends the
                        // read.
                        bills[index].RelatedShipments.Add(new Shipment()
                        {
                            ShipmentId = rs.GetInt64(17),
                            Payment = new Payment()
                            {
                                TotalAmount = new Money(rs.GetDecimal(18), rs.GetString(19))
                            }
                        });

                    }
                    else
                    {
                        // Writes into OriginalAmountBilled, its TotalAmount and RelatedSubaccount
                        // without creating them. So this code relies on new Bill() supplying those
                        // objects.
                        Bill bill = new Bill();
                        bill.BillId = rs.GetInt64(0);
                        bill.TaxpayerId = rs.GetString(1);
                        bill.ExternalCfdiId = rs.GetString(2);
                        bill.BillType = rs.GetString(3);
                        bill.DateOfIssue = rs.GetDateTime(4);
                        bill.DueDate = rs.GetDateTime(5);
                        bill.OriginalAmountBilled.PaymentDate = rs.GetDateTime(6);
                        bill.OriginalAmountBilled.PaymentForm = rs.GetString(7);
                        bill.OriginalAmountBilled.PaymentMethod = rs.GetString(8);
                        bill.CfdiUse = rs.GetString(9);
                        bill.OriginalAmountBilled.TotalAmount.Amount = rs.GetDecimal(10);
                        bill.OriginalAmountBilled.TotalAmount.Currency = rs.GetString(11);
                        bill.IsInDispute = rs.GetBoolean(12);
                        bill.Notes = rs.GetString(13);
                        // Because of the IFNULL defaults in the query, these are 0 and '' when the
                        // bill has no relationship or subaccount row.
                        bill.RelatedBillId = rs.GetInt64(14);
                        bill.RelatedSubaccount.SubaccountId = rs.GetInt64(15);
                        bill.RelatedSubaccount.UserName = rs.GetString(16);
                        bill.RelatedShipments.Add(new Shipment()
                        {
                            ShipmentId = rs.GetInt64(17),
                            Payment = new Payment()
                            {
                                TotalAmount = new Money(rs.GetDecimal(18), rs.GetString(19))
                            }
                        });

                        bills.Add(bill);
                    }
                }
            }
            catch (Exception ex)
            { }
            finally
            {
                // If the read throws, the method still returns the bills built so far and gives
                // the caller no sign of the error.
                sqlCommand.Connection.Close();
            }

            return bills;
        }

        /// <summary>
        /// Returns the bill with this BillId, without its shipments or subaccount user name. If no
        /// row matches, or on any error, the result is the fresh new Bill() with none of its fields
        /// set from the database.
        /// </summary>
        public Bill GetBillByBillId(long billId)
        {
            Bill bill = new Bill();

            // The joins can return several rows for one bill, but only the first row is read. The
            // Bills columns are the same on every such row; the relationship and subaccount ids
            // come from whichever row is first.
            MySqlCommand sqlCommand = new MySqlCommand("SELECT B.BillId,B.TaxpayerId,B.ExternalCfdiId,B.BillType,B.DateOfIssue,B.DueDate,B.PaymentDate, B.PaymentForm, " +
                "B.PaymentMethod, B.CfdiUse, B.TotalAmount, B.Currency, B.IsInDispute, B.Notes, IFNULL(BR.RelatesToBillId, 0) RelatesToBillId, IFNULL(CAB.SubaccountId, 0) SubaccountId " +
                "FROM Bills B LEFT JOIN Shipmentsofbills SB ON B.BillId = SB.BillId LEFT JOIN BillingRelationships BR ON B.BillId = BR.BillId LEFT JOIN Corporateaccountsofbills CAB ON B.BillId = CAB.BillId WHERE B.BillId = @BillId");
            sqlCommand.Parameters.AddWithValue("@BillId", billId);
            sqlCommand.Connection = CtrlBase.GetConnection();
            try
            {
                sqlCommand.Connection.Open();

                MySqlDataReader rs = sqlCommand.ExecuteReader();
                if (rs.Read())
                {
                    bill.BillId = rs.GetInt64(0);
                    bill.TaxpayerId = rs.GetString(1);
                    bill.ExternalCfdiId = rs.GetString(2);
                    bill.BillType = rs.GetString(3);
                    bill.DateOfIssue = rs.GetDateTime(4);
                    bill.DueDate = rs.GetDateTime(5);
                    bill.OriginalAmountBilled.PaymentDate = rs.GetDateTime(6);
                    bill.OriginalAmountBilled.PaymentForm = rs.GetString(7);
                    bill.OriginalAmountBilled.PaymentMethod = rs.GetString(8);
                    bill.CfdiUse = rs.GetString(9);
                    bill.OriginalAmountBilled.TotalAmount.Amount = rs.GetDecimal(10);
                    bill.OriginalAmountBilled.TotalAmount.Currency = rs.GetString(11);
                    bill.IsInDispute = rs.GetBoolean(12);
                    bill.Notes = rs.GetString(13);
                    bill.RelatedBillId = rs.GetInt64(14);
                    bill.RelatedSubaccount.SubaccountId = rs.GetInt64(15);
                }
            }
            catch (Exception ex)
            { }
            finally
            {
                sqlCommand.Connection.Close();
            }
            return bill;
        }

        /// <summary>
        /// Returns the bill linked to this shipment through ShipmentsOfBills, with the same fields
        /// as GetBillByBillId. It returns an unfilled new Bill() when there is no link or on error.
        /// If the shipment is linked to several bills, the one taken is whichever row comes first,
        /// because the query has no ORDER BY.
        /// </summary>
        public Bill GetBillByShipmentId(long shipmentId)
        {
            Bill bill = new Bill();

            MySqlCommand sqlCommand = new MySqlCommand("SELECT B.BillId,B.TaxpayerId,B.ExternalCfdiId,B.BillType,B.DateOfIssue,B.DueDate,B.PaymentDate, B.PaymentForm, " +
                "B.PaymentMethod, B.CfdiUse, B.TotalAmount, B.Currency, B.IsInDispute, B.Notes, IFNULL(BR.RelatesToBillId, 0) RelatesToBillId, IFNULL(CAB.SubaccountId, 0) SubaccountId " +
                "FROM Bills B LEFT JOIN Shipmentsofbills SB ON B.BillId = SB.BillId LEFT JOIN BillingRelationships BR ON B.BillId = BR.BillId LEFT JOIN Corporateaccountsofbills CAB ON B.BillId = CAB.BillId WHERE B.BillId = SB.BillId AND SB.ShipmentId = @ShipmentId");
            sqlCommand.Parameters.AddWithValue("@ShipmentId", shipmentId);
            sqlCommand.Connection = CtrlBase.GetConnection();
            try
            {
                sqlCommand.Connection.Open();

                MySqlDataReader rs = sqlCommand.ExecuteReader();
                if (rs.Read())
                {
                    bill.BillId = rs.GetInt64(0);
                    bill.TaxpayerId = rs.GetString(1);
                    bill.ExternalCfdiId = rs.GetString(2);
                    bill.BillType = rs.GetString(3);
                    bill.DateOfIssue = rs.GetDateTime(4);
                    bill.DueDate = rs.GetDateTime(5);
                    bill.OriginalAmountBilled.PaymentDate = rs.GetDateTime(6);
                    bill.OriginalAmountBilled.PaymentForm = rs.GetString(7);
                    bill.OriginalAmountBilled.PaymentMethod = rs.GetString(8);
                    bill.CfdiUse = rs.GetString(9);
                    bill.OriginalAmountBilled.TotalAmount.Amount = rs.GetDecimal(10);
                    bill.OriginalAmountBilled.TotalAmount.Currency = rs.GetString(11);
                    bill.IsInDispute = rs.GetBoolean(12);
                    bill.Notes = rs.GetString(13);
                    bill.RelatedBillId = rs.GetInt64(14);
                    bill.RelatedSubaccount.SubaccountId = rs.GetInt64(15);
                }
            }
            catch (Exception ex)
            { }
            finally
            {
                sqlCommand.Connection.Close();
            }
            return bill;
        }

        /// <summary>
        /// Returns bills linked to a subaccount, together with the subaccount user name, and does
        /// not read shipments. It maps each row straight to a new Bill without merging, so a bill
        /// joined to more than one relationship or subaccount row appears once per row.
        /// </summary>
        public List<Bill> GetCorporateAccountsBillsWithoutShipments()
        {
            List<Bill> bills = new List<Bill>();
            // For a bill with no CorporateAccountsOfBills row, CAB.SubaccountId is NULL, and "NULL
            // != 0" is not true. The WHERE clause therefore drops those bills, just as an inner
            // join would.
            MySqlCommand sqlCommand = new MySqlCommand("SELECT B.BillId, B.TaxpayerId, B.ExternalCfdiId, B.BillType, B.DateOfIssue, B.DueDate, B.PaymentDate, B.PaymentForm, " +
             "B.PaymentMethod, B.CfdiUse, B.TotalAmount, B.Currency, B.IsInDispute, B.Notes, IFNULL(BR.RelatesToBillId, 0) RelatesToBillId, IFNULL(CAB.SubaccountId, 0) SubaccountId, IFNULL(SA.UserName, '') UserName " +
             "FROM Bills B LEFT JOIN BillingRelationships BR ON B.BillId = BR.BillId LEFT JOIN Corporateaccountsofbills CAB ON B.BillId = CAB.BillId LEFT JOIN Subaccounts SA ON CAB.SubaccountId = SA.SubaccountId WHERE CAB.SubaccountId != 0");
            sqlCommand.Connection = CtrlBase.GetConnection();
            try
            {
                sqlCommand.Connection.Open();

                MySqlDataReader rs = sqlCommand.ExecuteReader();
                while (rs.Read())
                {
                    Bill bill = new Bill();
                    bill.BillId = rs.GetInt64(0);
                    bill.TaxpayerId = rs.GetString(1);
                    bill.ExternalCfdiId = rs.GetString(2);
                    bill.BillType = rs.GetString(3);
                    bill.DateOfIssue = rs.GetDateTime(4);
                    bill.DueDate = rs.GetDateTime(5);
                    bill.OriginalAmountBilled.PaymentDate = rs.GetDateTime(6);
                    bill.OriginalAmountBilled.PaymentForm = rs.GetString(7);
                    bill.OriginalAmountBilled.PaymentMethod = rs.GetString(8);
                    bill.CfdiUse = rs.GetString(9);
                    bill.OriginalAmountBilled.TotalAmount.Amount = rs.GetDecimal(10);
                    bill.OriginalAmountBilled.TotalAmount.Currency = rs.GetString(11);
                    bill.IsInDispute = rs.GetBoolean(12);
                    bill.Notes = rs.GetString(13);
                    bill.RelatedBillId = rs.GetInt64(14);
                    bill.RelatedSubaccount.SubaccountId = rs.GetInt64(15);
                    bill.RelatedSubaccount.UserName = rs.GetString(16);
                    bills.Add(bill);
                }
            }
            catch (Exception ex)
            { }
            finally
            {
                sqlCommand.Connection.Close();
            }
            return bills;
        }

        /// <summary>
        /// Works like GetBills, with the same merge by BillId and the same column positions 0 to
        /// 19. It keeps only bills that have a subaccount link with a non-zero SubaccountId.
        /// </summary>
        public List<Bill> GetCorporateAccountsBillsWithShipments()
        {
            List<Bill> bills = new List<Bill>();

            MySqlCommand sqlCommand = new MySqlCommand("SELECT B.BillId, B.TaxpayerId, B.ExternalCfdiId, B.BillType, B.DateOfIssue, B.DueDate, B.PaymentDate, B.PaymentForm, " +
                "B.PaymentMethod, B.CfdiUse, B.TotalAmount, B.Currency, B.IsInDispute, B.Notes, IFNULL(BR.RelatesToBillId, 0) RelatesToBillId, IFNULL(CAB.SubaccountId, 0) SubaccountId, IFNULL(SA.UserName, '') UserName, IFNULL(SB.ShipmentId, 0) ShipmentId, IFNULL(SB.TotalAmountBilled, 0) ShipmentTotalAmountBilled, IFNULL(SB.CurrencyBilled , 0) ShipmentCurrencyBilled " +
                "FROM Bills B LEFT JOIN Shipmentsofbills SB ON B.BillId = SB.BillId LEFT JOIN BillingRelationships BR ON B.BillId = BR.BillId LEFT JOIN Corporateaccountsofbills CAB ON B.BillId = CAB.BillId LEFT JOIN Subaccounts SA ON CAB.SubaccountId = SA.SubaccountId WHERE CAB.SubaccountId != 0 ");
            sqlCommand.Connection = CtrlBase.GetConnection();
            try
            {
                sqlCommand.Connection.Open();

                MySqlDataReader rs = sqlCommand.ExecuteReader();
                while (rs.Read())
                {
                    int index = -1;
                    try
                    {
                        index = bills.FindIndex((b) => { return b.BillId == rs.GetInt64(0); });
                    }
                    catch { }
                    if (index >= 0)
                    {
                        bills[index].RelatedShipments.Add(new Shipment()
                        {
                            ShipmentId = rs.GetInt64(17),
                            Payment = new Payment()
                            {
                                TotalAmount = new Money(rs.GetDecimal(18), rs.GetString(19))
                            }
                        });

                    }
                    else
                    {
                        Bill bill = new Bill();
                        bill.BillId = rs.GetInt64(0);
                        bill.TaxpayerId = rs.GetString(1);
                        bill.ExternalCfdiId = rs.GetString(2);
                        bill.BillType = rs.GetString(3);
                        bill.DateOfIssue = rs.GetDateTime(4);
                        bill.DueDate = rs.GetDateTime(5);
                        bill.OriginalAmountBilled.PaymentDate = rs.GetDateTime(6);
                        bill.OriginalAmountBilled.PaymentForm = rs.GetString(7);
                        bill.OriginalAmountBilled.PaymentMethod = rs.GetString(8);
                        bill.CfdiUse = rs.GetString(9);
                        bill.OriginalAmountBilled.TotalAmount.Amount = rs.GetDecimal(10);
                        bill.OriginalAmountBilled.TotalAmount.Currency = rs.GetString(11);
                        bill.IsInDispute = rs.GetBoolean(12);
                        bill.Notes = rs.GetString(13);
                        bill.RelatedBillId = rs.GetInt64(14);
                        bill.RelatedSubaccount.SubaccountId = rs.GetInt64(15);
                        bill.RelatedSubaccount.UserName = rs.GetString(16);
                        bill.RelatedShipments.Add(new Shipment()
                        {
                            ShipmentId = rs.GetInt64(17),
                            Payment = new Payment()
                            {
                                TotalAmount = new Money(rs.GetDecimal(18), rs.GetString(19))
                            }
                        });

                        bills.Add(bill);
                    }
                }
            }
            catch (Exception ex)
            { }
            finally
            {
                sqlCommand.Connection.Close();
            }

            return bills;
        }

        /// <summary>
        /// Looks up the corporate account of the given subaccount, then returns the bills of every
        /// subaccount under that corporate account, newest DateOfIssue first. If the subaccount
        /// does not exist, the inner select yields NULL, nothing matches, and the result is an
        /// empty list.
        /// </summary>
        public List<Bill> GetAllUnorganizedCABillsBySubaccountId(long subaccountId)
        {
            List<Bill> bills = new List<Bill>();

            // GROUP BY B.BillId collapses each bill to one row, so column 18 is the sum of
            // TotalAmountBilled over that bill's joined rows. For example, shipments billed 100
            // and 250 give one Shipment with amount 350. ShipmentId is then one value taken from
            // the group.
            MySqlCommand sqlCommand = new MySqlCommand("SELECT B.BillId, B.TaxpayerId, B.ExternalCfdiId, B.BillType, B.DateOfIssue, B.DueDate, B.PaymentDate, B.PaymentForm, " +
                "B.PaymentMethod, B.CfdiUse, B.TotalAmount, B.Currency, B.IsInDispute, B.Notes, IFNULL(BR.RelatesToBillId, 0) RelatesToBillId, IFNULL(CAB.SubaccountId, 0) SubaccountId, IFNULL(SA.UserName, '') UserName, IFNULL(SB.ShipmentId, 0) ShipmentId, SUM(IFNULL(SB.TotalAmountBilled, 0)) ShipmentTotalAmountBilled, IFNULL(SB.CurrencyBilled , 0) ShipmentCurrencyBilled " +
                "FROM Bills B LEFT JOIN Shipmentsofbills SB ON B.BillId = SB.BillId LEFT JOIN BillingRelationships BR ON B.BillId = BR.BillId LEFT JOIN Corporateaccountsofbills CAB ON B.BillId = CAB.BillId LEFT JOIN Subaccounts SA ON CAB.SubaccountId = SA.SubaccountId WHERE CAB.SubaccountId != 0 AND CAB.SubaccountId IN (SELECT SUB1.SubaccountId FROM Subaccounts SUB1 WHERE SUB1.CorporateAccountId = (SELECT SUB2.CorporateAccountId FROM Subaccounts SUB2 WHERE SUB2.SubaccountId = @SubaccountId)) GROUP BY B.BillId ORDER BY B.DateOfIssue DESC");
            // The same @SubaccountId value feeds the nested subquery that finds the corporate
            // account.
            sqlCommand.Parameters.AddWithValue("@SubaccountId", subaccountId);
            sqlCommand.Connection = CtrlBase.GetConnection();
            try
            {
                sqlCommand.Connection.Open();

                MySqlDataReader rs = sqlCommand.ExecuteReader();
                while (rs.Read())
                {
                    int index = -1;
                    try
                    {
                        // With one row per BillId after the GROUP BY, each bill first reaches the
                        // new-bill branch below.
                        index = bills.FindIndex((b) => { return b.BillId == rs.GetInt64(0); });
                    }
                    catch { }
                    if (index >= 0)
                    {
                        bills[index].RelatedShipments.Add(new Shipment()
                        {
                            ShipmentId = rs.GetInt64(17),
                            Payment = new Payment()
                            {
                                TotalAmount = new Money(rs.GetDecimal(18), rs.GetString(19))
                            }
                        });

                    }
                    else
                    {
                        Bill bill = new Bill();
                        bill.BillId = rs.GetInt64(0);
                        bill.TaxpayerId = rs.GetString(1);
                        bill.ExternalCfdiId = rs.GetString(2);
                        bill.BillType = rs.GetString(3);
                        bill.DateOfIssue = rs.GetDateTime(4);
                        bill.DueDate = rs.GetDateTime(5);
                        bill.OriginalAmountBilled.PaymentDate = rs.GetDateTime(6);
                        bill.OriginalAmountBilled.PaymentForm = rs.GetString(7);
                        bill.OriginalAmountBilled.PaymentMethod = rs.GetString(8);
                        bill.CfdiUse = rs.GetString(9);
                        bill.OriginalAmountBilled.TotalAmount.Amount = rs.GetDecimal(10);
                        bill.OriginalAmountBilled.TotalAmount.Currency = rs.GetString(11);
                        bill.IsInDispute = rs.GetBoolean(12);
                        bill.Notes = rs.GetString(13);
                        bill.RelatedBillId = rs.GetInt64(14);
                        bill.RelatedSubaccount.SubaccountId = rs.GetInt64(15);
                        bill.RelatedSubaccount.UserName = rs.GetString(16);
                        bill.RelatedShipments.Add(new Shipment()
                        {
                            ShipmentId = rs.GetInt64(17),
                            Payment = new Payment()
                            {
                                TotalAmount = new Money(rs.GetDecimal(18), rs.GetString(19))
                            }
                        });

                        // Bills are added in the query's order, newest first. OrganizeBills relies
                        // on this order when it picks a payment complement.
                        bills.Add(bill);
                    }
                }
            }
            catch (Exception ex)
            { }
            finally
            {
                sqlCommand.Connection.Close();
            }

            return bills;
        }

        /// <summary>
        /// Combines the two steps: it fetches the raw corporate-account bills, then folds the
        /// related bills into their "FACTURA" bills. So the result holds only "FACTURA" bills, with
        /// PaidAmount raised by the related bills.
        /// </summary>
        public List<Bill> GetOrganizedCABillsBySubaccountId(long subaccountId)
        {
            List<Bill> unorganizedBills = GetAllUnorganizedCABillsBySubaccountId(subaccountId);
            return OrganizeBills(unorganizedBills);
        }

        public List<Bill> GetOverdueBillsBySubaccountId(long subaccountId)
        {
            // Keeps bills whose Balance.Amount is still above 0 and whose DueDate is earlier than
            // the local current time, sorted by DueDate with the oldest first. Balance is read
            // from Bill after OrganizeBills has added to PaidAmount.
            return GetOrganizedCABillsBySubaccountId(subaccountId).Where(p => p.Balance.Amount>0 && DateTime.Now>p.DueDate).OrderBy(x => x.DueDate).ToList();
        }

        /// <summary>
        /// Returns only the bills whose BillType is exactly "FACTURA". To each one it adds the
        /// TotalAmount of every "NOTA DE CRÉDITO" and "COMPLEMENTO DE PAGO" bill whose
        /// RelatedBillId equals its BillId. For example, a FACTURA with id 10, a credit note of 200
        /// and a complement of 300 that both relate to 10 gives PaidAmount += 500. Any other type
        /// is dropped, and type matching is exact, including case and accents.
        /// </summary>
        public List<Bill> OrganizeBills(List<Bill> unorganizedBills)
        {
            List<Bill> organizedBills = new List<Bill>();

            try
            {
                // The new list holds the same Bill objects as the input list. The PaidAmount
                // changes therefore show through the input list too, and calling this twice on the
                // same bills adds the sums twice.
                organizedBills = unorganizedBills.Where(p => p.BillType == "FACTURA").ToList();
                for (int i = 0; i < organizedBills.Count; i++)
                {
                    // Each FACTURA scans the whole input list twice, once for each related type.
                    List<Bill> nc_Bills = unorganizedBills.Where(p => p.BillType == "NOTA DE CRÉDITO" && p.RelatedBillId == organizedBills[i].BillId).ToList();
                    List<Bill> cdp_Bills = unorganizedBills.Where(p => p.BillType == "COMPLEMENTO DE PAGO" && p.RelatedBillId == organizedBills[i].BillId).ToList();

                    if (nc_Bills != null && nc_Bills.Count > 0)
                    {
                        // Credit notes and payment complements are added to the same PaidAmount,
                        // so both lower whatever Balance the Bill derives from it.
                        organizedBills[i].OriginalAmountBilled.PaidAmount.Amount += nc_Bills.Sum(p => p.OriginalAmountBilled.TotalAmount.Amount);
                    }
                    if (cdp_Bills != null && cdp_Bills.Count > 0)
                    {
                        organizedBills[i].OriginalAmountBilled.PaidAmount.Amount += cdp_Bills.Sum(p => p.OriginalAmountBilled.TotalAmount.Amount);
                        // Takes the ExternalCfdiId of the first matching complement in input
                        // order. For the subaccount query, that order is newest DateOfIssue first.
                        organizedBills[i].ExternalCfdiIdOfPayment = cdp_Bills[0].ExternalCfdiId;
                    }
                }
            }
            catch (Exception ex)
            { }

            // If an exception occurs, the result is whatever organizedBills held when it was
            // raised: an empty list, or the FACTURA list with only some of the sums applied.
            return organizedBills;
        }
    }
}
