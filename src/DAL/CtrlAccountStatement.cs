using DrariLix.Models;
using DrariLix.Utilities;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;

namespace DrariLix.DAL
{
    /// <summary>
    /// Data access for the AccountStatements table: the movements of a subaccount's statement.
    /// Charges are negative amounts and credits positive ones, so a balance is their sum. The
    /// transaction type is stored as its enum description text.
    /// </summary>
    public class CtrlAccountStatement
    {
        /// <summary>
        /// Writes one movement with the same columns as CtrlShipment.InsertShipment. Returns true
        /// only when exactly one row was inserted; any exception gives false.
        /// </summary>
        public bool InsertAccountStatement(AccountStatement accountStatement)
        {
            bool success = false;
            MySqlCommand cmd = new MySqlCommand("INSERT INTO AccountStatements (SubaccountId,ShipmentId,Date,Amount,Currency,TaxRate,IsANationalTransaction,TransactionType,Notes, CreatedByUserName, VendorUserName, PaymentForm, HasInvoiceIssued) VALUES ( @SubaccountId,@ShipmentId,@Date,@Amount,@Currency,@TaxRate,@IsANationalTransaction,@TransactionType,@Notes, @CreatedByUserName,@VendorUserName,@PaymentForm,@HasInvoiceIssued)");
            cmd.Parameters.AddWithValue("@SubaccountId", accountStatement.SubaccountId);
            cmd.Parameters.AddWithValue("@ShipmentId", accountStatement.ShipmentId);
            cmd.Parameters.AddWithValue("@Date", accountStatement.Date);
            cmd.Parameters.AddWithValue("@Amount", accountStatement.TransactionMoney.Amount);
            cmd.Parameters.AddWithValue("@Currency", accountStatement.TransactionMoney.Currency);
            cmd.Parameters.AddWithValue("@TaxRate", accountStatement.TaxRate);
            cmd.Parameters.AddWithValue("@IsANationalTransaction", accountStatement.IsANationalTransaction);
            cmd.Parameters.AddWithValue("@TransactionType", GlobalUtility.GetEnumDescriptionFromValue(accountStatement.TransactionType));
            cmd.Parameters.AddWithValue("@Notes", accountStatement.Notes);
            cmd.Parameters.AddWithValue("@CreatedByUserName", accountStatement.CreatedByUser.UserName);
            cmd.Parameters.AddWithValue("@VendorUserName", accountStatement.VendorUser.UserName);
            cmd.Parameters.AddWithValue("@PaymentForm", accountStatement.PaymentForm);
            cmd.Parameters.AddWithValue("@HasInvoiceIssued", accountStatement.HasInvoiceIssued);
            cmd.Connection = CtrlBase.GetConnection();
            try
            {
                cmd.Connection.Open();
                success = (cmd.ExecuteNonQuery() == 1);
            }
            catch (Exception)
            {
            }
            finally
            {
                cmd.Connection.Close();
            }
            return success;
        }

        /// <summary>
        /// True when the shipment already has a movement of the same transaction type, so an
        /// overweight adjustment is not charged twice. Any exception gives false.
        /// </summary>
        public bool HasChargedAdjustment(AccountStatement accountStatement)
        {
            bool hasCharged = false;
            MySqlCommand cmd = new MySqlCommand("SELECT COUNT(*) FROM AccountStatements WHERE ShipmentId=@ShipmentId AND TransactionType=@TransactionType");
            cmd.Parameters.AddWithValue("@ShipmentId", accountStatement.ShipmentId);
            cmd.Parameters.AddWithValue("@TransactionType", GlobalUtility.GetEnumDescriptionFromValue(accountStatement.TransactionType));
            cmd.Connection = CtrlBase.GetConnection();
            try
            {
                cmd.Connection.Open();
                hasCharged = Convert.ToInt64(cmd.ExecuteScalar()) > 0;
            }
            catch (Exception)
            {
            }
            finally
            {
                cmd.Connection.Close();
            }
            return hasCharged;
        }

