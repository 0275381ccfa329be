/*
 * Stores and loads corporate accounts, with their subaccounts, contact links and negotiated rates,
 * in a MySQL database. The insert and update methods each open one connection and start a
 * transaction on it. They then run a fixed sequence of commands whose parameters are declared once
 * and refilled for each row, and commit only if every step reports the expected row count. Any
 * shortfall throws, rolls the transaction back and makes the method return false. The two read
 * methods flatten a joined query into objects and return whatever was built before any error.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using DrariLix.Models;
using MySql.Data.MySqlClient;

namespace DrariLix.DAL
{
    public class CtrlCorporateAccount
    {
        /// <summary>
        /// Creates the account, then each subaccount, then one contact link per subaccount, then
        /// each negotiated rate, all in one transaction. Generated keys are written back into
        /// corporateAccount and its subaccounts. Returns true only after a successful commit.
        /// </summary>
        public bool InsertClienteCorporativo(CorporateAccount corporateAccount)
        {
            bool r = false;

            // The account row itself; its key is generated by the database and read back by the
            // next query.
            MySqlCommand command = new MySqlCommand("INSERT INTO CorporateAccounts (MonthlyVolumeAgreed,OfficeId,CreditDays) VALUES (@MonthlyVolumeAgreed,@OfficeId,@CreditDays)");
            command.Parameters.AddWithValue("@MonthlyVolumeAgreed", corporateAccount.MonthlyVolumeAgreed);
            command.Parameters.AddWithValue("@OfficeId", corporateAccount.OfficeId);
            command.Parameters.AddWithValue("@CreditDays", corporateAccount.CreditDays);
            command.Connection = CtrlBase.GetConnection();

            // LAST_INSERT_ID is tracked per connection, so this read only returns the new account
            // key because it runs on the same connection as the insert.
            MySqlCommand commandSelectCorporateAccount = new MySqlCommand("SELECT CAST(LAST_INSERT_ID() AS SIGNED) AS CorporateAccountId");

            // Declared once with typed parameters whose values are reassigned on each loop pass,
            // so one command serves every subaccount.
            MySqlCommand commandSubaccount = new MySqlCommand("INSERT INTO Subaccounts (CorporateAccountId, ContactId, UserName, Password, Email, PIN, IsMainSubaccount, Enabled) VALUES (@CorporateAccountId, @ContactId, @UserName, @Password, @Email, @PIN, @IsMainSubaccount, @Enabled)");
            MySqlParameter commandSubaccountCorporateAccountId = commandSubaccount.Parameters.Add("@CorporateAccountId", MySqlDbType.Int64);
            MySqlParameter commandSubaccountContactId = commandSubaccount.Parameters.Add("@ContactId", MySqlDbType.Int64);
            MySqlParameter commandSubaccountUserName = commandSubaccount.Parameters.Add("@UserName", MySqlDbType.VarString);
            MySqlParameter commandSubaccountPassword = commandSubaccount.Parameters.Add("@Password", MySqlDbType.VarString);
            MySqlParameter commandSubaccountEmail = commandSubaccount.Parameters.Add("@Email", MySqlDbType.VarString);
            MySqlParameter commandSubaccountPIN = commandSubaccount.Parameters.Add("@PIN", MySqlDbType.VarString);
            MySqlParameter commandSubaccountIsMainSubaccount = commandSubaccount.Parameters.Add("@IsMainSubaccount", MySqlDbType.Bit);
            MySqlParameter commandSubaccountEnabled = commandSubaccount.Parameters.Add("@Enabled", MySqlDbType.Bit);

            // Run right after each subaccount insert on the shared connection, so it returns that
            // subaccount's generated key.
            MySqlCommand commandSelectSubaccount = new MySqlCommand("SELECT CAST(LAST_INSERT_ID() AS SIGNED) AS SubaccountId");

            // Links each new subaccount to its main contact; it needs the SubaccountId values
            // collected by the first loop.
            MySqlCommand commandCorporateAccountContact = new MySqlCommand("INSERT INTO CorporateAccountContacts (SubaccountId, ContactId) VALUES (@SubaccountId, @ContactId)");
            MySqlParameter commandCorporateAccountContactSubaccountId = commandCorporateAccountContact.Parameters.Add("@SubaccountId", MySqlDbType.Int64);
            MySqlParameter commandCorporateAccountContactContactId = commandCorporateAccountContact.Parameters.Add("@ContactId", MySqlDbType.Int64);

            // One execution per entry in NegotiatedRates, each tied to the account key read back
            // earlier.
            MySqlCommand commandNegotiatedRate = new MySqlCommand("INSERT INTO NegotiatedRates (CorporateAccountId, CarrierId, ServiceId, FromKg, ToKg, DiscountRate, NegotiatedPrice, NumberOfPackagesFromWhichApplyPrice, NumberOfPackagesToWhichApplyPrice) VALUES (@CorporateAccountId, @CarrierId, @ServiceId, @FromKg, @ToKg, @DiscountRate, @NegotiatedPrice, @NumberOfPackagesFromWhichApplyPrice, @NumberOfPackagesToWhichApplyPrice)");
            MySqlParameter commandNegotiatedRateColumnCorporateAccountId = commandNegotiatedRate.Parameters.Add("@CorporateAccountId", MySqlDbType.Int64);
            MySqlParameter commandNegotiatedRateCarrierId = commandNegotiatedRate.Parameters.Add("@CarrierId", MySqlDbType.Int32);
            MySqlParameter commandNegotiatedRateServiceId = commandNegotiatedRate.Parameters.Add("@ServiceId", MySqlDbType.Int32);
            MySqlParameter commandNegotiatedRateFromKg = commandNegotiatedRate.Parameters.Add("@FromKg", MySqlDbType.Double);
            MySqlParameter commandNegotiatedRateToKg = commandNegotiatedRate.Parameters.Add("@ToKg", MySqlDbType.Double);
            MySqlParameter commandNegotiatedRateDiscountRate = commandNegotiatedRate.Parameters.Add("@DiscountRate", MySqlDbType.Double);
            MySqlParameter commandNegotiatedRateNegotiatedPrice = commandNegotiatedRate.Parameters.Add("@NegotiatedPrice", MySqlDbType.Decimal);
            MySqlParameter commandNegotiatedRateNumberOfPackagesFromWhichApplyPrice = commandNegotiatedRate.Parameters.Add("@NumberOfPackagesFromWhichApplyPrice", MySqlDbType.Int32);
            MySqlParameter commandNegotiatedRateNumberOfPackagesToWhichApplyPrice = commandNegotiatedRate.Parameters.Add("@NumberOfPackagesToWhichApplyPrice", MySqlDbType.Int32);

            // Starts as null, so the rollback in the catch block can be reached before any
            // transaction exists, for example when opening the connection fails.
            MySqlTransaction transaction = null;

            try
            {
                command.Connection = CtrlBase.GetConnection();
                command.Connection.Open();
                // Every follow-up command shares the insert's connection; this keeps them in the
                // transaction and keeps LAST_INSERT_ID meaningful.
                commandSelectCorporateAccount.Connection = command.Connection;
                commandSubaccount.Connection = command.Connection;
                commandSelectSubaccount.Connection = command.Connection;
                commandCorporateAccountContact.Connection = command.Connection;
                commandNegotiatedRate.Connection = command.Connection;
                // The transaction starts after Open and is attached to each follow-up command
                // before any of them runs.
                transaction = command.Connection.BeginTransaction();
                commandSelectCorporateAccount.Transaction = transaction;
                commandSubaccount.Transaction = transaction;
                commandSelectSubaccount.Transaction = transaction;
                commandCorporateAccountContact.Transaction = transaction;
                commandNegotiatedRate.Transaction = transaction;

                // A single-row insert must report exactly one affected row; anything else is
                // treated as failure.
                r = command.ExecuteNonQuery() == 1;    //INSERTAR CLIENTE CORPORATIVO

                if (!r)
                {
                    throw new Exception();
                }

                // The key is reset to 0 first, so an empty reader leaves 0, and the check below
                // turns that into a thrown exception and a rollback.
                corporateAccount.CorporateAccountId = 0;
                using (MySqlDataReader dr = commandSelectCorporateAccount.ExecuteReader())  //SELECCIONAR CLIENTE CORPORATIVO
                {
                    if (dr.Read())
                    {
                        corporateAccount.CorporateAccountId = dr.GetInt64(0);
                    }
                }

                // 0 is the sentinel for "no key read"; throwing here skips all child inserts.
                if (corporateAccount.CorporateAccountId == 0)
                {
                    throw new Exception();
                }

                // For a list of two subaccounts this inserts two rows and reads two keys, such as
                // 57 and 58, into Subaccounts[0] and Subaccounts[1] in order. Each pass reuses the
                // same command objects.
                for (int i = 0; i < corporateAccount.Subaccounts.Count; i++)
                {
                    commandSubaccountCorporateAccountId.Value = corporateAccount.CorporateAccountId;
                    commandSubaccountContactId.Value = corporateAccount.Subaccounts[i].MainContact.Id;
                    commandSubaccountUserName.Value = corporateAccount.Subaccounts[i].UserName;
                    commandSubaccountPassword.Value = corporateAccount.Subaccounts[i].Password;
                    commandSubaccountEmail.Value = corporateAccount.Subaccounts[i].Email;
                    commandSubaccountPIN.Value = corporateAccount.Subaccounts[i].PIN;
                    commandSubaccountIsMainSubaccount.Value = corporateAccount.Subaccounts[i].IsMainSubaccount;
                    commandSubaccountEnabled.Value = corporateAccount.Subaccounts[i].Enabled;

                    r = commandSubaccount.ExecuteNonQuery() == 1;   //INSERTAR SUBCUENTA

                    if (!r)
                    {
                        throw new Exception();
                    }

                    // Same reset-then-check pattern as the account key. A subaccount whose key
                    // cannot be read aborts the whole insert.
                    corporateAccount.Subaccounts[i].SubaccountId = 0;
                    using (MySqlDataReader dr = commandSelectSubaccount.ExecuteReader()) //SELECCIONAR SUBCUENTA
                    {
                        if (dr.Read())
                        {
                            corporateAccount.Subaccounts[i].SubaccountId = dr.GetInt64(0);
                        }
                    }

                    if (corporateAccount.Subaccounts[i].SubaccountId == 0)
                    {
                        throw new Exception();
                    }
                }

                // A separate pass after all subaccounts exist. It uses each subaccount's new key
                // and its MainContact.Id. With no subaccounts, both loops do nothing and the
                // account is still committed.
                for (int i = 0; i < corporateAccount.Subaccounts.Count; i++)
                {
                    commandCorporateAccountContactSubaccountId.Value = corporateAccount.Subaccounts[i].SubaccountId;
                    commandCorporateAccountContactContactId.Value = corporateAccount.Subaccounts[i].MainContact.Id;

                    r = commandCorporateAccountContact.ExecuteNonQuery() == 1;   //INSERTAR CONTACTO

                    if (!r)
                    {
                        throw new Exception();
                    }
                }

                // Each rate is bound field by field; Carrier and Service are dereferenced for
                // their ids. An empty NegotiatedRates list inserts nothing.
                for (int i = 0; i < corporateAccount.NegotiatedRates.Count; i++)
                {
                    commandNegotiatedRateColumnCorporateAccountId.Value = corporateAccount.CorporateAccountId;
                    commandNegotiatedRateCarrierId.Value = corporateAccount.NegotiatedRates[i].Carrier.CarrierId;
                    commandNegotiatedRateServiceId.Value = corporateAccount.NegotiatedRates[i].Service.ServiceId;
                    commandNegotiatedRateFromKg.Value = corporateAccount.NegotiatedRates[i].FromKg;
                    commandNegotiatedRateToKg.Value = corporateAccount.NegotiatedRates[i].ToKg;
                    commandNegotiatedRateDiscountRate.Value = corporateAccount.NegotiatedRates[i].DiscountRate;
                    commandNegotiatedRateNegotiatedPrice.Value = corporateAccount.NegotiatedRates[i].NegotiatedPrice;
                    commandNegotiatedRateNumberOfPackagesFromWhichApplyPrice.Value = corporateAccount.NegotiatedRates[i].NumberOfPackagesFromWhichApplyPrice;
                    commandNegotiatedRateNumberOfPackagesToWhichApplyPrice.Value = corporateAccount.NegotiatedRates[i].NumberOfPackagesToWhichApplyPrice;

                    r = commandNegotiatedRate.ExecuteNonQuery() == 1;   //INSERTAR TARIFA NEGOCIADA

                    if (!r)
                    {
                        throw new Exception();
                    }
                }

                // Reached only when every step above reported the expected count.
                transaction.Commit();
                r = true;
            }
            catch (Exception ex)
            {
                // Any exception, whether thrown by the checks above or by the driver, ends with
                // false. Keys already written into corporateAccount stay on the object after the
                // rollback.
                r = false;

                try
                {
                    // The empty catch absorbs a failing Rollback, including the case where
                    // transaction is still null, so the method still returns false instead of
                    // throwing.
                    transaction.Rollback();
                }
                catch { }
            }
            finally
            {
                // Runs on success and on failure, so the connection opened in try is closed either
                // way.
                command.Connection.Close();
            }

            return r;
        }

        /// <summary>
        /// Rewrites the account row, overwrites one subaccount row from the first element of
        /// Subaccounts, and replaces the account's entire rate set by deleting all rates and
        /// reinserting the current list. All of this happens in one transaction, and the method
        /// returns true only after commit.
        /// </summary>
        public bool UpdateClienteCorporativo(CorporateAccount corporateAccount, long subaccountId)
        {
            bool r = false;

            MySqlCommand command = new MySqlCommand("UPDATE CorporateAccounts SET MonthlyVolumeAgreed=@MonthlyVolumeAgreed,OfficeId=@OfficeId,CreditDays=@CreditDays WHERE CorporateAccountId=@CorporateAccountId");
            command.Parameters.AddWithValue("@CorporateAccountId", corporateAccount.CorporateAccountId);
            command.Parameters.AddWithValue("@MonthlyVolumeAgreed", corporateAccount.MonthlyVolumeAgreed);
            command.Parameters.AddWithValue("@OfficeId", corporateAccount.OfficeId);
            command.Parameters.AddWithValue("@CreditDays", corporateAccount.CreditDays);

            MySqlCommand commandSubaccount = new MySqlCommand("UPDATE Subaccounts SET CorporateAccountId=@CorporateAccountId,ContactId=@ContactId,UserName=@UserName,Password=@Password,Email=@Email,PIN=@PIN,IsMainSubaccount=@IsMainSubaccount,Enabled=@Enabled WHERE SubaccountId=@SubaccountId");
            // subaccountId picks the row to overwrite. It is independent of any SubaccountId
            // stored on the objects in corporateAccount.Subaccounts.
            commandSubaccount.Parameters.AddWithValue("@SubaccountId", subaccountId);
            // CorporateAccountId is also written, so the updated subaccount ends up attached to
            // this account.
            commandSubaccount.Parameters.AddWithValue("@CorporateAccountId", corporateAccount.CorporateAccountId);
            MySqlParameter commandSubaccountContactId = commandSubaccount.Parameters.Add("@ContactId", MySqlDbType.Int64);
            MySqlParameter commandSubaccountUserName = commandSubaccount.Parameters.Add("@UserName", MySqlDbType.VarString);
            MySqlParameter commandSubaccountPassword = commandSubaccount.Parameters.Add("@Password", MySqlDbType.VarString);
            MySqlParameter commandSubaccountEmail = commandSubaccount.Parameters.Add("@Email", MySqlDbType.VarString);
            MySqlParameter commandSubaccountPIN = commandSubaccount.Parameters.Add("@PIN", MySqlDbType.VarString);
            MySqlParameter commandSubaccountIsMainSubaccount = commandSubaccount.Parameters.Add("@IsMainSubaccount", MySqlDbType.Bit);
            MySqlParameter commandSubaccountEnabled = commandSubaccount.Parameters.Add("@Enabled", MySqlDbType.Bit);

            // Counted inside the transaction just before the delete, so it gives the expected
            // number of deleted rows.
            MySqlCommand commandCountNegotiatedRates = new MySqlCommand("SELECT COUNT(*) FROM negotiatedRates WHERE CorporateAccountId=@CorporateAccountId;");
            commandCountNegotiatedRates.Parameters.AddWithValue("@CorporateAccountId", corporateAccount.CorporateAccountId);

            // Removes every stored rate of the account, so rates left out of NegotiatedRates do
            // not survive the update.
            MySqlCommand commandDeleteNegotiatedRates = new MySqlCommand("DELETE FROM negotiatedRates WHERE CorporateAccountId=@CorporateAccountId;");
            commandDeleteNegotiatedRates.Parameters.AddWithValue("@CorporateAccountId", corporateAccount.CorporateAccountId);

            MySqlCommand commandNegotiatedRate = new MySqlCommand("INSERT INTO NegotiatedRates (CorporateAccountId, CarrierId, ServiceId, FromKg, ToKg, DiscountRate, NegotiatedPrice, NumberOfPackagesFromWhichApplyPrice, NumberOfPackagesToWhichApplyPrice) VALUES (@CorporateAccountId, @CarrierId, @ServiceId, @FromKg, @ToKg, @DiscountRate, @NegotiatedPrice, @NumberOfPackagesFromWhichApplyPrice, @NumberOfPackagesToWhichApplyPrice)");
            MySqlParameter commandNegotiatedRateColumnCorporateAccountId = commandNegotiatedRate.Parameters.Add("@CorporateAccountId", MySqlDbType.Int64);
            MySqlParameter commandNegotiatedRateCarrierId = commandNegotiatedRate.Parameters.Add("@CarrierId", MySqlDbType.Int32);
            MySqlParameter commandNegotiatedRateServiceId = commandNegotiatedRate.Parameters.Add("@ServiceId", MySqlDbType.Int32);
            MySqlParameter commandNegotiatedRateFromKg = commandNegotiatedRate.Parameters.Add("@FromKg", MySqlDbType.Double);
            MySqlParameter commandNegotiatedRateToKg = commandNegotiatedRate.Parameters.Add("@ToKg", MySqlDbType.Double);
            MySqlParameter commandNegotiatedRateDiscountRate = commandNegotiatedRate.Parameters.Add("@DiscountRate", MySqlDbType.Double);
            MySqlParameter commandNegotiatedRateNegotiatedPrice = commandNegotiatedRate.Parameters.Add("@NegotiatedPrice", MySqlDbType.Decimal);
            MySqlParameter commandNegotiatedRateNumberOfPackagesFromWhichApplyPrice = commandNegotiatedRate.Parameters.Add("@NumberOfPackagesFromWhichApplyPrice", MySqlDbType.Int32);
            MySqlParameter commandNegotiatedRateNumberOfPackagesToWhichApplyPrice = commandNegotiatedRate.Parameters.Add("@NumberOfPackagesToWhichApplyPrice", MySqlDbType.Int32);

            MySqlTransaction transaction = null;

            try
            {
                command.Connection = CtrlBase.GetConnection();
                command.Connection.Open();
                commandSubaccount.Connection = command.Connection;
                commandCountNegotiatedRates.Connection = command.Connection;
                commandDeleteNegotiatedRates.Connection = command.Connection;
                commandNegotiatedRate.Connection = command.Connection;                
                transaction = command.Connection.BeginTransaction();
                commandSubaccount.Transaction = transaction;
                commandCountNegotiatedRates.Transaction = transaction;
                commandDeleteNegotiatedRates.Transaction = transaction;
                commandNegotiatedRate.Transaction = transaction;

                // The account row must report exactly one affected row, or the update aborts
                // before any subaccount or rate work.
                r = command.ExecuteNonQuery() == 1;    //ACTUALIZAR CLIENTE CORPORATIVO

                if (!r)
                {
                    throw new Exception();
                }

                // ElementAt(0) throws on an empty list; that exception, like the null check below,
                // leads to rollback and false.
                Subaccount subaccountMain = corporateAccount.Subaccounts.ElementAt(0);

                if (subaccountMain == null)
                {
                    throw new Exception();
                }

                commandSubaccountContactId.Value = subaccountMain.MainContact.Id;
                commandSubaccountUserName.Value = subaccountMain.UserName;
                // The stored value is taken from PasswordMD5, whereas the insert path writes
                // Password.
                commandSubaccountPassword.Value = subaccountMain.PasswordMD5;
                commandSubaccountEmail.Value = subaccountMain.Email;
                commandSubaccountPIN.Value = subaccountMain.PIN;
                commandSubaccountIsMainSubaccount.Value = subaccountMain.IsMainSubaccount;
                commandSubaccountEnabled.Value = subaccountMain.Enabled;

                r = commandSubaccount.ExecuteNonQuery() == 1;   //ACTUALIZAR SUBCUENTA

                if (!r)
                {
                    throw new Exception();
                }

                // Stays 0 if the count returns no row, which lets the delete check below pass with
                // zero deletions.
                int numberOfRates = 0;

                using (MySqlDataReader dr = commandCountNegotiatedRates.ExecuteReader()) //CONTAR TARIFAS NEGOCIADAS
                {
                    if (dr.Read())
                    {
                        numberOfRates = dr.GetInt32(0);
                    }

                    dr.Close();
                }

                // Uses greater-or-equal rather than equality. Example: with 3 rates counted, the
                // delete must report at least 3. With 0 counted, a delete of 0 rows passes, so an
                // account with no rates can still be updated.
                r = commandDeleteNegotiatedRates.ExecuteNonQuery() >= numberOfRates;    //ELIMINAR TARIFAS NEGOCIADAS

                if (!r)
                {
                    throw new Exception();
                }

                // Reinserts the full current list after the delete. An empty list leaves the
                // account with no rates once committed.
                for (int i = 0; i < corporateAccount.NegotiatedRates.Count; i++)
                {
                    commandNegotiatedRateColumnCorporateAccountId.Value = corporateAccount.CorporateAccountId;
                    commandNegotiatedRateCarrierId.Value = corporateAccount.NegotiatedRates[i].Carrier.CarrierId;
                    commandNegotiatedRateServiceId.Value = corporateAccount.NegotiatedRates[i].Service.ServiceId;
                    commandNegotiatedRateFromKg.Value = corporateAccount.NegotiatedRates[i].FromKg;
                    commandNegotiatedRateToKg.Value = corporateAccount.NegotiatedRates[i].ToKg;
                    commandNegotiatedRateDiscountRate.Value = corporateAccount.NegotiatedRates[i].DiscountRate;
                    commandNegotiatedRateNegotiatedPrice.Value = corporateAccount.NegotiatedRates[i].NegotiatedPrice;
                    commandNegotiatedRateNumberOfPackagesFromWhichApplyPrice.Value = corporateAccount.NegotiatedRates[i].NumberOfPackagesFromWhichApplyPrice;
                    commandNegotiatedRateNumberOfPackagesToWhichApplyPrice.Value = corporateAccount.NegotiatedRates[i].NumberOfPackagesToWhichApplyPrice;

                    r = commandNegotiatedRate.ExecuteNonQuery() == 1;   //INSERTAR TARIFA NEGOCIADA

                    if (!r)
                    {
                        throw new Exception();
                    }
                }

                transaction.Commit();
                r = true;
            }
            catch (Exception ex)
            {
                // Any failed step, including a missing first subaccount, returns false after the
                // rollback attempt.
                r = false;

                try
                {
                    transaction.Rollback();
                }
                catch { }
            }
            finally
            {
                command.Connection.Close();
            }

            return r;
        }

        /// <summary>
        /// Returns one CorporateAccount per result row, each holding a single subaccount. An
        /// account with three subaccounts therefore appears three times in the list, once per
        /// subaccount.
        /// </summary>
        public List<CorporateAccount> GetCorporateAccountsByOfficeId(int officeId)
        {
            var list = new List<CorporateAccount>();

            // Rows are grouped by SubaccountId so each subaccount gets one row. Its Balance is the
            // SUM of its Accountstatements amounts, and COALESCE turns a subaccount with no
            // statements into 0.
            MySqlCommand command = new MySqlCommand("SELECT CC.CorporateAccountId, CC.MonthlyVolumeAgreed, CC.OfficeId, CC.CreditDays, SCC.SubaccountId, SCC.UserName, SCC.Password, SCC.Email, SCC.PIN, SCC.IsMainSubaccount, SCC.Enabled, C.ContactId, C.ContactName, C.Company, COALESCE(SUM(ACC.Amount), 0) Balance FROM corporateAccounts CC LEFT JOIN subaccounts SCC ON CC.CorporateAccountId = SCC.CorporateAccountId LEFT JOIN contacts C ON C.ContactId = SCC.ContactId LEFT JOIN Accountstatements ACC ON ACC.SubaccountId = SCC.SubaccountId WHERE CC.OfficeId = @OfficeId GROUP BY SCC.SubaccountId");
            command.Parameters.AddWithValue("@OfficeId", officeId);

            command.Connection = CtrlBase.GetConnection();

            try
            {
                command.Connection.Open();
                using (MySqlDataReader dr = command.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        // A fresh account object is built for every row; rows that share a
                        // CorporateAccountId are not merged.
                        CorporateAccount corporateAccount = new CorporateAccount();
                        corporateAccount.CorporateAccountId = dr.GetInt64(0);
                        corporateAccount.MonthlyVolumeAgreed = dr.GetInt32(1);
                        corporateAccount.OfficeId = dr.GetInt32(2);
                        corporateAccount.CreditDays = dr.GetInt32(3);

                        Subaccount subaccount = new Subaccount();
                        // Columns are read by ordinal position, so the order of the SELECT list
                        // must stay in step with these indexes.
                        subaccount.SubaccountId = dr.GetInt32(4);
                        subaccount.UserName = dr.GetString(5);
                        subaccount.PasswordMD5 = dr.GetString(6);
                        subaccount.Email = dr.GetString(7);
                        subaccount.PIN = dr.GetString(8);
                        subaccount.IsMainSubaccount = dr.GetBoolean(9);
                        subaccount.Enabled = dr.GetBoolean(10);
                        subaccount.MainContact.Id = dr.GetInt64(11);
                        subaccount.MainContact.ContactName = dr.GetString(12);
                        subaccount.MainContact.Company = dr.GetString(13);
                        // Column 14 is the summed balance alias, which is the only aggregate in
                        // the query.
                        subaccount.Balance.Amount = dr.GetDecimal(14);

                        corporateAccount.Subaccounts.Add(subaccount);

                        // If any row fails to convert, the exception ends the loop, and the list
                        // returned holds only the rows read before it.
                        list.Add(corporateAccount);                        
                    }
                }
            }
            catch (Exception ex)
            {

            }
            finally
            {
                // Closes the connection whether reading finished or was cut short by the swallowed
                // exception.
                command.Connection.Close();
            }

            return list;
        }

        /// <summary>
        /// Loads one account with all of its subaccounts and their contacts. If no row matches or
        /// reading fails, the method returns the object as it stood, which may be freshly
        /// constructed and unfilled.
        /// </summary>
        public CorporateAccount GetCorporateAccountByCorporateAccountId(long corporateAccountId)
        {
            CorporateAccount corporateAccount = new CorporateAccount();

            // Uses inner joins, so subaccounts without a matching contact, and accounts without
            // subaccounts, produce no rows. Unlike the office query, it selects no balance column.
            MySqlCommand command = new MySqlCommand("SELECT CC.CorporateAccountId, CC.MonthlyVolumeAgreed, CC.OfficeId, CC.CreditDays, SCC.SubaccountId, SCC.UserName, SCC.Password, SCC.Email, SCC.PIN, SCC.IsMainSubaccount, SCC.Enabled, C.ContactId, C.ContactName, C.Company FROM corporateAccounts CC, subaccounts SCC, contacts C WHERE CC.CorporateAccountId = SCC.CorporateAccountId AND C.ContactId = SCC.ContactId AND CC.CorporateAccountId = @CorporateAccountId");
            command.Parameters.AddWithValue("@CorporateAccountId", corporateAccountId);

            command.Connection = CtrlBase.GetConnection();

            try
            {
                command.Connection.Open();
                using (MySqlDataReader dr = command.ExecuteReader())
                {
                    // Every row carries the same account columns, so the account fields are simply
                    // rewritten with identical values on each pass.
                    while (dr.Read())
                    {
                        corporateAccount.CorporateAccountId = dr.GetInt64(0);
                        corporateAccount.MonthlyVolumeAgreed = dr.GetInt32(1);
                        corporateAccount.OfficeId = dr.GetInt32(2);
                        corporateAccount.CreditDays = dr.GetInt32(3);

                        Subaccount subaccount = new Subaccount();
                        subaccount.SubaccountId = dr.GetInt32(4);
                        subaccount.UserName = dr.GetString(5);
                        subaccount.PasswordMD5 = dr.GetString(6);
                        subaccount.Email = dr.GetString(7);
                        subaccount.PIN = dr.GetString(8);
                        subaccount.IsMainSubaccount = dr.GetBoolean(9);
                        subaccount.Enabled = dr.GetBoolean(10);
                        subaccount.MainContact.Id = dr.GetInt64(11);
                        subaccount.MainContact.ContactName = dr.GetString(12);
                        subaccount.MainContact.Company = dr.GetString(13);                        

                        // One subaccount is added per row; for an account with two subaccounts,
                        // the list gains two entries in reader order.
                        corporateAccount.Subaccounts.Add(subaccount);                        
                    }
                }
            }
            catch (Exception ex)
            {

            }
            finally
            {
                command.Connection.Close();
            }

            // Errors inside try are swallowed, so callers cannot tell an absent account from a
            // failed query except by the fields left unset.
            return corporateAccount;
        }
    }
}
