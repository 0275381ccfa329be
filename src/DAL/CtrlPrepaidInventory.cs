/*
 * Manages the PrepaidInventories table, where each row is a prepaid tracking number for a carrier
 * service and a weight range, with purchase and expiration dates, price, currency and a used flag.
 * Inserts and updates map the whole object to columns, SetIsUsedByTrackingNumber changes only the
 * used flag, and the reads rebuild PrepaidInventory objects, with
 * GetPrepaidInventoryByServiceAndCarrier picking an unused number that fits a given weight. Each
 * method opens its own connection through CtrlBase, turns query errors into false or an empty or
 * unfilled result, and closes the connection in finally.
 */
using MySql.Data.MySqlClient;
using DrariLix.Models;
using System;
using System.Collections.Generic;

namespace DrariLix.DAL
{
    public class CtrlPrepaidInventory
    {
        /// <summary>
        /// The carrier id is read through Service.Carrier, so both must be set; because parameters
        /// are built before the try, a null there throws to the caller instead of returning false.
        /// </summary>
        public Boolean InsertPrepaidInventory(PrepaidInventory prepaidInventory)
        {
            Boolean r = false;
            MySqlCommand sql = new MySqlCommand("INSERT INTO PrepaidInventories (CarrierId,ServiceId,FromKg,ToKg,TrackingNumber,PurchaseDate,ExpirationDate,PurchasePrice,Currency,IsUsed) VALUES (@CarrierId,@ServiceId,@FromKg,@ToKg,@TrackingNumber,@PurchaseDate,@ExpirationDate,@PurchasePrice,@Currency,@IsUsed)");
            sql.Parameters.AddWithValue("@CarrierId", prepaidInventory.Service.Carrier.CarrierId);
            sql.Parameters.AddWithValue("@ServiceId", prepaidInventory.Service.ServiceId);
            sql.Parameters.AddWithValue("@FromKg", prepaidInventory.FromKg);
            sql.Parameters.AddWithValue("@ToKg", prepaidInventory.ToKg);
            sql.Parameters.AddWithValue("@TrackingNumber", prepaidInventory.TrackingNumber);
            sql.Parameters.AddWithValue("@PurchaseDate", prepaidInventory.PurchaseDate);
            sql.Parameters.AddWithValue("@ExpirationDate", prepaidInventory.ExpirationDate);
            sql.Parameters.AddWithValue("@PurchasePrice", prepaidInventory.PurchasePrice);
            sql.Parameters.AddWithValue("@Currency", prepaidInventory.Currency);
            sql.Parameters.AddWithValue("@IsUsed", prepaidInventory.IsUsed);
            sql.Connection = CtrlBase.GetConnection();
            try
            {
                sql.Connection.Open();
                // Success means exactly one row inserted; any database error is caught and also
                // yields false.
                r = (sql.ExecuteNonQuery() == 1);
            }
            catch (Exception)
            {
            }
            finally
            {
                sql.Connection.Close();
            }
            return r;
        }
        /// <summary>
        /// Rewrites every column of the row matched by PrepaidInventoryId, with the same Service
        /// and Carrier requirement as the insert; true only when one row is affected.
        /// </summary>
        public Boolean UpdatePrepaidInventory(PrepaidInventory prepaidInventory)
        {
            Boolean r = false;
            MySqlCommand sql = new MySqlCommand("UPDATE PrepaidInventories SET CarrierId=@CarrierId,ServiceId=@ServiceId,FromKg=@FromKg,ToKg=@ToKg,TrackingNumber=@TrackingNumber,PurchaseDate=@PurchaseDate,ExpirationDate=@ExpirationDate,PurchasePrice=@PurchasePrice,Currency=@Currency,IsUsed=@IsUsed WHERE PrepaidInventoryId=@PrepaidInventoryId");
            sql.Parameters.AddWithValue("@PrepaidInventoryId", prepaidInventory.PrepaidInventoryId);
            sql.Parameters.AddWithValue("@CarrierId", prepaidInventory.Service.Carrier.CarrierId);
            sql.Parameters.AddWithValue("@ServiceId", prepaidInventory.Service.ServiceId);
            sql.Parameters.AddWithValue("@FromKg", prepaidInventory.FromKg);
            sql.Parameters.AddWithValue("@ToKg", prepaidInventory.ToKg);
            sql.Parameters.AddWithValue("@TrackingNumber", prepaidInventory.TrackingNumber);
            sql.Parameters.AddWithValue("@PurchaseDate", prepaidInventory.PurchaseDate);
            sql.Parameters.AddWithValue("@ExpirationDate", prepaidInventory.ExpirationDate);
            sql.Parameters.AddWithValue("@PurchasePrice", prepaidInventory.PurchasePrice);
            sql.Parameters.AddWithValue("@Currency", prepaidInventory.Currency);
            sql.Parameters.AddWithValue("@IsUsed", prepaidInventory.IsUsed);
            sql.Connection = CtrlBase.GetConnection();
            try
            {
                sql.Connection.Open();
                r = (sql.ExecuteNonQuery() == 1);
            }
            catch (Exception)
            {
            }
            finally
            {
                sql.Connection.Close();
            }
            return r;
        }
        /// <summary>
        /// Matches on tracking number alone, so if several rows share it all are updated yet the
        /// method returns false because the count is not one; no match also returns false.
        /// </summary>
        public Boolean SetIsUsedByTrackingNumber(String trackingNumber, Boolean isUsed)
        {
            Boolean r = false;
            MySqlCommand sql = new MySqlCommand("UPDATE PrepaidInventories SET IsUsed=@IsUsed WHERE TrackingNumber=@TrackingNumber");
            sql.Parameters.AddWithValue("@IsUsed", isUsed);
            sql.Parameters.AddWithValue("@TrackingNumber", trackingNumber);
            sql.Connection = CtrlBase.GetConnection();
            try
            {
                sql.Connection.Open();
                r = (sql.ExecuteNonQuery() == 1);
            }
            catch (Exception)
            {
            }
            finally
            {
                sql.Connection.Close();
            }
            return r;
        }
        /// <summary>
        /// Loads every row with no filter; if reading fails partway, the rows added so far are
        /// returned without an error.
        /// </summary>
        public List<PrepaidInventory> GetPrepaidInventories()
        {
            List<PrepaidInventory> r = new List<PrepaidInventory>();
            MySqlCommand sql = new MySqlCommand("SELECT PrepaidInventoryId, CarrierId, ServiceId, FromKg, ToKg, TrackingNumber, PurchaseDate, ExpirationDate, PurchasePrice, Currency, IsUsed FROM PrepaidInventories");
            sql.Connection = CtrlBase.GetConnection();
            try
            {
                sql.Connection.Open();
                MySqlDataReader reader = sql.ExecuteReader();
                while (reader.Read())
                {
                    // The reader fills Service.Carrier.CarrierId directly, so this relies on new
                    // PrepaidInventory() creating its Service and Carrier; the SELECT column order
                    // must match the indexes below.
                    PrepaidInventory prepaidInventory = new PrepaidInventory();
                    prepaidInventory.PrepaidInventoryId = (Int64)reader.GetInt64(0);
                    prepaidInventory.Service.Carrier.CarrierId = (Int32)reader.GetInt32(1);
                    prepaidInventory.Service.ServiceId = (Int32)reader.GetInt32(2);
                    prepaidInventory.FromKg = reader.GetDecimal(3);
                    prepaidInventory.ToKg = reader.GetDecimal(4);
                    prepaidInventory.TrackingNumber = reader.GetString(5);
                    prepaidInventory.PurchaseDate = reader.GetDateTime(6);
                    prepaidInventory.ExpirationDate = reader.GetDateTime(7);
                    prepaidInventory.PurchasePrice = reader.GetDecimal(8);
                    prepaidInventory.Currency = reader.GetString(9);
                    prepaidInventory.IsUsed = reader.GetBoolean(10);
                    r.Add(prepaidInventory);
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                sql.Connection.Close();
            }
            return r;
        }

        /// <summary>
        /// Returns an unused row for the carrier and service whose weight range contains the
        /// weight, or a new unfilled object when none matches or the query fails.
        /// </summary>
        public PrepaidInventory GetPrepaidInventoryByServiceAndCarrier(Int32 carrierId, Int32 serviceId, Decimal weight)
        {
            PrepaidInventory prepaidInventory = new PrepaidInventory();
            // Both bounds are inclusive: weight 2.5 matches FromKg 2 with ToKg 2.5 as well as
            // FromKg 2.5 with ToKg 5, so ranges sharing a boundary both qualify.
            MySqlCommand sql = new MySqlCommand("SELECT PrepaidInventoryId, CarrierId, ServiceId, FromKg, ToKg, TrackingNumber, PurchaseDate, ExpirationDate, PurchasePrice, Currency, IsUsed FROM PrepaidInventories WHERE IsUsed = false AND ServiceId = @ServiceId AND CarrierId = @CarrierId AND FromKg <= @Weight AND ToKg >= @Weight");
            sql.Parameters.AddWithValue("@CarrierId", carrierId);
            sql.Parameters.AddWithValue("@ServiceId", serviceId);
            sql.Parameters.AddWithValue("@Weight", weight);
            sql.Connection = CtrlBase.GetConnection();
            try
            {
                sql.Connection.Open();
                MySqlDataReader reader = sql.ExecuteReader();
                // With no ORDER BY or LIMIT, every matching row is read into the same object and
                // the last row the server returns is the one handed back.
                while (reader.Read())
                {
                    prepaidInventory.PrepaidInventoryId = (Int64)reader.GetInt64(0);
                    prepaidInventory.Service.Carrier.CarrierId = (Int32)reader.GetInt32(1);
                    prepaidInventory.Service.ServiceId = (Int32)reader.GetInt32(2);
                    prepaidInventory.FromKg = reader.GetDecimal(3);
                    prepaidInventory.ToKg = reader.GetDecimal(4);
                    prepaidInventory.TrackingNumber = reader.GetString(5);
                    // The dates have their own try so a date column that cannot be read as
                    // DateTime leaves the dates unset while the rest of the row still loads; a
                    // failure on the purchase date also skips the expiration date.
                    try
                    {
                        prepaidInventory.PurchaseDate = reader.GetDateTime(6);
                        prepaidInventory.ExpirationDate = reader.GetDateTime(7);
                    }
                    catch (Exception)
                    {
                    }
                    prepaidInventory.PurchasePrice = reader.GetDecimal(8);
                    prepaidInventory.Currency = reader.GetString(9);
                    prepaidInventory.IsUsed = reader.GetBoolean(10);
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                sql.Connection.Close();
            }
            // Callers must check the returned fields, such as the tracking number, to tell a found
            // row from an empty result; nothing here sets IsUsed, which SetIsUsedByTrackingNumber
            // can do.
            return prepaidInventory;
        }
    }
}
