using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using MySql.Data.MySqlClient;
using DrariLix.Utilities;
using DrariLix.Models;


namespace DrariLix.DAL
{
    /// <summary>
    /// Data access for sender and recipient contacts and their links to corporate subaccounts.
    /// </summary>
    public class CtrlContact
    {
        /// <summary>
        /// Inserts a contact and returns its new id. On success IsSuccessful is true and Id is
        /// nonzero. On any failure Id is 0 and the transaction is rolled back.
        /// </summary>
        public OperationResult InsertContactAndGetId(Contact contact)
        {
            OperationResult operationResult = new OperationResult();
            MySqlCommand cmdInsert = new MySqlCommand("INSERT INTO Contacts (ContactName,Company,GovernmentId,TaxpayerId,StreetLine1,StreetLine2,ZipCode,City,County,State,Country,Phone1,Ext1,Phone2,Ext2,MobilePhone,Email,Notes,Enabled) VALUES (@ContactName,@Company,@GovernmentId,@TaxpayerId,@StreetLine1,@StreetLine2,@ZipCode,@City,@County,@State,@Country,@Phone1,@Ext1,@Phone2,@Ext2,@MobilePhone,@Email,@Notes,@Enabled)");
            cmdInsert.Parameters.AddWithValue("@ContactName", contact.ContactName);
            cmdInsert.Parameters.AddWithValue("@Company", contact.Company);
            cmdInsert.Parameters.AddWithValue("@GovernmentId", contact.GovernmentId);
            cmdInsert.Parameters.AddWithValue("@TaxpayerId", contact.TaxpayerId);
            cmdInsert.Parameters.AddWithValue("@StreetLine1", contact.StreetLine1);
            cmdInsert.Parameters.AddWithValue("@StreetLine2", contact.StreetLine2);
            cmdInsert.Parameters.AddWithValue("@ZipCode", contact.ZipCode);
            cmdInsert.Parameters.AddWithValue("@City", contact.City);
            cmdInsert.Parameters.AddWithValue("@County", contact.County);
            cmdInsert.Parameters.AddWithValue("@State", contact.State);
            cmdInsert.Parameters.AddWithValue("@Country", contact.Country);
            cmdInsert.Parameters.AddWithValue("@Phone1", contact.Phone1);
            cmdInsert.Parameters.AddWithValue("@Ext1", contact.Ext1);
            cmdInsert.Parameters.AddWithValue("@Phone2", contact.Phone2);
            cmdInsert.Parameters.AddWithValue("@Ext2", contact.Ext2);
            cmdInsert.Parameters.AddWithValue("@MobilePhone", contact.MobilePhone);
            cmdInsert.Parameters.AddWithValue("@Email", contact.Email);
            cmdInsert.Parameters.AddWithValue("@Notes", contact.Notes);
            cmdInsert.Parameters.AddWithValue("@Enabled", contact.Enabled);
            // Reads the new id as MAX(ContactId) inside the same transaction rather than from the
            // insert result. It is the new row only while no other insert commits in between.
            MySqlCommand cmdRecuperaId = new MySqlCommand("SELECT MAX(ContactId) AS ContactId FROM Contacts");
            MySqlTransaction transaccion = null;
            try
            {
                cmdInsert.Connection = CtrlBase.GetConnection();
                cmdInsert.Connection.Open();
                cmdRecuperaId.Connection = cmdInsert.Connection;
                // cmdInsert has no Transaction assigned, only cmdRecuperaId does. MySql.Data
                // treats the connection's open transaction as the active one, so the insert still
                // runs inside it.
                transaccion = cmdInsert.Connection.BeginTransaction();
                cmdRecuperaId.Transaction = transaccion;
                operationResult.IsSuccessful = (cmdInsert.ExecuteNonQuery() == 1);
                if (!operationResult.IsSuccessful)
                {
                    // Throws to reach the shared rollback path. IsSuccessful stays false.
                    throw new Exception();
                }
                using (MySqlDataReader dr = cmdRecuperaId.ExecuteReader())
                {
                    if (dr.Read())
                    {
                        operationResult.Id = dr.GetInt64(0);
                    }
                    dr.Close();
                    // An Id of 0 means no row was read, and it is treated as a failure even though
                    // the insert reported success.
                    if (operationResult.Id == 0) 
                    {
                        throw new Exception();
                    }
                }
                transaccion.Commit();
            }
            catch (Exception)
            {
                // IsSuccessful can still be true here when the failure came after the insert, for
                // example when the commit or the id read failed. Callers should check Id as well.
                operationResult.Id = 0;
                try
                {
                    // transaccion is null when Open or BeginTransaction threw. The inner catch
                    // absorbs that NullReferenceException along with any rollback error.
                    transaccion.Rollback();
                }
                catch (Exception) { }
            }
            finally
            {
                cmdInsert.Connection.Close();
            }
            return operationResult;
        }

