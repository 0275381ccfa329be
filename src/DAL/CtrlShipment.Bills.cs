/*
 * Builds lists of shipments linked to a bill through the shipmentsofbills table, in two shapes.
 * The first is a summary with sender, recipient, billed amount and package count. The second is a
 * detailed list that pairs shipments with their packages and value-added services. Both methods
 * take a connection from CtrlBase.GetConnection, read rows by fixed column position into new
 * Models.Shipment objects, and close the connection in finally. Errors are rethrown to the caller
 * rather than swallowed. The detailed method runs two queries one after the other on one shared
 * connection and appends both result sets to a single flat list.
 */
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Data.Common;
using System.Net.Mail;
using System.Drawing.Imaging;
using System.Drawing.Printing;

using HtmlAgilityPack;
using ExcelDataReader;
using DrariLix.Models;

namespace DrariLix.DAL
{
    public partial class CtrlShipment
    {
        //Este método devuelve el listado de envíos vinculados con un id de factura
        public List<Models.Shipment> GetShipmentsSummaryByBillId(long billId)
        {
            // Returns one Shipment per row of shipmentsofbills for the bill; on any failure the
            // exception is passed on to the caller after the connection is closed.
            List<Models.Shipment> shipments = new List<Models.Shipment>();
            //Consulta para obtener el listado de envíos vinculados con un id de factura
            MySqlCommand mySqlCommand = new MySqlCommand("SELECT E.ShipmentId, E.UserName, E.SenderId, E.RecipientId, E.ShipmentDate, (IFNULL(P.SumOfPackagesPublicPrice, 0) + IFNULL(V.SumOfServicesPublicPrice, 0)) as TotalAmount, E.PaidAmount, E.MethodOfPayment, E.HasInvoiceIssued, E.Notes, E.Enabled, S.SenderId, S.ContactName, S.Company, S.GovernmentId, S.TaxpayerId, S.StreetLine1, S.StreetLine2, S.ZipCode, S.City, S.County, S.State, S.Country, S.Phone1, S.Ext1, S.Phone2, S.Ext2, S.MobilePhone, S.Email, S.Notes, S.Enabled, R.RecipientId, R.ContactName, R.Company, R.StreetLine1, R.StreetLine2, R.ZipCode, R.City, R.County, R.State, R.Country, R.Phone1, R.Ext1, R.Phone2, R.Ext2, R.MobilePhone, R.Email, R.Notes, R.Enabled, E.SubaccountId, SB.TotalAmountBilled, SB.CurrencyBilled, (SELECT COUNT(*) FROM Packages P WHERE P.ShipmentId = E.ShipmentId) Packages FROM shipments E LEFT JOIN(" +
                                                                                                                                                                                                                         "SELECT ShipmentId, COALESCE(SUM(PublicPrice), 0) as SumOfPackagesPublicPrice " +
                                                                                                                                                                                                                         "FROM Packages " +
                                                                                                                                                                                                                         "GROUP BY ShipmentId " +
                                                                                                                                                                                                                     ") P ON E.ShipmentId = P.ShipmentId LEFT JOIN(" +
                                                                                                                                                                                                                         "SELECT ShipmentId, COALESCE(SUM((PublicPrice * Quantity)), 0) as SumOfServicesPublicPrice " +
                                                                                                                                                                                                                         "FROM Valueaddedservices " +
                                                                                                                                                                                                                         "GROUP BY ShipmentId " +
                                                                                                                                                                                                                     ") V ON E.ShipmentId = V.ShipmentId LEFT JOIN Senders S ON E.SenderId = S.SenderId LEFT JOIN Recipients R ON E.RecipientId = R.RecipientId LEFT JOIN shipmentsofbills SB ON SB.ShipmentId = E.ShipmentId WHERE SB.BillId = @BillId");
            // The query sums PublicPrice of the shipment's packages and PublicPrice times Quantity
            // of its value-added services, each grouped per shipment and IFNULLed to 0. For
            // example, packages at 100 and 50 plus a service at 20 × 2 give 190 in column 5.
            // Although the join to shipmentsofbills is written as a LEFT JOIN, the WHERE on
            // SB.BillId keeps only shipments that have a link row for this bill.
            mySqlCommand.Parameters.AddWithValue("@BillId", billId);
            mySqlCommand.Connection = CtrlBase.GetConnection();

            try
            {
                mySqlCommand.Connection.Open();
                using (MySqlDataReader dataReader = mySqlCommand.ExecuteReader())
                {
                    while (dataReader.Read())
                    {
                        // The nested User, Sender, Recipient, Payment and Subaccount objects are
                        // written to without being created here, so a new Shipment must already
                        // hold them.
                        Models.Shipment shipment = new Models.Shipment();
                        shipment.ShipmentId = dataReader.GetInt64(0);
                        shipment.User.UserName = dataReader.GetString(1);
                        shipment.Sender.Id = dataReader.GetInt64(2);
                        shipment.Recipient.Id = dataReader.GetInt64(3);
                        shipment.ShipmentDate = dataReader.GetDateTime(4);
                        // This computed total is replaced further down by the billed amount from
                        // column 50, so once the row is read TotalAmount carries the
                        // shipmentsofbills value, not the package and service sum.
                        shipment.Payment.TotalAmount.Amount = Math.Round(dataReader.GetDecimal(5), 2);
                        shipment.Payment.PaidAmount.Amount = Math.Round(dataReader.GetDecimal(6), 2);
                        // PaymentForm is read directly as text, unlike the invoice readers, which
                        // decode an integer through MethodOfPayment.
                        shipment.Payment.PaymentForm = dataReader.GetString(7);
                        shipment.HasInvoiceIssued = dataReader.GetBoolean(8);
                        shipment.Notes = dataReader.GetString(9);
                        shipment.Enabled = dataReader.GetBoolean(10);

                        // Senders and Recipients are LEFT JOINed, so a shipment without a matching
                        // row gives NULLs from here through column 48; the typed Get calls throw
                        // on those, which aborts the whole call.
                        shipment.Sender.Id = dataReader.GetInt64(11);
                        shipment.Sender.ContactName = dataReader.GetString(12);
                        shipment.Sender.Company = dataReader.GetString(13);
                        shipment.Sender.GovernmentId = dataReader.GetString(14);
                        shipment.Sender.TaxpayerId = dataReader.GetString(15);
                        shipment.Sender.StreetLine1 = dataReader.GetString(16);
                        shipment.Sender.StreetLine2 = dataReader.GetString(17);
                        shipment.Sender.ZipCode = dataReader.GetString(18);
                        shipment.Sender.City = dataReader.GetString(19);
                        shipment.Sender.County = dataReader.GetString(20);
                        shipment.Sender.State = dataReader.GetString(21);
                        shipment.Sender.Country = dataReader.GetString(22);
                        shipment.Sender.Phone1 = dataReader.GetString(23);
                        shipment.Sender.Ext1 = dataReader.GetString(24);
                        shipment.Sender.Phone2 = dataReader.GetString(25);
                        shipment.Sender.Ext2 = dataReader.GetString(26);
                        shipment.Sender.MobilePhone = dataReader.GetString(27);
                        shipment.Sender.Email = dataReader.GetString(28);
                        shipment.Sender.Notes = dataReader.GetString(29);
                        shipment.Sender.Enabled = dataReader.GetBoolean(30);

                        shipment.Recipient.Id = dataReader.GetInt64(31);
                        shipment.Recipient.ContactName = dataReader.GetString(32);
                        shipment.Recipient.Company = dataReader.GetString(33);
                        shipment.Recipient.StreetLine1 = dataReader.GetString(34);
                        shipment.Recipient.StreetLine2 = dataReader.GetString(35);
                        shipment.Recipient.ZipCode = dataReader.GetString(36);
                        shipment.Recipient.City = dataReader.GetString(37);
                        shipment.Recipient.County = dataReader.GetString(38);
                        shipment.Recipient.State = dataReader.GetString(39);
                        shipment.Recipient.Country = dataReader.GetString(40);
                        shipment.Recipient.Phone1 = dataReader.GetString(41);
                        shipment.Recipient.Ext1 = dataReader.GetString(42);
                        shipment.Recipient.Phone2 = dataReader.GetString(43);
                        shipment.Recipient.Ext2 = dataReader.GetString(44);
                        shipment.Recipient.MobilePhone = dataReader.GetString(45);
                        shipment.Recipient.Email = dataReader.GetString(46);
                        shipment.Recipient.Notes = dataReader.GetString(47);
                        shipment.Recipient.Enabled = dataReader.GetBoolean(48);

                        // Only the subaccount id is filled; no other Subaccount field is set by
                        // this query.
                        shipment.Subaccount.SubaccountId = dataReader.GetInt64(49);

                        //Asignamos el monto de la factura
                        shipment.Payment.TotalAmount.Amount = Math.Round(dataReader.GetDecimal(50), 2);
                        // The currency also comes from the shipmentsofbills row, so amount and
                        // currency both describe what was billed for this shipment.
                        shipment.Payment.TotalAmount.Currency = dataReader.GetString(51);

                        //Agregamos un paquete vacío por cada paquete del envío para conocer la cantidad de paquetes vinculados con la factura
                        for (int i = 0; i < dataReader.GetInt32(52); i++)
                        {
                            // Each placeholder is a fresh, empty Package, so only Packages.Count
                            // carries meaning: a count of 3 in column 52 yields three entries, and
                            // 0 yields none.
                            shipment.Packages.Add(new Models.Package());
                        }

                        shipments.Add(shipment);
                    }
                }
            }
            catch (Exception ex)
            {
                // The message is captured and the exception is passed on to the caller.
                string mensajeError = ex.Message;
                throw;
            }
            finally
            {
                // Runs before the rethrown exception leaves the method as well as before a normal
                // return.
                mySqlCommand.Connection.Close();
            }

            return shipments;
        }

