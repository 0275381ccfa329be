/*
 * Reads and updates package rows in a MySQL database for a shipment-handling data layer. Each
 * method builds a parameterized command, takes a connection from CtrlBase.GetConnection, opens it,
 * and closes it in a finally block, so no connection stays open between calls. The batch updaters
 * reuse one command per call and rebind only its parameter values for each package, all inside one
 * transaction. Any statement that does not affect exactly one row rolls the whole batch back.
 * Methods report failure through their return value (false, an empty or partial list, or null)
 * rather than by throwing, and the three readers map the same column layout into Package and its
 * nested service, carrier and money objects.
 */
using System;
using System.Collections.Generic;

using MySql.Data.MySqlClient;

using DrariLix.Models;
using DrariLix.Utilities;

namespace DrariLix.DAL
{
    public partial class CtrlShipment
    {
        /// <summary>
        /// Assigns one carrier, plus each package's own tracking number and purchase amount, to the
        /// matching rows as a single unit of work. Returns true only after every update hit exactly
        /// one row and the commit succeeded; an empty list runs no updates, commits, and returns
        /// true.
        /// </summary>
        public Boolean UpdateInfoGuiasDetallePaquetes(List<Package> packages, Int32 carrierId)
        {
            Boolean r = false;

            MySqlCommand cmd = new MySqlCommand("UPDATE Packages SET CarrierId=@CarrierId," +
                                                       "TrackingNumber=@TrackingNumber," +
                                                       "PurchasePrice=@PurchasePrice " +
                                                       "WHERE PackageId=@PackageId");

            // The four parameters are created once with fixed types, and only their values change
            // per package, so one command text serves the whole loop.
            MySqlParameter PackageId = cmd.Parameters.Add("@PackageId", MySqlDbType.Int64);
            MySqlParameter CarrierId = cmd.Parameters.Add("@CarrierId", MySqlDbType.Int32);
            MySqlParameter TrackingNumber = cmd.Parameters.Add("@TrackingNumber", MySqlDbType.VarChar);
            MySqlParameter PurchasePrice = cmd.Parameters.Add("@PurchasePrice", MySqlDbType.Decimal);
            
            cmd.Connection = CtrlBase.GetConnection();

            // Stays null until BeginTransaction runs; if Open throws first, the Rollback in the
            // catch meets a null reference, and the inner empty catch absorbs that.
            MySqlTransaction transaction = null;

            try
            {
                cmd.Connection.Open();

                transaction = cmd.Connection.BeginTransaction();

                // Example: three packages where the second PackageId matches no row. The first
                // update runs, the second returns 0, and the thrown exception skips Commit. The
                // rollback then undoes the first update, so the method returns false.
                foreach (Package package in packages)
                {
                    PackageId.Value = package.PackageId;
                    // carrierId is the same for every row; only the package fields vary per
                    // iteration.
                    CarrierId.Value = carrierId;
                    TrackingNumber.Value = package.TrackingNumber;
                    // Only the amount is written; the purchase price's currency is not stored by
                    // this statement.
                    PurchasePrice.Value = package.PurchasePrice.Amount;

                    // r holds the latest row's result only to drive the throw below; after Commit
                    // it is set to true regardless.
                    r = cmd.ExecuteNonQuery() == 1;
                    if (!r)
                    {
                        // The bare exception only jumps to the rollback path; its message is never
                        // read.
                        throw new Exception();
                    }
                    
                }
                transaction.Commit();
                r = true;
            }
            catch (Exception exc)
            {
                r = false;
                try
                {
                    // Undoes any updates already run in this batch. A failure during rollback is
                    // ignored, so the method still returns false.
                    transaction.Rollback();
                }
                catch (Exception) { }
            }
            finally
            {
                // Runs on both success and failure, after Commit or Rollback, so the connection is
                // released before the result is returned.
                cmd.Connection.Close();
            }
            return r;
        }