        /// <summary>
        /// Inserts a contact and links it to the subaccount in CorporateAccountContacts, both in
        /// one transaction, so neither row remains unless both succeed. Id and IsSuccessful are set
        /// only after the commit.
        /// </summary>
        public OperationResult InsertContactOfSubaccount(Contact contact, long subaccountId)
        {
            OperationResult operationResult = new OperationResult();
            MySqlCommand cmdInsert = new MySqlCommand("INSERT INTO Contacts (ContactName,Company,GovernmentId,TaxpayerId,StreetLine1,StreetLine2,ZipCode,City,County,State,Country,Phone1,Ext1,Phone2,Ext2,MobilePhone,Email,Notes,Enabled) VALUES (@ContactName,@Company,@GovernmentId,@TaxpayerId,@StreetLine1,@StreetLine2,@ZipCode,@City,@County,@State,@Country,@Phone1,@Ext1,@Phone2,@Ext2,@MobilePhone,@Email,@Notes,@Enabled)");
            cmdInsert.Parameters.AddWithValue("@ContactName", contact.ContactName);
            cmdInsert.Parameters.AddWithValue("@Company", contact.Company);
            cmdInsert.Parameters.AddWithValue("@GovernmentId", contact.GovernmentId);
            cmdInsert.Parameters.AddWithValue("@TaxpayerId", contact.TaxpayerId);
            cmdInsert.Parameters.AddWithValue("@StreetLine1", contact.StreetLine1);
            cmdInsert.Parameters.AddWithValue("@StreetLine2", contact.StreetLine2);
            cmdInsert.Parameters.AddWithValue("@ZipCode", contact.ZipCode);
            cmdInsert.Parameters.AddWithValue("@City", contact.City);
            cmdInsert.Parameters.AddWithValue("@County", contact.County);
            cmdInsert.Parameters.AddWithValue("@State", contact.State);
            cmdInsert.Parameters.AddWithValue("@Country", contact.Country);
            cmdInsert.Parameters.AddWithValue("@Phone1", contact.Phone1);
            cmdInsert.Parameters.AddWithValue("@Ext1", contact.Ext1);
            cmdInsert.Parameters.AddWithValue("@Phone2", contact.Phone2);
            cmdInsert.Parameters.AddWithValue("@Ext2", contact.Ext2);
            cmdInsert.Parameters.AddWithValue("@MobilePhone", contact.MobilePhone);
            cmdInsert.Parameters.AddWithValue("@Email", contact.Email);
            cmdInsert.Parameters.AddWithValue("@Notes", contact.Notes);
            cmdInsert.Parameters.AddWithValue("@Enabled", contact.Enabled);
            MySqlCommand cmdRecuperaId = new MySqlCommand("SELECT MAX(ContactId) AS ContactId FROM Contacts");
            MySqlCommand cmdInsertRelacion = new MySqlCommand("INSERT INTO CorporateAccountContacts (SubaccountId,ContactId) VALUES (@SubaccountId,@ContactId)");
            MySqlParameter paramRelacionSubaccountId = cmdInsertRelacion.Parameters.Add("@SubaccountId", MySqlDbType.Int64);
            MySqlParameter paramRelacionContactId = cmdInsertRelacion.Parameters.Add("@ContactId", MySqlDbType.Int64);
            // Open and BeginTransaction run outside the try, so a connection failure here reaches
            // the caller as an exception instead of an unsuccessful result.
            cmdInsert.Connection = CtrlBase.GetConnection();
            cmdInsert.Connection.Open();
            cmdRecuperaId.Connection = cmdInsert.Connection;
            cmdInsertRelacion.Connection = cmdInsert.Connection;
            MySqlTransaction transaccion = null;            
            transaccion = cmdInsert.Connection.BeginTransaction();
            try
            {
                cmdRecuperaId.Transaction = transaccion;
                cmdInsertRelacion.Transaction = transaccion;
                if (cmdInsert.ExecuteNonQuery() != 1) 
                {
                    throw new Exception();
                }
                int idContacto = 0;
                using (MySqlDataReader dr = cmdRecuperaId.ExecuteReader())
                {
                    if (dr.Read())
                    {
                        // GetInt32 reads the id as an int, unlike the GetInt64 used elsewhere, so
                        // ids above int.MaxValue fail here and cause a rollback.
                        idContacto = dr.GetInt32(0);
                    }
                }
                if (idContacto == 0) 
                {
                    throw new Exception();
                }
                // The link parameters were declared as Int64 up front and get their values only
                // once the new id is known.
                paramRelacionSubaccountId.Value = subaccountId;
                paramRelacionContactId.Value = idContacto;
                if (cmdInsertRelacion.ExecuteNonQuery() != 1) 
                {
                    throw new Exception();
                }
                transaccion.Commit();
                operationResult.Id = idContacto;
                operationResult.IsSuccessful = true;
            }
            catch (Exception)
            {                
                try
                {
                    transaccion.Rollback();
                }
                catch (Exception) { }
            }
            finally
            {
                cmdInsert.Connection.Close();
            }
            return operationResult;
        }

