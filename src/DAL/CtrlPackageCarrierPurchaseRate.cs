/*
 * Manages carrier purchase rates in the PackageCarrierPurchaseRates table; each rate links a
 * carrier to a public package rate with a gain rate. Every method builds a parameterized
 * MySqlCommand, opens a new connection from CtrlBase.GetConnection, runs one statement and closes
 * the connection in finally. The lookup method joins PackagePublicRates so that the public price
 * arrives alongside the gain rate. Exceptions are caught and dropped, so failures show up as
 * false, a shorter list or a default object.
 */
using System;
using System.Collections.Generic;
using MySql.Data.MySqlClient;
using DrariLix.Models;

namespace DrariLix.DAL
{
    public class CtrlPackageCarrierPurchaseRate
    {
        /// <summary>
        /// Only the ids are read from the nested Carrier and PackagePublicRate objects, so those
        /// must already hold the ids to link. True means one row was inserted.
        /// </summary>
        public bool InsertTarifasProveedorPaquetes(PackageCarrierPurchaseRate packageCarrierPurchaseRates)
        {
            bool b = false;
            var cmd = new MySqlCommand("INSERT INTO PackageCarrierPurchaseRates (CarrierId,PackagePublicRateId,GainRate) VALUES (@CarrierId,@PackagePublicRateId,@GainRate)");
            cmd.Parameters.AddWithValue("@CarrierId", packageCarrierPurchaseRates.Carrier.CarrierId);
            cmd.Parameters.AddWithValue("@PackagePublicRateId", packageCarrierPurchaseRates.PackagePublicRate.PackagePublicRateId);
            cmd.Parameters.AddWithValue("@GainRate", packageCarrierPurchaseRates.GainRate);
            cmd.Connection = CtrlBase.GetConnection();
            try
            {
                cmd.Connection.Open();
                b = (cmd.ExecuteNonQuery() == 1);
            }
            catch (Exception) { }
            finally
            {
                cmd.Connection.Close();
            }
            return b;
        }

        /// <summary>
        /// Rewrites the carrier, the public-rate link and the gain rate of the row matching
        /// PackageCarrierPurchaseRateId. No match affects zero rows and returns false.
        /// </summary>
        public bool UpdateTarifasProveedorPaquetes(PackageCarrierPurchaseRate packageCarrierPurchaseRates)
        {
            bool b = false;
            var cmd = new MySqlCommand("UPDATE PackageCarrierPurchaseRates SET CarrierId=@CarrierId,PackagePublicRateId=@PackagePublicRateId,GainRate=@GainRate WHERE PackageCarrierPurchaseRateId=@PackageCarrierPurchaseRateId");
            cmd.Parameters.AddWithValue("@PackageCarrierPurchaseRateId", packageCarrierPurchaseRates.PackageCarrierPurchaseRateId);
            cmd.Parameters.AddWithValue("@CarrierId", packageCarrierPurchaseRates.Carrier.CarrierId);
            cmd.Parameters.AddWithValue("@PackagePublicRateId", packageCarrierPurchaseRates.PackagePublicRate.PackagePublicRateId);
            cmd.Parameters.AddWithValue("@GainRate", packageCarrierPurchaseRates.GainRate);
            cmd.Connection = CtrlBase.GetConnection();
            try
            {
                cmd.Connection.Open();
                b = (cmd.ExecuteNonQuery() == 1);
            }
            catch (Exception e) { }
            finally
            {
                cmd.Connection.Close();
            }
            return b;
        }

        public List<PackageCarrierPurchaseRate> GetTarifasProveedorPaquetes()
        {
            var packageCarrierPurchaseRates = new List<PackageCarrierPurchaseRate>();
            // The ordinal reads below assume the table's columns run in this order: id, CarrierId,
            // PackagePublicRateId, GainRate.
            var cmd = new MySqlCommand("SELECT * FROM PackageCarrierPurchaseRates");
            cmd.Connection = CtrlBase.GetConnection();
            try
            {
                cmd.Connection.Open();
                var reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    PackageCarrierPurchaseRate packageCarrierPurchaseRate = new PackageCarrierPurchaseRate();
                    packageCarrierPurchaseRate.PackageCarrierPurchaseRateId = reader.GetInt32(0);
                    packageCarrierPurchaseRate.Carrier.CarrierId = reader.GetInt32(1);
                    packageCarrierPurchaseRate.PackagePublicRate.PackagePublicRateId = reader.GetInt32(2);
                    packageCarrierPurchaseRate.GainRate = reader.GetDecimal(3);
                    // Only the ids of the nested carrier and public rate are filled. Their other
                    // fields, such as PublicPrice, stay at their defaults in this list.
                    packageCarrierPurchaseRates.Add(packageCarrierPurchaseRate);
                }
                reader.Close();
            }
            catch (Exception) { }
            finally
            {
                cmd.Connection.Close();
            }
            return packageCarrierPurchaseRates;
        }

        /// <summary>
        /// Returns the purchase rate for one public rate and carrier, with
        /// PackagePublicRate.PublicPrice filled from the joined public rate, so one query yields
        /// both the gain rate and the public price. With no match, the returned object keeps its
        /// default values.
        /// </summary>
        public PackageCarrierPurchaseRate GetTarifasPPByIdTMPAndIdProv(int idTarifasMostradorPaquetes, int carrierId)
        {
            PackageCarrierPurchaseRate packageCarrierPurchaseRate = new PackageCarrierPurchaseRate();
            // TPP.* comes first, so ordinals 0–3 are the purchase-rate columns in table order and
            // PublicPrice is at ordinal 4. Adding a column to PackageCarrierPurchaseRates would
            // shift PublicPrice's position.
            var cmd = new MySqlCommand("SELECT TPP.*, TMP.PublicPrice FROM PackagePublicRates TMP, PackageCarrierPurchaseRates TPP WHERE TPP.PackagePublicRateId=@PackagePublicRateId AND TPP.CarrierId=@CarrierId AND TMP.PackagePublicRateId = TPP.PackagePublicRateId");
            cmd.Parameters.AddWithValue("@PackagePublicRateId", idTarifasMostradorPaquetes);
            cmd.Parameters.AddWithValue("@CarrierId", carrierId);
            cmd.Connection = CtrlBase.GetConnection();
            try
            {
                cmd.Connection.Open();
                var reader = cmd.ExecuteReader();
                // If several rows share this carrier and public rate id, each overwrites the
                // previous one and the last row read is returned.
                while (reader.Read())
                {
                    packageCarrierPurchaseRate.PackageCarrierPurchaseRateId = reader.GetInt32(0);
                    packageCarrierPurchaseRate.Carrier.CarrierId = reader.GetInt32(1);
                    packageCarrierPurchaseRate.PackagePublicRate.PackagePublicRateId = reader.GetInt32(2);
                    packageCarrierPurchaseRate.GainRate = reader.GetDecimal(3);
                    packageCarrierPurchaseRate.PackagePublicRate.PublicPrice = reader.GetDecimal(4);
                }
                reader.Close();
            }
            catch (Exception) { }
            finally
            {
                cmd.Connection.Close();
            }
            return packageCarrierPurchaseRate;
        }
    }
}