        /// <summary>
        /// Sets the picked-up flag on one package without a transaction. Returns true only when
        /// exactly one row was affected, and false for an id that matches nothing or for any
        /// database error.
        /// </summary>
        public Boolean SetRecoleccionPaquete(Int64 packageId, Boolean recolectado)
        {
            Boolean r = false;

            MySqlCommand cmd = new MySqlCommand("UPDATE Packages SET IsPickedUp=@IsPickedUp WHERE PackageId=@PackageId");

            // AddWithValue infers the parameter types from the C# values, here a Boolean and an
            // Int64.
            cmd.Parameters.AddWithValue("@IsPickedUp", recolectado);
            cmd.Parameters.AddWithValue("@PackageId", packageId);
            
            cmd.Connection = CtrlBase.GetConnection();
            
            try
            {
                cmd.Connection.Open();
                r = cmd.ExecuteNonQuery() == 1;
                if (!r)
                {
                    // The throw only routes a zero-row result into the catch, which keeps r false.
                    throw new Exception();
                }
            }
            catch (Exception exc)
            {
                r = false;
            }
            finally
            {
                cmd.Connection.Close();
            }
            return r;
        }

        /// <summary>
        /// Batch form of SetRecoleccionPaquete: one flag value is applied to every id in one
        /// transaction, so either all rows change or none do. An empty sequence commits nothing and
        /// returns true. A duplicate id runs the update twice, and each run must still report one
        /// row.
        /// </summary>
        public Boolean SetRecoleccionPaquetes(IEnumerable<Int64> packagesIds, Boolean recolectado)
        {
            Boolean r = false;

            MySqlCommand cmd = new MySqlCommand("UPDATE Packages SET IsPickedUp=@IsPickedUp WHERE PackageId=@PackageId");

            // The flag parameter is bound once outside the loop because it is the same for every
            // package; only @PackageId changes per iteration.
            cmd.Parameters.AddWithValue("@IsPickedUp", recolectado);
            MySqlParameter PackageId = cmd.Parameters.Add("@PackageId", MySqlDbType.Int64);

            cmd.Connection = CtrlBase.GetConnection();

            MySqlTransaction transaction = null;

            try
            {
                cmd.Connection.Open();

                transaction = cmd.Connection.BeginTransaction();

                // packagesIds is enumerated once, inside the open transaction, so a lazily built
                // sequence is evaluated while the connection is held.
                foreach (Int64 packageId in packagesIds)
                {
                    PackageId.Value = packageId;

                    r = cmd.ExecuteNonQuery() == 1;
                    if (!r)
                    {
                        throw new Exception();
                    }

                }
                transaction.Commit();
                r = true;
            }
            catch (Exception exc)
            {
                r = false;
                try
                {
                    // Reverts every flag already changed in this call; errors here are swallowed
                    // and the result stays false.
                    transaction.Rollback();
                }
                catch (Exception) { }
            }
            finally
            {
                cmd.Connection.Close();
            }
            return r;
        }