        /// <summary>
        /// Overwrites every column of the contact with this Id. IsSuccessful is true only when
        /// exactly one row changed. Id is echoed back even when the update fails.
        /// </summary>
        public OperationResult UpdateContact(Contact contact)
        {
            OperationResult operationResult = new OperationResult();
            MySqlCommand cmdUpdate = new MySqlCommand("UPDATE Contacts SET ContactName=@ContactName,Company=@Company,GovernmentId=@GovernmentId,TaxpayerId=@TaxpayerId,StreetLine1=@StreetLine1,StreetLine2=@StreetLine2,ZipCode=@ZipCode,City=@City,County=@County,State=@State,Country=@Country,Phone1=@Phone1,Ext1=@Ext1,Phone2=@Phone2,Ext2=@Ext2,MobilePhone=@MobilePhone,Email=@Email,Notes=@Notes,Enabled=@Enabled WHERE ContactId=@ContactId");
            cmdUpdate.Parameters.AddWithValue("@ContactId", contact.Id);
            cmdUpdate.Parameters.AddWithValue("@ContactName", contact.ContactName);
            cmdUpdate.Parameters.AddWithValue("@Company", contact.Company);
            cmdUpdate.Parameters.AddWithValue("@GovernmentId", contact.GovernmentId);
            cmdUpdate.Parameters.AddWithValue("@TaxpayerId", contact.TaxpayerId);
            cmdUpdate.Parameters.AddWithValue("@StreetLine1", contact.StreetLine1);
            cmdUpdate.Parameters.AddWithValue("@StreetLine2", contact.StreetLine2);
            cmdUpdate.Parameters.AddWithValue("@ZipCode", contact.ZipCode);
            cmdUpdate.Parameters.AddWithValue("@City", contact.City);
            cmdUpdate.Parameters.AddWithValue("@County", contact.County);
            cmdUpdate.Parameters.AddWithValue("@State", contact.State);
            cmdUpdate.Parameters.AddWithValue("@Country", contact.Country);
            cmdUpdate.Parameters.AddWithValue("@Phone1", contact.Phone1);
            cmdUpdate.Parameters.AddWithValue("@Ext1", contact.Ext1);
            cmdUpdate.Parameters.AddWithValue("@Phone2", contact.Phone2);
            cmdUpdate.Parameters.AddWithValue("@Ext2", contact.Ext2);
            cmdUpdate.Parameters.AddWithValue("@MobilePhone", contact.MobilePhone);
            cmdUpdate.Parameters.AddWithValue("@Email", contact.Email);
            cmdUpdate.Parameters.AddWithValue("@Notes", contact.Notes);
            cmdUpdate.Parameters.AddWithValue("@Enabled", contact.Enabled);
            cmdUpdate.Connection = CtrlBase.GetConnection();
            try
            {
                cmdUpdate.Connection.Open();
                // MySQL counts matched rows or changed rows depending on connection options, so
                // saving identical values may report 0 and look like a failure.
                operationResult.IsSuccessful = (cmdUpdate.ExecuteNonQuery() == 1);
                operationResult.Id = contact.Id;
            }
            catch (Exception ex2)
            {
                GlobalUtility globalUtility = new GlobalUtility();
                // Unlike the other methods, a failure here is emailed to the support address with
                // the exception message. If SendEmail throws, that exception passes to the caller
                // after the finally runs.
                globalUtility.SendEmail(new List<string>() { "soporte@mail.example" }, new List<string>(), "ERROR AL ACTUALIZAR REMITENTE", ex2.Message, null, false);
            }
            finally
            {
                cmdUpdate.Connection.Close();
            }
            return operationResult;
        }

