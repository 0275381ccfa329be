/*
 * Reads and updates rows of the Recipients table with MySQL commands, mapping each row to and from
 * a Models.Contact. Both methods get a connection from CtrlBase.GetConnection, open it for a
 * single command and close it in a finally block, so no connection stays open between calls. The
 * read lets database errors reach the caller. The update catches them and reports the outcome
 * through OperationResult.IsSuccessful.
 */
using DrariLix.Models;

using System;
using System.Data;

namespace DrariLix.DAL
{
    /// <summary>
    /// Holds no fields, so each call builds its own command and connection, and the methods can be
    /// called in any order.
    /// </summary>
    public class CtrlRecipient
    {
        /// <summary>
        /// Returns a new, empty Contact when no row matches; any error goes on to the caller.
        /// </summary>
        public Models.Contact GetRecipientByRecipientId(long recipientId)
        {
            // Filled in place by the reader loop below, so the same object is returned whether or
            // not a row was read.
            Models.Contact contact = new Models.Contact();
            MySql.Data.MySqlClient.MySqlCommand cmdSelectRecipientById =
                new MySql.Data.MySqlClient.MySqlCommand(
                    "SELECT R.RecipientId, R.ContactName, R.Company, R.StreetLine1, R.StreetLine2, R.ZipCode, R.City, R.County, R.State, R.Country, R.Phone1, R.Ext1, R.Phone2, R.Ext2, R.MobilePhone, R.Email, R.Notes, R.Enabled "
                    + "FROM Recipients R "
                    + "WHERE RecipientId=@RecipientId");
            // The id is bound as a parameter rather than joined into the SQL text.
            cmdSelectRecipientById.Parameters.AddWithValue("@RecipientId", recipientId);

            cmdSelectRecipientById.Connection = CtrlBase.GetConnection();
            // Open is inside the try, so the finally block closes the connection whether opening,
            // reading or mapping fails.
            try
            {
                cmdSelectRecipientById.Connection.Open();

                // The using block disposes the reader before finally closes the connection.
                using (MySql.Data.MySqlClient.MySqlDataReader readerRecipient = cmdSelectRecipientById.ExecuteReader())
                {
                    // A loop rather than a single Read: if several rows matched, each would
                    // overwrite the same Contact, and the last row's values would be returned.
                    while (readerRecipient.Read())
                    {
                        // Ordinals 0 to 17 follow the column order of the SELECT list above, so
                        // adding or reordering columns there means shifting these indexes.
                        contact.Id = readerRecipient.GetInt64(0);
                        contact.ContactName = readerRecipient.GetString(1);
                        contact.Company = readerRecipient.GetString(2);
                        contact.StreetLine1 = readerRecipient.GetString(3);
                        // GetString throws on a NULL column, and the error goes on to the caller.
                        contact.StreetLine2 = readerRecipient.GetString(4);
                        contact.ZipCode = readerRecipient.GetString(5);
                        contact.City = readerRecipient.GetString(6);
                        contact.County = readerRecipient.GetString(7);
                        contact.State = readerRecipient.GetString(8);
                        contact.Country = readerRecipient.GetString(9);
                        contact.Phone1 = readerRecipient.GetString(10);
                        contact.Ext1 = readerRecipient.GetString(11);
                        contact.Phone2 = readerRecipient.GetString(12);
                        contact.Ext2 = readerRecipient.GetString(13);
                        contact.MobilePhone = readerRecipient.GetString(14);
                        contact.Email = readerRecipient.GetString(15);
                        contact.Notes = readerRecipient.GetString(16);
                        contact.Enabled = readerRecipient.GetBoolean(17);
                    }
                }
            }
            finally
            {
                cmdSelectRecipientById.Connection.Close();
            }
            return contact;
        }

        /// <summary>
        /// Writes every column of the row whose RecipientId equals contact.Id, taking each value
        /// from the given Contact, and returns an OperationResult describing the outcome.
        /// </summary>
        public Models.OperationResult UpdateRecipient(Models.Contact contact)
        {
            // Returned as constructed if the command throws, because the catch below leaves it
            // untouched.
            Models.OperationResult operationResul = new OperationResult();
            MySql.Data.MySqlClient.MySqlCommand cmdUpdateRecipient =
                new MySql.Data.MySqlClient.MySqlCommand(
                    "UPDATE Recipients SET ContactName=@ContactName,Company=@Company,StreetLine1=@StreetLine1,StreetLine2=@StreetLine2,ZipCode=@ZipCode,City=@City,County=@County,State=@State,Country=@Country,Phone1=@Phone1,Ext1=@Ext1,Phone2=@Phone2,Ext2=@Ext2,MobilePhone=@MobilePhone,Email=@Email,Notes=@Notes,Enabled=@Enabled " 
                    + "WHERE RecipientId=@RecipientId");
            // RecipientId appears only in the WHERE clause, so this update never changes a
            // recipient's id.
            cmdUpdateRecipient.Parameters.AddWithValue("@RecipientId", contact.Id);
            cmdUpdateRecipient.Parameters.AddWithValue("@ContactName", contact.ContactName);
            cmdUpdateRecipient.Parameters.AddWithValue("@Company", contact.Company);
            cmdUpdateRecipient.Parameters.AddWithValue("@StreetLine1", contact.StreetLine1);
            cmdUpdateRecipient.Parameters.AddWithValue("@StreetLine2", contact.StreetLine2);
            cmdUpdateRecipient.Parameters.AddWithValue("@ZipCode", contact.ZipCode);
            cmdUpdateRecipient.Parameters.AddWithValue("@City", contact.City);
            cmdUpdateRecipient.Parameters.AddWithValue("@County", contact.County);
            cmdUpdateRecipient.Parameters.AddWithValue("@State", contact.State);
            cmdUpdateRecipient.Parameters.AddWithValue("@Country", contact.Country);
            cmdUpdateRecipient.Parameters.AddWithValue("@Phone1", contact.Phone1);
            cmdUpdateRecipient.Parameters.AddWithValue("@Ext1", contact.Ext1);
            cmdUpdateRecipient.Parameters.AddWithValue("@Phone2", contact.Phone2);
            cmdUpdateRecipient.Parameters.AddWithValue("@Ext2", contact.Ext2);
            cmdUpdateRecipient.Parameters.AddWithValue("@MobilePhone", contact.MobilePhone);
            cmdUpdateRecipient.Parameters.AddWithValue("@Email", contact.Email);
            cmdUpdateRecipient.Parameters.AddWithValue("@Notes", contact.Notes);
            cmdUpdateRecipient.Parameters.AddWithValue("@Enabled", contact.Enabled);
            cmdUpdateRecipient.Connection = CtrlBase.GetConnection();
            try
            {
                cmdUpdateRecipient.Connection.Open();

                // Success means exactly one row was affected. For example, an id with no matching
                // row affects 0 rows, so IsSuccessful is false.
                operationResul.IsSuccessful = cmdUpdateRecipient.ExecuteNonQuery() == 1;
                // Set only after the command runs without throwing, so a failed update keeps the
                // result's initial Id.
                operationResul.Id = contact.Id;
            }
            catch (Exception)
            {
            }
            finally
            {
                // Runs after success or after the empty catch has absorbed an exception, so errors
                // from opening or executing the command do not reach the caller.
                cmdUpdateRecipient.Connection.Close();
            }
            return operationResul;
        }
    }
}
