/*
 * Stores carrier coverage rows in the Coverages table and turns the coverage of one carrier at one
 * destination zip code into a list of service offers with an estimated delivery date. Each method
 * takes a connection from CtrlBase.GetConnection, opens it, runs one parameterized command and
 * closes it in a finally block. The instance holds no state between calls. Database errors inside
 * the try are swallowed, so they show up only as false or as an empty or shortened list.
 */
using DrariLix.Models;
using DrariLix.Utilities;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;

namespace DrariLix.DAL
{
    public class CtrlCoverage
    {

        /// <summary>
        /// Reads the ids from the nested Carrier and Service and the zip code from Location, so all
        /// three must be set. Parameters are built before the try, so a null one throws to the
        /// caller instead of returning false. Returns true only when the server reports exactly one
        /// inserted row.
        /// </summary>
        public bool InsertCobertura(Coverage coverage)
        {
            bool insertado = false;

            MySqlCommand comando = new MySqlCommand("INSERT INTO Coverages (CarrierId,ServiceId,DestinationZipCode,HoursInTransit,DeliveryDeadlineHour,HasExtendedAreaSurcharge) VALUES (@CarrierId,@ServiceId,@DestinationZipCode,@HoursInTransit,@DeliveryDeadlineHour,@HasExtendedAreaSurcharge)");
            comando.Parameters.AddWithValue("@CoverageId", coverage.CoverageId);
            comando.Parameters.AddWithValue("@CarrierId", coverage.Carrier.CarrierId);
            comando.Parameters.AddWithValue("@ServiceId", coverage.Service.ServiceId);
            comando.Parameters.AddWithValue("@DestinationZipCode", coverage.Location.ZipCode);
            comando.Parameters.AddWithValue("@HoursInTransit", coverage.HoursInTransit);
            comando.Parameters.AddWithValue("@DeliveryDeadlineHour", coverage.DeliveryDeadlineHour);
            comando.Parameters.AddWithValue("@HasExtendedAreaSurcharge", coverage.HasExtendedAreaSurcharge);
            comando.Connection = CtrlBase.GetConnection();

            try
            {
                comando.Connection.Open();
                insertado = (comando.ExecuteNonQuery() == 1);
            }
            catch (Exception ex)
            {
            }
            finally
            {
                // Runs whether the open, the insert or nothing failed, so the connection is closed
                // on every path that reaches the try.
                comando.Connection.Close();
            }
            return insertado;
        }

        /// <summary>
        /// Rewrites every column of the row whose CoverageId matches. An unknown id affects zero
        /// rows and returns false, the same result as a failed command.
        /// </summary>
        public bool UpdateCobertura(Coverage coverage)
        {
            bool actualizado = false;

            MySqlCommand comando = new MySqlCommand("UPDATE Coverages SET CarrierId=@CarrierId,ServiceId=@ServiceId,DestinationZipCode=@DestinationZipCode, HoursInTransit=@HoursInTransit,DeliveryDeadlineHour=@DeliveryDeadlineHour, HasExtendedAreaSurcharge=@HasExtendedAreaSurcharge WHERE CoverageId=@CoverageId");
            comando.Parameters.AddWithValue("@CoverageId", coverage.CoverageId);
            comando.Parameters.AddWithValue("@CarrierId", coverage.Carrier.CarrierId);
            comando.Parameters.AddWithValue("@ServiceId", coverage.Service.ServiceId);
            comando.Parameters.AddWithValue("@DestinationZipCode", coverage.Location.ZipCode);
            comando.Parameters.AddWithValue("@HoursInTransit", coverage.HoursInTransit);
            comando.Parameters.AddWithValue("@DeliveryDeadlineHour", coverage.DeliveryDeadlineHour);
            comando.Parameters.AddWithValue("@HasExtendedAreaSurcharge", coverage.HasExtendedAreaSurcharge);
            comando.Connection = CtrlBase.GetConnection();

            try
            {
                comando.Connection.Open();
                actualizado = (comando.ExecuteNonQuery() == 1);
            }
            catch (Exception)
            {
            }
            finally
            {
                comando.Connection.Close();
            }
            return actualizado;
        }