        /// <summary>
        /// Returns the contact with the given id. When none is found, or a column is NULL, the
        /// result is a new Contact, partly filled in the NULL case, and never null.
        /// </summary>
        public Contact GetContactByContactId(long contactId)
        {
            Contact contact = new Contact();
            MySqlCommand cmd = new MySqlCommand("SELECT C.ContactId, C.ContactName, C.Company, C.GovernmentId, C.TaxpayerId, C.StreetLine1, C.StreetLine2, C.ZipCode, C.City, C.County, C.State, C.Country, C.Phone1, C.Ext1, C.Phone2, C.Ext2, C.MobilePhone, C.Email, C.Notes, C.Enabled FROM Contacts C WHERE ContactId=@ContactId");
            cmd.Parameters.AddWithValue("@ContactId", contactId);
            cmd.Connection = CtrlBase.GetConnection();
            try
            {
                cmd.Connection.Open();
                using (MySqlDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        contact.Id = dr.GetInt64(0);
                        contact.ContactName = dr.GetString(1);
                        contact.Company = dr.GetString(2);
                        contact.GovernmentId = dr.GetString(3);
                        contact.TaxpayerId = dr.GetString(4);
                        contact.StreetLine1 = dr.GetString(5);
                        contact.StreetLine2 = dr.GetString(6);
                        contact.ZipCode = dr.GetString(7);
                        contact.City = dr.GetString(8);
                        contact.County = dr.GetString(9);
                        contact.State = dr.GetString(10);
                        contact.Country = dr.GetString(11);
                        contact.Phone1 = dr.GetString(12);
                        contact.Ext1 = dr.GetString(13);
                        contact.Phone2 = dr.GetString(14);
                        contact.Ext2 = dr.GetString(15);
                        contact.MobilePhone = dr.GetString(16);
                        contact.Email = dr.GetString(17);
                        contact.Notes = dr.GetString(18);
                        contact.Enabled = dr.GetBoolean(19);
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
            return contact;
        }

        /// <summary>
        /// filerBy must be one of the Spanish labels below, which are matched exactly and
        /// case-sensitively. searchTerm goes to LIKE as given, so callers add their own %
        /// wildcards.
        /// </summary>
        public List<Contact> GetContactsByFilter(string filerBy, string searchTerm)
        {
            List<Contact> lista = new List<Contact>();
            string selectText = "SELECT C.ContactId, C.ContactName, C.Company, C.GovernmentId, C.TaxpayerId, C.StreetLine1, C.StreetLine2, C.ZipCode, C.City, C.County, C.State, C.Country, C.Phone1, C.Ext1, C.Phone2, C.Ext2, C.MobilePhone, C.Email, C.Notes, C.Enabled FROM Contacts C ";
            string whereText;
            switch (filerBy)
            {
                case "Nombre":
                    whereText = "WHERE C.ContactName LIKE @Parametro LIMIT 300";
                    break;
                case "Compañía":
                    whereText = "WHERE C.Company LIKE @Parametro LIMIT 300";
                    break;
                case "Calle":
                    whereText = "WHERE C.StreetLine1 LIKE @Parametro LIMIT 300";
                    break;
                case "Colonia":
                    whereText = "WHERE C.StreetLine2 LIKE @Parametro LIMIT 300";
                    break;
                case "Código Postal":
                    whereText = "WHERE C.ZipCode LIKE @Parametro LIMIT 300";
                    break;
                case "Municipio":
                    // Municipio matches either City or County with the same single parameter.
                    whereText = "WHERE C.City LIKE @Parametro OR C.County LIKE @Parametro LIMIT 300";
                    break;
                case "Estado":
                    whereText = "WHERE C.State LIKE @Parametro LIMIT 300";
                    break;
                case "País":
                    whereText = "WHERE C.Country LIKE @Parametro LIMIT 300";
                    break;
                case "Teléfono":
                    whereText = "WHERE C.Phone1 LIKE @Parametro LIMIT 300";
                    break;
                case "Correo Electrónico":
                    whereText = "WHERE C.Email LIKE @Parametro LIMIT 300";
                    break;
                // An unknown filter adds no WHERE and no LIMIT, so every contact is returned.
                default:
                    whereText = "";
                    break;
            }
            MySqlCommand cmd = new MySqlCommand(selectText+whereText);
            // The parameter is added only when a WHERE clause is used, because the default query
            // has no placeholder.
            if (!string.IsNullOrWhiteSpace(whereText))
            {
                cmd.Parameters.AddWithValue("@Parametro", searchTerm);
            }
            cmd.Connection = CtrlBase.GetConnection();
            try
            {
                cmd.Connection.Open();
                using (MySqlDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        Contact contact = new Contact();
                        contact.Id = dr.GetInt64(0);
                        contact.ContactName = dr.GetString(1);
                        contact.Company = dr.GetString(2);
                        contact.GovernmentId = dr.GetString(3);
                        contact.TaxpayerId = dr.GetString(4);
                        contact.StreetLine1 = dr.GetString(5);
                        contact.StreetLine2 = dr.GetString(6);
                        contact.ZipCode = dr.GetString(7);
                        contact.City = dr.GetString(8);
                        contact.County = dr.GetString(9);
                        contact.State = dr.GetString(10);
                        contact.Country = dr.GetString(11);
                        contact.Phone1 = dr.GetString(12);
                        contact.Ext1 = dr.GetString(13);
                        contact.Phone2 = dr.GetString(14);
                        contact.Ext2 = dr.GetString(15);
                        contact.MobilePhone = dr.GetString(16);
                        contact.Email = dr.GetString(17);
                        contact.Notes = dr.GetString(18);
                        contact.Enabled = dr.GetBoolean(19);
                        lista.Add(contact);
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
            return lista;
        }

        /// <summary>
        /// Returns the contacts linked to the subaccount through CorporateAccountContacts. A
        /// duplicate link row returns the same contact twice.
        /// </summary>
        public List<Contact> GetContactsOfSubaccount(long subaccountId)
        {
            List<Contact> lista = new List<Contact>();
            MySqlCommand cmd = new MySqlCommand("SELECT C.ContactId, C.ContactName,C.Company,C.GovernmentId,C.TaxpayerId, C.StreetLine1,C.StreetLine2,C.ZipCode,C.City,C.County, C.State,C.Country,C.Phone1,C.Ext1,C.Phone2,C.Ext2,C.MobilePhone,C.Email,C.Notes,C.Enabled FROM CorporateAccountContacts RCC, Contacts C WHERE RCC.ContactId = C.ContactId AND RCC.SubaccountId = @SubaccountId");
            cmd.Parameters.AddWithValue("@SubaccountId", subaccountId);
            cmd.Connection = CtrlBase.GetConnection();
            try
            {
                cmd.Connection.Open();
                using (MySqlDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        Contact contacto = new Contact();
                        contacto.Id = dr.GetInt64(0);
                        contacto.ContactName = dr.GetString(1);
                        contacto.Company = dr.GetString(2);
                        contacto.GovernmentId = dr.GetString(3);
                        contacto.TaxpayerId = dr.GetString(4);
                        contacto.StreetLine1 = dr.GetString(5);
                        contacto.StreetLine2 = dr.GetString(6);
                        contacto.ZipCode = dr.GetString(7);
                        contacto.City = dr.GetString(8);
                        contacto.County = dr.GetString(9);
                        contacto.State = dr.GetString(10);
                        contacto.Country = dr.GetString(11);
                        contacto.Phone1 = dr.GetString(12);
                        contacto.Ext1 = dr.GetString(13);
                        contacto.Phone2 = dr.GetString(14);
                        contacto.Ext2 = dr.GetString(15);
                        contacto.MobilePhone = dr.GetString(16);
                        contacto.Email = dr.GetString(17);
                        contacto.Notes = dr.GetString(18);
                        contacto.Enabled = dr.GetBoolean(19);
                        lista.Add(contacto);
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
            return lista;
        }
    }
}
