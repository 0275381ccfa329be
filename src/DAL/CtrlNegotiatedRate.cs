/*
 * Stores and reads negotiated shipping rates for corporate accounts in the NegotiatedRates table.
 * Each method builds a parameterized MySqlCommand, takes a new connection from
 * CtrlBase.GetConnection, opens it, runs one statement and closes it in finally, so calls share no
 * connection or state. Writes report success only when exactly one row is affected. Reads map
 * columns by ordinal position into NegotiatedRate objects with nested Carrier and Service values.
 * Exceptions in the try blocks are caught and dropped, so callers get false, a shorter list or a
 * default object.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DrariLix.Models;
using MySql.Data.MySqlClient;

namespace DrariLix.DAL
{
    public class CtrlNegotiatedRate
    {
        /// <summary>
        /// The stored CorporateAccountId comes from the corporateAccountId argument, not from
        /// negotiatedRates. The method returns true only when the insert reports one affected row.
        /// An exception while opening or executing leaves b false.
        /// </summary>
        public Boolean InsetNegotiatedRates(long corporateAccountId, NegotiatedRate negotiatedRates)
        {
            Boolean b = false;
            var cmd = new MySqlCommand("INSERT INTO NegotiatedRates (CorporateAccountId,CarrierId,ServiceId,FromKg,ToKg,DiscountRate,NegotiatedPrice,NumberOfPackagesFromWhichApplyPrice,NumberOfPackagesToWhichApplyPrice) VALUES (@CorporateAccountId,@CarrierId,@ServiceId,@FromKg,@ToKg,@DiscountRate,@NegotiatedPrice,@NumberOfPackagesFromWhichApplyPrice,@NumberOfPackagesToWhichApplyPrice)");
            cmd.Parameters.AddWithValue("@CorporateAccountId", corporateAccountId);
            cmd.Parameters.AddWithValue("@CarrierId", negotiatedRates.Carrier.CarrierId);
            cmd.Parameters.AddWithValue("@ServiceId", negotiatedRates.Service.ServiceId);
            cmd.Parameters.AddWithValue("@FromKg", negotiatedRates.FromKg);
            cmd.Parameters.AddWithValue("@ToKg", negotiatedRates.ToKg);
            cmd.Parameters.AddWithValue("@DiscountRate", negotiatedRates.DiscountRate);
            cmd.Parameters.AddWithValue("@NegotiatedPrice", negotiatedRates.NegotiatedPrice);
            cmd.Parameters.AddWithValue("@NumberOfPackagesFromWhichApplyPrice", negotiatedRates.NumberOfPackagesFromWhichApplyPrice);
            cmd.Parameters.AddWithValue("@NumberOfPackagesToWhichApplyPrice", negotiatedRates.NumberOfPackagesToWhichApplyPrice);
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
        /// Every column of the row whose NegotiatedRateId matches is rewritten, including
        /// CorporateAccountId, so passing another account id moves the rate to that account. When
        /// no row has that id, zero rows are affected and the method returns false.
        /// </summary>
        public Boolean UpdateNegotiatedRates(long corporateAccountId, NegotiatedRate negotiatedRates)
        {
            Boolean b = false;
            var cmd = new MySqlCommand("UPDATE NegotiatedRates SET CorporateAccountId=@CorporateAccountId,CarrierId=@CarrierId,ServiceId=@ServiceId,FromKg=@FromKg,ToKg=@ToKg,DiscountRate=@DiscountRate,NegotiatedPrice=@NegotiatedPrice,NumberOfPackagesFromWhichApplyPrice=@NumberOfPackagesFromWhichApplyPrice,NumberOfPackagesToWhichApplyPrice=@NumberOfPackagesToWhichApplyPrice WHERE NegotiatedRateId=@NegotiatedRateId");
            // Parameters are bound by name, so adding @NegotiatedRateId first does not have to
            // match its place in the SQL text.
            cmd.Parameters.AddWithValue("@NegotiatedRateId", negotiatedRates.NegotiatedRateId);
            cmd.Parameters.AddWithValue("@CorporateAccountId", corporateAccountId);
            cmd.Parameters.AddWithValue("@CarrierId", negotiatedRates.Carrier.CarrierId);
            cmd.Parameters.AddWithValue("@ServiceId", negotiatedRates.Service.ServiceId);
            cmd.Parameters.AddWithValue("@FromKg", negotiatedRates.FromKg);
            cmd.Parameters.AddWithValue("@ToKg", negotiatedRates.ToKg);
            cmd.Parameters.AddWithValue("@DiscountRate", negotiatedRates.DiscountRate);
            cmd.Parameters.AddWithValue("@NegotiatedPrice", negotiatedRates.NegotiatedPrice);
            cmd.Parameters.AddWithValue("@NumberOfPackagesFromWhichApplyPrice", negotiatedRates.NumberOfPackagesFromWhichApplyPrice);
            cmd.Parameters.AddWithValue("@NumberOfPackagesToWhichApplyPrice", negotiatedRates.NumberOfPackagesToWhichApplyPrice);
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
        /// The comma joins act as inner joins. A rate whose service is disabled or absent from
        /// services, or whose carrier has no row in carriers, is left out of the returned list.
        /// </summary>
        public List<NegotiatedRate> GetNegotiatedRatesByCorporateAccountId(long corporateAccountId)
        {
            List<NegotiatedRate> negotiatedRates = new List<NegotiatedRate>();
            // The column order of this SELECT fixes the ordinals read below: 0 is
            // NegotiatedRateId, 2 is CarrierName, 10 is TaxRate and 11 is ServiceName. Adding or
            // reordering columns here needs the Get indexes changed to match.
            string query = "SELECT TCCP.NegotiatedRateId, TCCP.CarrierId, P.CarrierName, TCCP.ServiceId, TCCP.FromKg, TCCP.ToKg, TCCP.DiscountRate, TCCP.NegotiatedPrice, TCCP.NumberOfPackagesFromWhichApplyPrice, TCCP.NumberOfPackagesToWhichApplyPrice, CS.TaxRate, CS.ServiceName FROM negotiatedRates TCCP, services CS, carriers P WHERE TCCP.ServiceId = CS.ServiceId AND CS.Enabled = true AND TCCP.CarrierId = P.CarrierId AND TCCP.CorporateAccountId = @CorporateAccountId";

            var cmd = new MySqlCommand(query);
            cmd.Parameters.AddWithValue("@CorporateAccountId", corporateAccountId);
            cmd.Connection = CtrlBase.GetConnection();
            try
            {
                cmd.Connection.Open();
                using (var reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        NegotiatedRate negotiatedRate = new NegotiatedRate();
                        negotiatedRate.NegotiatedRateId = reader.GetInt64(0);
                        negotiatedRate.Carrier.CarrierId = reader.GetInt32(1);
                        negotiatedRate.Carrier.CarrierName = reader.GetString(2);
                        negotiatedRate.Service.ServiceId = reader.GetInt32(3);
                        negotiatedRate.FromKg = reader.GetDecimal(4);
                        negotiatedRate.ToKg = reader.GetDecimal(5);
                        negotiatedRate.DiscountRate = reader.GetDecimal(6);
                        negotiatedRate.NegotiatedPrice = reader.GetDecimal(7);
                        negotiatedRate.NumberOfPackagesFromWhichApplyPrice = reader.GetInt32(8);
                        negotiatedRate.NumberOfPackagesToWhichApplyPrice = reader.GetInt32(9);
                        negotiatedRate.Service.TaxRate = reader.GetDecimal(10);
                        negotiatedRate.Service.ServiceName = reader.GetString(11);
                        // A row is added only after all its fields are set. If a Get call throws
                        // partway, for example on a NULL value, the catch ends reading and the
                        // list keeps only the earlier rows.
                        negotiatedRates.Add(negotiatedRate);
                    }
                }
            }
            catch (Exception) { }
            finally
            {
                cmd.Connection.Close();
            }
            return negotiatedRates;
        }

        /// <summary>
        /// Finds the rate band that covers one shipment for the given account, carrier and enabled
        /// service. The weight must lie within FromKg..ToKg and the package count within the
        /// package bounds, inclusive at both ends. For example, 2.5 kg with 3 packages matches a
        /// 0–5 kg, 1–5 package row, while 5 kg matches both a 0–5 and a 5–10 kg row.
        /// </summary>
        public NegotiatedRate GetNegotiatedRates(long corporateAccountId, int carrierId, int serviceId, decimal weight,
            int totalNumberOfPackages) 
        {
            // The object is created before the query, so a miss or a swallowed error returns it
            // with NegotiatedRate's default field values instead of null.
            NegotiatedRate negotiatedRate = new NegotiatedRate();
            string query = "SELECT TCCP.NegotiatedRateId, TCCP.CarrierId, TCCP.ServiceId, TCCP.FromKg, TCCP.ToKg, TCCP.DiscountRate, TCCP.NegotiatedPrice, TCCP.NumberOfPackagesFromWhichApplyPrice, TCCP.NumberOfPackagesToWhichApplyPrice, CS.TaxRate FROM  negotiatedRates TCCP, services CS WHERE TCCP.ServiceId = CS.ServiceId AND CS.Enabled = true AND TCCP.FromKg <= @Peso AND TCCP.ToKg >= @Peso AND TCCP.NumberOfPackagesFromWhichApplyPrice <= @CantidadTotalDePaquetes AND TCCP.NumberOfPackagesToWhichApplyPrice >= @CantidadTotalDePaquetes AND TCCP.ServiceId = @ServiceId AND TCCP.CarrierId = @CarrierId AND TCCP.CorporateAccountId = @CorporateAccountId";

            var cmd = new MySqlCommand(query);
            cmd.Parameters.AddWithValue("@ServiceId", serviceId);
            cmd.Parameters.AddWithValue("@CarrierId", carrierId);
            // @Peso and @CantidadTotalDePaquetes each appear twice in the WHERE clause, and one
            // bound value serves both comparisons.
            cmd.Parameters.AddWithValue("@Peso", weight);
            cmd.Parameters.AddWithValue("@CantidadTotalDePaquetes", totalNumberOfPackages);
            cmd.Parameters.AddWithValue("@CorporateAccountId", corporateAccountId);

            cmd.Connection = CtrlBase.GetConnection();
            try
            {
                cmd.Connection.Open();
                using (var reader = cmd.ExecuteReader())
                {
                    // Each row overwrites the same object, so when bands overlap the last row read
                    // wins. The query has no ORDER BY, so the database decides which row that is.
                    while (reader.Read())
                    {
                        negotiatedRate.NegotiatedRateId = reader.GetInt64(0);
                        negotiatedRate.Carrier.CarrierId = reader.GetInt32(1);
                        negotiatedRate.Service.ServiceId = reader.GetInt32(2);
                        negotiatedRate.FromKg = reader.GetDecimal(3);
                        negotiatedRate.ToKg = reader.GetDecimal(4);
                        negotiatedRate.DiscountRate = reader.GetDecimal(5);
                        negotiatedRate.NegotiatedPrice = reader.GetDecimal(6);
                        negotiatedRate.NumberOfPackagesFromWhichApplyPrice = reader.GetInt32(7);
                        negotiatedRate.NumberOfPackagesToWhichApplyPrice = reader.GetInt32(8);
                        // CarrierName and ServiceName are not selected here, so they stay unset on
                        // the returned object.
                        negotiatedRate.Service.TaxRate = reader.GetDecimal(9);
                    }
                }
            }
            catch (Exception) { }
            finally
            {
                cmd.Connection.Close();
            }
            return negotiatedRate;
        }
    }
}