        /// <summary>
        /// Does what SetRecoleccionPaquetes does, and for each package also stamps the owning
        /// shipment's ShipmentDate with the server time. Both updates run in the same transaction,
        /// so a failure on any package undoes the flags and the dates together.
        /// </summary>
        public Boolean SetRecoleccionPaquetesAndUpdateFecha(IEnumerable<Int64> packagesIds, Boolean recolectado)
        {
            Boolean r = false;

            MySqlCommand cmd = new MySqlCommand("UPDATE Packages SET IsPickedUp=@IsPickedUp WHERE PackageId=@PackageId");

            cmd.Parameters.AddWithValue("@IsPickedUp", recolectado);
            MySqlParameter PackageId = cmd.Parameters.Add("@PackageId", MySqlDbType.Int64);

            // The subquery finds the shipment that owns @PackageId, so the shipment row is located
            // per package without a separate lookup by the caller.
            MySqlCommand cmdUpdate = new MySqlCommand("UPDATE Shipments SET ShipmentDate=@ShipmentDate WHERE ShipmentId = (SELECT EDP.ShipmentId FROM packages EDP WHERE EDP.packageId=@PackageId)");
            // The server time is fetched once, before the connection opens, so every shipment
            // touched in this call receives the same timestamp.
            cmdUpdate.Parameters.AddWithValue("@ShipmentDate", GlobalUtility.GetServerDateTime());
            // The second command has its own @PackageId parameter, so both parameters must be set
            // on each iteration.
            MySqlParameter PackageIdUpdate = cmdUpdate.Parameters.Add("@PackageId", MySqlDbType.Int64);

            cmd.Connection = CtrlBase.GetConnection();

            MySqlTransaction transaction = null;

            try
            {
                cmd.Connection.Open();
                // cmdUpdate borrows cmd's connection after Open, so the single Close in finally
                // releases both commands.
                cmdUpdate.Connection = cmd.Connection;
                transaction = cmd.Connection.BeginTransaction();
                // Enlists the shipment update in the same transaction so a rollback undoes the
                // date changes along with the flag changes.
                cmdUpdate.Transaction = transaction;
                // Example: ids 10 and 11 belong to the same shipment. Each iteration sets its
                // package's flag and then updates that shared shipment row, so the shipment is
                // written twice with the same date, and each write must report one affected row.
                foreach (Int64 packageId in packagesIds)
                {
                    PackageId.Value = packageId;

                    r = cmd.ExecuteNonQuery() == 1;
                    if (!r)
                    {
                        throw new Exception();
                    }

                    PackageIdUpdate.Value = packageId;
                    // If the package's shipment row is not found, this count is 0 and the whole
                    // batch fails, even though that package's flag update succeeded.
                    r = cmdUpdate.ExecuteNonQuery() == 1;
                    if (!r)
                    {
                        throw new Exception();
                    }
                }
                transaction.Commit();
                r = true;
            }
            catch (Exception exc)
            {
                r = false;
                try
                {
                    transaction.Rollback();
                }
                catch (Exception) { }
            }
            finally
            {
                // Closing the shared connection also ends cmdUpdate's use of it.
                cmd.Connection.Close();
            }
            return r;
        }

        /// <summary>
        /// Marks every listed package with the same delivered flag, delivery date and receiver name
        /// in one transaction. Returns true only if each id updated exactly one row and the commit
        /// went through.
        /// </summary>
        public Boolean SetEntregadoPaquetes(IEnumerable<Int64> packagesIds, Boolean isDelivered, DateTime deliveryDate, string receivedBy)
        {
            Boolean r = false;

            MySqlCommand cmd = new MySqlCommand("UPDATE Packages SET IsDelivered=@IsDelivered, DeliveryDate=@DeliveryDate, ReceivedBy=@ReceivedBy WHERE PackageId=@PackageId");

            // These three values are bound once for the whole batch, so packages with different
            // delivery dates or receivers need separate calls.
            cmd.Parameters.AddWithValue("@IsDelivered", isDelivered);
            cmd.Parameters.AddWithValue("@DeliveryDate", deliveryDate);
            cmd.Parameters.AddWithValue("@ReceivedBy", receivedBy);
            MySqlParameter PackageId = cmd.Parameters.Add("@PackageId", MySqlDbType.Int64);

            cmd.Connection = CtrlBase.GetConnection();

            MySqlTransaction transaction = null;

            try
            {
                cmd.Connection.Open();

                transaction = cmd.Connection.BeginTransaction();

                foreach (Int64 packageId in packagesIds)
                {
                    PackageId.Value = packageId;

                    // The first id that matches no row aborts the loop. Later ids are not tried,
                    // and earlier ones are rolled back.
                    r = cmd.ExecuteNonQuery() == 1;
                    if (!r)
                    {
                        throw new Exception();
                    }
                }
                transaction.Commit();
                r = true;
            }
            catch (Exception exc)
            {
                r = false;
                try
                {
                    transaction.Rollback();
                }
                catch (Exception) { }
            }
            finally
            {
                cmd.Connection.Close();
            }
            return r;
        }

