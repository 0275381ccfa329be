/*
 * Reads and writes rows of the Subaccounts table through MySQL, mapping each row onto a Subaccount
 * and its MasterAccount and MainContact sub-objects. Each method builds a parameterized command,
 * takes its connection from CtrlBase.GetConnection, opens it, reads or executes, and closes it in
 * a finally block. The lookups differ in what a miss returns: some give null, some a blank
 * Subaccount, some an empty list. Single-row writes report success as a bool that is true only
 * when the affected-row count is exactly one. The batch API-key update runs every row inside one
 * transaction.
 */
using DrariLix.Models;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace DrariLix.DAL
{
    /// <summary>
    /// Holds no state of its own; each call builds its own command, asks CtrlBase.GetConnection for
    /// its connection and closes that connection before returning.
    /// </summary>
    public class CtrlSubaccount
    {

        /// <summary>
        /// Finds a subaccount whose UserName and Password columns both equal the given strings,
        /// joined to its contact row, and returns it with every contact field filled. Returns null
        /// when no row matches or when any step throws, for example a failed connection or a NULL
        /// in a column read with a typed getter. If several rows match, the last row read is
        /// returned.
        /// </summary>
        public Subaccount AutenticarUsuario(string userName, string password)
        {
            Subaccount subcuentacorp = null;
            // The join on SCP.ContactId = C.ContactId means a subaccount without a matching
            // contact row is never returned. The order of this column list fixes the ordinals used
            // below: 0 to 10 come from Subaccounts and 11 to 30 from Contacts.
            MySqlCommand cmd = new MySqlCommand("SELECT SCP.SubaccountId,SCP.CorporateAccountId,SCP.ContactId,SCP.UserName,SCP.Password, SCP.Email,SCP.PIN,SCP.IsMainSubaccount,SCP.Enabled,SCP.ApiTestKey,SCP.ApiProductionKey, C.ContactId, C.ContactName, C.Company, C.GovernmentId, C.TaxpayerId, C.StreetLine1, C.StreetLine2, C.ZipCode, C.City, C.County, C.State, C.Country, C.Phone1, C.Ext1, C.Phone2, C.Ext2, C.MobilePhone, C.Email, C.Notes, C.Enabled FROM Subaccounts SCP, Contacts C WHERE UserName=@UserName AND Password=@Password AND SCP.ContactId = C.ContactId");
            cmd.Parameters.AddWithValue("@UserName", userName);
            cmd.Parameters.AddWithValue("@Password", password);
            cmd.Connection = CtrlBase.GetConnection();
            try
            {
                cmd.Connection.Open();
                using (MySqlDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        // A fresh object is created for each row, so only the final matching row
                        // survives the loop.
                        subcuentacorp = new Subaccount();
                        subcuentacorp.SubaccountId = dr.GetInt64(0);
                        subcuentacorp.MasterAccount.CorporateAccountId = dr.GetInt64(1);
                        // Set here from the subaccount's ContactId and then overwritten at ordinal
                        // 11 by C.ContactId; the join condition makes both values equal.
                        subcuentacorp.MainContact.Id = dr.GetInt64(2);
                        subcuentacorp.UserName = dr.GetString(3);
                        // The stored Password column is read into PasswordMD5, while
                        // InsertSubcuentaClienteCorp, UpdateSubcuentaClienteCorp and
                        // ChangePassword write that column from the Password property.
                        subcuentacorp.PasswordMD5 = dr.GetString(4);
                        subcuentacorp.Email = dr.GetString(5);
                        subcuentacorp.PIN = dr.GetString(6);
                        subcuentacorp.IsMainSubaccount = dr.GetBoolean(7);
                        subcuentacorp.Enabled = dr.GetBoolean(8);
                        subcuentacorp.ApiTestKey = dr.GetString(9);
                        subcuentacorp.ApiProductionKey = dr.GetString(10);

                        subcuentacorp.MainContact.Id = dr.GetInt64(11);
                        subcuentacorp.MainContact.ContactName = dr.GetString(12);
                        subcuentacorp.MainContact.Company = dr.GetString(13);
                        subcuentacorp.MainContact.GovernmentId = dr.GetString(14);
                        subcuentacorp.MainContact.TaxpayerId = dr.GetString(15);
                        subcuentacorp.MainContact.StreetLine1 = dr.GetString(16);
                        subcuentacorp.MainContact.StreetLine2 = dr.GetString(17);
                        subcuentacorp.MainContact.ZipCode = dr.GetString(18);
                        subcuentacorp.MainContact.City = dr.GetString(19);
                        subcuentacorp.MainContact.County = dr.GetString(20);
                        subcuentacorp.MainContact.State = dr.GetString(21);
                        subcuentacorp.MainContact.Country = dr.GetString(22);
                        subcuentacorp.MainContact.Phone1 = dr.GetString(23);
                        subcuentacorp.MainContact.Ext1 = dr.GetString(24);
                        subcuentacorp.MainContact.Phone2 = dr.GetString(25);
                        subcuentacorp.MainContact.Ext2 = dr.GetString(26);
                        subcuentacorp.MainContact.MobilePhone = dr.GetString(27);
                        subcuentacorp.MainContact.Email = dr.GetString(28);
                        subcuentacorp.MainContact.Notes = dr.GetString(29);
                        subcuentacorp.MainContact.Enabled = dr.GetBoolean(30);
                    }
                }
            }
            catch (Exception)
            {
                // Any failure discards a partly filled object, so callers see either null or an
                // object with every field read.
                subcuentacorp = null;
            }
            finally
            {
                // Runs on success and on failure alike; the reader has already been disposed by
                // its using block.
                cmd.Connection.Close();
            }
            return subcuentacorp;
        }

        

        /// <summary>
        /// Inserts one subaccount row from the object's fields and takes the foreign keys from
        /// MasterAccount.CorporateAccountId and MainContact.Id. SubaccountId is neither written nor
        /// read back, so the passed object keeps whatever SubaccountId it already had. Returns true
        /// only when exactly one row was inserted. Any exception is swallowed and yields false.
        /// </summary>
        public Boolean InsertSubcuentaClienteCorp(Models.Subaccount subcuentaclientecorp)
        {
            bool isInsertExecute = false;
            MySqlCommand cmd = new MySqlCommand("INSERT INTO Subaccounts (CorporateAccountId,ContactId,UserName,Password,Email,PIN,IsMainSubaccount,Enabled,ApiProductionKey,ApiTestKey) VALUES (@CorporateAccountId,@ContactId,@UserName,@Password,@Email,@PIN,@IsMainSubaccount,@Enabled,@ApiProductionKey,@ApiTestKey)");
            cmd.Parameters.AddWithValue("@CorporateAccountId", subcuentaclientecorp.MasterAccount.CorporateAccountId);
            cmd.Parameters.AddWithValue("@ContactId", subcuentaclientecorp.MainContact.Id);
            cmd.Parameters.AddWithValue("@UserName", subcuentaclientecorp.UserName);
            cmd.Parameters.AddWithValue("@Password", subcuentaclientecorp.Password);
            cmd.Parameters.AddWithValue("@Email", subcuentaclientecorp.Email);
            cmd.Parameters.AddWithValue("@PIN", subcuentaclientecorp.PIN);
            cmd.Parameters.AddWithValue("@IsMainSubaccount", subcuentaclientecorp.IsMainSubaccount);
            cmd.Parameters.AddWithValue("@Enabled", subcuentaclientecorp.Enabled);
            cmd.Parameters.AddWithValue("@ApiProductionKey", subcuentaclientecorp.ApiProductionKey);
            cmd.Parameters.AddWithValue("@ApiTestKey", subcuentaclientecorp.ApiTestKey);
            cmd.Connection = CtrlBase.GetConnection();
            try
            {
                cmd.Connection.Open();
                // ExecuteNonQuery returns the affected-row count, and comparing it with 1 turns
                // that count into the success flag.
                isInsertExecute = cmd.ExecuteNonQuery() == 1;
            }
            catch (Exception) { }
            finally { cmd.Connection.Close(); }
            return isInsertExecute;
        }

        /// <summary>
        /// Overwrites every column of the row identified by SubaccountId except ApiTestKey and
        /// ApiProductionKey, which this class changes through UpdateApiKeysOfSubcuentas. Returns
        /// false when no row has that id (0 rows affected) or when the command throws.
        /// </summary>
        public Boolean UpdateSubcuentaClienteCorp(Models.Subaccount subcuentaclientecorp)
        {
            bool isUpdateExecute = false;
            // Password is written from the Password property, so whatever that property holds
            // replaces the stored value even when only other fields were edited.
            MySqlCommand cmd = new MySqlCommand("UPDATE Subaccounts SET CorporateAccountId=@CorporateAccountId,ContactId=@ContactId,UserName=@UserName,Password=@Password,Email=@Email,PIN=@PIN,IsMainSubaccount=@IsMainSubaccount,Enabled=@Enabled WHERE SubaccountId=@SubaccountId");
            cmd.Parameters.AddWithValue("@SubaccountId", subcuentaclientecorp.SubaccountId);
            cmd.Parameters.AddWithValue("@CorporateAccountId", subcuentaclientecorp.MasterAccount.CorporateAccountId);
            cmd.Parameters.AddWithValue("@ContactId", subcuentaclientecorp.MainContact.Id);
            cmd.Parameters.AddWithValue("@UserName", subcuentaclientecorp.UserName);
            cmd.Parameters.AddWithValue("@Password", subcuentaclientecorp.Password);
            cmd.Parameters.AddWithValue("@Email", subcuentaclientecorp.Email);
            cmd.Parameters.AddWithValue("@PIN", subcuentaclientecorp.PIN);
            cmd.Parameters.AddWithValue("@IsMainSubaccount", subcuentaclientecorp.IsMainSubaccount);
            cmd.Parameters.AddWithValue("@Enabled", subcuentaclientecorp.Enabled);
            cmd.Connection = CtrlBase.GetConnection();
            try
            {
                cmd.Connection.Open();
                isUpdateExecute = cmd.ExecuteNonQuery() == 1;
            }
            catch (Exception) { }
            finally { cmd.Connection.Close(); }
            return isUpdateExecute;
        }

        

        /// <summary>
        /// Writes the test and production API keys for a list of subaccounts as one all-or-nothing
        /// transaction. A single command is reused, and only its parameter values change for each
        /// item. If any item's update affects a row count other than one, the loop stops, every
        /// earlier update is rolled back and the method returns false. Otherwise everything commits
        /// and it returns true. An empty list commits nothing and still returns true.
        /// </summary>
        public Boolean UpdateApiKeysOfSubcuentas(List<Subaccount> subcuentasClientesCorp)
        {
            bool updateExecute = false;
            MySqlCommand cmd = new MySqlCommand("UPDATE Subaccounts SET ApiTestKey=@ApiTestKey,ApiProductionKey=@ApiProductionKey WHERE SubaccountId=@SubaccountId");

            // The parameters are added once with explicit types, so each loop pass only has to
            // assign their Value.
            MySqlParameter cmdApiTestKey = cmd.Parameters.Add("@ApiTestKey", MySqlDbType.VarChar);
            MySqlParameter cmdApiProductionKey = cmd.Parameters.Add("@ApiProductionKey", MySqlDbType.VarChar);
            MySqlParameter cmdSubaccountId = cmd.Parameters.Add("@SubaccountId", MySqlDbType.Int64);


            cmd.Connection = CtrlBase.GetConnection();
            // Opening the connection and beginning the transaction happen before the try, so an
            // exception from either reaches the caller instead of becoming a false result.
            cmd.Connection.Open();
            MySqlTransaction mySqlTransaction = null;
            mySqlTransaction = cmd.Connection.BeginTransaction();
            
            try
            {
                foreach (Subaccount sub in subcuentasClientesCorp)
                {
                    cmdApiTestKey.Value = sub.ApiTestKey;
                    cmdApiProductionKey.Value = sub.ApiProductionKey;
                    cmdSubaccountId.Value = sub.SubaccountId;

                    // Example: for ids 5, 6 and 7 where 6 does not exist, 5 updates, 6 affects 0
                    // rows and throws, and the rollback in the catch undoes the change to 5.
                    updateExecute = cmd.ExecuteNonQuery() == 1;
                    if(updateExecute == false)
                    {
                        // Throwing here sends control into the catch, which performs the rollback,
                        // instead of letting the loop continue with a partial batch.
                        throw new Exception();
                    }

                }

                // Reached only after every item affected exactly one row. The flag is set
                // explicitly because for an empty list the loop never assigned it.
                mySqlTransaction.Commit();
                updateExecute = true;
            }
            catch (Exception) {
                updateExecute = false;
                // The rollback has its own guard because it can also throw, for example after the
                // connection has dropped. That second failure is ignored and false is still
                // returned.
                try
                {
                    mySqlTransaction.Rollback();
                }
                catch (Exception) { }
            }
            finally { cmd.Connection.Close(); }
            return updateExecute;
        }

        /// <summary>
        /// Returns every subaccount row without contact details, so MainContact carries only its Id
        /// and MasterAccount only its CorporateAccountId. An empty table gives an empty list. If an
        /// exception occurs partway through reading, the rows already added are kept and the
        /// partial list is returned with no sign of the failure.
        /// </summary>
        public List<Subaccount> GetSubcuentasClienteCorp()
        {
            List<Subaccount> cuentasClientesCorp = new List<Subaccount>();
            MySqlCommand cmd = new MySqlCommand("SELECT SubaccountId,CorporateAccountId,ContactId,UserName,Password,Email, PIN,IsMainSubaccount,Enabled,ApiTestKey,ApiProductionKey FROM Subaccounts");
            cmd.Connection = CtrlBase.GetConnection();
            try
            {
                cmd.Connection.Open();
                using (MySqlDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        Subaccount cuentaclientecorp = new Subaccount();
                        cuentaclientecorp.SubaccountId = dr.GetInt64(0);
                        cuentaclientecorp.MasterAccount.CorporateAccountId = dr.GetInt64(1);
                        cuentaclientecorp.MainContact.Id = dr.GetInt64(2);
                        cuentaclientecorp.UserName = dr.GetString(3);
                        cuentaclientecorp.PasswordMD5 = dr.GetString(4);
                        cuentaclientecorp.Email = dr.GetString(5);
                        cuentaclientecorp.PIN = dr.GetString(6);
                        cuentaclientecorp.IsMainSubaccount = dr.GetBoolean(7);
                        cuentaclientecorp.Enabled = dr.GetBoolean(8);
                        cuentaclientecorp.ApiTestKey = dr.GetString(9);
                        cuentaclientecorp.ApiProductionKey = dr.GetString(10);

                        // Each row gets its own object here, unlike the single-result lookups,
                        // which keep only one object.
                        cuentasClientesCorp.Add(cuentaclientecorp);
                    }
                }
            }
            catch (Exception) { }
            finally { cmd.Connection.Close(); }

            return cuentasClientesCorp;
        }

        /// <summary>
        /// Uses the same mapping as GetSubcuentasClienteCorp, restricted to one corporate account.
        /// An unknown id, or a failure before the first row, gives an empty list; a failure partway
        /// through reading gives the rows read so far.
        /// </summary>
        public List<Subaccount> GetSubcuentasOfIdClienteCorp(Int64 CorporateAccountId)
        {
            List<Subaccount> subcuentasclientecorp = new List<Subaccount>();
            MySqlCommand cmd = new MySqlCommand("SELECT SubaccountId,CorporateAccountId,ContactId,UserName,Password,Email, PIN,IsMainSubaccount,Enabled,ApiTestKey,ApiProductionKey FROM Subaccounts WHERE CorporateAccountId=@CorporateAccountId");
            cmd.Parameters.AddWithValue("@CorporateAccountId", CorporateAccountId);
            cmd.Connection = CtrlBase.GetConnection();
            try
            {
                cmd.Connection.Open();
                using (MySqlDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        Subaccount subcuentaclientecorp = new Subaccount();
                        subcuentaclientecorp.SubaccountId = dr.GetInt64(0);
                        subcuentaclientecorp.MasterAccount.CorporateAccountId = dr.GetInt64(1);
                        subcuentaclientecorp.MainContact.Id = dr.GetInt64(2);
                        subcuentaclientecorp.UserName = dr.GetString(3);
                        subcuentaclientecorp.PasswordMD5 = dr.GetString(4);
                        subcuentaclientecorp.Email = dr.GetString(5);
                        subcuentaclientecorp.PIN = dr.GetString(6);
                        subcuentaclientecorp.IsMainSubaccount = dr.GetBoolean(7);
                        subcuentaclientecorp.Enabled = dr.GetBoolean(8);
                        subcuentaclientecorp.ApiTestKey = dr.GetString(9);
                        subcuentaclientecorp.ApiProductionKey = dr.GetString(10);


                        subcuentasclientecorp.Add(subcuentaclientecorp);
                    }
                }
            }
            catch (Exception) { }
            finally { cmd.Connection.Close(); }

            return subcuentasclientecorp;
        }

        /// <summary>
        /// Loads one subaccount together with its corporate account's OfficeId and CreditDays. A
        /// row comes back only when the subaccount has a corporate account and at least one
        /// CorporateAccountContacts entry whose contact exists. Otherwise the result is a blank
        /// Subaccount rather than null, so callers must inspect its fields, such as SubaccountId
        /// left at its default, to tell a miss from a hit.
        /// </summary>
        public Subaccount GetSubaccountBySubaccountId(long subaccountId)
        {
            Subaccount sub = new Subaccount();
            // The four-table join can yield one row per linked contact, and LIMIT 1 keeps just
            // one. Only Subaccounts and corporateAccounts columns are selected, so every such row
            // would carry the same values.
            MySqlCommand cmd = new MySqlCommand("SELECT SCC.SubaccountId, SCC.CorporateAccountId, SCC.ContactId, CC.OfficeId, SCC.UserName, SCC.Password, SCC.Email, SCC.PIN, SCC.IsMainSubaccount, SCC.Enabled, SCC.ApiTestKey, SCC.ApiProductionKey, CC.CreditDays FROM Subaccounts SCC, corporateAccounts CC, CorporateAccountContacts RCC, Contacts C WHERE CC.CorporateAccountId = SCC.CorporateAccountId AND RCC.SubaccountId = SCC.SubaccountId AND C.ContactId = RCC.ContactId AND SCC.SubaccountId = @SubaccountId LIMIT 1");
            cmd.Parameters.AddWithValue("@SubaccountId", subaccountId);
            cmd.Connection = CtrlBase.GetConnection();
            try
            {
                cmd.Connection.Open();
                using (MySqlDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        sub.SubaccountId = dr.GetInt64(0);
                        sub.MasterAccount.CorporateAccountId = dr.GetInt64(1);
                        sub.MainContact.Id = dr.GetInt64(2);
                        // OfficeId and CreditDays (ordinal 12) are read as 32-bit integers, unlike
                        // the 64-bit ids.
                        sub.MasterAccount.OfficeId = dr.GetInt32(3);
                        sub.UserName = dr.GetString(4);
                        sub.PasswordMD5 = dr.GetString(5);
                        sub.Email = dr.GetString(6);
                        sub.PIN = dr.GetString(7);
                        sub.IsMainSubaccount = dr.GetBoolean(8);
                        sub.Enabled = dr.GetBoolean(9);
                        sub.ApiTestKey = dr.GetString(10);
                        sub.ApiProductionKey = dr.GetString(11);
                        sub.MasterAccount.CreditDays = dr.GetInt32(12);
                    }
                }
            }
            catch (Exception) { sub = new Subaccount(); }
            finally { cmd.Connection.Close(); }

            // A failure after some fields were set has already been replaced by a fresh Subaccount
            // in the catch, so the result is either fully read or blank.
            return sub;
        }
        /// <summary>
        /// Finds the subaccount linked to a contact through CorporateAccountContacts, not through
        /// Subaccounts.ContactId. The MainContact.Id returned is read from SCC.ContactId and can
        /// therefore differ from the contactId passed in. When the contact is linked to several
        /// subaccounts, LIMIT 1 without ORDER BY leaves the choice of row to the database. A miss
        /// or a failure returns a blank Subaccount, as in GetSubaccountBySubaccountId.
        /// </summary>
        public Subaccount GetSubaccountByContactId(long contactId)
        {
            Subaccount sub = new Subaccount();
            MySqlCommand cmd = new MySqlCommand("SELECT SCC.SubaccountId, SCC.CorporateAccountId, SCC.ContactId, CC.OfficeId, SCC.UserName, SCC.Password, SCC.Email, SCC.PIN, SCC.IsMainSubaccount, SCC.Enabled, SCC.ApiTestKey, SCC.ApiProductionKey, CC.CreditDays FROM Subaccounts SCC, corporateAccounts CC, CorporateAccountContacts RCC, Contacts C WHERE CC.CorporateAccountId = SCC.CorporateAccountId AND RCC.SubaccountId = SCC.SubaccountId AND C.ContactId = RCC.ContactId AND RCC.ContactId = @ContactId LIMIT 1");
            cmd.Parameters.AddWithValue("@ContactId", contactId);
            cmd.Connection = CtrlBase.GetConnection();
            try
            {
                cmd.Connection.Open();
                using (MySqlDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        sub.SubaccountId = dr.GetInt64(0);
                        sub.MasterAccount.CorporateAccountId = dr.GetInt64(1);
                        sub.MainContact.Id = dr.GetInt64(2);
                        sub.MasterAccount.OfficeId = dr.GetInt32(3);
                        sub.UserName = dr.GetString(4);
                        sub.PasswordMD5 = dr.GetString(5);
                        sub.Email = dr.GetString(6);
                        sub.PIN = dr.GetString(7);
                        sub.IsMainSubaccount = dr.GetBoolean(8);
                        sub.Enabled = dr.GetBoolean(9);
                        sub.ApiTestKey = dr.GetString(10);
                        sub.ApiProductionKey = dr.GetString(11);
                        sub.MasterAccount.CreditDays = dr.GetInt32(12);
                    }
                }
            }
            catch (Exception) { sub = new Subaccount(); }
            finally { cmd.Connection.Close(); }

            return sub;
        }

        /// <summary>
        /// Finds a subaccount by UserName alone, joined to its contact, and returns null when none
        /// matches or on any failure. It relies on C.* producing the contact columns in the same
        /// order that AutenticarUsuario lists explicitly, with ContactId at ordinal 11 and Enabled
        /// at ordinal 30. Adding, removing or reordering Contacts columns shifts every ordinal from
        /// 11 on.
        /// </summary>
        public Subaccount GetSubcuentaByNombreDeUsuario(string userName)
        {
            Subaccount subcuentacorp = null;
            MySqlCommand cmd = new MySqlCommand("SELECT SCP.SubaccountId,SCP.CorporateAccountId,SCP.ContactId,SCP.UserName,SCP.Password, SCP.Email,SCP.PIN,SCP.IsMainSubaccount,SCP.Enabled,SCP.ApiTestKey,SCP.ApiProductionKey, C.* FROM Subaccounts SCP, Contacts C WHERE UserName=@UserName AND SCP.ContactId = C.ContactId");
            cmd.Parameters.AddWithValue("@UserName", userName);
            cmd.Connection = CtrlBase.GetConnection();
            try
            {
                cmd.Connection.Open();
                using (MySqlDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        // If several subaccounts share the user name, each row replaces the
                        // previous object and the last one read is returned.
                        subcuentacorp = new Subaccount();
                        subcuentacorp.SubaccountId = dr.GetInt64(0);
                        subcuentacorp.MasterAccount.CorporateAccountId = dr.GetInt64(1);
                        subcuentacorp.MainContact.Id = dr.GetInt64(2);
                        subcuentacorp.UserName = dr.GetString(3);
                        subcuentacorp.PasswordMD5 = dr.GetString(4);
                        subcuentacorp.Email = dr.GetString(5);
                        subcuentacorp.PIN = dr.GetString(6);
                        subcuentacorp.IsMainSubaccount = dr.GetBoolean(7);
                        subcuentacorp.Enabled = dr.GetBoolean(8);
                        subcuentacorp.ApiTestKey = dr.GetString(9);
                        subcuentacorp.ApiProductionKey = dr.GetString(10);

                        subcuentacorp.MainContact.Id = dr.GetInt64(11);
                        subcuentacorp.MainContact.ContactName = dr.GetString(12);
                        subcuentacorp.MainContact.Company = dr.GetString(13);
                        subcuentacorp.MainContact.GovernmentId = dr.GetString(14);
                        subcuentacorp.MainContact.TaxpayerId = dr.GetString(15);
                        subcuentacorp.MainContact.StreetLine1 = dr.GetString(16);
                        subcuentacorp.MainContact.StreetLine2 = dr.GetString(17);
                        subcuentacorp.MainContact.ZipCode = dr.GetString(18);
                        subcuentacorp.MainContact.City = dr.GetString(19);
                        subcuentacorp.MainContact.County = dr.GetString(20);
                        subcuentacorp.MainContact.State = dr.GetString(21);
                        subcuentacorp.MainContact.Country = dr.GetString(22);
                        subcuentacorp.MainContact.Phone1 = dr.GetString(23);
                        subcuentacorp.MainContact.Ext1 = dr.GetString(24);
                        subcuentacorp.MainContact.Phone2 = dr.GetString(25);
                        subcuentacorp.MainContact.Ext2 = dr.GetString(26);
                        subcuentacorp.MainContact.MobilePhone = dr.GetString(27);
                        subcuentacorp.MainContact.Email = dr.GetString(28);
                        subcuentacorp.MainContact.Notes = dr.GetString(29);
                        subcuentacorp.MainContact.Enabled = dr.GetBoolean(30);
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception yields the same null as a miss, so callers cannot tell a missing
                // user from a database error.
                subcuentacorp = null;
            }
            finally
            {
                cmd.Connection.Close();
            }
            return subcuentacorp;
        }

        /// <summary>
        /// Finds a subaccount by Email without contact details. Unlike the user-name lookups, it
        /// starts from a blank Subaccount and fills that one object. No match returns the blank
        /// object, and several matches leave the values of the last row. A failure partway through
        /// returns the object with whatever fields were already set, because the catch does not
        /// reset it.
        /// </summary>
        public Subaccount GetSubcuentaByCorreoE(string correoElectronico)
        {
            Subaccount subcuentacorp = new Subaccount();
            MySqlCommand cmd = new MySqlCommand("SELECT SubaccountId,CorporateAccountId,ContactId,UserName,Password,Email, PIN,IsMainSubaccount,Enabled,ApiTestKey,ApiProductionKey FROM Subaccounts WHERE Email=@Email");
            cmd.Parameters.AddWithValue("@Email", correoElectronico);
            cmd.Connection = CtrlBase.GetConnection();
            try
            {
                cmd.Connection.Open();
                using (MySqlDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        // Every row overwrites these same fields of the single object created
                        // above.
                        subcuentacorp.SubaccountId = dr.GetInt64(0);
                        subcuentacorp.MasterAccount.CorporateAccountId = dr.GetInt64(1);
                        subcuentacorp.MainContact.Id = dr.GetInt64(2);
                        subcuentacorp.UserName = dr.GetString(3);
                        subcuentacorp.PasswordMD5 = dr.GetString(4);
                        subcuentacorp.Email = dr.GetString(5);
                        subcuentacorp.PIN = dr.GetString(6);
                        subcuentacorp.IsMainSubaccount = dr.GetBoolean(7);
                        subcuentacorp.Enabled = dr.GetBoolean(8);
                        subcuentacorp.ApiTestKey = dr.GetString(9);
                        subcuentacorp.ApiProductionKey = dr.GetString(10);
                    }
                }
            }
            catch (Exception) { }
            finally { cmd.Connection.Close(); }
            return subcuentacorp;
        }

        /// <summary>
        /// Finds a subaccount whose UserName and ApiProductionKey both match, joined to its
        /// contact. It uses the same C.* ordinal mapping and the same null result on a miss or
        /// failure as GetSubcuentaByNombreDeUsuario. ApiTestKey is not part of the filter, so
        /// passing a test key here matches no row and returns null.
        /// </summary>
        public Subaccount GetSubcuentaByNombreDeUsuarioAndApiKey(string userName, string apiProductionKey)
        {
            Subaccount sub = null;
            MySqlCommand cmd = new MySqlCommand("SELECT SCP.SubaccountId,SCP.CorporateAccountId,SCP.ContactId,SCP.UserName,SCP.Password, SCP.Email,SCP.PIN,SCP.IsMainSubaccount,SCP.Enabled,SCP.ApiTestKey,SCP.ApiProductionKey, C.* FROM Subaccounts SCP, Contacts C WHERE UserName=@UserName AND ApiProductionKey=@ApiProductionKey AND SCP.ContactId = C.ContactId");
            cmd.Parameters.AddWithValue("@UserName", userName);
            cmd.Parameters.AddWithValue("@ApiProductionKey", apiProductionKey);
            cmd.Connection = CtrlBase.GetConnection();
            try
            {
                cmd.Connection.Open();
                using (MySqlDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        sub = new Subaccount();
                        sub.SubaccountId = dr.GetInt64(0);
                        sub.MasterAccount.CorporateAccountId = dr.GetInt64(1);
                        sub.MainContact.Id = dr.GetInt64(2);
                        sub.UserName = dr.GetString(3);
                        sub.PasswordMD5 = dr.GetString(4);
                        sub.Email = dr.GetString(5);
                        sub.PIN = dr.GetString(6);
                        sub.IsMainSubaccount = dr.GetBoolean(7);
                        sub.Enabled = dr.GetBoolean(8);
                        sub.ApiTestKey = dr.GetString(9);
                        sub.ApiProductionKey = dr.GetString(10);

                        sub.MainContact.Id = dr.GetInt64(11);
                        sub.MainContact.ContactName = dr.GetString(12);
                        sub.MainContact.Company = dr.GetString(13);
                        sub.MainContact.GovernmentId = dr.GetString(14);
                        sub.MainContact.TaxpayerId = dr.GetString(15);
                        sub.MainContact.StreetLine1 = dr.GetString(16);
                        sub.MainContact.StreetLine2 = dr.GetString(17);
                        sub.MainContact.ZipCode = dr.GetString(18);
                        sub.MainContact.City = dr.GetString(19);
                        sub.MainContact.County = dr.GetString(20);
                        sub.MainContact.State = dr.GetString(21);
                        sub.MainContact.Country = dr.GetString(22);
                        sub.MainContact.Phone1 = dr.GetString(23);
                        sub.MainContact.Ext1 = dr.GetString(24);
                        sub.MainContact.Phone2 = dr.GetString(25);
                        sub.MainContact.Ext2 = dr.GetString(26);
                        sub.MainContact.MobilePhone = dr.GetString(27);
                        sub.MainContact.Email = dr.GetString(28);
                        sub.MainContact.Notes = dr.GetString(29);
                        sub.MainContact.Enabled = dr.GetBoolean(30);
                    }
                }
            }
            catch (Exception e)
            {
                sub = null;
            }
            finally
            {
                cmd.Connection.Close();
            }
            return sub;
        }

        /// <summary>
        /// Rewrites only the Password column of the row with the object's SubaccountId, taking the
        /// new value from the Password property, and leaves every other column untouched. Returns
        /// true when exactly one row was affected, and false when no row matches or any exception
        /// occurs.
        /// </summary>
        public Boolean ChangePassword(Subaccount subcuentaclientecorp)
        {
            Boolean isUpdateExecute = false;
            MySqlCommand cmd = new MySqlCommand("UPDATE Subaccounts SET Password=@Password WHERE SubaccountId=@SubaccountId");
            cmd.Parameters.AddWithValue("@SubaccountId", subcuentaclientecorp.SubaccountId);
            cmd.Parameters.AddWithValue("@Password", subcuentaclientecorp.Password);
            cmd.Connection = CtrlBase.GetConnection();
            try
            {
                cmd.Connection.Open();
                isUpdateExecute = cmd.ExecuteNonQuery() == 1;

            }
            catch (Exception) { }
            finally { cmd.Connection.Close(); }
            return isUpdateExecute;
        }
    }
}
