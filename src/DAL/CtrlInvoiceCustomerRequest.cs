/*
 * Stores and loads invoice customer requests in MySQL; each request is linked to a shipment and a
 * taxpayer address. Every method builds its own parameterized command and takes a connection from
 * CtrlBase.GetConnection. It opens that connection inside a try block and closes it in finally, so
 * no connection stays open between calls. The writers return true only when exactly one row was
 * affected. The readers join each request to its taxpayer address and copy the same seventeen
 * columns, by position, into the model. Exceptions raised inside the try blocks are caught and
 * discarded, so callers get false, a shorter list or an unfilled object rather than an error.
 */
using DrariLix.Models;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Text;

namespace DrariLix.DAL
{
    public class CtrlInvoiceCustomerRequest
    {
        /// <summary>
        /// Adds one request row. The database assigns InvoiceCustomerRequestId, because the INSERT
        /// does not supply it, and the id is not read back into the object. Shipment and Taxpayer
        /// must be non-null: the parameters are read before the try block, so a null there throws
        /// straight to the caller.
        /// </summary>
        public bool InsertSolicitudDeFactura(InvoiceCustomerRequest solicituddefactura)
        {
            bool res = false;
            MySqlCommand cmd = new MySqlCommand("INSERT INTO InvoiceCustomerRequests (ShipmentId,TaxpayerAddressId,RequestDate,Status) VALUES (@ShipmentId,@TaxpayerAddressId,@RequestDate,@Status)");
            cmd.Parameters.AddWithValue("@ShipmentId", solicituddefactura.Shipment.ShipmentId);
            cmd.Parameters.AddWithValue("@RequestDate", solicituddefactura.RequestDate);
            cmd.Parameters.AddWithValue("@TaxpayerAddressId", solicituddefactura.Taxpayer.Id);
            cmd.Parameters.AddWithValue("@Status", solicituddefactura.Status);

            // The connection is set here and opened only inside the try block, so a failure to
            // open is caught like any other error.
            cmd.Connection = CtrlBase.GetConnection();

            try
            {
                cmd.Connection.Open();
                // An affected-row count of one means success. Zero rows, or any caught exception,
                // leaves res false.
                res = (cmd.ExecuteNonQuery() == 1);
            }
            catch (Exception ex) { }
            finally
            {
                // Close runs even when Open or the query failed.
                cmd.Connection.Close();
            }

            return res;
        }
        /// <summary>
        /// Rewrites every column of the row whose InvoiceCustomerRequestId matches. The call
        /// returns false when that id does not exist, because no row is affected.
        /// </summary>
        public bool UpdateSolicitudDeFactura(InvoiceCustomerRequest solicituddefactura)
        {
            bool res = false;
            MySqlCommand cmd = new MySqlCommand("UPDATE InvoiceCustomerRequests SET ShipmentId=@ShipmentId,RequestDate=@RequestDate,TaxpayerAddressId=@TaxpayerAddressId,Status=@Status WHERE InvoiceCustomerRequestId=@InvoiceCustomerRequestId");
            // The parameters are added by name, so their order here need not match the order of
            // the placeholders in the SQL.
            cmd.Parameters.AddWithValue("@InvoiceCustomerRequestId", solicituddefactura.InvoiceCustomerRequestId);
            cmd.Parameters.AddWithValue("@ShipmentId", solicituddefactura.Shipment.ShipmentId);
            cmd.Parameters.AddWithValue("@RequestDate", solicituddefactura.RequestDate);
            cmd.Parameters.AddWithValue("@TaxpayerAddressId", solicituddefactura.Taxpayer.Id);
            cmd.Parameters.AddWithValue("@Status", solicituddefactura.Status);

            cmd.Connection = CtrlBase.GetConnection();

            try
            {
                cmd.Connection.Open();
                res = (cmd.ExecuteNonQuery() == 1);
            }
            catch (Exception ex) { }
            finally
            {
                cmd.Connection.Close();
            }

            return res;
        }
        /// <summary>
        /// Returns all requests that have a matching taxpayer address. The implicit join drops any
        /// request whose TaxpayerAddressId has no row in taxpayerAddresses.
        /// </summary>
        public List<InvoiceCustomerRequest> GetSolicitudesDeFacturas()
        {
            List<InvoiceCustomerRequest> solicitudes = new List<InvoiceCustomerRequest>();
            MySqlCommand cmd = new MySqlCommand("SELECT SF.InvoiceCustomerRequestId, SF.ShipmentId, SF.RequestDate, SF.Status, DF.TaxpayerAddressId, DF.TaxpayerName, DF.TaxpayerId, DF.StreetLine1, DF.StreetLine2, DF.ZipCode, DF.City, DF.County, DF.State, DF.Country, DF.Phone1, DF.Ext1, DF.Email " +
                "FROM invoiceCustomerRequests SF, taxpayerAddresses DF WHERE SF.TaxpayerAddressId = DF.TaxpayerAddressId");

            cmd.Connection = CtrlBase.GetConnection();

            try
            {
                cmd.Connection.Open();
                // Disposing the reader before the finally block frees the connection so it can be
                // closed.
                using (MySqlDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // A fresh object for each row. The writes below go through Shipment and
                        // Taxpayer, so both must already be set by the constructor; otherwise the
                        // exception is caught and the list ends early.
                        InvoiceCustomerRequest solicituddefactura = new InvoiceCustomerRequest();
                        solicituddefactura.InvoiceCustomerRequestId = reader.GetInt32(0);
                        // ShipmentId is read as a 64-bit value, while the request and address ids
                        // are read as 32-bit values.
                        solicituddefactura.Shipment.ShipmentId = reader.GetInt64(1);
                        solicituddefactura.RequestDate = reader.GetDateTime(2);
                        solicituddefactura.Status = reader.GetInt32(3);
                        solicituddefactura.Taxpayer.Id = reader.GetInt32(4);
                        // TaxpayerName is stored in ContactName. Each GetString throws on a NULL
                        // column, and the catch then returns only the rows added before that one.
                        solicituddefactura.Taxpayer.ContactName = reader.GetString(5);
                        solicituddefactura.Taxpayer.TaxpayerId = reader.GetString(6);
                        solicituddefactura.Taxpayer.StreetLine1 = reader.GetString(7);
                        solicituddefactura.Taxpayer.StreetLine2 = reader.GetString(8);
                        solicituddefactura.Taxpayer.ZipCode = reader.GetString(9);
                        solicituddefactura.Taxpayer.City = reader.GetString(10);
                        solicituddefactura.Taxpayer.County = reader.GetString(11);
                        solicituddefactura.Taxpayer.State = reader.GetString(12);
                        solicituddefactura.Taxpayer.Country = reader.GetString(13);
                        solicituddefactura.Taxpayer.Phone1 = reader.GetString(14);
                        solicituddefactura.Taxpayer.Ext1 = reader.GetString(15);
                        solicituddefactura.Taxpayer.Email = reader.GetString(16);

                        solicitudes.Add(solicituddefactura);
                    }
                }
            }
            catch (Exception ex) { }
            finally
            {
                cmd.Connection.Close();
            }

