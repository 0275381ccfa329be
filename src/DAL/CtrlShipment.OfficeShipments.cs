/*
 * Reads and writes shipment rows in a MySQL database for the partial CtrlShipment class, turning
 * reader rows into Shipment objects with nested sender, recipient, payment, user, subaccount and
 * package data. Each method builds a MySqlCommand, takes a fresh connection from
 * CtrlBase.GetConnection, opens it inside try and closes it in finally, so no connection stays
 * open between calls. Most commands use named parameters, but one splices a comma-joined list of
 * ids into the SQL text. Any exception raised while opening, executing or reading is caught and
 * discarded: updates then report false and queries return whatever they had built up to that
 * point. The readers map columns strictly by ordinal, so the SELECT column order and the GetXxx
 * indexes must always change together.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using DrariLix.Models;
using MySql.Data.MySqlClient;

namespace DrariLix.DAL
{
    public partial class CtrlShipment
    {
        /// <summary>
        /// Writes every editable column of one shipment back to its row, keyed by ShipmentId, and
        /// returns true only when the command affects exactly one row. All nested objects
        /// (Subaccount, User, Sender, Recipient, Payment and its TotalAmount and PaidAmount) are
        /// dereferenced while the parameters are built, before the try block, so a null one throws
        /// to the caller instead of producing false.
        /// </summary>
        public bool UpdateEnvios(Shipment shipment)
        {
            bool result = false;

            // TotalAmount is written from Payment.TotalAmount as given; this is the stored column
            // that GetEnviosMostradorBySucursal reads back, while GetEnvioByIdEnvio and
            // GetBasicShipmentsInfoByShipmentIds ignore it and recompute the total from packages
            // and services.
            var myCommand = new MySqlCommand("UPDATE Shipments SET SubaccountId=@SubaccountId,UserName=@UserName," +
                "SenderId=@SenderId,RecipientId=@RecipientId,ShipmentDate=@ShipmentDate," +
                "TotalAmount=@TotalAmount,PaidAmount=@PaidAmount,MethodOfPayment=@MethodOfPayment," +
                "HasInvoiceIssued=@HasInvoiceIssued,Notes=@Notes,Enabled=@Enabled WHERE ShipmentId=@ShipmentId")
            {
                Parameters =
                    {
                        new MySqlParameter("@ShipmentId",shipment.ShipmentId),
                        new MySqlParameter("@SubaccountId",shipment.Subaccount.SubaccountId),
                        new MySqlParameter("@UserName",shipment.User.UserName),
                        new MySqlParameter("@SenderId",shipment.Sender.Id),
                        new MySqlParameter("@RecipientId",shipment.Recipient.Id),
                        new MySqlParameter("@ShipmentDate",shipment.ShipmentDate),
                        new MySqlParameter("@TotalAmount",shipment.Payment.TotalAmount.Amount),
                        new MySqlParameter("@PaidAmount",shipment.Payment.PaidAmount.Amount),
                        new MySqlParameter("@MethodOfPayment",shipment.Payment.PaymentForm),
                        new MySqlParameter("@HasInvoiceIssued",shipment.HasInvoiceIssued),
                        new MySqlParameter("@Notes",shipment.Notes),
                        new MySqlParameter("@Enabled",shipment.Enabled),
                    }
            };
            // The connection is opened inside the try so that a failed Open is swallowed like any
            // other failure, and the finally block still calls Close on it.
            myCommand.Connection = CtrlBase.GetConnection();
            try
            {
                myCommand.Connection.Open();
                // Zero affected rows (no shipment with that id) and more than one both give false,
                // as does any exception from Open or ExecuteNonQuery.
                result = myCommand.ExecuteNonQuery() == 1;
            }
            catch (Exception)
            {

            }

            finally
            {
                myCommand.Connection.Close();
            }
            return result;
        }

        /// <summary>
        /// Repoints one shipment at a different recipient row without touching any other column,
        /// returning true only when exactly one row is affected. Nothing here checks that
        /// recipientId exists; that is left to the database.
        /// </summary>
        public bool UpdateDestinatarioDeEnvio(long shipmentId, long recipientId)
        {
            bool result = false;

            var myCommand = new MySqlCommand("UPDATE Shipments SET RecipientId=@RecipientId WHERE ShipmentId=@ShipmentId")
            {
                Parameters =
                    {
                        new MySqlParameter("@ShipmentId",shipmentId),
                        new MySqlParameter("@RecipientId",recipientId),
                    }
            };
            myCommand.Connection = CtrlBase.GetConnection();
            try
            {
                myCommand.Connection.Open();
                // Same success rule as UpdateEnvios: one affected row means true, while a missing
                // ShipmentId or a swallowed exception means false.
                result = myCommand.ExecuteNonQuery() == 1;
            }
            catch (Exception)
            {

            }

            finally
            {
                myCommand.Connection.Close();
            }
            return result;
        }

       /// <summary>
       /// Lists the shipments created by users whose employee record belongs to the given office,
       /// within a date window, with just enough sender and recipient data for a list view. Unlike
       /// the other readers it returns the stored TotalAmount column rather than a total summed
       /// from packages and services.
       /// </summary>
       public List<Shipment> GetEnviosMostradorBySucursal(int officeId, DateTime fechaInicio, DateTime fechaFin)
        {
            var lista = new List<Shipment>();

            // All joins are inner, so a shipment is left out if its sender, recipient, user or
            // employee row is missing. The window is half-open, ShipmentDate >= start and < end,
            // so to cover whole days pass midnight of the day after the last wanted day as
            // fechaFin. The subaccount filter is fixed at -1 here instead of being taken from an
            // argument.
            var myCommand = new MySqlCommand("SELECT E.ShipmentId, E.UserName, E.SenderId, E.RecipientId, E.ShipmentDate, E.TotalAmount, E.PaidAmount, E.MethodOfPayment, E.HasInvoiceIssued, E.Notes, E.Enabled, C.ContactName, C.Company, D.ContactName, D.Company, D.City, D.State, E.SubaccountId FROM shipments E INNER JOIN senders C ON E.SenderId = C.SenderId INNER JOIN recipients D ON E.RecipientId = D.RecipientId INNER JOIN users U ON E.UserName = U.UserName INNER JOIN employees EMP ON U.EmployeeId = EMP.EmployeeId WHERE E.SubaccountId = @SubaccountId AND EMP.OfficeId = @OfficeId AND E.ShipmentDate >= @StartDate AND E.ShipmentDate < @EndDate")
            {
                Parameters =
                    {
                        new MySqlParameter("@SubaccountId",-1L),
                        new MySqlParameter("@OfficeId",officeId),
                        new MySqlParameter("@StartDate",fechaInicio),
                        new MySqlParameter("@EndDate",fechaFin),
                    }
            };
            myCommand.Connection = CtrlBase.GetConnection();

            try
            {
                myCommand.Connection.Open();
                // Columns are read by position; the recipient's ContactName and Company (13, 14)
                // follow the sender's identically named columns (11, 12), so the indexes, not the
                // names, tell them apart.
                using (MySqlDataReader reader = myCommand.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        var shipment = new Shipment();
                        shipment.ShipmentId = reader.GetInt64(0);
                        shipment.User.UserName = reader.GetString(1);
                        shipment.Sender.Id = reader.GetInt32(2);
                        shipment.Recipient.Id = reader.GetInt64(3);
                        shipment.ShipmentDate = reader.GetDateTime(4);
                        // Math.Round with two digits uses the default MidpointRounding.ToEven, so
                        // 10.125 becomes 10.12 while 10.135 becomes 10.14.
                        shipment.Payment.TotalAmount.Amount = Math.Round(reader.GetDecimal(5), 2);
                        shipment.Payment.PaidAmount.Amount = Math.Round(reader.GetDecimal(6),2);
                        shipment.Payment.PaymentForm = reader.GetString(7);
                        shipment.HasInvoiceIssued = reader.GetBoolean(8);
                        // Each typed getter throws on a NULL column; that exception is swallowed
                        // by the catch below, so reading stops at the offending row and only
                        // shipments added before it are returned.
                        shipment.Notes = reader.GetString(9);
                        shipment.Enabled = reader.GetBoolean(10);
                        shipment.Sender.ContactName = reader.GetString(11);
                        shipment.Sender.Company = reader.GetString(12);
                        shipment.Recipient.ContactName = reader.GetString(13);
                        shipment.Recipient.Company = reader.GetString(14);
                        shipment.Recipient.City = reader.GetString(15);
                        shipment.Recipient.State = reader.GetString(16);
                        shipment.Subaccount.SubaccountId = reader.GetInt64(17);
                        lista.Add(shipment);
                    }
                }
            }
            catch (Exception)
            {

            }

            finally
            {
                myCommand.Connection.Close();
            }
            // An empty list means either no matching shipments or a failure before the first row
            // was added, and the caller cannot tell these apart.
            return lista;
        }

        /// <summary>
        /// Loads one shipment with full sender and recipient details and a total computed from its
        /// packages and added services. It always returns a Shipment object: when no row matches,
        /// or when reading fails, it is the freshly constructed instance, possibly partly filled,
        /// so callers must check its fields such as ShipmentId rather than test for null.
        /// </summary>
        public Shipment GetEnvioByIdEnvio(long shipmentId)
        {
            var shipment = new Shipment();

            // TotalAmount is derived, not stored: the sum of PublicPrice over the shipment's
            // Packages plus the sum of PublicPrice * Quantity over its Valueaddedservices. For
            // example, packages priced 100 and 50 plus one service at 20 with quantity 2 give 150
            // + 40 = 190. Each sum is grouped per ShipmentId before joining, so package rows and
            // service rows do not multiply each other, and IFNULL turns a shipment with no
            // packages or no services into 0 for that part.
            var myCommand = new MySqlCommand("SELECT " +
                                                    "E.ShipmentId, E.UserName, E.SenderId, E.RecipientId, E.ShipmentDate, " +
                                                    "(IFNULL(P.SumOfPackagesPublicPrice, 0) + IFNULL(V.SumOfServicesPublicPrice, 0)) as TotalAmount, E.PaidAmount, " +
                                                    "E.MethodOfPayment, E.HasInvoiceIssued, E.Notes, E.Enabled, " +
                                                    "S.SenderId, S.ContactName, S.Company, S.GovernmentId, S.TaxpayerId, " +
                                                    "S.StreetLine1, S.StreetLine2, S.ZipCode, S.City, S.County, S.State, " +
                                                    "S.Country, S.Phone1, S.Ext1, S.Phone2, S.Ext2, S.MobilePhone, " +
                                                    "S.Email, S.Notes, S.Enabled, " +
                                                    "R.RecipientId, R.ContactName, R.Company, " +
                                                    "R.StreetLine1, R.StreetLine2, R.ZipCode, R.City, R.County, R.State, " +
                                                    "R.Country, R.Phone1, R.Ext1, R.Phone2, R.Ext2, R.MobilePhone, " +
                                                    "R.Email, R.Notes, R.Enabled, E.SubaccountId " +
                                                "FROM shipments E " +
                                                    "LEFT JOIN(SELECT ShipmentId, COALESCE(SUM(PublicPrice), 0) as SumOfPackagesPublicPrice " +
                                                        "FROM Packages GROUP BY ShipmentId " +
                                                        ") P ON E.ShipmentId = P.ShipmentId " +
                                                    "LEFT JOIN(SELECT ShipmentId, COALESCE(SUM((PublicPrice * Quantity)), 0) as SumOfServicesPublicPrice " +
                                                        "FROM Valueaddedservices GROUP BY ShipmentId " +
                                                        ") V ON E.ShipmentId = V.ShipmentId " +
                                                    "LEFT JOIN Senders S ON E.SenderId = S.SenderId " +
                                                    "LEFT JOIN Recipients R ON E.RecipientId = R.RecipientId WHERE E.ShipmentId=@ShipmentId")
            {
                Parameters =
                    {
                        new MySqlParameter("@ShipmentId",shipmentId),
                    }
            };
            myCommand.Connection = CtrlBase.GetConnection();

            try
            {
                myCommand.Connection.Open();
                using (MySqlDataReader reader = myCommand.ExecuteReader())
                {
                    // The loop copies every row into the same object, so if more than one row came
                    // back the last one would win.
                    while (reader.Read())
                    {
                        shipment.ShipmentId = reader.GetInt64(0);
                        shipment.User.UserName = reader.GetString(1);
                        shipment.Sender.Id = reader.GetInt64(2);
                        shipment.Recipient.Id = reader.GetInt64(3);
                        shipment.ShipmentDate = reader.GetDateTime(4);
                        // Both amounts are rounded to two decimals with the same to-even rule as
                        // the office list.
                        shipment.Payment.TotalAmount.Amount = Math.Round(reader.GetDecimal(5), 2);
                        shipment.Payment.PaidAmount.Amount = Math.Round(reader.GetDecimal(6), 2);
                        shipment.Payment.PaymentForm = reader.GetString(7);
                        shipment.HasInvoiceIssued = reader.GetBoolean(8);
                        shipment.Notes = reader.GetString(9);
                        shipment.Enabled = reader.GetBoolean(10);
                        // Sender.Id and Recipient.Id are set twice, first from the shipment's own
                        // foreign keys (2, 3) and then from the joined Senders and Recipients rows
                        // (11, 31). Because those joins are LEFT joins, a missing sender or
                        // recipient gives NULL there, the getter throws, and the shipment comes
                        // back filled only up to that column.
                        shipment.Sender.Id = reader.GetInt64(11);
                        shipment.Sender.ContactName = reader.GetString(12);
                        shipment.Sender.Company = reader.GetString(13);
                        shipment.Sender.GovernmentId = reader.GetString(14);
                        shipment.Sender.TaxpayerId = reader.GetString(15);
                        shipment.Sender.StreetLine1 = reader.GetString(16);
                        shipment.Sender.StreetLine2 = reader.GetString(17);
                        shipment.Sender.ZipCode = reader.GetString(18);
                        shipment.Sender.City = reader.GetString(19);
                        shipment.Sender.County = reader.GetString(20);
                        shipment.Sender.State = reader.GetString(21);
                        shipment.Sender.Country = reader.GetString(22);
                        shipment.Sender.Phone1 = reader.GetString(23);
                        shipment.Sender.Ext1 = reader.GetString(24);
                        shipment.Sender.Phone2 = reader.GetString(25);
                        shipment.Sender.Ext2 = reader.GetString(26);
                        shipment.Sender.MobilePhone = reader.GetString(27);
                        shipment.Sender.Email = reader.GetString(28);
                        shipment.Sender.Notes = reader.GetString(29);
                        shipment.Sender.Enabled = reader.GetBoolean(30);
                        shipment.Recipient.Id = reader.GetInt64(31);
                        shipment.Recipient.ContactName = reader.GetString(32);
                        shipment.Recipient.Company = reader.GetString(33);
                        shipment.Recipient.StreetLine1 = reader.GetString(34);
                        shipment.Recipient.StreetLine2 = reader.GetString(35);
                        shipment.Recipient.ZipCode = reader.GetString(36);
                        shipment.Recipient.City = reader.GetString(37);
                        shipment.Recipient.County = reader.GetString(38);
                        shipment.Recipient.State = reader.GetString(39);
                        shipment.Recipient.Country = reader.GetString(40);
                        shipment.Recipient.Phone1 = reader.GetString(41);
                        shipment.Recipient.Ext1 = reader.GetString(42);
                        shipment.Recipient.Phone2 = reader.GetString(43);
                        shipment.Recipient.Ext2 = reader.GetString(44);
                        shipment.Recipient.MobilePhone = reader.GetString(45);
                        shipment.Recipient.Email = reader.GetString(46);
                        shipment.Recipient.Notes = reader.GetString(47);
                        shipment.Recipient.Enabled = reader.GetBoolean(48);
                        shipment.Subaccount.SubaccountId = reader.GetInt64(49);
                    }
                }
            }
            catch (Exception)
            {

            }

            finally
            {
                myCommand.Connection.Close();
            }
            return shipment;
        }

        /// <summary>
        /// Loads the same full view as GetEnvioByIdEnvio for several shipments at once, one
        /// Shipment per matching row. A null list returns an empty list without touching the
        /// database. Ids not found in the table are simply absent from the result, and rows come
        /// back in whatever order the database returns them, since the query has no ORDER BY.
        /// </summary>
        public List<Shipment> GetBasicShipmentsInfoByShipmentIds(List<long> ids) { 
            var shipments = new List<Shipment>();
            if (ids == null)
            {
                return shipments;
            }

            // The ids are joined with commas and placed directly in the IN clause, so {5, 9, 12}
            // becomes IN (5,9,12); as long values they format as plain digits. Listing an id twice
            // does not duplicate its row, since each shipment row matches IN once. The SELECT list
            // and column indexes mirror GetEnvioByIdEnvio exactly, so a change to one must be made
            // in the other.
            var myCommand = new MySqlCommand(string.Format("SELECT " +
                                                    "E.ShipmentId, E.UserName, E.SenderId, E.RecipientId, E.ShipmentDate, " +
                                                    "(IFNULL(P.SumOfPackagesPublicPrice, 0) + IFNULL(V.SumOfServicesPublicPrice, 0)) as TotalAmount, E.PaidAmount, " +
                                                    "E.MethodOfPayment, E.HasInvoiceIssued, E.Notes, E.Enabled, " +
                                                    "S.SenderId, S.ContactName, S.Company, S.GovernmentId, S.TaxpayerId, " +
                                                    "S.StreetLine1, S.StreetLine2, S.ZipCode, S.City, S.County, S.State, " +
                                                    "S.Country, S.Phone1, S.Ext1, S.Phone2, S.Ext2, S.MobilePhone, " +
                                                    "S.Email, S.Notes, S.Enabled, " +
                                                    "R.RecipientId, R.ContactName, R.Company, " +
                                                    "R.StreetLine1, R.StreetLine2, R.ZipCode, R.City, R.County, R.State, " +
                                                    "R.Country, R.Phone1, R.Ext1, R.Phone2, R.Ext2, R.MobilePhone, " +
                                                    "R.Email, R.Notes, R.Enabled, E.SubaccountId " +
                                                "FROM shipments E " +
                                                    "LEFT JOIN(SELECT ShipmentId, COALESCE(SUM(PublicPrice), 0) as SumOfPackagesPublicPrice " +
                                                        "FROM Packages GROUP BY ShipmentId " +
                                                        ") P ON E.ShipmentId = P.ShipmentId " +
                                                    "LEFT JOIN(SELECT ShipmentId, COALESCE(SUM((PublicPrice * Quantity)), 0) as SumOfServicesPublicPrice " +
                                                        "FROM Valueaddedservices GROUP BY ShipmentId " +
                                                        ") V ON E.ShipmentId = V.ShipmentId " +
                                                    "LEFT JOIN Senders S ON E.SenderId = S.SenderId " +
                                                    "LEFT JOIN Recipients R ON E.RecipientId = R.RecipientId WHERE E.ShipmentId IN ({0})", string.Join(",", ids)));
            myCommand.Connection = CtrlBase.GetConnection();

            try
            {
                myCommand.Connection.Open();
                using (MySqlDataReader reader = myCommand.ExecuteReader())
                {
                    // A new Shipment is created per row, so list entries share no state; a NULL in
                    // any read column stops the loop and keeps only the earlier entries.
                    while (reader.Read())
                    {
                        var shipment = new Shipment();
                        shipment.ShipmentId = reader.GetInt64(0);
                        shipment.User.UserName = reader.GetString(1);
                        shipment.Sender.Id = reader.GetInt64(2);
                        shipment.Recipient.Id = reader.GetInt64(3);
                        shipment.ShipmentDate = reader.GetDateTime(4);
                        // Amounts use the same two-decimal, to-even rounding as the other readers.
                        shipment.Payment.TotalAmount.Amount = Math.Round(reader.GetDecimal(5), 2);
                        shipment.Payment.PaidAmount.Amount = Math.Round(reader.GetDecimal(6), 2);
                        shipment.Payment.PaymentForm = reader.GetString(7);
                        shipment.HasInvoiceIssued = reader.GetBoolean(8);
                        shipment.Notes = reader.GetString(9);
                        shipment.Enabled = reader.GetBoolean(10);
                        // As in GetEnvioByIdEnvio, the ids taken from the shipment row are
                        // overwritten by those of the joined sender and recipient rows.
                        shipment.Sender.Id = reader.GetInt64(11);
                        shipment.Sender.ContactName = reader.GetString(12);
                        shipment.Sender.Company = reader.GetString(13);
                        shipment.Sender.GovernmentId = reader.GetString(14);
                        shipment.Sender.TaxpayerId = reader.GetString(15);
                        shipment.Sender.StreetLine1 = reader.GetString(16);
                        shipment.Sender.StreetLine2 = reader.GetString(17);
                        shipment.Sender.ZipCode = reader.GetString(18);
                        shipment.Sender.City = reader.GetString(19);
                        shipment.Sender.County = reader.GetString(20);
                        shipment.Sender.State = reader.GetString(21);
                        shipment.Sender.Country = reader.GetString(22);
                        shipment.Sender.Phone1 = reader.GetString(23);
                        shipment.Sender.Ext1 = reader.GetString(24);
                        shipment.Sender.Phone2 = reader.GetString(25);
                        shipment.Sender.Ext2 = reader.GetString(26);
                        shipment.Sender.MobilePhone = reader.GetString(27);
                        shipment.Sender.Email = reader.GetString(28);
                        shipment.Sender.Notes = reader.GetString(29);
                        shipment.Sender.Enabled = reader.GetBoolean(30);
                        shipment.Recipient.Id = reader.GetInt64(31);
                        shipment.Recipient.ContactName = reader.GetString(32);
                        shipment.Recipient.Company = reader.GetString(33);
                        shipment.Recipient.StreetLine1 = reader.GetString(34);
                        shipment.Recipient.StreetLine2 = reader.GetString(35);
                        shipment.Recipient.ZipCode = reader.GetString(36);
                        shipment.Recipient.City = reader.GetString(37);
                        shipment.Recipient.County = reader.GetString(38);
                        shipment.Recipient.State = reader.GetString(39);
                        shipment.Recipient.Country = reader.GetString(40);
                        shipment.Recipient.Phone1 = reader.GetString(41);
                        shipment.Recipient.Ext1 = reader.GetString(42);
                        shipment.Recipient.Phone2 = reader.GetString(43);
                        shipment.Recipient.Ext2 = reader.GetString(44);
                        shipment.Recipient.MobilePhone = reader.GetString(45);
                        shipment.Recipient.Email = reader.GetString(46);
                        shipment.Recipient.Notes = reader.GetString(47);
                        shipment.Recipient.Enabled = reader.GetBoolean(48);
                        shipment.Subaccount.SubaccountId = reader.GetInt64(49);
                        shipments.Add(shipment);
                    }
                }
            }
            catch (Exception)
            {

            }

            finally
            {
                myCommand.Connection.Close();
            }
            return shipments;
        }

        /// <summary>
        /// Returns one entry per package, not per shipment, for shipments created by the given
        /// office's users within the window: a shipment with three packages appears as three
        /// Shipment objects, each holding a single Package and its own copy of the shipment data.
        /// Each entry also carries the name of the shipment's latest incident, when there is one.
        /// </summary>
        public List<Shipment> GetEnviosConDetallePaquetesBySucursal(int officeId, DateTime fechaInicio, DateTime fechaFin)
        {
            var lista = new List<Shipment>();

            // Although the joins are LEFT joins, the WHERE conditions on EMP.OfficeId and
            // E.ShipmentDate discard any package row whose shipment, user or employee was not
            // found, because a NULL never satisfies them. The incident join takes the row with the
            // highest IncidentId for the shipment, and IFNULL replaces a missing name with 0,
            // which the loop reads as no incident. Unlike the office list, this query does not
            // filter on SubaccountId, and its date window is likewise half-open.
            var myCommand = new MySqlCommand("SELECT EDP.PackageId, EDP.ShipmentId, EDP.ServiceId, EDP.CarrierId, EDP.TrackingNumber, EDP.Weight, EDP.Length, EDP.Height, EDP.Width, EDP.DivisionRule, EDP.Content, EDP.Reference, EDP.PurchasePrice, EDP.PublicPrice, EDP.Discount, EDP.TaxRate, EDP.DeclaredValue, EDP.Currency, EDP.IsPickedUp, EDP.IsDelivered, EDP.DeliveryDate, EDP.ReceivedBy, EDP.IsExtendedArea, EDP.DocumentedWeight, EDP.DocumentedLength, EDP.DocumentedHeight, EDP.DocumentedWidth, EDP.DocumentedDeclaredValue, EDP.DocumentedPublicPrice, P.CarrierName, C.ContactName, C.Company, C.Email, D.ContactName, D.Company, D.City, D.State, D.StreetLine1, D.ZipCode, D.Email, E.ShipmentDate, E.Enabled, E.ShipmentId, E.MethodOfPayment, E.HasInvoiceIssued, E.UserName, E.SubaccountId, CS.ServiceName, IFNULL(IT.IncidentName, 0) IncidentName FROM packages EDP LEFT JOIN carriers P ON EDP.CarrierId = P.CarrierId LEFT JOIN shipments E ON E.ShipmentId = EDP.ShipmentId LEFT JOIN senders C ON E.SenderId = C.SenderId LEFT JOIN recipients D ON E.RecipientId = D.RecipientId LEFT JOIN services CS ON CS.ServiceId = EDP.ServiceId LEFT JOIN Incidents I ON I.IncidentId = (SELECT MAX(II.IncidentId) FROM Incidents II WHERE II.ShipmentId = E.ShipmentId LIMIT 1) LEFT JOIN incidenttypes IT ON IT.IncidentTypeId = I.IncidentTypeId LEFT JOIN Users U ON E.UserName = U.UserName LEFT JOIN Employees EMP ON U.EmployeeId = EMP.EmployeeId WHERE EMP.OfficeId = @OfficeId AND E.ShipmentDate >= @StartDate AND E.ShipmentDate < @EndDate")
            {
                Parameters =
                    {
                        new MySqlParameter("@OfficeId",officeId),
                        new MySqlParameter("@StartDate",fechaInicio),
                        new MySqlParameter("@EndDate",fechaFin),
                    }
            };
            myCommand.Connection = CtrlBase.GetConnection();

            try
            {
                myCommand.Connection.Open();
                using (MySqlDataReader reader = myCommand.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // Package fields come from columns 0 to 29 and shipment fields from 30 to
                        // 47. The single Currency column (17) is applied to every money value of
                        // the package: purchase, public, declared, documented declared and
                        // documented public price.
                        var shipment = new Shipment();
                        var package = new Package();
                        package.PackageId = reader.GetInt64(0);
                        package.ShipmentId = reader.GetInt64(1);
                        // ShipmentId is set here from the package's own ShipmentId and later
                        // overwritten from E.ShipmentId (42); both hold the same value for any row
                        // that survives the WHERE clause.
                        shipment.ShipmentId = reader.GetInt64(1);
                        package.Service.ServiceId = reader.GetInt32(2);
                        package.Service.Carrier.CarrierId = reader.GetInt32(3);
                        package.TrackingNumber = reader.GetString(4);
                        package.Weight = reader.GetDecimal(5);
                        package.Length = reader.GetDecimal(6);
                        package.Height = reader.GetDecimal(7);
                        package.Width = reader.GetDecimal(8);
                        package.DivisionRule = reader.GetInt32(9);
                        package.Content = reader.GetString(10);
                        package.Reference = reader.GetString(11);
                        package.PurchasePrice.Amount = reader.GetDecimal(12);
                        package.PurchasePrice.Currency = reader.GetString(17);
                        package.PublicPrice.Amount = reader.GetDecimal(13);
                        package.PublicPrice.Currency = reader.GetString(17);
                        package.Discount = reader.GetDecimal(14);
                        package.TaxRate = reader.GetDecimal(15);
                        package.DeclaredValue.Amount = reader.GetDecimal(16);
                        package.DeclaredValue.Currency = reader.GetString(17);
                        package.IsPickedUp = reader.GetBoolean(18);
                        package.IsDelivered = reader.GetBoolean(19);
                        package.DeliveryDate = reader.GetDateTime(20);
                        package.ReceivedBy = reader.GetString(21);
                        package.IsExtendedArea = reader.GetBoolean(22);
                        package.DocumentedWeight = reader.GetDecimal(23);
                        package.DocumentedLength = reader.GetDecimal(24);
                        package.DocumentedHeight = reader.GetDecimal(25);
                        package.DocumentedWidth = reader.GetDecimal(26);
                        package.DocumentedDeclaredValue.Amount = reader.GetDecimal(27);
                        package.DocumentedDeclaredValue.Currency = reader.GetString(17);
                        package.DocumentedPublicPrice.Amount = reader.GetDecimal(28);
                        package.DocumentedPublicPrice.Currency = reader.GetString(17);
                        package.Service.Carrier.CarrierName = reader.GetString(29);
                        shipment.Sender.ContactName = reader.GetString(30);
                        shipment.Sender.Company = reader.GetString(31);
                        shipment.Sender.Email = reader.GetString(32);
                        shipment.Recipient.ContactName = reader.GetString(33);
                        shipment.Recipient.Company = reader.GetString(34);
                        shipment.Recipient.City = reader.GetString(35);
                        shipment.Recipient.State = reader.GetString(36);
                        shipment.Recipient.StreetLine1 = reader.GetString(37);
                        shipment.Recipient.ZipCode = reader.GetString(38);
                        shipment.Recipient.Email = reader.GetString(39);
                        shipment.ShipmentDate = reader.GetDateTime(40);
                        shipment.Enabled = reader.GetBoolean(41);
                        shipment.ShipmentId = reader.GetInt64(42);
                        shipment.Payment.PaymentForm = reader.GetString(43);
                        shipment.HasInvoiceIssued = reader.GetBoolean(44);
                        shipment.User.UserName = reader.GetString(45);
                        shipment.Subaccount.SubaccountId = reader.GetInt64(46);
                        package.Service.ServiceName = reader.GetString(47);
                        // A name of "0" is the placeholder produced by IFNULL in the query, so
                        // only a real incident name adds an Incident, at most one per entry,
                        // carrying just its type name.
                        if (reader.GetString(48) != "0")
                        {
                            shipment.Incidents.Add(new Incident()
                            {
                                IncidentType = new IncidentType()
                                {
                                    IncidentName = reader.GetString(48)
                                }
                            });
                        }
                        // The package goes into a new Shipment, so no entry gathers its sibling
                        // packages; grouping entries by ShipmentId is left to the caller.
                        shipment.Packages.Add(package);
                        lista.Add(shipment);
                    }
                }
            }
            catch (Exception)
            {

            }

            finally
            {
                myCommand.Connection.Close();
            }
            // Rows read before a NULL column or any other failure stay in the list, and the
            // remaining rows are dropped without notice.
            return lista;
        }
    }
}
