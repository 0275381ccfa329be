/*
 * Loads shipment data from a MySQL database into Shipment objects for listings and reports, with
 * one query per method. Each method builds a parameterized MySqlCommand, attaches a connection
 * from CtrlBase.GetConnection, opens it, reads the result rows by column position into new
 * Shipment objects and closes the connection in a finally block. Date filters are half-open: a row
 * matches when ShipmentDate is at or after the start and strictly before the end. Three of the
 * methods catch every exception and return the rows read so far, while GetShipmentsBySubaccountId
 * lets exceptions reach its caller.
 */
using DrariLix.Models;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Text;

namespace DrariLix.DAL
{
    public partial class CtrlShipment
    {
        /// <summary>
        /// Método para obtener los envíos de la cuenta corporativa filtrados por id de sucursal
        /// </summary>
        public List<Shipment> GetCorporateAccountShipmentsByOfficeId(int officeId, DateTime fechaInicio, DateTime fechaFin)
        {
            // Created before the query runs so the catch block can return it, empty or partly
            // filled, when anything fails.
            List<Shipment> shipments = new List<Shipment>();

            // The users and employees joins tie each shipment to the employee behind its UserName,
            // so the office filter uses the office of the user who recorded the shipment, not a
            // column of the shipment. The comma joins are inner joins, so a shipment without a
            // matching sender, recipient, user or employee row is left out. DISTINCT removes rows
            // that are identical in every selected column.
            MySql.Data.MySqlClient.MySqlCommand command = new MySql.Data.MySqlClient.MySqlCommand("" +
                "SELECT DISTINCT E.ShipmentId, E.UserName, E.SenderId, E.RecipientId, E.ShipmentDate, E.TotalAmount, " +
                "E.PaidAmount, E.MethodOfPayment, E.HasInvoiceIssued, E.Notes, E.Enabled, C.ContactName, C.Company, D.RecipientId, " +
                "D.ContactName, D.Company, D.StreetLine1, D.StreetLine2, D.ZipCode, D.City, D. County, D.State, D.Country, D.Phone1, " +
                "D.Ext1, D.Phone2, D.Ext2, D.MobilePhone, D.Email, D.Notes, D.Enabled " +
                "FROM shipments E, senders C, recipients D, users U, employees EMP " +
                "WHERE E.SenderId = C.SenderId AND E.RecipientId = D.RecipientId " +
                "AND U.UserName = E.UserName AND U.EmployeeId = EMP.EmployeeId " +
                "AND E.SubaccountId != @SubaccountId AND EMP.OfficeId = @OfficeId AND E.ShipmentDate >= @StartDate AND E.ShipmentDate < @EndDate");
            // Rows whose SubaccountId equals -1 are left out. Under SQL comparison rules, a NULL
            // SubaccountId also fails the != test, so those rows are dropped too.
            command.Parameters.AddWithValue("@SubaccountId", -1L);
            command.Parameters.AddWithValue("@OfficeId", officeId);
            // The range is half-open. To cover one whole day, pass midnight of that day as the
            // start and midnight of the following day as the end. A shipment stamped exactly at
            // the end value is excluded.
            command.Parameters.AddWithValue("@StartDate", fechaInicio);
            command.Parameters.AddWithValue("@EndDate", fechaFin);
            // The connection is attached outside the try block, but Open is inside it. A failure
            // to open is therefore caught and yields an empty list, and the finally block still
            // calls Close.
            command.Connection = CtrlBase.GetConnection();
            try
            {
                command.Connection.Open();
                // The using block disposes the reader before the finally block closes the
                // connection, so each step runs in the right order on both the normal path and the
                // error path.
                using (MySql.Data.MySqlClient.MySqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        Shipment shipment = new Shipment();
                        // Values are read by ordinal position, so the indexes must match the order
                        // of the SELECT list. Adding, removing or reordering a column means
                        // renumbering every GetXxx call after it. GetString, GetDecimal and
                        // similar calls throw on a NULL column. Here that exception is caught and
                        // ends the read early.
                        shipment.ShipmentId = reader.GetInt64(0);
                        shipment.User.UserName = reader.GetString(1);
                        shipment.Sender.Id = reader.GetInt32(2);
                        // Recipient.Id is set again from column 13 (D.RecipientId). Because the
                        // join requires E.RecipientId = D.RecipientId, both reads give the same
                        // value.
                        shipment.Recipient.Id = reader.GetInt64(3);
                        shipment.ShipmentDate = reader.GetDateTime(4);
                        // Math.Round on a decimal with two digits uses banker's rounding by
                        // default. For example, 12.345 becomes 12.34 and 12.355 becomes 12.36.
                        shipment.Payment.TotalAmount.Amount = Math.Round(reader.GetDecimal(5), 2);
                        shipment.Payment.PaidAmount.Amount = Math.Round(reader.GetDecimal(6), 2);
                        shipment.Payment.PaymentForm = reader.GetString(7);
                        shipment.HasInvoiceIssued = reader.GetBoolean(8);
                        shipment.Notes = reader.GetString(9);
                        shipment.Enabled = reader.GetBoolean(10);
                        shipment.Sender.ContactName = reader.GetString(11);
                        shipment.Sender.Company = reader.GetString(12);
                        shipment.Recipient.Id = reader.GetInt64(13);
                        shipment.Recipient.ContactName = reader.GetString(14);
                        shipment.Recipient.Company = reader.GetString(15);
                        shipment.Recipient.StreetLine1 = reader.GetString(16);
                        shipment.Recipient.StreetLine2 = reader.GetString(17);
                        shipment.Recipient.ZipCode = reader.GetString(18);
                        shipment.Recipient.City = reader.GetString(19);
                        shipment.Recipient.County = reader.GetString(20);
                        shipment.Recipient.State = reader.GetString(21);
                        shipment.Recipient.Country = reader.GetString(22);
                        shipment.Recipient.Phone1 = reader.GetString(23);
                        shipment.Recipient.Ext1 = reader.GetString(24);
                        shipment.Recipient.Phone2 = reader.GetString(25);
                        shipment.Recipient.Ext2 = reader.GetString(26);
                        shipment.Recipient.MobilePhone = reader.GetString(27);
                        shipment.Recipient.Email = reader.GetString(28);
                        shipment.Recipient.Notes = reader.GetString(29);
                        shipment.Recipient.Enabled = reader.GetBoolean(30);
                        shipments.Add(shipment);
                    }
                    // The return inside the using block still runs the reader's disposal and then
                    // the finally block's Close before control leaves the method.
                    return shipments;
                }
            }
            catch (Exception)
            {
                // Any failure while opening, executing or reading ends up here. The caller gets
                // the shipments mapped before the failure and has no way to tell a partial or
                // empty result from a real one.
                return shipments;
            }
            finally { command.Connection.Close(); }
        }
        /// <summary>
        /// Método para regresar la lista envíos de única cuenta de subsidiaria
        /// </summary>
        public List<Shipment> GetShipmentsBySubaccountId(long subaccountId)
        {
            // The method fills and returns this list only on success. Unlike the other readers, it
            // has no catch block to hand back a partial list.
            List<Shipment> shipments = new List<Shipment>();

            // Only enabled shipments of the given subaccount are returned, newest ShipmentDate
            // first. There is no date range and no DISTINCT. The inner joins drop shipments that
            // have no matching sender or recipient row.
            MySql.Data.MySqlClient.MySqlCommand command = new MySql.Data.MySqlClient.MySqlCommand("" +
                "SELECT E.ShipmentId, E.UserName, E.SenderId, E.RecipientId, E.ShipmentDate, E.TotalAmount, " +
                "E.PaidAmount, E.MethodOfPayment, E.HasInvoiceIssued, E.Notes, E.Enabled, C.ContactName, C.Company, D.RecipientId, " +
                "D.ContactName, D.Company, D.StreetLine1, D.StreetLine2, D.ZipCode, D.City, D.County, D.State, D.Country, D.Phone1, " +
                "D.Ext1, D.Phone2, D.Ext2, D.MobilePhone, D.Email, D.Notes, D.Enabled " +
                "FROM shipments E, senders C, recipients D " +
                "WHERE E.SenderId = C.SenderId AND E.RecipientId = D.RecipientId AND E.SubaccountId=@SubaccountId AND E.Enabled=true " +
                "ORDER BY E.ShipmentDate DESC");
            command.Parameters.AddWithValue("@SubaccountId", subaccountId);
            command.Connection = CtrlBase.GetConnection();
            // Without a catch block, errors from Open, ExecuteReader or any GetXxx call reach the
            // caller. The finally block still closes the connection.
            try
            {
                command.Connection.Open();
                using (MySql.Data.MySqlClient.MySqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        Shipment shipment = new Shipment();
                        // Same column layout and mapping as the office query above. Keep the two
                        // in step if the SELECT list changes.
                        shipment.ShipmentId = reader.GetInt64(0);
                        shipment.User.UserName = reader.GetString(1);
                        shipment.Sender.Id = reader.GetInt32(2);
                        shipment.Recipient.Id = reader.GetInt64(3);
                        shipment.ShipmentDate = reader.GetDateTime(4);
                        shipment.Payment.TotalAmount.Amount = Math.Round(reader.GetDecimal(5), 2);
                        shipment.Payment.PaidAmount.Amount = Math.Round(reader.GetDecimal(6), 2);
                        shipment.Payment.PaymentForm = reader.GetString(7);
                        shipment.HasInvoiceIssued = reader.GetBoolean(8);
                        shipment.Notes = reader.GetString(9);
                        shipment.Enabled = reader.GetBoolean(10);
                        shipment.Sender.ContactName = reader.GetString(11);
                        shipment.Sender.Company = reader.GetString(12);
                        shipment.Recipient.Id = reader.GetInt64(13);
                        shipment.Recipient.ContactName = reader.GetString(14);
                        shipment.Recipient.Company = reader.GetString(15);
                        shipment.Recipient.StreetLine1 = reader.GetString(16);
                        shipment.Recipient.StreetLine2 = reader.GetString(17);
                        shipment.Recipient.ZipCode = reader.GetString(18);
                        shipment.Recipient.City = reader.GetString(19);
                        shipment.Recipient.County = reader.GetString(20);
                        shipment.Recipient.State = reader.GetString(21);
                        shipment.Recipient.Country = reader.GetString(22);
                        shipment.Recipient.Phone1 = reader.GetString(23);
                        shipment.Recipient.Ext1 = reader.GetString(24);
                        shipment.Recipient.Phone2 = reader.GetString(25);
                        shipment.Recipient.Ext2 = reader.GetString(26);
                        shipment.Recipient.MobilePhone = reader.GetString(27);
                        shipment.Recipient.Email = reader.GetString(28);
                        shipment.Recipient.Notes = reader.GetString(29);
                        shipment.Recipient.Enabled = reader.GetBoolean(30);
                        shipments.Add(shipment);
                    }
                    return shipments;
                }
            }
            finally { command.Connection.Close(); }
        }
        /// <summary>
        /// Método para regresar los envíos con detalle de paquetes por rangos de fecha
        /// </summary>
        public List<Shipment> GetEnviosConDetallePaquetesOfSubcuenta(long subaccountId, bool filtrarPorFecha, bool incluirSubcuentasHermanas, DateTime fechaInicio, DateTime fechaFin)
        {
            // Returns one Shipment per package row. filtrarPorFecha selects whether the date range
            // applies. When dates are used, incluirSubcuentasHermanas widens the search to every
            // subaccount under the same corporate account.
            List<Shipment> shipments = new List<Shipment>();
            MySql.Data.MySqlClient.MySqlCommand command = null;
            // When filtrarPorFecha is false, this branch runs whatever incluirSubcuentasHermanas
            // is, and fechaInicio and fechaFin are ignored.
            if (!filtrarPorFecha)
            {
                // The query starts from packages and LEFT JOINs the rest. The WHERE test on
                // E.SubaccountId still drops packages with no shipment row. The Incidents join
                // picks the incident with the highest IncidentId for the shipment. IFNULL turns a
                // missing incident name into 0, which the reader later returns as the string "0".
                command = new MySql.Data.MySqlClient.MySqlCommand("" +
                    "SELECT EDP.PackageId, EDP.ShipmentId, EDP.ServiceId, EDP.CarrierId, \n" +
                    "       EDP.TrackingNumber, EDP.Weight, EDP.Length, EDP.Height, \n" +
                    "       EDP.Width, EDP.DivisionRule, EDP.Content, EDP.PurchasePrice, \n" +
                    "       EDP.PublicPrice, EDP.Discount, EDP.TaxRate, EDP.DeclaredValue, \n" +
                    "       EDP.Currency, EDP.IsPickedUp, EDP.IsDelivered, EDP.DeliveryDate,\n" +
                    "       EDP.ReceivedBy, EDP.IsExtendedArea, EDP.DocumentedWeight, \n" +
                    "       EDP.DocumentedLength, EDP.DocumentedHeight, EDP.DocumentedWidth,\n" +
                    "       EDP.DocumentedDeclaredValue, EDP.DocumentedPublicPrice, EDP.Reference, \n" +
                    "       P.CarrierName, C.ContactName, C.Company, D.ContactName, D.Company, \n" +
                    "       D.City, D.State, D.StreetLine1, D.ZipCode, E.ShipmentDate, E.Enabled,\n" +
                    "       E.UserName, E.MethodOfPayment, E.HasInvoiceIssued, CS.ServiceName,\n" +
                    "       IFNULL(IT.IncidentName,0) IncidentName\n" +
                    "FROM packages EDP\n" +
                    "LEFT JOIN carriers P ON EDP.CarrierId = P.CarrierId\n" +
                    "LEFT JOIN shipments E ON E.ShipmentId = EDP.ShipmentId\n" +
                    "LEFT JOIN senders C ON E.SenderId = C.SenderId \n" +
                    "LEFT JOIN recipients D ON E.RecipientId = D.RecipientId\n" +
                    "LEFT JOIN services CS ON CS.ServiceId = EDP.ServiceId\n" +
                    "LEFT JOIN Incidents I ON I.IncidentId = (SELECT MAX(II.IncidentId) FROM Incidents II WHERE II.ShipmentId = E.ShipmentId limit 1)\n" +
                    "LEFT JOIN incidenttypes IT ON IT.IncidentTypeId = I.IncidentTypeId\n" +
                    "WHERE E.SubaccountId = @SubaccountId\n" +
                    "ORDER BY E.ShipmentDate DESC");
                command.Parameters.AddWithValue("@SubaccountId", subaccountId);
            }
            else if (!incluirSubcuentasHermanas)
            {
                // Same SELECT list and joins as the branch above, limited to one subaccount and
                // the half-open date range. The column order is shared, so the one mapping loop
                // below serves every branch.
                command = new MySql.Data.MySqlClient.MySqlCommand("" +
                    "SELECT EDP.PackageId, EDP.ShipmentId, EDP.ServiceId, EDP.CarrierId, \n" +
                    "                   EDP.TrackingNumber, EDP.Weight, EDP.Length, EDP.Height, \n" +
                    "                   EDP.Width, EDP.DivisionRule, EDP.Content, EDP.PurchasePrice, \n" +
                    "                   EDP.PublicPrice, EDP.Discount, EDP.TaxRate, EDP.DeclaredValue, \n" +
                    "                   EDP.Currency, EDP.IsPickedUp, EDP.IsDelivered, EDP.DeliveryDate,\n" +
                    "                   EDP.ReceivedBy, EDP.IsExtendedArea, EDP.DocumentedWeight, \n" +
                    "                   EDP.DocumentedLength, EDP.DocumentedHeight, EDP.DocumentedWidth,\n" +
                    "                   EDP.DocumentedDeclaredValue, EDP.DocumentedPublicPrice, EDP.Reference, \n" +
                    "                   P.CarrierName, C.ContactName, C.Company, D.ContactName, D.Company, \n" +
                    "                   D.City, D.State, D.StreetLine1, D.ZipCode, E.ShipmentDate, E.Enabled,\n" +
                    "                   E.UserName, E.MethodOfPayment, E.HasInvoiceIssued, CS.ServiceName,\n" +
                    "                   IFNULL(IT.IncidentName,0) IncidentName " +
                    "FROM packages EDP\n" +
                    "LEFT JOIN carriers P ON EDP.CarrierId = P.CarrierId\n" +
                    "LEFT JOIN shipments E ON E.ShipmentId = EDP.ShipmentId\n" +
                    "LEFT JOIN senders C ON E.SenderId = C.SenderId \n" +
                    "LEFT JOIN recipients D ON E.RecipientId = D.RecipientId\n" +
                    "LEFT JOIN services CS ON CS.ServiceId = EDP.ServiceId " +
                    "LEFT JOIN Incidents I ON I.IncidentId = (SELECT MAX(II.IncidentId) FROM Incidents II WHERE II.ShipmentId = E.ShipmentId limit 1)\n" +
                    "LEFT JOIN incidenttypes IT ON IT.IncidentTypeId = I.IncidentTypeId\n" +
                    "WHERE E.SubaccountId = @SubaccountId AND E.ShipmentDate >= @StartDate AND E.ShipmentDate < @EndDate " +
                    "ORDER BY E.ShipmentDate DESC");
                command.Parameters.AddWithValue("@SubaccountId", subaccountId);
                command.Parameters.AddWithValue("@StartDate", fechaInicio);
                command.Parameters.AddWithValue("@EndDate", fechaFin);
            }
            else if (incluirSubcuentasHermanas)
            {
                // The nested subquery first finds the CorporateAccountId of the given subaccount,
                // then matches every subaccount with that corporate account, including the given
                // one. If the given subaccount does not exist, the inner lookup is NULL, the
                // comparison is never true and no rows come back.
                command = new MySql.Data.MySqlClient.MySqlCommand("" +
                    "SELECT DISTINCT EDP.PackageId, EDP.ShipmentId, EDP.ServiceId, EDP.CarrierId, \n" +
                    "                   EDP.TrackingNumber, EDP.Weight, EDP.Length, EDP.Height, \n" +
                    "                   EDP.Width, EDP.DivisionRule, EDP.Content, EDP.PurchasePrice, \n" +
                    "                   EDP.PublicPrice, EDP.Discount, EDP.TaxRate, EDP.DeclaredValue, \n" +
                    "                   EDP.Currency, EDP.IsPickedUp, EDP.IsDelivered, EDP.DeliveryDate,\n" +
                    "                   EDP.ReceivedBy, EDP.IsExtendedArea, EDP.DocumentedWeight, \n" +
                    "                   EDP.DocumentedLength, EDP.DocumentedHeight, EDP.DocumentedWidth,\n" +
                    "                   EDP.DocumentedDeclaredValue, EDP.DocumentedPublicPrice, EDP.Reference, \n" +
                    "                   P.CarrierName, C.ContactName, C.Company, D.ContactName, D.Company, \n" +
                    "                   D.City, D.State, D.StreetLine1, D.ZipCode, E.ShipmentDate, E.Enabled,\n" +
                    "                   E.UserName, E.MethodOfPayment, E.HasInvoiceIssued, CS.ServiceName,\n" +
                    "                   IFNULL(IT.IncidentName,0) IncidentName " +
                    "FROM packages EDP\n" +
                    "LEFT JOIN carriers P ON EDP.CarrierId = P.CarrierId\n" +
                    "LEFT JOIN shipments E ON E.ShipmentId = EDP.ShipmentId\n" +
                    "LEFT JOIN senders C ON E.SenderId = C.SenderId \n" +
                    "LEFT JOIN recipients D ON E.RecipientId = D.RecipientId\n" +
                    "LEFT JOIN services CS ON CS.ServiceId = EDP.ServiceId \n" +
                    "LEFT JOIN Incidents I ON I.IncidentId = (SELECT MAX(II.IncidentId) FROM Incidents II WHERE II.ShipmentId = E.ShipmentId limit 1)\n" +
                    "LEFT JOIN incidenttypes IT ON IT.IncidentTypeId = I.IncidentTypeId\n" +
                    "WHERE E.SubaccountId IN (SELECT SCC.SubaccountId FROM subaccounts SCC WHERE SCC.CorporateAccountId = (SELECT SCC.CorporateAccountId FROM subaccounts SCC WHERE SCC.SubaccountId=@SubaccountId)) " +
                        "AND E.ShipmentDate >= @StartDate AND E.ShipmentDate < @EndDate " +
                    "ORDER BY E.ShipmentDate DESC");
                command.Parameters.AddWithValue("@SubaccountId", subaccountId);
                command.Parameters.AddWithValue("@StartDate", fechaInicio);
                command.Parameters.AddWithValue("@EndDate", fechaFin);
            }

            // command is never null here: the three branches cover every combination of the two
            // flags.
            command.Connection = CtrlBase.GetConnection();
            try
            {
                command.Connection.Open();
                using (MySql.Data.MySqlClient.MySqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // Each row becomes a new Shipment holding a single Package. A shipment
                        // with three packages therefore appears as three Shipment objects that
                        // share one ShipmentId. Callers that want one object per shipment must
                        // group by ShipmentId themselves.
                        Shipment shipment = new Shipment();
                        Package recordPackage = new Package();
                        recordPackage.PackageId = reader.GetInt64(0);
                        recordPackage.ShipmentId = reader.GetInt64(1);
                        // ShipmentId comes from the package's column 1, not from the shipments
                        // table, so it is set even though the join is a LEFT JOIN.
                        shipment.ShipmentId = reader.GetInt64(1);
                        recordPackage.Service.ServiceId = reader.GetInt32(2);
                        recordPackage.Service.Carrier.CarrierId = reader.GetInt32(3);
                        recordPackage.TrackingNumber = reader.GetString(4);
                        recordPackage.Weight = reader.GetDecimal(5);
                        recordPackage.Length = reader.GetDecimal(6);
                        recordPackage.Height = reader.GetDecimal(7);
                        recordPackage.Width = reader.GetDecimal(8);
                        recordPackage.DivisionRule = reader.GetInt32(9);
                        recordPackage.Content = reader.GetString(10);
                        recordPackage.PurchasePrice.Amount = reader.GetDecimal(11);
                        // Column 16 (EDP.Currency) is the only currency column. It is applied to
                        // every money value of the package: purchase price, public price, declared
                        // value and the documented amounts.
                        recordPackage.PurchasePrice.Currency = reader.GetString(16);
                        recordPackage.PublicPrice.Amount = reader.GetDecimal(12);
                        recordPackage.PublicPrice.Currency = reader.GetString(16);
                        recordPackage.Discount = reader.GetDecimal(13);
                        recordPackage.TaxRate = reader.GetDecimal(14);
                        recordPackage.DeclaredValue.Amount = reader.GetDecimal(15);
                        recordPackage.DeclaredValue.Currency = reader.GetString(16);
                        recordPackage.IsPickedUp = reader.GetBoolean(17);
                        recordPackage.IsDelivered = reader.GetBoolean(18);
                        // A package with no DeliveryDate gives a NULL here. GetDateTime then
                        // throws, and the catch block ends the read with the rows mapped so far.
                        recordPackage.DeliveryDate = reader.GetDateTime(19);
                        recordPackage.ReceivedBy = reader.GetString(20);
                        recordPackage.IsExtendedArea = reader.GetBoolean(21);
                        recordPackage.DocumentedWeight = reader.GetDecimal(22);
                        recordPackage.DocumentedLength = reader.GetDecimal(23);
                        recordPackage.DocumentedHeight = reader.GetDecimal(24);
                        recordPackage.DocumentedWidth = reader.GetDecimal(25);
                        recordPackage.DocumentedDeclaredValue.Amount = reader.GetDecimal(26);
                        recordPackage.DocumentedDeclaredValue.Currency = reader.GetString(16);
                        recordPackage.DocumentedPublicPrice.Amount = reader.GetDecimal(27);
                        recordPackage.DocumentedPublicPrice.Currency = reader.GetString(16);
                        recordPackage.Reference = reader.GetString(28);
                        recordPackage.Service.Carrier.CarrierName = reader.GetString(29);
                        shipment.Sender.ContactName = reader.GetString(30);
                        shipment.Sender.Company = reader.GetString(31);
                        shipment.Recipient.ContactName = reader.GetString(32);
                        shipment.Recipient.Company = reader.GetString(33);
                        shipment.Recipient.City = reader.GetString(34);
                        shipment.Recipient.State = reader.GetString(35);
                        shipment.Recipient.StreetLine1 = reader.GetString(36);
                        shipment.Recipient.ZipCode = reader.GetString(37);
                        shipment.ShipmentDate = reader.GetDateTime(38);
                        shipment.Enabled = reader.GetBoolean(39);
                        shipment.User.UserName = reader.GetString(40);
                        shipment.Payment.PaymentForm = reader.GetString(41);
                        shipment.HasInvoiceIssued = reader.GetBoolean(42);
                        recordPackage.Service.ServiceName = reader.GetString(43);
                        // "0" is the value IFNULL supplies when the shipment has no incident. Any
                        // other value is the name of its highest-numbered incident, which is
                        // attached as the only Incident. A real incident named "0" would be
                        // indistinguishable and skipped.
                        if (reader.GetString(44) != "0")
                        {
                            shipment.Incidents.Add(new Incident()
                            {
                                IncidentType = new IncidentType()
                                {
                                    IncidentName = reader.GetString(44)
                                }
                            });
                        }
                        // This is set from the argument, not from the row. With sibling
                        // subaccounts included, every shipment carries the requested subaccount
                        // id, even one that was recorded under a sibling.
                        shipment.Subaccount.SubaccountId = subaccountId;
                        shipment.Packages.Add(recordPackage);
                        shipments.Add(shipment);
                    }
                    return shipments;
                }
            }
            catch (Exception)
            {
                // The same error policy as the office query: a partial or empty list, with no sign
                // of the failure.
                return shipments;
            }
            finally { command.Connection.Close(); }
        }
        /// <summary>
        /// Método para regresar los envíos con detalle de servicios adicionales por rangos de fecha
        /// </summary>
        public List<Shipment> GetEnviosConServAdicOfSubcuenta(long subaccountId, bool incluirSubcuentasHermanas, DateTime fechaInicio, DateTime fechaFin)
        {
            // Returns one Shipment per value-added service row, always limited to the half-open
            // date range. Shipments with no value-added services do not appear, because the joins
            // are inner joins.
            List<Shipment> shipments = new List<Shipment>();

            MySql.Data.MySqlClient.MySqlCommand command = null;
            // Both branches select the same columns in the same order, so the single mapping loop
            // below fits either one. The sibling branch adds DISTINCT and the corporate-account
            // subquery.
            if (!incluirSubcuentasHermanas)
            {
                command = new MySql.Data.MySqlClient.MySqlCommand("" +
                    "SELECT E.ShipmentId, E.ShipmentDate, C.ContactName, C.Company, D.ContactName,\n" +
                    "		D.Company, D.StreetLine1, D.StreetLine2, D.ZipCode, D.City, D.County , D.State, D.Country, \n" +
                    "        CS.ServiceName , ESA.Quantity, ESA.PublicPrice, ESA.PurchasePrice, \n" +
                    "        E.Notes, E.Enabled FROM valueAddedServices ESA, shipments E, services CS, \n" +
                    "        senders C, recipients D\n" +
                    "WHERE E.ShipmentId = ESA.ShipmentId AND CS.ServiceId = ESA.ServiceId AND \n" +
                    "C.SenderId = E.SenderId AND D.RecipientId = E.RecipientId AND \n" +
                    "E.SubaccountId = @SubaccountId AND E.ShipmentDate >= @StartDate AND E.ShipmentDate < @EndDate\n" +
                    "ORDER BY E.ShipmentDate DESC");
            }
            else if (incluirSubcuentasHermanas)
            {
                command = new MySql.Data.MySqlClient.MySqlCommand("" +
                    "SELECT DISTINCT  E.ShipmentId, E.ShipmentDate, C.ContactName, C.Company, D.ContactName,\n" +
                    "		D.Company, D.StreetLine1, D.StreetLine2, D.ZipCode, D.City, D.County , D.State, D.Country, \n" +
                    "        CS.ServiceName , ESA.Quantity, ESA.PublicPrice, ESA.PurchasePrice, \n" +
                    "        E.Notes, E.Enabled FROM valueAddedServices ESA, shipments E, services CS, \n" +
                    "        senders C, recipients D\n" +
                    "WHERE E.ShipmentId = ESA.ShipmentId AND CS.ServiceId = ESA.ServiceId \n" +
                    "AND E.SubaccountId IN (SELECT SCC.SubaccountId FROM subaccounts SCC WHERE SCC.CorporateAccountId = (SELECT SCC.CorporateAccountId FROM subaccounts SCC WHERE SCC.SubaccountId=@SubaccountId)) AND C.SenderId = E.SenderId AND D.RecipientId = E.RecipientId AND E.ShipmentDate >= @StartDate AND E.ShipmentDate < @EndDate\n" +
                    "ORDER BY E.ShipmentDate DESC");
            }
            // Parameters are added after the branch, because both query texts use all three
            // placeholders.
            command.Parameters.AddWithValue("@SubaccountId", subaccountId);
            command.Parameters.AddWithValue("@StartDate", fechaInicio);
            command.Parameters.AddWithValue("@EndDate", fechaFin);
            command.Connection = CtrlBase.GetConnection();
            try
            {
                command.Connection.Open();
                using (MySql.Data.MySqlClient.MySqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // A shipment with several value-added services produces several Shipment
                        // objects, each holding one ValueAddedService with the same ShipmentId.
                        Shipment shipment = new Shipment();
                        ValueAddedService valueAddedService = new ValueAddedService();
                        valueAddedService.ShipmentId = reader.GetInt64(0);
                        shipment.ShipmentId = reader.GetInt64(0);
                        shipment.ShipmentDate = reader.GetDateTime(1);
                        shipment.Sender.ContactName = reader.GetString(2);
                        shipment.Sender.Company = reader.GetString(3);
                        shipment.Recipient.ContactName = reader.GetString(4);
                        shipment.Recipient.Company = reader.GetString(5);
                        shipment.Recipient.StreetLine1 = reader.GetString(6);
                        shipment.Recipient.StreetLine2 = reader.GetString(7);
                        shipment.Recipient.ZipCode = reader.GetString(8);
                        shipment.Recipient.City = reader.GetString(9);
                        shipment.Recipient.County = reader.GetString(10);
                        shipment.Recipient.State = reader.GetString(11);
                        shipment.Recipient.Country = reader.GetString(12);
                        valueAddedService.ServiceName = reader.GetString(13);
                        valueAddedService.Quantity = reader.GetInt32(14);
                        // Only these two prices are rounded to two places with banker's rounding,
                        // so for example 7.125 becomes 7.12. Quantity is read as an integer
                        // unchanged.
                        valueAddedService.PublicPrice = Math.Round(reader.GetDecimal(15), 2);
                        valueAddedService.PurchasePrice = Math.Round(reader.GetDecimal(16), 2);
                        shipment.Notes = reader.GetString(17);
                        shipment.Enabled = reader.GetBoolean(18);
                        // As in the package query, this takes the requested id rather than the
                        // row's own subaccount. Sibling rows are labeled with the caller's
                        // subaccount.
                        shipment.Subaccount.SubaccountId = subaccountId;
                        shipment.ValueAddedServices.Add(valueAddedService);
                        shipments.Add(shipment);
                    }
                    return shipments;
                }
            }
            catch (Exception)
            {
                // Failures return the rows mapped so far, and the finally block closes the
                // connection.
                return shipments;
            }
            finally { command.Connection.Close(); }
        }
    }
}