        //Este método devuelve el listado de envíos vinculados con un id de factura así como la lista de paquetes que contienen los envíos
        public List<Models.Shipment> GetShipmentsWithPackagesByBillId(long billId)
        {
            // The list is flat: every package row and every value-added-service row becomes its
            // own Shipment. One shipment with two packages and one service therefore appears three
            // times with the same ShipmentId. Callers that need one entry per shipment must group
            // by ShipmentId.
            List<Models.Shipment> shipments = new List<Models.Shipment>();
            //Consulta para obtener el listado de paquetes de los envíos vinculados con un id de factura junto con la información de cada envío
            MySqlCommand mySqlCommandGeneral = new MySqlCommand("SELECT EDP.PackageId, EDP.ShipmentId, EDP.ServiceId, EDP.CarrierId, EDP.TrackingNumber, EDP.Weight, EDP.Length, EDP.Height, EDP.Width, EDP.DivisionRule, EDP.Content, EDP.PurchasePrice, EDP.PublicPrice, EDP.Discount, EDP.TaxRate, EDP.DeclaredValue, EDP.Currency, EDP.IsPickedUp, EDP.IsDelivered, EDP.DeliveryDate, EDP.ReceivedBy, EDP.IsExtendedArea, EDP.DocumentedWeight, EDP.DocumentedLength, EDP.DocumentedHeight, EDP.DocumentedWidth, EDP.DocumentedDeclaredValue, EDP.DocumentedPublicPrice, EDP.Reference, P.CarrierName, C.ContactName, C.Company, D.ContactName, D.Company, D.City, D.State, D.ZipCode, E.ShipmentDate, E.Enabled, E.UserName, E.MethodOfPayment, E.HasInvoiceIssued, CS.ServiceName FROM packages EDP, carriers P, shipments E, senders C, recipients D, services CS WHERE E.ShipmentId = EDP.ShipmentId AND EDP.CarrierId = P.CarrierId AND E.SenderId = C.SenderId AND E.RecipientId = D.RecipientId AND E.Enabled = 1 AND CS.ServiceId = EDP.ServiceId AND E.ShipmentId IN" +
                                                                                                                                                                                                                                                                                            "(SELECT DISTINCT ShipmentId FROM bd_drarilix.shipmentsofbills WHERE BillId = @BillId)");

            //Consulta para obtener el listado de valores agregados de cada envío, incluidos los que están ligados sólo al envío, sin paquetes
            MySqlCommand mySqlCommandVAS = new MySqlCommand("SELECT DISTINCT E.ShipmentId, E.ShipmentDate, C.ContactName, C.Company, D.ContactName, D.Company, D.StreetLine1, D.StreetLine2, D.ZipCode, D.City, D.County, D.State, D.Country, CS.ServiceName, ESA.Quantity, ESA.PublicPrice, ESA.PurchasePrice, E.Notes, E.Enabled FROM valueAddedServices ESA, shipments E, services CS, senders C, recipients D WHERE E.ShipmentId = ESA.ShipmentId AND CS.ServiceId = ESA.ServiceId AND C.SenderId = E.SenderId AND D.RecipientId = E.RecipientId AND E.ShipmentId IN (SELECT DISTINCT ShipmentId FROM bd_drarilix.shipmentsofbills WHERE BillId = @BillId)");

            // Both queries pick shipments through the same subquery on shipmentsofbills, so both
            // must be given the same bill id.
            mySqlCommandGeneral.Parameters.AddWithValue("@BillId", billId);
            mySqlCommandVAS.Parameters.AddWithValue("@BillId", billId);

            // One connection serves both commands; it is opened once, through the general command,
            // and the VAS command runs on it while it is still open.
            MySqlConnection mySqlConnection = CtrlBase.GetConnection();

            mySqlCommandGeneral.Connection = mySqlConnection;
            mySqlCommandVAS.Connection = mySqlConnection;

            try
            {
                // The package query is an implicit inner join, so it returns only packages whose
                // shipment is enabled and has matching carrier, sender, recipient and service
                // rows.
                mySqlCommandGeneral.Connection.Open();
                // This reader must be disposed before the second ExecuteReader, because a MySQL
                // connection allows only one open data reader at a time; the using block ensures
                // that order.
                using (MySqlDataReader dataReader = mySqlCommandGeneral.ExecuteReader())
                {
                    while (dataReader.Read())
                    {
                        Models.Shipment shipment = new Models.Shipment();
                        // Column 16, the package's Currency, is applied to every money value of
                        // the package: purchase, public, declared, documented declared and
                        // documented public prices.
                        Models.Package package = new Models.Package();

                        //Asignamos el ID del paquete leído
                        package.PackageId = dataReader.GetInt64(0);

                        package.ShipmentId = dataReader.GetInt64(1);

                        //Asignamos el envío al que vamos a vincular el paquete para devolver la lista de envíos y paquetes
                        shipment.ShipmentId = dataReader.GetInt64(1);

                        //Asignamos el servicio
                        package.Service.ServiceId = dataReader.GetInt32(2);

                        //Asignamos la paquetería
                        package.Service.Carrier.CarrierId = dataReader.GetInt32(3);

                        //Asignamos la información del paquete
                        package.TrackingNumber = dataReader.GetString(4);
                        package.Weight = dataReader.GetDecimal(5);
                        package.Length = dataReader.GetDecimal(6);
                        package.Height = dataReader.GetDecimal(7);
                        package.Width = dataReader.GetDecimal(8);
                        package.DivisionRule = (int)dataReader.GetInt32(9);
                        package.Content = dataReader.GetString(10);
                        package.PurchasePrice.Amount = dataReader.GetDecimal(11);
                        package.PurchasePrice.Currency = dataReader.GetString(16);
                        package.PublicPrice.Amount = dataReader.GetDecimal(12);
                        package.PublicPrice.Currency = dataReader.GetString(16);
                        package.Discount = dataReader.GetDecimal(13);
                        package.TaxRate = dataReader.GetDecimal(14);
                        package.DeclaredValue.Amount = dataReader.GetDecimal(15);
                        package.DeclaredValue.Currency = dataReader.GetString(16);
                        package.IsPickedUp = dataReader.GetBoolean(17);
                        package.IsDelivered = dataReader.GetBoolean(18);
                        package.DeliveryDate = dataReader.GetDateTime(19);
                        package.ReceivedBy = dataReader.GetString(20);
                        package.IsExtendedArea = dataReader.GetBoolean(21);
                        package.DocumentedWeight = dataReader.GetDecimal(22);
                        package.DocumentedLength = dataReader.GetDecimal(23);
                        package.DocumentedHeight = dataReader.GetDecimal(24);
                        package.DocumentedWidth = dataReader.GetDecimal(25);
                        package.DocumentedDeclaredValue.Amount = dataReader.GetDecimal(26);
                        package.DocumentedDeclaredValue.Currency = dataReader.GetString(16);
                        package.DocumentedPublicPrice.Amount = dataReader.GetDecimal(27);
                        package.DocumentedPublicPrice.Currency = dataReader.GetString(16);
                        package.Reference = dataReader.GetString(28);
                        package.Service.Carrier.CarrierName = dataReader.GetString(29);
                        // Only names, company, city, state and zip are filled for sender and
                        // recipient; their ids and full addresses are not read by this query.
                        shipment.Sender.ContactName = dataReader.GetString(30);
                        shipment.Sender.Company = dataReader.GetString(31);
                        shipment.Recipient.ContactName = dataReader.GetString(32);
                        shipment.Recipient.Company = dataReader.GetString(33);
                        shipment.Recipient.City = dataReader.GetString(34);
                        shipment.Recipient.State = dataReader.GetString(35);
                        shipment.Recipient.ZipCode = dataReader.GetString(36);
                        shipment.ShipmentDate = dataReader.GetDateTime(37);
                        shipment.Enabled = dataReader.GetBoolean(38);
                        shipment.User.UserName = dataReader.GetString(39);
                        shipment.Payment.PaymentForm = dataReader.GetString(40);
                        shipment.HasInvoiceIssued = dataReader.GetBoolean(41);
                        //Aignamos el nombre del servicio al que pertenece el paquete
                        package.Service.ServiceName = dataReader.GetString(42);

                        //Al final agregamos el paquete a su respectivo envío y este envío a la lista general
                        shipment.Packages.Add(package);
                        // Added in reader order with no merging, so entries for the same
                        // ShipmentId are not combined.
                        shipments.Add(shipment);

                    }
                }

                //Ejecutamos la consulta para el listado de valores agregados para envíos
                using (MySqlDataReader dataReader = mySqlCommandVAS.ExecuteReader())
                {
                    // Unlike the package query, this one does not filter on E.Enabled; the
                    // shipment's Enabled flag is read from column 18 instead.
                    while (dataReader.Read())
                    {
                        //Asignamos los valores del valor agregado
                        Models.Shipment shipment = new Models.Shipment();
                        // Here the service name and the prices are plain values on
                        // ValueAddedService, with prices rounded to two places by banker's
                        // rounding, e.g. 12.345 becomes 12.34.
                        Models.ValueAddedService valueAddedService = new Models.ValueAddedService();
                        valueAddedService.ShipmentId = dataReader.GetInt64(0);
                        shipment.ShipmentId = dataReader.GetInt64(0);
                        shipment.ShipmentDate = dataReader.GetDateTime(1);
                        shipment.Sender.ContactName = dataReader.GetString(2);
                        shipment.Sender.Company = dataReader.GetString(3);
                        shipment.Recipient.ContactName = dataReader.GetString(4);
                        shipment.Recipient.Company = dataReader.GetString(5);
                        shipment.Recipient.StreetLine1 = dataReader.GetString(6);
                        shipment.Recipient.StreetLine2 = dataReader.GetString(7);
                        shipment.Recipient.ZipCode = dataReader.GetString(8);
                        shipment.Recipient.City = dataReader.GetString(9);
                        shipment.Recipient.County = dataReader.GetString(10);
                        shipment.Recipient.State = dataReader.GetString(11);
                        shipment.Recipient.Country = dataReader.GetString(12);
                        valueAddedService.ServiceName = dataReader.GetString(13);
                        valueAddedService.Quantity = dataReader.GetInt32(14);
                        valueAddedService.PublicPrice = Math.Round(dataReader.GetDecimal(15), 2);
                        valueAddedService.PurchasePrice = Math.Round(dataReader.GetDecimal(16), 2);
                        shipment.Notes = dataReader.GetString(17);
                        shipment.Enabled = dataReader.GetBoolean(18);

                        //Al final agregamos el valor agregado a su respectivo envío y este envío a la lista general
                        shipment.ValueAddedServices.Add(valueAddedService);
                        // These entries follow all package entries in the list, since this reader
                        // starts only after the first one finishes.
                        shipments.Add(shipment);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are passed on to the caller; no partial list is returned.
                string mensajeError = ex.Message;
                throw;
            }
            finally
            {
                // Closing through the general command closes the shared connection used by both
                // commands.
                mySqlCommandGeneral.Connection.Close();
            }

            return shipments;
        }
    }
}
