using System;
using System.Data.SqlClient;
using MySql.Data.MySqlClient;
using DrariLix.Models;


namespace DrariLix.DAL
{
    /// <summary>
    /// Data access for carrier zone prices, read from the carrierzonesprices table.
    /// </summary>
    public class CtrlCarrierZonePrice
    {
        /// <summary>
        /// Returns the cheapest row whose weight and volumetric weight limits both cover the
        /// package at the exact distance. When no row matches, an empty CarrierZonePrice with
        /// default field values comes back, never null; a failed query goes on to the caller.
        /// </summary>
        public CarrierZonePrice GetCarrierZonePrice(Carrier carrier, int distance, Package package)
        {
            CarrierZonePrice carrierZonePrice = new CarrierZonePrice();
            // ORDER BY PurchasePrice with LIMIT 1 picks the row with the lowest purchase price, so
            // the loop below runs at most once.
            MySqlCommand cmd = new MySqlCommand("SELECT * FROM carrierzonesprices WHERE CarrierId = @CarrierId AND Distance = @Distance AND MaxWeight >= @MaxWeight AND MaxVolumetricWeight >= @MaxVolumetricWeight ORDER BY PurchasePrice LIMIT 1");
            cmd.Connection = CtrlBase.GetConnection();
            cmd.Parameters.AddWithValue("@CarrierId", carrier.CarrierId);
            cmd.Parameters.AddWithValue("@Distance", distance);
            cmd.Parameters.AddWithValue("@MaxWeight", package.Weight);
            cmd.Parameters.AddWithValue("@MaxVolumetricWeight", package.VolumetricWeight);
            try
            {
                cmd.Connection.Open();
                MySqlDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    // Ordinals follow the table's column order because of SELECT *, so adding or
                    // reordering columns shifts every index.
                    carrierZonePrice.CarrierZonesPricesId = dr.GetInt64(0);
                    carrierZonePrice.CarrierId = dr.GetInt32(1);
                    carrierZonePrice.Description = dr.GetString(2);
                    carrierZonePrice.Distance = dr.GetInt32(3);
                    carrierZonePrice.PurchasePrice = dr.GetDecimal(4);
                    carrierZonePrice.PublicPrice = dr.GetDecimal(5);
                    carrierZonePrice.MaxWeight = dr.GetDecimal(6);
                    carrierZonePrice.MaxVolumetricWeight = dr.GetDecimal(7);
                }
            }
            finally
            {
                cmd.Connection.Close();
            }
            return carrierZonePrice;
        }
    }
}