        /// <summary>
        /// Returns all packages of one shipment, joined with their carrier and service names. The
        /// inner joins leave out any package whose ServiceId or CarrierId has no match in services
        /// or carriers.
        /// </summary>
        public List<Package> GetDetallePaquetesByIdEnvio(Int64 shipmentId)
        {
            List<Package> detallePaquetes = new List<Package>();

            // The column order fixes the ordinals read below: Currency is ordinal 16, Reference
            // 28, CarrierName 29 and ServiceName 30.
            MySqlCommand cmd = new MySqlCommand("SELECT EDP.PackageId,EDP.ShipmentId,EDP.ServiceId,EDP.CarrierId,EDP.TrackingNumber,EDP.Weight,EDP.Length,EDP.Height,EDP.Width,EDP.DivisionRule,EDP.Content,EDP.PurchasePrice,EDP.PublicPrice,EDP.Discount,EDP.TaxRate,EDP.DeclaredValue,EDP.Currency,EDP.IsPickedUp,EDP.IsDelivered,EDP.DeliveryDate,EDP.ReceivedBy,EDP.IsExtendedArea,EDP.DocumentedWeight,EDP.DocumentedLength,EDP.DocumentedHeight,EDP.DocumentedWidth,EDP.DocumentedDeclaredValue,EDP.DocumentedPublicPrice,EDP.Reference,P.CarrierName, CS.ServiceName FROM packages EDP INNER JOIN services CS ON EDP.ServiceId = CS.ServiceId INNER JOIN carriers P ON EDP.CarrierId = P.CarrierId WHERE (EDP.ShipmentId = @ShipmentId)");

            cmd.Parameters.AddWithValue("@ShipmentId", shipmentId);

            cmd.Connection = CtrlBase.GetConnection();

            try
            {
                cmd.Connection.Open();
                using (MySqlDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // Values are assigned into Service, Service.Carrier and the money objects
                        // without creating them, so this relies on Package building them;
                        // otherwise the exception ends the read in the catch.
                        Package detallePaquete = new Package();
                        detallePaquete.PackageId = reader.GetInt64(0);
                        detallePaquete.ShipmentId = reader.GetInt64(1);
                        detallePaquete.Service.ServiceId = reader.GetInt32(2);
                        detallePaquete.Service.Carrier.CarrierId = reader.GetInt32(3);
                        detallePaquete.TrackingNumber = reader.GetString(4);
                        detallePaquete.Weight = reader.GetDecimal(5);
                        detallePaquete.Length = reader.GetDecimal(6);
                        detallePaquete.Height = reader.GetDecimal(7);
                        detallePaquete.Width = reader.GetDecimal(8);
                        detallePaquete.DivisionRule = reader.GetInt32(9);
                        detallePaquete.Content = reader.GetString(10);
                        detallePaquete.PurchasePrice.Amount = reader.GetDecimal(11);
                        // The single Currency column at ordinal 16 fills the currency of every
                        // money field, so all amounts on a package share one currency.
                        detallePaquete.PurchasePrice.Currency = reader.GetString(16);
                        detallePaquete.PublicPrice.Amount = reader.GetDecimal(12);
                        detallePaquete.PublicPrice.Currency = reader.GetString(16);
                        detallePaquete.Discount = reader.GetDecimal(13);
                        detallePaquete.TaxRate = reader.GetDecimal(14);
                        detallePaquete.DeclaredValue.Amount = reader.GetDecimal(15);
                        detallePaquete.DeclaredValue.Currency = reader.GetString(16);
                        detallePaquete.IsPickedUp = reader.GetBoolean(17);
                        detallePaquete.IsDelivered = reader.GetBoolean(18);
                        detallePaquete.DeliveryDate = reader.GetDateTime(19);
                        // A NULL in any column read by a typed getter makes that getter throw,
                        // which ends the loop in the catch.
                        detallePaquete.ReceivedBy = reader.GetString(20);
                        detallePaquete.IsExtendedArea = reader.GetBoolean(21);
                        detallePaquete.DocumentedWeight = reader.GetDecimal(22);
                        detallePaquete.DocumentedLength = reader.GetDecimal(23);
                        detallePaquete.DocumentedHeight = reader.GetDecimal(24);
                        detallePaquete.DocumentedWidth = reader.GetDecimal(25);
                        detallePaquete.DocumentedDeclaredValue.Amount = reader.GetDecimal(26);
                        detallePaquete.DocumentedDeclaredValue.Currency = reader.GetString(16);
                        detallePaquete.DocumentedPublicPrice.Amount = reader.GetDecimal(27);
                        detallePaquete.DocumentedPublicPrice.Currency = reader.GetString(16);
                        detallePaquete.Reference = reader.GetString(28);
                        detallePaquete.Service.Carrier.CarrierName = reader.GetString(29);
                        detallePaquete.Service.ServiceName = reader.GetString(30);
                        detallePaquetes.Add(detallePaquete);
                    }
                }
            }
            catch (Exception exc)
            {
            }
            finally
            {
                cmd.Connection.Close();
            }
            // The list is returned whatever happened in the try. Packages read before an error
            // stay in it, so a failure mid-read gives a partial list. A failure before the first
            // row gives an empty list, the same as a shipment with no packages.
            return detallePaquetes;
        }