            // An empty list can mean either no matching rows or a failure before the first row was
            // read.
            return solicitudes;
        }

        /// <summary>
        /// Filters the requests to one office by following each request to its shipment, then to
        /// the shipment's user, that user's employee, and the employee's office. A shipment whose
        /// user or employee has no matching row is dropped from the results.
        /// </summary>
        public List<InvoiceCustomerRequest> GetSolicitudesDeFacturasBySucursal(int officeId)
        {
            List<InvoiceCustomerRequest> solicitudes = new List<InvoiceCustomerRequest>();
            MySqlCommand cmd = new MySqlCommand("SELECT SF.InvoiceCustomerRequestId, SF.ShipmentId, SF.RequestDate, SF.Status, DF.TaxpayerAddressId, DF.TaxpayerName, DF.TaxpayerId, DF.StreetLine1, DF.StreetLine2, DF.ZipCode, DF.City, DF.County, DF.State, DF.Country, DF.Phone1, DF.Ext1, DF.Email " +
                "FROM invoiceCustomerRequests SF, taxpayerAddresses DF, Shipments E, employees EMP, users U WHERE SF.TaxpayerAddressId = DF.TaxpayerAddressId AND E.ShipmentId = SF.ShipmentId AND E.UserName = U.UserName AND U.EmployeeId = EMP.EmployeeId AND EMP.OfficeId = @OfficeId");

            // OfficeId is compared with EMP.OfficeId only. The office of the taxpayer address
            // plays no part.
            cmd.Parameters.AddWithValue("@OfficeId", officeId);
            cmd.Connection = CtrlBase.GetConnection();

            try
            {
                cmd.Connection.Open();
                using (MySqlDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        InvoiceCustomerRequest solicituddefactura = new InvoiceCustomerRequest();
                        solicituddefactura.InvoiceCustomerRequestId = reader.GetInt32(0);
                        solicituddefactura.Shipment.ShipmentId = reader.GetInt64(1);
                        solicituddefactura.RequestDate = reader.GetDateTime(2);
                        solicituddefactura.Status = reader.GetInt32(3);
                        solicituddefactura.Taxpayer.Id = reader.GetInt32(4);
                        solicituddefactura.Taxpayer.ContactName = reader.GetString(5);
                        solicituddefactura.Taxpayer.TaxpayerId = reader.GetString(6);
                        solicituddefactura.Taxpayer.StreetLine1 = reader.GetString(7);
                        solicituddefactura.Taxpayer.StreetLine2 = reader.GetString(8);
                        solicituddefactura.Taxpayer.ZipCode = reader.GetString(9);
                        solicituddefactura.Taxpayer.City = reader.GetString(10);
                        solicituddefactura.Taxpayer.County = reader.GetString(11);
                        solicituddefactura.Taxpayer.State = reader.GetString(12);
                        solicituddefactura.Taxpayer.Country = reader.GetString(13);
                        solicituddefactura.Taxpayer.Phone1 = reader.GetString(14);
                        solicituddefactura.Taxpayer.Ext1 = reader.GetString(15);
                        solicituddefactura.Taxpayer.Email = reader.GetString(16);

                        solicitudes.Add(solicituddefactura);
                    }
                }
            }
            catch (Exception ex) { }
            finally
            {
                cmd.Connection.Close();
            }