        /// <summary>
        /// Sets the amount of the shipment's shipping charge (SHIPPING_FEE): 0 when the shipment is
        /// cancelled, the negative total again when it is restored. Other movements of the
        /// shipment, such as overweight adjustments, are left alone. Returns true when a row was
        /// found; a walk-in shipment has none and gives false.
        /// </summary>
        public bool UpdateAmountByShipmentId(long shipmentId, decimal amount)
        {
            bool success = false;
            MySqlCommand cmd = new MySqlCommand("UPDATE AccountStatements SET Amount=@Amount WHERE ShipmentId=@ShipmentId AND TransactionType=@TransactionType");
            cmd.Parameters.AddWithValue("@Amount", amount);
            cmd.Parameters.AddWithValue("@ShipmentId", shipmentId);
            cmd.Parameters.AddWithValue("@TransactionType", GlobalUtility.GetEnumDescriptionFromValue(AccountStatementTransactionType.SHIPPING_FEE));
            cmd.Connection = CtrlBase.GetConnection();
            try
            {
                cmd.Connection.Open();
                success = (cmd.ExecuteNonQuery() >= 1);
            }
            catch (Exception)
            {
            }
            finally
            {
                cmd.Connection.Close();
            }
            return success;
        }

        /// <summary>
        /// Every movement of the subaccount in the given currency, national or international as
        /// asked, oldest first. The prepaid balance is the sum of their amounts. A row whose
        /// transaction type has no matching description keeps the default type but still counts.
        /// </summary>
        public IEnumerable<AccountStatement> GetAccountStatementBySubaccountIdAndCurrency(long subaccountId, string currency, bool isNational)
        {
            List<AccountStatement> accountStatements = new List<AccountStatement>();
            MySqlCommand cmd = new MySqlCommand("SELECT SubaccountId,IFNULL(ShipmentId,0),Date,Amount,Currency,IFNULL(TaxRate,0),IsANationalTransaction,IFNULL(TransactionType,''),IFNULL(Notes,''),IFNULL(CreatedByUserName,''),IFNULL(VendorUserName,''),IFNULL(PaymentForm,''),HasInvoiceIssued FROM AccountStatements WHERE SubaccountId=@SubaccountId AND Currency=@Currency AND IsANationalTransaction=@IsANationalTransaction ORDER BY Date");
            cmd.Parameters.AddWithValue("@SubaccountId", subaccountId);
            cmd.Parameters.AddWithValue("@Currency", currency);
            cmd.Parameters.AddWithValue("@IsANationalTransaction", isNational);
            cmd.Connection = CtrlBase.GetConnection();
            try
            {
                cmd.Connection.Open();
                using (MySqlDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        AccountStatement accountStatement = new AccountStatement();
                        accountStatement.SubaccountId = dr.GetInt64(0);
                        accountStatement.ShipmentId = dr.GetInt64(1);
                        accountStatement.Date = dr.GetDateTime(2);
                        accountStatement.TransactionMoney.Amount = dr.GetDecimal(3);
                        accountStatement.TransactionMoney.Currency = dr.GetString(4);
                        accountStatement.TaxRate = dr.GetDecimal(5);
                        accountStatement.IsANationalTransaction = dr.GetBoolean(6);
                        try
                        {
                            accountStatement.TransactionType = GlobalUtility.GetEnumValueFromDescription<AccountStatementTransactionType>(dr.GetString(7));
                        }
                        catch (ArgumentException)
                        {
                        }
                        accountStatement.Notes = dr.GetString(8);
                        accountStatement.CreatedByUser.UserName = dr.GetString(9);
                        accountStatement.VendorUser.UserName = dr.GetString(10);
                        accountStatement.PaymentForm = dr.GetString(11);
                        accountStatement.HasInvoiceIssued = dr.GetBoolean(12);
                        accountStatements.Add(accountStatement);
                    }
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                cmd.Connection.Close();
            }
            return accountStatements;
        }
    }
}