        /// <summary>
        /// Loads one package by id, with its carrier and service names and its shipment's Enabled
        /// flag. Returns null if no row matches or any error occurs.
        /// </summary>
        public Package GetDetallePaqueteByIdDetallePaquetes(Int64 packageId)
        {
            Package detallePaquete = null;
            // Unlike the list query, this select omits Reference and joins shipments for
            // E.Enabled, so CarrierName and ServiceName move to ordinals 28 and 29 and Enabled is
            // 30. Packages of disabled shipments are still returned, with Enabled false.
            MySqlCommand cmd = new MySqlCommand("SELECT EDP.PackageId,EDP.ShipmentId,EDP.ServiceId,EDP.CarrierId,EDP.TrackingNumber,EDP.Weight,EDP.Length,EDP.Height,EDP.Width,EDP.DivisionRule,EDP.Content,EDP.PurchasePrice,EDP.PublicPrice,EDP.Discount,EDP.TaxRate,EDP.DeclaredValue,EDP.Currency,EDP.IsPickedUp,EDP.IsDelivered,EDP.DeliveryDate,EDP.ReceivedBy,EDP.IsExtendedArea,EDP.DocumentedWeight,EDP.DocumentedLength,EDP.DocumentedHeight,EDP.DocumentedWidth,EDP.DocumentedDeclaredValue,EDP.DocumentedPublicPrice,P.CarrierName, CS.ServiceName, E.Enabled FROM packages EDP INNER JOIN  services CS ON EDP.ServiceId = CS.ServiceId INNER JOIN carriers P ON EDP.CarrierId = P.CarrierId INNER JOIN shipments E ON E.ShipmentId = EDP.ShipmentId WHERE EDP.PackageId = @PackageId");

            cmd.Parameters.AddWithValue("@PackageId", packageId);

            cmd.Connection = CtrlBase.GetConnection();

            try
            {
                cmd.Connection.Open();

                using (MySqlDataReader reader = cmd.ExecuteReader())
                {
                    // Each row replaces detallePaquete, so if several rows came back, the last one
                    // read would be returned.
                    while (reader.Read())
                    {
                        detallePaquete = new Package();

                        detallePaquete.PackageId = reader.GetInt64(0);
                        detallePaquete.ShipmentId = reader.GetInt64(1);
                        detallePaquete.Service.ServiceId = reader.GetInt32(2);
                        detallePaquete.Service.Carrier.CarrierId = reader.GetInt32(3);
                        detallePaquete.TrackingNumber = reader.GetString(4);
                        detallePaquete.Weight = reader.GetDecimal(5);
                        detallePaquete.Length = reader.GetDecimal(6);
                        detallePaquete.Height = reader.GetDecimal(7);
                        detallePaquete.Width = reader.GetDecimal(8);
                        detallePaquete.DivisionRule = reader.GetInt32(9);
                        detallePaquete.Content = reader.GetString(10);
                        detallePaquete.PurchasePrice.Amount = reader.GetDecimal(11);
                        detallePaquete.PurchasePrice.Currency = reader.GetString(16);
                        detallePaquete.PublicPrice.Amount = reader.GetDecimal(12);
                        detallePaquete.PublicPrice.Currency = reader.GetString(16);
                        detallePaquete.Discount = reader.GetDecimal(13);
                        detallePaquete.TaxRate = reader.GetDecimal(14);
                        detallePaquete.DeclaredValue.Amount = reader.GetDecimal(15);
                        detallePaquete.DeclaredValue.Currency = reader.GetString(16);
                        detallePaquete.IsPickedUp = reader.GetBoolean(17);
                        detallePaquete.IsDelivered = reader.GetBoolean(18);
                        detallePaquete.DeliveryDate = reader.GetDateTime(19);
                        detallePaquete.ReceivedBy = reader.GetString(20);
                        detallePaquete.IsExtendedArea = reader.GetBoolean(21);
                        detallePaquete.DocumentedWeight = reader.GetDecimal(22);
                        detallePaquete.DocumentedLength = reader.GetDecimal(23);
                        detallePaquete.DocumentedHeight = reader.GetDecimal(24);
                        detallePaquete.DocumentedWidth = reader.GetDecimal(25);
                        detallePaquete.DocumentedDeclaredValue.Amount = reader.GetDecimal(26);
                        detallePaquete.DocumentedDeclaredValue.Currency = reader.GetString(16);
                        detallePaquete.DocumentedPublicPrice.Amount = reader.GetDecimal(27);
                        detallePaquete.DocumentedPublicPrice.Currency = reader.GetString(16);
                        detallePaquete.Service.Carrier.CarrierName = reader.GetString(28);
                        detallePaquete.Service.ServiceName = reader.GetString(29);
                        detallePaquete.Enabled = reader.GetBoolean(30);
                    }
                }
            }
            catch (Exception exc)
            {
                // Discards a partly filled package, so callers get null rather than an object with
                // some fields unset.
                detallePaquete = null;
            }
            finally
            {
                cmd.Connection.Close();
            }
            return detallePaquete;
        }

