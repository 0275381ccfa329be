/*
 * Reads and writes shipment data in MySQL: packages found by one lookup key, package rows with
 * sender and recipient names for a set of tracking numbers, value-added service lines (insert,
 * update, batched partial update, listing and a summed total), and customs clearance data with its
 * broker and commodities. Each method builds a parameterized MySqlCommand, takes a connection from
 * CtrlBase.GetConnection, opens it, runs its statement and closes the connection in a finally
 * block. Exceptions thrown inside each try are caught, so callers get the default or partly built
 * result rather than an error. Readers map columns by ordinal, so each SELECT's column order must
 * match the indexes read. The customs clearance method runs three queries in sequence on one open
 * connection, feeding the first result's id into the other two.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using MySql.Data.MySqlClient;
using DrariLix.Models;
using System.Web;
using System.Net.Http;
using System.Net.Http.Headers;
using DrariLix.Utilities;

namespace DrariLix.DAL
{
    public partial class CtrlShipment
    {
        /// <summary>
        /// Appends one WHERE clause chosen by tipoDeRastreo to a fixed SELECT, binds
        /// terminoDeBusqueda to it, and turns each row into a Package. The list is empty when
        /// nothing matches or when an exception is caught before any row is read.
        /// </summary>
        public List<Package> GetPaquetesByTrackingType(string terminoDeBusqueda, TrackingType tipoDeRastreo)
        {
            List<Package> packages = new List<Package>();
            // The trailing space is needed because the WHERE text is appended directly. The INNER
            // JOINs drop any package whose service, carrier or shipment row is missing.
            string query = "SELECT EDP.PackageId,EDP.ShipmentId,EDP.ServiceId,EDP.CarrierId,EDP.TrackingNumber,EDP.Weight,EDP.Length,EDP.Height,EDP.Width,EDP.DivisionRule,EDP.Content,EDP.PurchasePrice,EDP.PublicPrice,EDP.Discount,EDP.TaxRate,EDP.DeclaredValue,EDP.Currency,EDP.IsPickedUp,EDP.IsDelivered,EDP.DeliveryDate,EDP.ReceivedBy,EDP.IsExtendedArea,EDP.DocumentedWeight,EDP.DocumentedLength,EDP.DocumentedHeight,EDP.DocumentedWidth,EDP.DocumentedDeclaredValue,EDP.DocumentedPublicPrice,P.CarrierName, CS.ServiceName, E.Enabled, EDP.Reference FROM packages EDP INNER JOIN  services CS ON EDP.ServiceId = CS.ServiceId INNER JOIN carriers P ON EDP.CarrierId = P.CarrierId INNER JOIN shipments E ON E.ShipmentId = EDP.ShipmentId ";
            // A TrackingType outside these four values appends no WHERE clause, so the query has
            // no filter and returns every joined package row.
            if (tipoDeRastreo == TrackingType.SHIPMENT_ID)
                query += "WHERE EDP.ShipmentId = @TerminoDeBusqueda";
            else if (tipoDeRastreo == TrackingType.PACKAGE_ID)
            {
                query += "WHERE EDP.PackageId = @TerminoDeBusqueda";
            }
            else if (tipoDeRastreo == TrackingType.TRACKING_NUMBER)
            {
                query += "WHERE EDP.TrackingNumber = @TerminoDeBusqueda";
            }
            else if (tipoDeRastreo == TrackingType.REFERENCE)
            {
                query += "WHERE EDP.Reference = @TerminoDeBusqueda";
            }

            MySqlCommand cmd = new MySqlCommand(query);
            // All four WHERE variants use the same parameter name, so only the filtered column
            // changes between search types.
            cmd.Parameters.AddWithValue("@TerminoDeBusqueda", terminoDeBusqueda);
            cmd.Connection = CtrlBase.GetConnection();
            try
            {
                cmd.Connection.Open();

                using (MySqlDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // Nested members such as Service.Carrier and the price objects are
                        // assigned through, so the new Package must already hold those objects.
                        Package p = new Package();

                        p.PackageId = reader.GetInt64(0);
                        p.ShipmentId = reader.GetInt64(1);
                        p.Service.ServiceId = reader.GetInt32(2);
                        p.Service.Carrier.CarrierId = reader.GetInt32(3);
                        p.TrackingNumber = reader.GetString(4);
                        p.Weight = reader.GetDecimal(5);
                        p.Length = reader.GetDecimal(6);
                        p.Height = reader.GetDecimal(7);
                        p.Width = reader.GetDecimal(8);
                        p.DivisionRule = reader.GetInt32(9);
                        p.Content = reader.GetString(10);
                        // Column 16, EDP.Currency, is the package's only currency column. It is
                        // copied into every money value: purchase, public, declared, documented
                        // declared and documented public.
                        p.PurchasePrice.Amount = reader.GetDecimal(11); p.PurchasePrice.Currency = reader.GetString(16);
                        p.PublicPrice.Amount = reader.GetDecimal(12);
                        p.PublicPrice.Currency = reader.GetString(16);
                        p.Discount = reader.GetDecimal(13);
                        p.TaxRate = reader.GetDecimal(14);
                        p.DeclaredValue.Amount = reader.GetDecimal(15);
                        p.DeclaredValue.Currency= reader.GetString(16);
                        p.IsPickedUp = reader.GetBoolean(17);
                        p.IsDelivered = reader.GetBoolean(18);
                        // A NULL in any column read with a typed getter raises an exception. The
                        // catch below absorbs it, so the list holds only the rows read before that
                        // row.
                        p.DeliveryDate = reader.GetDateTime(19);
                        p.ReceivedBy = reader.GetString(20);
                        p.IsExtendedArea = reader.GetBoolean(21);
                        p.DocumentedWeight = reader.GetDecimal(22);
                        p.DocumentedLength = reader.GetDecimal(23);
                        p.DocumentedHeight = reader.GetDecimal(24);
                        p.DocumentedWidth = reader.GetDecimal(25);
                        p.DocumentedDeclaredValue.Amount = reader.GetDecimal(26);
                        p.DocumentedDeclaredValue.Currency = reader.GetString(16);
                        p.DocumentedPublicPrice.Amount = reader.GetDecimal(27);
                        p.DocumentedPublicPrice.Currency = reader.GetString(16);                        
                        // Columns 28 to 31 come from the joined carrier, service and shipment
                        // tables. Here Reference is last, unlike the next method, where it sits at
                        // 28.
                        p.Service.Carrier.CarrierName = reader.GetString(28);
                        p.Service.ServiceName = reader.GetString(29);
                        p.Enabled = reader.GetBoolean(30);
                        p.Reference = reader.GetString(31);

                        packages.Add(p);
                    }
                }
            }
            catch (Exception) { }
            finally
            {
                // Runs whether or not the query succeeded, so the connection is released on every
                // path through the try.
                cmd.Connection.Close();
            }
            return packages;
        }

        /// <summary>
        /// Returns one Shipment per matching package row, each holding that single package plus
        /// sender and recipient contact names and shipment flags. Rows are not grouped by
        /// ShipmentId, so two matching packages of one shipment give two separate Shipment objects.
        /// </summary>
        public List<Shipment> GetEstafetaShipmentsByTrackingNumbers(string[] trackingNumbers)
        {
            List<Shipment> shipments = new List<Shipment>();
            // A null array returns the empty list without touching the database.
            if (trackingNumbers == null)
            {
                return shipments;
            }

            // Makes one placeholder per input by index. For example, {"A","B"} gives
            // "@TrackingNumber0" and "@TrackingNumber1", which are joined into the IN list.
            string[] parameterNames = trackingNumbers.Select((t, i) => "@TrackingNumber" + i).ToArray();
            // An empty array yields "IN (NULL)". A comparison with NULL is never true, so the
            // query runs and returns no rows. In this column layout Reference is at 28, followed
            // by names, contacts, shipment id and flags through 35.
            MySqlCommand cmd = new MySqlCommand(string.Format("SELECT EDP.PackageId,EDP.ShipmentId,EDP.ServiceId,EDP.CarrierId,EDP.TrackingNumber,EDP.Weight,EDP.Length,EDP.Height,EDP.Width,EDP.DivisionRule,EDP.Content,EDP.PurchasePrice,EDP.PublicPrice,EDP.Discount,EDP.TaxRate,EDP.DeclaredValue,EDP.Currency,EDP.IsPickedUp,EDP.IsDelivered,EDP.DeliveryDate,EDP.ReceivedBy,EDP.IsExtendedArea,EDP.DocumentedWeight,EDP.DocumentedLength,EDP.DocumentedHeight,EDP.DocumentedWidth,EDP.DocumentedDeclaredValue,EDP.DocumentedPublicPrice,EDP.Reference,P.CarrierName, CS.ServiceName, SE.ContactName, RE.ContactName, S.ShipmentId, S.Enabled, S.HasInvoiceIssued FROM packages EDP INNER JOIN services CS ON EDP.ServiceId = CS.ServiceId INNER JOIN carriers P ON EDP.CarrierId = P.CarrierId INNER JOIN shipments S ON EDP.ShipmentId = S.ShipmentId INNER JOIN senders SE ON S.SenderId = SE.SenderId INNER JOIN recipients RE ON S.RecipientId = RE.RecipientId WHERE EDP.TrackingNumber IN ({0})", parameterNames.Length > 0 ? String.Join(", ", parameterNames) : "NULL"));
            for (int i = 0; i < parameterNames.Length; i++)
            {
                // A null element is bound as an empty string, so it matches only packages whose
                // tracking number is empty.
                cmd.Parameters.AddWithValue(parameterNames[i], trackingNumbers[i] ?? string.Empty);
            }
            cmd.Connection = CtrlBase.GetConnection();
            try
            {
                cmd.Connection.Open();

                using (MySqlDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // A fresh Shipment per row carries only the fields read here. Its Sender,
                        // Recipient and Packages must already exist for the assignments below.
                        Shipment s = new Shipment();
                        Package p = new Package();

                        p.PackageId = reader.GetInt64(0);
                        p.ShipmentId = reader.GetInt64(1);
                        p.Service.ServiceId = reader.GetInt32(2);
                        p.Service.Carrier.CarrierId = reader.GetInt32(3);
                        p.TrackingNumber = reader.GetString(4);
                        p.Weight = reader.GetDecimal(5);
                        p.Length = reader.GetDecimal(6);
                        p.Height = reader.GetDecimal(7);
                        p.Width = reader.GetDecimal(8);
                        p.DivisionRule = reader.GetInt32(9);
                        p.Content = reader.GetString(10);
                        p.PurchasePrice.Amount = reader.GetDecimal(11);
                        p.PurchasePrice.Currency = reader.GetString(16);
                        p.PublicPrice.Amount = reader.GetDecimal(12);
                        p.PublicPrice.Currency = reader.GetString(16);
                        p.Discount = reader.GetDecimal(13);
                        p.TaxRate = reader.GetDecimal(14);
                        p.DeclaredValue.Amount = reader.GetDecimal(15);
                        p.DeclaredValue.Currency = reader.GetString(16);
                        p.IsPickedUp = reader.GetBoolean(17);
                        p.IsDelivered = reader.GetBoolean(18);
                        p.DeliveryDate = reader.GetDateTime(19);
                        p.ReceivedBy = reader.GetString(20);
                        p.IsExtendedArea = reader.GetBoolean(21);
                        p.DocumentedWeight = reader.GetDecimal(22);
                        p.DocumentedLength = reader.GetDecimal(23);
                        p.DocumentedHeight = reader.GetDecimal(24);
                        p.DocumentedWidth = reader.GetDecimal(25);
                        p.DocumentedDeclaredValue.Amount = reader.GetDecimal(26);
                        p.DocumentedDeclaredValue.Currency = reader.GetString(16);
                        p.DocumentedPublicPrice.Amount = reader.GetDecimal(27);
                        p.DocumentedPublicPrice.Currency = reader.GetString(16);
                        p.Reference = reader.GetString(28);
                        p.Service.Carrier.CarrierName = reader.GetString(29);
                        p.Service.ServiceName = reader.GetString(30);
                        s.Sender.ContactName = reader.GetString(31);
                        s.Recipient.ContactName = reader.GetString(32);
                        // Column 33 is the shipments table's own id. The inner join makes it equal
                        // to column 1, the package's ShipmentId.
                        s.ShipmentId = reader.GetInt64(33);
                        s.Enabled = reader.GetBoolean(34);
                        s.HasInvoiceIssued= reader.GetBoolean(35);

                        s.Packages.Add(p);

                        shipments.Add(s);
                    }
                }
            }
            catch (Exception) { }
            finally
            {
                cmd.Connection.Close();
            }
            return shipments;
        }

        /// <summary>
        /// Inserts one value-added service line and returns true only when exactly one row was
        /// written. Any exception gives false. ValueAddedServiceId is neither sent nor read back,
        /// so the passed object keeps whatever id it had.
        /// </summary>
        public bool InsertDetalleServAdic(ValueAddedService valueAddedService)
        {
            bool valid = false;
            MySqlCommand cmd = new MySqlCommand("INSERT INTO ValueAddedServices (ShipmentId,ServiceId,CarrierId,Quantity,PurchasePrice,PublicPrice,Discount,TaxRate) VALUES (@ShipmentId,@ServiceId,@CarrierId,@Quantity,@PurchasePrice,@PublicPrice,@Discount,@TaxRate)");
            cmd.Parameters.AddWithValue("@ShipmentId", valueAddedService.ShipmentId);
            cmd.Parameters.AddWithValue("@ServiceId", valueAddedService.ServiceId);
            // The carrier id comes from the nested Carrier object, so Carrier must be set on the
            // argument.
            cmd.Parameters.AddWithValue("@CarrierId", valueAddedService.Carrier.CarrierId);
            cmd.Parameters.AddWithValue("@Quantity", valueAddedService.Quantity);
            cmd.Parameters.AddWithValue("@PurchasePrice", valueAddedService.PurchasePrice);
            cmd.Parameters.AddWithValue("@PublicPrice", valueAddedService.PublicPrice);
            cmd.Parameters.AddWithValue("@Discount", valueAddedService.Discount);
            cmd.Parameters.AddWithValue("@TaxRate", valueAddedService.TaxRate);

            cmd.Connection = CtrlBase.GetConnection();
            try
            {
                cmd.Connection.Open();
                valid = cmd.ExecuteNonQuery() == 1;
            }
            catch (Exception) { }
            finally
            {
                cmd.Connection.Close();
            }
            return valid;
        }

        /// <summary>
        /// Overwrites every column of the row matching ValueAddedServiceId, including ShipmentId
        /// and CarrierId. Zero affected rows, for example from an unknown id, returns false, as
        /// does any exception.
        /// </summary>
        public bool UpdateDetalleServAdic(ValueAddedService valueAddedService)
        {
            bool valid = false;
            MySqlCommand cmd = new MySqlCommand("UPDATE ValueAddedServices SET ShipmentId=@ShipmentId,ServiceId=@ServiceId,CarrierId=@CarrierId,Quantity=@Quantity,PurchasePrice=@PurchasePrice,PublicPrice=@PublicPrice,Discount=@Discount,TaxRate=@TaxRate WHERE ValueAddedServiceId=@ValueAddedServiceId");
            cmd.Parameters.AddWithValue("@ValueAddedServiceId", valueAddedService.ValueAddedServiceId);
            cmd.Parameters.AddWithValue("@ShipmentId", valueAddedService.ShipmentId);
            cmd.Parameters.AddWithValue("@ServiceId", valueAddedService.ServiceId);
            cmd.Parameters.AddWithValue("@CarrierId", valueAddedService.Carrier.CarrierId);
            cmd.Parameters.AddWithValue("@Quantity", valueAddedService.Quantity);
            cmd.Parameters.AddWithValue("@PurchasePrice", valueAddedService.PurchasePrice);
            cmd.Parameters.AddWithValue("@PublicPrice", valueAddedService.PublicPrice);
            cmd.Parameters.AddWithValue("@Discount", valueAddedService.Discount);
            cmd.Parameters.AddWithValue("@TaxRate", valueAddedService.TaxRate);

            cmd.Connection = CtrlBase.GetConnection();
            try
            {
                cmd.Connection.Open();
                valid = cmd.ExecuteNonQuery() == 1;
            }
            catch (Exception) { }
            finally
            {
                cmd.Connection.Close();
            }
            return valid;
        }

        /// <summary>
        /// Updates service, quantity and both prices for every line in envio.ValueAddedServices
        /// inside one transaction. If any line fails, the whole batch is rolled back. For example,
        /// with three lines where the second id is missing, the first update is undone and the
        /// method returns false.
        /// </summary>
        public bool UpdateParcialDetalleServAdic(Shipment envio)
        {
            bool b = false;
            MySqlCommand cmd = new MySqlCommand("UPDATE ValueAddedServices SET ServiceId=@ServiceId,Quantity=@Quantity,PurchasePrice=@PurchasePrice,PublicPrice=@PublicPrice WHERE ValueAddedServiceId=@ValueAddedServiceId");
            // The parameters are created once with fixed types and only their Value is changed per
            // line, so one command serves the whole loop.
            var ValueAddedServiceId = cmd.Parameters.Add("@ValueAddedServiceId", MySqlDbType.Int64);
            var ServiceId = cmd.Parameters.Add("@ServiceId", MySqlDbType.Int32);
            var Quantity = cmd.Parameters.Add("@Quantity", MySqlDbType.Int32);
            var PurchasePrice = cmd.Parameters.Add("@PurchasePrice", MySqlDbType.Decimal);
            var PublicPrice = cmd.Parameters.Add("@PublicPrice", MySqlDbType.Decimal);
            cmd.Connection = CtrlBase.GetConnection();
            // Starts as null. If Open or BeginTransaction throws, the Rollback in the catch hits a
            // null, and that second exception is absorbed by the inner catch.
            MySqlTransaction transaction = null;
            try
            {
                cmd.Connection.Open();
                transaction = cmd.Connection.BeginTransaction();
                foreach (ValueAddedService vas in envio.ValueAddedServices)
                {
                    ValueAddedServiceId.Value = vas.ValueAddedServiceId;
                    ServiceId.Value = vas.ServiceId;
                    Quantity.Value = vas.Quantity;
                    PurchasePrice.Value = vas.PurchasePrice;
                    PublicPrice.Value = vas.PublicPrice;
                    // Exactly one affected row per line is required. Zero means the id was not
                    // found, and the throw below turns that into a rollback.
                    b = cmd.ExecuteNonQuery() == 1;
                    if (!b) throw new Exception();
                }
                transaction.Commit();
                // Set explicitly because an empty ValueAddedServices list never enters the loop.
                // That case leaves b false from its initializer, yet commits an empty transaction
                // and should report success.
                b = true;
            }
            catch (Exception) { b = false; try { transaction.Rollback(); } catch (Exception) { } }
            finally
            {
                cmd.Connection.Close();
            }
            return b;
        }

        /// <summary>
        /// Lists the value-added service lines of one shipment with each service's name. The
        /// implicit join on services drops lines whose ServiceId has no services row. An exception
        /// returns the lines read so far.
        /// </summary>
        public List<ValueAddedService> GetDetallesServAdicByIdEnvio(long shipmentId)
        {
            List<ValueAddedService> valueAddedServices = new List<ValueAddedService>();
            MySqlCommand cmd = new MySqlCommand("SELECT DSA.ValueAddedServiceId,DSA.ShipmentId,DSA.ServiceId,DSA.CarrierId,DSA.Quantity, DSA.PurchasePrice, DSA.PublicPrice, DSA.Discount, DSA.TaxRate, CS.ServiceName FROM valueAddedServices DSA, services CS WHERE DSA.ServiceId = CS.ServiceId AND DSA.ShipmentId = @ShipmentId");
            cmd.Parameters.AddWithValue("@ShipmentId", shipmentId);
            cmd.Connection = CtrlBase.GetConnection();
            try
            {
                cmd.Connection.Open();

                using (MySqlDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        ValueAddedService vas = new ValueAddedService();
                        vas.ValueAddedServiceId = reader.GetInt64(0);
                        vas.ShipmentId = reader.GetInt64(1);
                        vas.ServiceId = reader.GetInt32(2);
                        vas.Carrier.CarrierId= reader.GetInt32(3);
                        vas.Quantity= reader.GetInt32(4);
                        // Prices are rounded to two decimals on read with Math.Round's default
                        // midpoint-to-even rule. For example, 12.345 becomes 12.34 and 12.355
                        // becomes 12.36. Discount and TaxRate are kept unrounded.
                        vas.PurchasePrice = Math.Round(reader.GetDecimal(5), 2);
                        vas.PublicPrice = Math.Round(reader.GetDecimal(6), 2);
                        vas.Discount = reader.GetDecimal(7);
                        vas.TaxRate= reader.GetDecimal(8);
                        vas.ServiceName = reader.GetString(9);
                        valueAddedServices.Add(vas);
                    }
                }
            }
            catch (Exception) { }
            finally
            {
                cmd.Connection.Close();
            }
            return valueAddedServices;
        }

        /// <summary>
        /// Sums Quantity times PublicPrice over a shipment's lines and rounds to two decimals. For
        /// example, 2 × 10.50 plus 1 × 3.25 gives 24.25. A shipment with no lines makes SUM return
        /// NULL, GetDouble then throws, and the catch leaves total at 0.
        /// </summary>
        public double GetTotalAPagarServAdicByIdEnvio(long shipmentId)
        {
            double total = 0.00;
            MySqlCommand cmd = new MySqlCommand("SELECT SUM((Quantity * PublicPrice)) SumaServAdic FROM valueAddedServices WHERE ShipmentId=@ShipmentId");
            cmd.Parameters.AddWithValue("@ShipmentId", shipmentId);
            cmd.Connection = CtrlBase.GetConnection();
            try
            {
                cmd.Connection.Open();

                using (MySqlDataReader reader = cmd.ExecuteReader())
                {
                    // An aggregate without GROUP BY yields exactly one row, so this loop body runs
                    // at most once.
                    while (reader.Read())
                    {
                        total = Math.Round(reader.GetDouble(0),2);
                    }
                }
            }
            catch (Exception) { }
            finally
            {
                cmd.Connection.Close();
            }
            return total;
        }

        /// <summary>
        /// Loads the clearance row for a shipment, then its broker, then all its commodities, into
        /// one CustomsClearance. The connection is opened before the try, so a failure to open
        /// reaches the caller, while later failures return the object as filled so far.
        /// </summary>
        public CustomsClearance GetCustomsClearanceInfoByShipmentId(long shipmentId)
        {
            CustomsClearance customsClearance = new CustomsClearance();

            // SELECT * means the ordinals below follow the table's column order. Only the first
            // matching clearance row is read.
            MySqlCommand cmdCustomClearance = new MySqlCommand("SELECT * FROM CustomsClearances CC WHERE CC.ShipmentId = @ShipmentId");
            cmdCustomClearance.Parameters.AddWithValue("@ShipmentId", shipmentId);

            MySqlCommand cmdBroker = new MySqlCommand("SELECT * FROM CustomsClearanceBrokers WHERE CustomsClearanceId = @CustomsClearanceId");
            // Both child queries get their id parameter now, but its value is set only after the
            // clearance row has been read.
            var customsClearanceIdParameterBroker = cmdBroker.Parameters.Add("@CustomsClearanceId", MySqlDbType.Int64);

            MySqlCommand cmdCommodities = new MySqlCommand("SELECT * FROM CustomsClearanceCommodities WHERE CustomsClearanceId = @CustomsClearanceId");
            var customsClearanceIdParameterCommodities = cmdCommodities.Parameters.Add("@CustomsClearanceId", MySqlDbType.Int64);

            cmdCustomClearance.Connection = CtrlBase.GetConnection();
            cmdCustomClearance.Connection.Open();
            // All three commands share one connection. Each reader is disposed by its using block
            // before the next ExecuteReader, because a MySQL connection allows only one open
            // reader at a time.
            cmdBroker.Connection = cmdCustomClearance.Connection;
            cmdCommodities.Connection = cmdCustomClearance.Connection;

            try
            {
                using (MySqlDataReader reader = cmdCustomClearance.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        customsClearance.CustomsClearanceId = reader.GetInt64(0);
                        customsClearance.ShipmentId = reader.GetInt64(1);
                        customsClearance.CustomsValue.Amount = reader.GetDecimal(2);
                        customsClearance.CustomsValue.Currency = reader.GetString(3);
                        customsClearance.IsDocument = reader.GetBoolean(4);
                        customsClearance.ThirdPartyBrokerage = reader.GetBoolean(5);
                        // The payment type is stored as text and mapped back to a
                        // DutiesPaymentType by GlobalUtility.GetEnumValueFromDescription.
                        customsClearance.DutiesPayment.PaymentType = GlobalUtility.GetEnumValueFromDescription<DutiesPaymentType>(reader.GetString(6));
                        customsClearance.DutiesPayment.AccountNumber = reader.GetString(7);
                    }
                }

                // With no clearance row, this still runs with whatever CustomsClearanceId the new
                // object started with, so the broker and commodity queries search by that value.
                customsClearanceIdParameterBroker.Value = customsClearance.CustomsClearanceId;
                using (MySqlDataReader reader = cmdBroker.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        customsClearance.Broker.Id = reader.GetInt64(0);
                        // Reassigns the id from the broker row. This is the same value the query
                        // filtered on, so it does not change.
                        customsClearance.CustomsClearanceId = reader.GetInt64(1);
                        customsClearance.Broker.ContactName = reader.GetString(2);
                        customsClearance.Broker.Company = reader.GetString(3);
                        customsClearance.Broker.TaxpayerId = reader.GetString(4);
                        customsClearance.Broker.StreetLine1 = reader.GetString(5);
                        customsClearance.Broker.StreetLine2 = reader.GetString(6);
                        customsClearance.Broker.ZipCode = reader.GetString(7);
                        customsClearance.Broker.City = reader.GetString(8);
                        customsClearance.Broker.County = reader.GetString(9);
                        customsClearance.Broker.State = reader.GetString(10);
                        customsClearance.Broker.Country = reader.GetString(11);
                        customsClearance.Broker.Phone1 = reader.GetString(12);
                        customsClearance.Broker.Email = reader.GetString(13);
                    }
                }

                customsClearanceIdParameterCommodities.Value = customsClearance.CustomsClearanceId;
                using (MySqlDataReader reader = cmdCommodities.ExecuteReader())
                {
                    // Every commodity of the clearance is appended. A NULL in a typed column, such
                    // as the expiration date, stops the loop through the catch and keeps only the
                    // earlier commodities.
                    while (reader.Read())
                    {
                        Commodity commodity = new Commodity();

                        commodity.CommodityId = reader.GetInt64(0);
                        customsClearance.CustomsClearanceId = reader.GetInt64(1);
                        commodity.Name = reader.GetString(2);
                        commodity.NumberOfPieces = reader.GetString(3);
                        commodity.Description = reader.GetString(4);
                        commodity.CountryCodeOfManufacture = reader.GetString(5);
                        commodity.HarmonizedCode = reader.GetString(6);
                        commodity.Weight= reader.GetDecimal(7);
                        commodity.Quantity = reader.GetDecimal(8);
                        commodity.QuantityUnits = reader.GetString(9);
                        commodity.UnitPrice.Amount = reader.GetDecimal(10);
                        commodity.UnitPrice.Currency= reader.GetString(11);
                        commodity.CustomsValue.Amount = reader.GetDecimal(12);
                        commodity.CustomsValue.Currency = reader.GetString(13);
                        commodity.ExportLicenseNumber= reader.GetString(14);
                        commodity.ExportLicenseExpirationDate = reader.GetDateTime(15);
                        commodity.PartNumber = reader.GetString(16);

                        customsClearance.Commodities.Add(commodity);
                    }
                }
            }
            catch (Exception) { }
            finally
            {
                // Closing this connection also ends it for the broker and commodity commands,
                // which were given the same connection object.
                cmdCustomClearance.Connection.Close();
            }

            // An object is returned even when no clearance exists, so callers tell absence apart
            // only by the field values left unset.
            return customsClearance;
        }
    }
}
