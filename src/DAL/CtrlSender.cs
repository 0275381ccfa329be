/*
 * Reads and writes rows of the Senders table through MySQL. Each method opens its own connection
 * from CtrlBase.GetConnection and closes it in a finally block. InsertSenderAndGetId runs the
 * insert and a LAST_INSERT_ID query on that same connection under one transaction, and returns an
 * OperationResult with the success flag and the new id. GetSenderBySenderId maps one selected row
 * back into a Contact. The Contact fields line up with the Senders columns in the same order in
 * both methods, so a new column must be added to the insert list, the parameters, the select list
 * and the reader indices together.
 */
using DrariLix.Models;
using MySql.Data.MySqlClient;
using System;

namespace DrariLix.DAL
{
    public class CtrlSender
    {
        /// <summary>
        /// Metójo para insertar un registro de tipo Sender
        /// </summary>
        /// <param name="sender">Entidad de tipo Contact que contiene los datos a insertar</param>
        public OperationResult InsertSenderAndGetId(Contact sender)
        {
            // On any failure the catch below resets Id to 0, so a caller can read a zero Id as a
            // failed insert.
            OperationResult or = new OperationResult();
            // Each @name placeholder is bound by name through AddWithValue, which takes the column
            // type from the runtime type of the Contact property.
            MySqlCommand command = new MySqlCommand("INSERT INTO Senders (ContactName,Company,GovernmentId,TaxpayerId,StreetLine1,StreetLine2,ZipCode,City,County,State,Country,Phone1,Ext1,Phone2,Ext2,MobilePhone,Email,Notes,Enabled) VALUES (@ContactName,@Company,@GovernmentId,@TaxpayerId,@StreetLine1,@StreetLine2,@ZipCode,@City,@County,@State,@Country,@Phone1,@Ext1,@Phone2,@Ext2,@MobilePhone,@Email,@Notes,@Enabled)");
            command.Parameters.AddWithValue("@ContactName", sender.ContactName);
            command.Parameters.AddWithValue("@Company", sender.Company);
            command.Parameters.AddWithValue("@GovernmentId", sender.GovernmentId);
            command.Parameters.AddWithValue("@TaxpayerId", sender.TaxpayerId);
            command.Parameters.AddWithValue("@StreetLine1", sender.StreetLine1);
            command.Parameters.AddWithValue("@StreetLine2", sender.StreetLine2);
            command.Parameters.AddWithValue("@ZipCode", sender.ZipCode);
            command.Parameters.AddWithValue("@City", sender.City);
            command.Parameters.AddWithValue("@County", sender.County);
            command.Parameters.AddWithValue("@State", sender.State);
            command.Parameters.AddWithValue("@Country", sender.Country);
            command.Parameters.AddWithValue("@Phone1", sender.Phone1);
            command.Parameters.AddWithValue("@Ext1", sender.Ext1);
            command.Parameters.AddWithValue("@Phone2", sender.Phone2);
            command.Parameters.AddWithValue("@Ext2", sender.Ext2);
            command.Parameters.AddWithValue("@MobilePhone", sender.MobilePhone);
            command.Parameters.AddWithValue("@Email", sender.Email);
            command.Parameters.AddWithValue("@Notes", sender.Notes);
            command.Parameters.AddWithValue("@Enabled", sender.Enabled);

            // The new id is taken from the connection's last insert id, so inserts from other
            // clients do not affect it.
            MySqlCommand commandId = new MySqlCommand("SELECT LAST_INSERT_ID() AS SenderId");
            MySqlTransaction transaccion = null;
            try
            {
                command.Connection = CtrlBase.GetConnection();
                command.Connection.Open();
                // LAST_INSERT_ID is kept per connection, so the id query must run on the insert's
                // own connection; on a fresh connection it would report 0.
                commandId.Connection = command.Connection;
                transaccion = command.Connection.BeginTransaction();
                commandId.Transaction = transaccion;
                // ExecuteNonQuery returns the affected row count, and exactly one row means the
                // insert took effect. Any other count throws so that control reaches the rollback
                // path.
                or.IsSuccessful = command.ExecuteNonQuery() == 1;
                if (!or.IsSuccessful) { throw new Exception(); }
                // The id query returns a single row with one column. If no row comes back, Id
                // keeps its default and the check below rejects it.
                using (MySqlDataReader dr = commandId.ExecuteReader())
                {
                    if (dr.Read())
                    {
                        or.Id = dr.GetInt64(0);
                    }
                    dr.Close();
                    // A missing or zero last insert id gives Id 0, which is treated as a failure.
                    if (or.Id == 0) { throw new Exception(); }
                }
                // Commit is reached only after the insert affected one row and a non-zero id was
                // read.
                transaccion.Commit();
            }
            catch (Exception)
            {
                // Every exception lands here, including the empty ones thrown above. If it came
                // before BeginTransaction, transaccion is still null, and the exception from
                // Rollback is absorbed by the inner catch.
                or.Id = 0;
                try { transaccion.Rollback(); }
                catch (Exception) { }
            }
            finally { command.Connection.Close(); }
            return or;
        }


        /// <summary>
        /// Método que obtiene un Sender por el Id
        /// </summary>
        /// <param name="senderId">Id del sender</param>
        public Contact GetSenderBySenderId(long senderId)
        {
            // When no row matches or any error occurs, this Contact is returned with whatever
            // defaults its constructor sets, so callers get an object back rather than null.
            Contact s = new Contact();
            MySqlCommand command = new MySqlCommand("SELECT S.SenderId, S.ContactName, S.Company, S.GovernmentId, S.TaxpayerId, S.StreetLine1, S.StreetLine2, S.ZipCode, S.City, S.County, S.State, S.Country, S.Phone1, S.Ext1, S.Phone2, S.Ext2, S.MobilePhone, S.Email, S.Notes, S.Enabled FROM Senders S WHERE SenderId=@SenderId");
            command.Parameters.AddWithValue("@SenderId", senderId);
            command.Connection = CtrlBase.GetConnection();
            try
            {
                command.Connection.Open();
                using (MySqlDataReader dr = command.ExecuteReader())
                {
                    // Each row read overwrites the same Contact, so if more than one row matched,
                    // the last one read is kept.
                    while (dr.Read())
                    {
                        // Reader indices follow the SELECT list: index 0 is SenderId, 1 to 18 are
                        // the text columns in insert order, and 19 is Enabled.
                        s.Id = dr.GetInt32(0);
                        s.ContactName = dr.GetString(1);
                        s.Company = dr.GetString(2);
                        s.GovernmentId = dr.GetString(3);
                        s.TaxpayerId = dr.GetString(4);
                        s.StreetLine1 = dr.GetString(5);
                        s.StreetLine2 = dr.GetString(6);
                        s.ZipCode = dr.GetString(7);
                        s.City = dr.GetString(8);
                        s.County = dr.GetString(9);
                        s.State = dr.GetString(10);
                        s.Country = dr.GetString(11);
                        s.Phone1 = dr.GetString(12);
                        s.Ext1 = dr.GetString(13);
                        s.Phone2 = dr.GetString(14);
                        s.Ext2 = dr.GetString(15);
                        s.MobilePhone = dr.GetString(16);
                        s.Email = dr.GetString(17);
                        s.Notes = dr.GetString(18);
                        s.Enabled = dr.GetBoolean(19);
                    }
                }
            }
            catch (Exception) { }
            finally { command.Connection.Close(); }
            return s;
        }
    }
}