        /// <summary>
        /// Looks up one package of an enabled shipment by one of four keys, chosen by
        /// tipoDeRastreo. The search text is always bound as a string parameter, whatever column it
        /// is compared against.
        /// </summary>
        public Package GetDetallePaqueteByTrackingType(String terminoDeBusqueda, TrackingType tipoDeRastreo)
        {
            Package detallePaquete = null;
            string query = "SELECT EDP.PackageId,EDP.ShipmentId,EDP.ServiceId,EDP.CarrierId,EDP.TrackingNumber,EDP.Weight,EDP.Length,EDP.Height,EDP.Width,EDP.DivisionRule,EDP.Content,EDP.PurchasePrice,EDP.PublicPrice,EDP.Discount,EDP.TaxRate,EDP.DeclaredValue,EDP.Currency,EDP.IsPickedUp,EDP.IsDelivered,EDP.DeliveryDate,EDP.ReceivedBy,EDP.IsExtendedArea,EDP.DocumentedWeight,EDP.DocumentedLength,EDP.DocumentedHeight,EDP.DocumentedWidth,EDP.DocumentedDeclaredValue,EDP.DocumentedPublicPrice,P.CarrierName, CS.ServiceName, E.Enabled FROM packages EDP INNER JOIN  services CS ON EDP.ServiceId = CS.ServiceId INNER JOIN carriers P ON EDP.CarrierId = P.CarrierId INNER JOIN shipments E ON E.ShipmentId = EDP.ShipmentId ";

            // Every branch filters on E.Enabled = TRUE, so packages of disabled shipments are not
            // found even when the key matches. Example: TRACKING_NUMBER with "X1" appends the
            // clause on EDP.TrackingNumber and binds "X1" to @TerminoDeBusqueda.
            if (tipoDeRastreo == TrackingType.SHIPMENT_ID)
            {
                query += "WHERE E.Enabled = TRUE AND EDP.ShipmentId = @TerminoDeBusqueda";
            }
            else if (tipoDeRastreo == TrackingType.PACKAGE_ID)
            {
                query += "WHERE E.Enabled = TRUE AND EDP.PackageId = @TerminoDeBusqueda";
            }
            else if (tipoDeRastreo == TrackingType.TRACKING_NUMBER)
            {
                query += "WHERE E.Enabled = TRUE AND EDP.TrackingNumber = @TerminoDeBusqueda";
            }
            else if (tipoDeRastreo == TrackingType.REFERENCE)
            {
                query += "WHERE E.Enabled = TRUE AND EDP.Reference = @TerminoDeBusqueda";
            }

            // If tipoDeRastreo matches none of the four values, no WHERE clause is appended, the
            // parameter is still added but not used, and the first row of the unfiltered join is
            // returned.
            MySqlCommand cmd = new MySqlCommand(query);

            // For SHIPMENT_ID and PACKAGE_ID, this string is compared with numeric columns, so
            // MySQL converts types for the comparison.
            cmd.Parameters.AddWithValue("@TerminoDeBusqueda", terminoDeBusqueda);

            cmd.Connection = CtrlBase.GetConnection();

            try
            {
                cmd.Connection.Open();

                using (MySqlDataReader reader = cmd.ExecuteReader())
                {
                    // Only the first row is read. A shipment with several packages yields just one
                    // of them, in whatever order the server returns rows, since the query has no
                    // ORDER BY.
                    if (reader.Read())
                    {
                        detallePaquete = new Package();

                        // Uses the same ordinal layout as GetDetallePaqueteByIdDetallePaquetes:
                        // every currency comes from 16, the names from 28 and 29, and Enabled from
                        // 30.
                        detallePaquete.PackageId = reader.GetInt64(0);
                        detallePaquete.ShipmentId = reader.GetInt64(1);
                        detallePaquete.Service.ServiceId = reader.GetInt32(2);
                        detallePaquete.Service.Carrier.CarrierId = reader.GetInt32(3);
                        detallePaquete.TrackingNumber = reader.GetString(4);
                        detallePaquete.Weight = reader.GetDecimal(5);
                        detallePaquete.Length = reader.GetDecimal(6);
                        detallePaquete.Height = reader.GetDecimal(7);
                        detallePaquete.Width = reader.GetDecimal(8);
                        detallePaquete.DivisionRule = reader.GetInt32(9);
                        detallePaquete.Content = reader.GetString(10);
                        detallePaquete.PurchasePrice.Amount = reader.GetDecimal(11);
                        detallePaquete.PurchasePrice.Currency = reader.GetString(16);
                        detallePaquete.PublicPrice.Amount = reader.GetDecimal(12);
                        detallePaquete.PublicPrice.Currency = reader.GetString(16);
                        detallePaquete.Discount = reader.GetDecimal(13);
                        detallePaquete.TaxRate = reader.GetDecimal(14);
                        detallePaquete.DeclaredValue.Amount = reader.GetDecimal(15);
                        detallePaquete.DeclaredValue.Currency = reader.GetString(16);
                        detallePaquete.IsPickedUp = reader.GetBoolean(17);
                        detallePaquete.IsDelivered = reader.GetBoolean(18);
                        detallePaquete.DeliveryDate = reader.GetDateTime(19);
                        detallePaquete.ReceivedBy = reader.GetString(20);
                        detallePaquete.IsExtendedArea = reader.GetBoolean(21);
                        detallePaquete.DocumentedWeight = reader.GetDecimal(22);
                        detallePaquete.DocumentedLength = reader.GetDecimal(23);
                        detallePaquete.DocumentedHeight = reader.GetDecimal(24);
                        detallePaquete.DocumentedWidth = reader.GetDecimal(25);
                        detallePaquete.DocumentedDeclaredValue.Amount = reader.GetDecimal(26);
                        detallePaquete.DocumentedDeclaredValue.Currency = reader.GetString(16);
                        detallePaquete.DocumentedPublicPrice.Amount = reader.GetDecimal(27);
                        detallePaquete.DocumentedPublicPrice.Currency = reader.GetString(16);
                        detallePaquete.Service.Carrier.CarrierName = reader.GetString(28);
                        detallePaquete.Service.ServiceName = reader.GetString(29);
                        // With any of the four filters, the WHERE clause means this reads true.
                        detallePaquete.Enabled = reader.GetBoolean(30);
                    }
                }
            }
            catch (Exception exc)
            {
                // Drops a partly built package, so any read error returns null, the same as no
                // match.
                detallePaquete = null;
            }
            finally
            {
                cmd.Connection.Close();
            }

            return detallePaquete;
        }
    }
}
