/*
 * Inserts, updates and reads rows of the TaxpayerAddresses table, carrying each row in a
 * Models.Contact whose ContactName holds the TaxpayerName column. Each method builds its own
 * parameterized MySQL command and opens a connection from CtrlBase.GetConnection inside a try. It
 * closes the connection in finally and has an empty catch, so errors from opening or running the
 * command do not reach the caller. Writes return true only when exactly one row was affected, and
 * reads return what they gathered before any failure. Both readers select with * and read by
 * ordinal, so they depend on the table's column order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using MySql.Data.MySqlClient;
using DrariLix.Models;

namespace DrariLix.DAL
{
    /// <summary>
    /// Keeps no state between calls, so each method works on its own and they can be called in any
    /// order.
    /// </summary>
    public class CtrlTaxpayerAddress
    {
        /// <summary>
        /// Adds one taxpayer address from the given Contact. Contact.Id is not written, and the
        /// method returns true only when the insert affected exactly one row.
        /// </summary>
        public bool InsertDomicilioFiscal(Models.Contact taxpayerAddress)
        {
            // Stays false when the command throws, because the empty catch turns the error into a
            // plain false return.
            bool operationResul = false;
            MySql.Data.MySqlClient.MySqlCommand cmdInsert =
                new MySql.Data.MySqlClient.MySqlCommand(
                    "INSERT INTO TaxpayerAddresses (TaxpayerName,TaxpayerId,StreetLine1,StreetLine2,ZipCode,City,County,State,Country,Phone1,Ext1,Email) VALUES (@TaxpayerName,@TaxpayerId,@StreetLine1,@StreetLine2,@ZipCode,@City,@County,@State,@Country,@Phone1,@Ext1,@Email)");
            // The TaxpayerName column is filled from ContactName; the other columns take the
            // properties of the same name.
            cmdInsert.Parameters.AddWithValue("@TaxpayerName", taxpayerAddress.ContactName);
            cmdInsert.Parameters.AddWithValue("@TaxpayerId", taxpayerAddress.TaxpayerId);
            cmdInsert.Parameters.AddWithValue("@StreetLine1", taxpayerAddress.StreetLine1);
            cmdInsert.Parameters.AddWithValue("@StreetLine2", taxpayerAddress.StreetLine2);
            cmdInsert.Parameters.AddWithValue("@ZipCode", taxpayerAddress.ZipCode);
            cmdInsert.Parameters.AddWithValue("@City", taxpayerAddress.City);
            cmdInsert.Parameters.AddWithValue("@County", taxpayerAddress.County);
            cmdInsert.Parameters.AddWithValue("@State", taxpayerAddress.State);
            cmdInsert.Parameters.AddWithValue("@Country", taxpayerAddress.Country);
            cmdInsert.Parameters.AddWithValue("@Phone1", taxpayerAddress.Phone1);
            cmdInsert.Parameters.AddWithValue("@Ext1", taxpayerAddress.Ext1);
            cmdInsert.Parameters.AddWithValue("@Email", taxpayerAddress.Email);
            cmdInsert.Connection = CtrlBase.GetConnection();
            try
            {
                cmdInsert.Connection.Open();
                operationResul = cmdInsert.ExecuteNonQuery() == 1;
            }
            catch (Exception)
            {

            }
            finally
            {
                cmdInsert.Connection.Close();
            }
            return operationResul;
        }

        /// <summary>
        /// Overwrites every listed column, including TaxpayerId, of the row whose TaxpayerAddressId
        /// equals taxpayerAddress.Id. For example, an Id matching no row affects 0 rows and returns
        /// false.
        /// </summary>
        public bool UpdateDomicilioFiscal(Models.Contact taxpayerAddress)
        {
            bool operationResul = false;
            MySql.Data.MySqlClient.MySqlCommand cmdUpdate =
                new MySql.Data.MySqlClient.MySqlCommand(
                    "UPDATE TaxpayerAddresses SET TaxpayerName=@TaxpayerName,TaxpayerId=@TaxpayerId,StreetLine1=@StreetLine1,StreetLine2=@StreetLine2,ZipCode=@ZipCode,City=@City,County=@County,State=@State,Country=@Country,Phone1=@Phone1,Ext1=@Ext1,Email=@Email " +
                    "WHERE TaxpayerAddressId=@TaxpayerAddressId");
            cmdUpdate.Parameters.AddWithValue("@TaxpayerAddressId", taxpayerAddress.Id);
            cmdUpdate.Parameters.AddWithValue("@TaxpayerName", taxpayerAddress.ContactName);
            cmdUpdate.Parameters.AddWithValue("@TaxpayerId", taxpayerAddress.TaxpayerId);
            cmdUpdate.Parameters.AddWithValue("@StreetLine1", taxpayerAddress.StreetLine1);
            cmdUpdate.Parameters.AddWithValue("@StreetLine2", taxpayerAddress.StreetLine2);
            cmdUpdate.Parameters.AddWithValue("@ZipCode", taxpayerAddress.ZipCode);
            cmdUpdate.Parameters.AddWithValue("@City", taxpayerAddress.City);
            cmdUpdate.Parameters.AddWithValue("@County", taxpayerAddress.County);
            cmdUpdate.Parameters.AddWithValue("@State", taxpayerAddress.State);
            cmdUpdate.Parameters.AddWithValue("@Country", taxpayerAddress.Country);
            cmdUpdate.Parameters.AddWithValue("@Phone1", taxpayerAddress.Phone1);
            cmdUpdate.Parameters.AddWithValue("@Ext1", taxpayerAddress.Ext1);
            cmdUpdate.Parameters.AddWithValue("@Email", taxpayerAddress.Email);
            cmdUpdate.Connection = CtrlBase.GetConnection();
            try
            {
                cmdUpdate.Connection.Open();
                // An exception leaves this false, so a false return can mean either a failed
                // command or no matching row.
                operationResul = cmdUpdate.ExecuteNonQuery() == 1;
            }
            catch (Exception)
            {

            }
            finally
            {
                cmdUpdate.Connection.Close();
            }
            return operationResul;
        }

        /// <summary>
        /// Returns one Contact per distinct TaxpayerId because the query groups on that column. If
        /// an error occurs partway through, the entries read so far are still returned.
        /// </summary>
        public List<Models.Contact> GetDomiciliosFiscales()
        {           
            List<Models.Contact> taxpayerAddresses = new List<Models.Contact>();
            // The ordinal reads below assume the table's columns run in the order they are mapped:
            // id first, then name, TaxpayerId and the address fields.
            MySql.Data.MySqlClient.MySqlCommand cmdSelect = new MySql.Data.MySqlClient.MySqlCommand("SELECT * FROM TaxpayerAddresses GROUP BY(TaxpayerId)");

            cmdSelect.Connection = CtrlBase.GetConnection();
            try
            {
                cmdSelect.Connection.Open();

                using (MySql.Data.MySqlClient.MySqlDataReader readerTaxpayerAddresses = cmdSelect.ExecuteReader())
                {
                    while (readerTaxpayerAddresses.Read())
                    {
                        Models.Contact taxpayerAddress = new Models.Contact();
                        taxpayerAddress.Id = readerTaxpayerAddresses.GetInt32(0);
                        taxpayerAddress.ContactName = readerTaxpayerAddresses.GetString(1);
                        taxpayerAddress.TaxpayerId = readerTaxpayerAddresses.GetString(2);
                        taxpayerAddress.StreetLine1 = readerTaxpayerAddresses.GetString(3);
                        taxpayerAddress.StreetLine2 = readerTaxpayerAddresses.GetString(4);
                        taxpayerAddress.ZipCode = readerTaxpayerAddresses.GetString(5);
                        taxpayerAddress.City = readerTaxpayerAddresses.GetString(6);
                        taxpayerAddress.County = readerTaxpayerAddresses.GetString(7);
                        taxpayerAddress.State = readerTaxpayerAddresses.GetString(8);
                        taxpayerAddress.Country = readerTaxpayerAddresses.GetString(9);
                        taxpayerAddress.Phone1 = readerTaxpayerAddresses.GetString(10);
                        taxpayerAddress.Ext1 = readerTaxpayerAddresses.GetString(11);
                        taxpayerAddress.Email = readerTaxpayerAddresses.GetString(12);                        
                        // Added only after all thirteen columns are read. A row that throws, such
                        // as one with a NULL text column, is left out and ends the loop.
                        taxpayerAddresses.Add(taxpayerAddress);
                    }
                }
            }
            catch (Exception)
            {
                
            }
            finally
            {
                cmdSelect.Connection.Close();
            }
            // Returned even after an exception, so an empty list can mean either no rows or a
            // failed query.
            return taxpayerAddresses;
        }

        //GetDomiciliosFiscalByRfc recibe el RFC de la empresa y retorna los campos de TaxpayerAddresses
        public Models.Contact GetDomiciliosFiscalByRfc(string taxpayerId)
        {
            // One Contact is reused for all matching rows. When several rows share the taxpayerId,
            // the last row read overwrites the earlier values, and when none match, the new
            // Contact comes back unfilled.
            Models.Contact taxpayerAddress = new Models.Contact();
            // Unlike the list query, this one does not group, so every row with the given
            // TaxpayerId is read.
            MySql.Data.MySqlClient.MySqlCommand cmdSelect = new MySql.Data.MySqlClient.MySqlCommand("SELECT * FROM TaxpayerAddresses WHERE taxpayerId=@taxpayerId");
            cmdSelect.Parameters.AddWithValue("@taxpayerId", taxpayerId);
            cmdSelect.Connection = CtrlBase.GetConnection();
            try
            {
                cmdSelect.Connection.Open();

                using (MySql.Data.MySqlClient.MySqlDataReader readerTaxpayerAddresses = cmdSelect.ExecuteReader())
                {
                    while (readerTaxpayerAddresses.Read())
                    {
                        taxpayerAddress.Id = readerTaxpayerAddresses.GetInt32(0);
                        taxpayerAddress.ContactName = readerTaxpayerAddresses.GetString(1);
                        taxpayerAddress.TaxpayerId = readerTaxpayerAddresses.GetString(2);
                        taxpayerAddress.StreetLine1 = readerTaxpayerAddresses.GetString(3);
                        taxpayerAddress.StreetLine2 = readerTaxpayerAddresses.GetString(4);
                        taxpayerAddress.ZipCode = readerTaxpayerAddresses.GetString(5);
                        taxpayerAddress.City = readerTaxpayerAddresses.GetString(6);
                        taxpayerAddress.County = readerTaxpayerAddresses.GetString(7);
                        taxpayerAddress.State = readerTaxpayerAddresses.GetString(8);
                        taxpayerAddress.Country = readerTaxpayerAddresses.GetString(9);
                        taxpayerAddress.Phone1 = readerTaxpayerAddresses.GetString(10);
                        taxpayerAddress.Ext1 = readerTaxpayerAddresses.GetString(11);
                        taxpayerAddress.Email = readerTaxpayerAddresses.GetString(12);
                    }
                }
            }
            catch (Exception)
            {
               
            }
            finally
            {
                cmdSelect.Connection.Close();
            }
            // After an error partway through a row, this holds the fields set before the failure,
            // along with any values from earlier rows.
            return taxpayerAddress;
        }
    }
}
