/*
 * Stores and reads public package rates in PackagePublicRates; each rate is a weight band for a
 * service with a public price. Every method opens its own connection from CtrlBase.GetConnection
 * and closes it in finally. The reads join services to keep only enabled services and to copy each
 * service's TaxRate onto the rate. The weight lookup has no catch block, so its database errors
 * reach the caller; the other methods drop errors and return false or a shorter list.
 */
using System;
using System.Collections.Generic;
using MySql.Data.MySqlClient;
using DrariLix.Models;

namespace DrariLix.DAL
{
    public class CtrlPackagePublicRate
    {
        /// <summary>
        /// Returns true when exactly one row is inserted. The new PackagePublicRateId is not read
        /// back onto packagePublicRates.
        /// </summary>
        public bool InsertTarifasMostradorPaquetes(PackagePublicRate packagePublicRates)
        {
            bool b = false;
            var cmd = new MySqlCommand("INSERT INTO PackagePublicRates (ServiceId,FromKg,ToKg,PublicPrice) VALUES (@ServiceId,@FromKg,@ToKg,@PublicPrice)");
            cmd.Parameters.AddWithValue("@ServiceId", packagePublicRates.Service.ServiceId);
            cmd.Parameters.AddWithValue("@FromKg", packagePublicRates.FromKg);
            cmd.Parameters.AddWithValue("@ToKg", packagePublicRates.ToKg);
            cmd.Parameters.AddWithValue("@PublicPrice", packagePublicRates.PublicPrice);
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
        /// Matches on PackagePublicRateId and can move the band to another service or weight range.
        /// Zero matched rows return false.
        /// </summary>
        public bool UpdateTarifasMostradorPaquetes(PackagePublicRate packagePublicRates)
        {
            bool b = false;
            var cmd = new MySqlCommand("UPDATE PackagePublicRates SET ServiceId=@ServiceId,FromKg=@FromKg,ToKg=@ToKg,PublicPrice=@PublicPrice WHERE PackagePublicRateId=@PackagePublicRateId");
            cmd.Parameters.AddWithValue("@PackagePublicRateId", packagePublicRates.PackagePublicRateId);
            cmd.Parameters.AddWithValue("@ServiceId", packagePublicRates.Service.ServiceId);
            cmd.Parameters.AddWithValue("@FromKg", packagePublicRates.FromKg);
            cmd.Parameters.AddWithValue("@ToKg", packagePublicRates.ToKg);
            cmd.Parameters.AddWithValue("@PublicPrice", packagePublicRates.PublicPrice);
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

        public List<PackagePublicRate> GetTarifasMostradorPaquetes()
        {
            var packagePublicRates = new List<PackagePublicRate>();
            // tmp.* comes before cs.TaxRate, so the reads below need PackagePublicRates to keep
            // five columns in the order id, ServiceId, FromKg, ToKg, PublicPrice for TaxRate to
            // land at ordinal 5.
            var cmd = new MySqlCommand("SELECT tmp.*, cs.TaxRate FROM PackagePublicRates tmp, services cs WHERE tmp.ServiceId = cs.ServiceId AND cs.Enabled = true");
            cmd.Connection = CtrlBase.GetConnection();
            try
            {
                cmd.Connection.Open();
                var reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    PackagePublicRate packagePublicRate = new PackagePublicRate();
                    packagePublicRate.PackagePublicRateId = reader.GetInt32(0);
                    packagePublicRate.Service.ServiceId = reader.GetInt32(1);
                    packagePublicRate.FromKg = reader.GetDouble(2);
                    packagePublicRate.ToKg = reader.GetDouble(3);
                    packagePublicRate.PublicPrice = reader.GetDecimal(4);
                    packagePublicRate.Service.TaxRate = reader.GetDecimal(5);
                    packagePublicRates.Add(packagePublicRate);
                }
                reader.Close();
            }
            catch (Exception) { }
            finally
            {
                cmd.Connection.Close();
            }
            return packagePublicRates;
        }

        /// <summary>
        /// Picks the band whose FromKg..ToKg contains peso, inclusive at both ends, for an enabled
        /// service. For example, peso 3 matches a 1–5 band, while peso 5 matches both a 1–5 and a
        /// 5–10 band; then the last row read wins, because each row overwrites the same object.
        /// </summary>
        public PackagePublicRate GetTarifasMostradorPaquetesByIdCatServAndPeso(int idServicio, decimal peso)
        {
            // When no band matches, this default object is returned, not null.
            PackagePublicRate packagePublicRate = new PackagePublicRate();
            var cmd = new MySqlCommand("SELECT tmp.*, cs.TaxRate FROM PackagePublicRates tmp, services cs WHERE tmp.ServiceId = cs.ServiceId AND cs.Enabled = true AND tmp.FromKg <= @Peso AND tmp.ToKg >= @Peso AND tmp.ServiceId = @ServiceId");
            cmd.Parameters.AddWithValue("@ServiceId", idServicio);
            cmd.Parameters.AddWithValue("@Peso", peso);

            cmd.Connection = CtrlBase.GetConnection();
            try
            {
                cmd.Connection.Open();
                var reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    packagePublicRate.PackagePublicRateId = reader.GetInt32(0);
                    packagePublicRate.Service.ServiceId = reader.GetInt32(1);
                    packagePublicRate.FromKg = reader.GetDouble(2);
                    packagePublicRate.ToKg = reader.GetDouble(3);
                    packagePublicRate.PublicPrice = reader.GetDecimal(4);
                    packagePublicRate.Service.TaxRate = reader.GetDecimal(5);
                }
                reader.Close();
            }
            finally
            {
                // With no catch here, an exception from Open or the reader propagates to the
                // caller after this finally closes the connection.
                cmd.Connection.Close();
            }
            return packagePublicRate;
        }
    }
}