            return solicitudes;
        }
        /// <summary>
        /// Looks up the request for one shipment. The result is never null: when no row matches,
        /// the caller gets a new, unfilled object.
        /// </summary>
        public InvoiceCustomerRequest GetSolicitudDeFacturaByIdEnvio(long shipmentId)
        {
            // The object is created before the query so the method returns it whether or not a row
            // is found.
            InvoiceCustomerRequest solicituddefactura = new InvoiceCustomerRequest();
            MySqlCommand cmd = new MySqlCommand("SELECT SF.InvoiceCustomerRequestId, SF.ShipmentId, SF.RequestDate, SF.Status, DF.TaxpayerAddressId, DF.TaxpayerName, DF.TaxpayerId, DF.StreetLine1, DF.StreetLine2, DF.ZipCode, DF.City, DF.County, DF.State, DF.Country, DF.Phone1, DF.Ext1, DF.Email " +
                "FROM invoiceCustomerRequests SF, taxpayerAddresses DF WHERE SF.TaxpayerAddressId = DF.TaxpayerAddressId AND ShipmentId=@ShipmentId");
            cmd.Parameters.AddWithValue("@ShipmentId", shipmentId);

            cmd.Connection = CtrlBase.GetConnection();

            try
            {
                cmd.Connection.Open();
                using (MySqlDataReader reader = cmd.ExecuteReader())
                {
                    // All rows are written into the same object, so if a shipment has several
                    // requests, the values from the last row read are kept.
                    while (reader.Read())
                    {
                        solicituddefactura.InvoiceCustomerRequestId = reader.GetInt32(0);
                        solicituddefactura.Shipment.ShipmentId = reader.GetInt64(1);
                        solicituddefactura.RequestDate = reader.GetDateTime(2);
                        solicituddefactura.Status = reader.GetInt32(3);
                        solicituddefactura.Taxpayer.Id = reader.GetInt32(4);
                        solicituddefactura.Taxpayer.ContactName = reader.GetString(5);
                        solicituddefactura.Taxpayer.TaxpayerId = reader.GetString(6);
                        solicituddefactura.Taxpayer.StreetLine1 = reader.GetString(7);
                        solicituddefactura.Taxpayer.StreetLine2 = reader.GetString(8);
                        solicituddefactura.Taxpayer.ZipCode = reader.GetString(9);
                        solicituddefactura.Taxpayer.City = reader.GetString(10);
                        solicituddefactura.Taxpayer.County = reader.GetString(11);
                        solicituddefactura.Taxpayer.State = reader.GetString(12);
                        solicituddefactura.Taxpayer.Country = reader.GetString(13);
                        solicituddefactura.Taxpayer.Phone1 = reader.GetString(14);
                        solicituddefactura.Taxpayer.Ext1 = reader.GetString(15);
                        solicituddefactura.Taxpayer.Email = reader.GetString(16);
                    }
                }
            }
            catch (Exception ex) { }
            finally
            {
                cmd.Connection.Close();
            }

            // A failure partway through a row returns the object with only some of its fields set.
            return solicituddefactura;
        }
    }
}