        /// <summary>
        /// Builds one Service for each coverage row that matches carrier.CarrierId and
        /// contact.ZipCode, filled with the carrier's data and a formatted delivery estimate. No
        /// match gives an empty list, and an error partway returns the rows built so far.
        /// </summary>
        public List<Service> GetServicesByZipCodeAndCarrier(Contact contact, Carrier carrier)
        {
            // CO.CoverageId = 0
            // CA.CarrierId = 1
            // CA.CarrierName = 2
            // CA.CarrierTaxpayerId = 3
            // CA.ContactName = 4
            // CA.Phone = 5
            // CA.Ext = 6
            // CA.WebPage = 7
            // CA.Email = 8
            // CA.Enabled = 9
            // SE.serviceId  = 10
            // SE.ServiceName = 11
            // SE.Unit = 12
            // SE.PublicPrice = 13
            // SE.TaxRate = 14
            // SE.IsValueAddedService = 15
            // SE.Enabled = 16
            // CO.DestinationZipCode = 17
            // CO.HoursInTransit = 18
            // CO.DeliveryDeadlineHour = 19
            // CO.HasExtendedAreaSurcharge = 20
            // CO.Zone = 21

            List<Service> lista = new List<Service>();

            // The join is done in the WHERE clause. The reader below takes columns by the
            // positions listed above, so adding or moving a selected column means renumbering
            // every GetX call that follows it.
            MySqlCommand comando = new MySqlCommand("SELECT CO.CoverageId, CA.CarrierId, CA.CarrierName, CA.CarrierTaxpayerId, CA.ContactName, CA.Phone, CA.Ext, CA.WebPage, CA.Email, CA.Enabled, SE.ServiceId, SE.ServiceName, SE.Unit, SE.PublicPrice, SE.TaxRate, SE.IsValueAddedService, SE.Enabled, CO.DestinationZipCode, CO.HoursInTransit, CO.DeliveryDeadlineHour, CO.HasExtendedAreaSurcharge, CO.Zone" +
                                                    " FROM Coverages CO, Carriers CA, Services SE" +
                                                    " WHERE CO.CarrierId = CA.CarrierId AND CO.ServiceId = SE.ServiceId AND CO.CarrierId = @CarrierId AND CO.DestinationZipCode = @DestinationZipCode");

            comando.Connection = CtrlBase.GetConnection();
            comando.Parameters.AddWithValue("@CarrierId", carrier.CarrierId);
            comando.Parameters.AddWithValue("@DestinationZipCode", contact.ZipCode);

            try
            {
                comando.Connection.Open();
                MySqlDataReader reader = comando.ExecuteReader();

                while (reader.Read())
                {
                    // Writes go straight into nuevoObeto.Carrier, so a new Service must already
                    // hold a Carrier instance.
                    Service nuevoObeto = new Service();
                    nuevoObeto.Carrier.CarrierId = reader.GetInt32(1);
                    nuevoObeto.Carrier.CarrierName = reader.GetString(2);
                    nuevoObeto.Carrier.CarrierTaxpayerId = reader.GetString(3);
                    nuevoObeto.Carrier.ContactName = reader.GetString(4);
                    nuevoObeto.Carrier.Phone = reader.GetString(5);
                    nuevoObeto.Carrier.Ext = reader.GetString(6);
                    nuevoObeto.Carrier.WebPage = reader.GetString(7);
                    nuevoObeto.Carrier.Email = reader.GetString(8);
                    nuevoObeto.Carrier.Enabled = reader.GetBoolean(9);
                    nuevoObeto.ServiceId = reader.GetInt32(10);
                    nuevoObeto.ServiceName = reader.GetString(11);
                    nuevoObeto.Unit = reader.GetString(12);
                    nuevoObeto.PublicPrice = reader.GetDecimal(13);
                    nuevoObeto.TaxRate = reader.GetDecimal(14);
                    nuevoObeto.IsValueAddedService = reader.GetBoolean(15);
                    nuevoObeto.Enabled = reader.GetBoolean(16);

                    // Whole days come from integer division, so 36 hours gives 1 day and 23 hours
                    // gives 0. That count, starting from the current moment, is what AddWorkdays
                    // receives.
                    Int32 HoursInTransit = reader.GetInt32(18);
                    DateTime estimatedDeliveryDate = Utilities.GlobalUtility.AddWorkdays(DateTime.Now, HoursInTransit / 24);

                    // Keeps only the calendar date of that result and adds the deadline time of
                    // day. For example, the 10th plus 18:00:00 gives the 10th at 18:00.
                    estimatedDeliveryDate = estimatedDeliveryDate.Date + reader.GetTimeSpan(19);
                    // Uses a 12-hour clock with the current culture's AM/PM designator, so 18:00
                    // prints as 06:00:00 followed by the PM designator, with the day before the
                    // month.
                    nuevoObeto.EstimatedDeliveryDate = String.Format("{0:dd/MM/yyyy hh:mm:ss tt}", estimatedDeliveryDate);

                    // The HasExtendedAreaSurcharge column fills the property IsExtendedArea.
                    nuevoObeto.IsExtendedArea = reader.GetBoolean(20);
                    nuevoObeto.Zone = reader.GetString(21);
                    lista.Add(nuevoObeto);
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                comando.Connection.Close();
            }
            return lista;
        }

    }
}
