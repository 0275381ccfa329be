/*
 * Updates shipment rows and builds sales and profit figures from a MySQL database. Every method
 * takes a connection from CtrlBase.GetConnection, opens it, runs its commands and closes it in a
 * finally block. Each method catches all exceptions itself: updates then return false, and queries
 * return whatever result object they had built so far. The two bulk updates run their statements
 * inside one transaction and roll back when any statement does not affect exactly one row. Reports
 * and bill lookups run aggregate queries filtered by office and a half-open date range, or by
 * tracking number, and combine sale totals with purchase costs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using DrariLix.Models;
using MySql.Data.MySqlClient;
using System.Data.SqlClient;


namespace DrariLix.DAL
{
    public partial class CtrlShipment
    {
        /// <summary>
        /// Sets the invoice-issued flag on many shipments in one statement and returns true when at
        /// least one row was affected, so a list where only some ids exist still reports success.
        /// </summary>
        public bool SetHasInvoiceIssuedOfShipment(List<long> shipmentIds, bool hasInvoiceIssued)
        {
            bool ok = false;
            // The ids are joined into the IN list as numbers, so [5, 9] gives "IN (5,9)". An empty
            // list gives "IN ()", which MySQL rejects, and the catch then leaves the result false.
            MySqlCommand cmd = new MySqlCommand
            (
                string.Format
                (@"UPDATE Shipments SET HasInvoiceIssued=@HasInvoiceIssued WHERE ShipmentId IN ({0})", string.Join(",", shipmentIds))
            );
            cmd.Parameters.AddWithValue("@HasInvoiceIssued", hasInvoiceIssued);
            cmd.Connection = CtrlBase.GetConnection();
            try
            {
                cmd.Connection.Open();
                // Uses >= 1 rather than == 1 because several rows are expected.
                ok = cmd.ExecuteNonQuery() >= 1;
            }
            catch (Exception ex) { }
            finally { cmd.Connection.Close(); }
            return ok;
        }

        /// <summary>
        /// Turns a shipment on or off. The report queries below keep only rows with Enabled = true,
        /// so a disabled shipment drops out of every total. Returns true only when exactly one row
        /// was affected.
        /// </summary>
        public bool HabilitarOCancelarEnvioById(long shipmentId, bool enabled)
        {
            bool ok = false;
            MySqlCommand cmd = new MySqlCommand
            (
                @"UPDATE Shipments SET Enabled=@Enabled WHERE ShipmentId=@ShipmentId"
            );
            cmd.Parameters.AddWithValue("@ShipmentId", shipmentId);
            cmd.Parameters.AddWithValue("@Enabled", enabled);
            cmd.Connection = CtrlBase.GetConnection();
            try
            {
                cmd.Connection.Open();
                ok = cmd.ExecuteNonQuery() == 1;
            }
            catch (Exception ex) { }
            finally { cmd.Connection.Close(); }
            return ok;
        }

        /// <summary>
        /// Replaces the shipment's Notes column with the given text. Returns true only when exactly
        /// one row was affected, and false on any exception.
        /// </summary>
        public bool ActualizarObservaciones(long shipmentId, string observaciones)
        {
            bool ok = false;
            MySqlCommand cmd = new MySqlCommand
            (
                @"UPDATE Shipments SET Notes=@Notes WHERE ShipmentId=@ShipmentId"
            );
            cmd.Parameters.AddWithValue("@ShipmentId", shipmentId);
            cmd.Parameters.AddWithValue("@Notes", observaciones);
            cmd.Connection = CtrlBase.GetConnection();
            try
            {
                cmd.Connection.Open();
                ok = cmd.ExecuteNonQuery() == 1;
            }
            catch (Exception ex) { }
            finally { cmd.Connection.Close(); }
            return ok;
        }

        /// <summary>
        /// Moves a group of shipments to a new ShipmentDate. This changes which date range, and so
        /// which report, they fall into. The IN list is built the same way as in
        /// SetHasInvoiceIssuedOfShipment.
        /// </summary>
        public bool UpdateShipmentsDate(List<long> shipmentIds, DateTime newDate)
        {
            bool ok = false;
            MySqlCommand cmd = new MySqlCommand
            (
                string.Format
                (@"UPDATE Shipments SET ShipmentDate=@ShipmentDate WHERE ShipmentId IN ({0})", string.Join(",", shipmentIds))
            );
            cmd.Parameters.AddWithValue("@ShipmentDate", newDate);
            cmd.Connection = CtrlBase.GetConnection();
            try
            {
                cmd.Connection.Open();
                // Succeeds when any of the listed rows changed, not only when all of them did.
                ok = cmd.ExecuteNonQuery() >= 1;
            }
            catch (Exception ex) { }
            finally { cmd.Connection.Close(); }
            return ok;
        }

        /// <summary>
        /// Overwrites PaidAmount with the given total rather than adding to it, so callers must
        /// pass the full amount received so far.
        /// </summary>
        public bool ActualizarSaldo(long shipmentId, double totalRecibido)
        {
            bool ok = false;
            MySqlCommand cmd = new MySqlCommand
            (
                @"UPDATE Shipments SET PaidAmount=@PaidAmount WHERE ShipmentId=@ShipmentId"
            );
            cmd.Parameters.AddWithValue("@ShipmentId", shipmentId);
            // The value is a double here, while the bulk version below binds a decimal.
            cmd.Parameters.AddWithValue("@PaidAmount", totalRecibido);
            cmd.Connection = CtrlBase.GetConnection();
            try
            {
                cmd.Connection.Open();
                ok = cmd.ExecuteNonQuery() == 1;
            }
            catch (Exception ex) { }
            finally { cmd.Connection.Close(); }
            return ok;
        }

        /// <summary>
        /// Writes each shipment's Payment.PaidAmount.Amount as its PaidAmount in one batch. Either
        /// all rows are updated or the transaction is rolled back and false is returned. An empty
        /// list commits nothing and returns true.
        /// </summary>
        public bool ActualizarSaldoDeEnvios(List<Shipment> shipments)
        {
            bool ok = false;
            MySqlCommand cmdSaldo = new MySqlCommand
            (
                @"UPDATE Shipments SET PaidAmount=@PaidAmount WHERE ShipmentId=@ShipmentId"
            );
            MySqlParameter p1CmdSaldo = cmdSaldo.Parameters.Add("@ShipmentId", MySqlDbType.Int64);
            // The parameters are created once and only their values change per shipment, so the
            // same command text runs for every item.
            MySqlParameter p2CmdSaldo = cmdSaldo.Parameters.Add("@PaidAmount", MySqlDbType.Decimal);

            cmdSaldo.Connection = CtrlBase.GetConnection();
            MySqlTransaction transaction = null;
            try
            {
                cmdSaldo.Connection.Open();

                transaction = cmdSaldo.Connection.BeginTransaction();

                foreach (Shipment s in shipments)
                {
                    p1CmdSaldo.Value = s.ShipmentId;
                    p2CmdSaldo.Value = s.Payment.PaidAmount.Amount;
                    // A shipment id that matches no row counts as a failure. The throw sends
                    // control to the catch, which rolls back the rows already written.
                    ok = cmdSaldo.ExecuteNonQuery() == 1;
                    if (!ok)
                    {
                        throw new Exception();
                    }
                }

                transaction.Commit();
                // Set again after the commit, because ok only held the result of the last row
                // inside the loop.
                ok = true;
            }
            catch (Exception ex)
            {
                // Any failure, including one thrown by the commit, ends with false. The rollback
                // is attempted and its own errors are ignored.
                ok = false;
                try
                {
                    transaction.Rollback();
                }
                catch (Exception ex2)
                {
                }
            }
            finally { cmdSaldo.Connection.Close(); }
            return ok;
        }

        /// <summary>
        /// Replaces the shipment's TotalAmount, the sale figure that the reports sum, and returns
        /// true only when exactly one row was affected.
        /// </summary>
        public bool ActualizarTotalAPagar(long shipmentId, decimal totalAPagar)
        {
            bool ok = false;
            MySqlCommand cmd = new MySqlCommand
            (
                @"UPDATE Shipments SET TotalAmount=@TotalAmount WHERE ShipmentId=@ShipmentId"
            );
            cmd.Parameters.AddWithValue("@ShipmentId", shipmentId);
            cmd.Parameters.AddWithValue("@TotalAmount", totalAPagar);
            cmd.Connection = CtrlBase.GetConnection();
            try
            {
                cmd.Connection.Open();
                ok = cmd.ExecuteNonQuery() == 1;
            }
            catch (Exception ex) { }
            finally { cmd.Connection.Close(); }
            return ok;
        }

        /// <summary>
        /// Merges shipments into the first one in the list. The packages and value-added services
        /// of every later shipment are re-pointed to the first shipment's id, and each later
        /// shipment is then disabled. All of this happens in one transaction. The amounts on the
        /// first shipment are not changed here. A list of zero or one shipment commits no changes
        /// and returns true.
        /// </summary>
        public bool CombinarEnvios(List<Shipment> lstEnvios)
        {
            bool ok = false;
            MySqlCommand cmdPaquetes = new MySqlCommand
            (
                @"UPDATE packages SET ShipmentId=@ShipmentId WHERE PackageId=@PackageId"
            );
            MySqlParameter p1Paquetes = cmdPaquetes.Parameters.Add("@ShipmentId", MySqlDbType.Int64);
            MySqlParameter p2Paquetes = cmdPaquetes.Parameters.Add("@PackageId", MySqlDbType.Int64);

            MySqlCommand cmdServiciosValorEstimado = new MySqlCommand
            (
                @"UPDATE valueAddedServices SET ShipmentId=@ShipmentIdESA WHERE ValueAddedServiceId=@ValueAddedServiceId"
            );
            MySqlParameter p1ServiciosValorEstimado = cmdServiciosValorEstimado.Parameters.Add("@ShipmentIdESA", MySqlDbType.Int64);
            MySqlParameter p2ServiciosValorEstimado = cmdServiciosValorEstimado.Parameters.Add("@ValueAddedServiceId", MySqlDbType.Int64);

            MySqlCommand cmdEnvio = new MySqlCommand
            (
                @"UPDATE Shipments SET Enabled=@Enabled WHERE ShipmentId=@ShipmentIdToCancel"
            );
            // Enabled is fixed to false, so this command can only disable shipments. Only the
            // target id changes per call.
            cmdEnvio.Parameters.AddWithValue("@Enabled", false);
            MySqlParameter p1Envio = cmdEnvio.Parameters.Add("@ShipmentIdToCancel", MySqlDbType.Int64);

            cmdPaquetes.Connection = CtrlBase.GetConnection();
            MySqlTransaction transaction = null;
            try
            {
                cmdPaquetes.Connection.Open();

                // All three commands share the one opened connection, which the transaction needs
                // because it belongs to that connection.
                cmdServiciosValorEstimado.Connection = cmdPaquetes.Connection;
                cmdEnvio.Connection = cmdPaquetes.Connection;
                transaction = cmdPaquetes.Connection.BeginTransaction();
                cmdEnvio.Transaction = transaction;
                cmdServiciosValorEstimado.Transaction = transaction;
                // Stays 0 until the first item sets it. Every later item writes this id into its
                // packages and services.
                long shipmentIdPrincipal = 0;
                for (int i = 0; i < lstEnvios.Count; i++)
                {
                    // The first shipment is the survivor and is left untouched. Only items from
                    // index 1 onward are moved and disabled.
                    if (i == 0)
                    {
                        shipmentIdPrincipal = lstEnvios[i].ShipmentId;
                    }
                    else
                    {
                        // Each package must update exactly one row. A missing package id throws,
                        // and the whole merge is rolled back.
                        foreach (Package p in lstEnvios[i].Packages)
                        {
                            p1Paquetes.Value = shipmentIdPrincipal;
                            p2Paquetes.Value = p.PackageId;
                            ok = cmdPaquetes.ExecuteNonQuery() == 1;
                            if (!ok)
                            {
                                throw new Exception();
                            }
                        }

                        // Services are moved in the same way as the packages, one row per service
                        // id.
                        foreach (ValueAddedService sa in lstEnvios[i].ValueAddedServices)
                        {
                            p1ServiciosValorEstimado.Value = shipmentIdPrincipal;
                            p2ServiciosValorEstimado.Value = sa.ValueAddedServiceId;
                            ok = cmdServiciosValorEstimado.ExecuteNonQuery() == 1;
                            if (!ok)
                            {
                                throw new Exception();
                            }
                        }

                        // The shipment is disabled only after its packages and services have
                        // moved. Disabled shipments no longer count toward the reports.
                        p1Envio.Value = lstEnvios[i].ShipmentId;
                        ok = cmdEnvio.ExecuteNonQuery() == 1;
                        if (!ok)
                        {
                            throw new Exception();
                        }
                    }
                }

                // The commit only runs when every statement in every iteration affected exactly
                // one row.
                transaction.Commit();
                ok = true;
            }
            catch (Exception ex)
            {
                // Any exception ends with false and a rollback attempt, so a merge is either fully
                // applied or not applied at all.
                ok = false;
                try
                {
                    transaction.Rollback();
                }
                catch (Exception ex2)
                {
                }
            }
            finally { cmdPaquetes.Connection.Close(); }
            return ok;
        }

        /// <summary>
        /// Computes one office's totals for shipments dated from fechaInicio up to but not
        /// including fechaFin. The sale total and paid amount come from the shipments.
        /// PurchasePrice is service cost plus package cost. For example, sales of 1000, service
        /// cost 150 and package cost 600 give TotalAmount 1000 and PurchasePrice 750. If a query
        /// fails, the figures already read are kept and the rest stay at their defaults.
        /// </summary>
        public SaleUtility GetUtilidadByFechas(DateTime fechaInicio, DateTime fechaFin, int officeId)
        {
            SaleUtility result = new SaleUtility();

            // Links each shipment to an office through the user who created it and that user's
            // employee record. IFNULL turns an empty range into 0 instead of NULL, so GetDecimal
            // can read it.
            MySqlCommand cmdEnvios = new MySqlCommand
            (
                @"SELECT IFNULL(SUM(E.TotalAmount), 0), IFNULL(SUM(E.PaidAmount), 0) FROM Shipments E, Users U, Employees EMP"
                + " WHERE E.UserName = U.UserName AND U.EmployeeId = EMP.EmployeeId"
                + " AND E.Enabled = true AND EMP.OfficeId = @OfficeId AND E.ShipmentDate >= @StartDate AND E.ShipmentDate < @EndDate"
            );
            cmdEnvios.Parameters.AddWithValue("@StartDate", fechaInicio);
            cmdEnvios.Parameters.AddWithValue("@EndDate", fechaFin);
            cmdEnvios.Parameters.AddWithValue("@OfficeId", officeId);

            // Service cost is price times quantity per service row. Unlike the sales query,
            // shipments with TotalAmount 0 are excluded from the costs.
            MySqlCommand cmdServiciosValorEstimado = new MySqlCommand
            (
                @"SELECT IFNULL(SUM(ESA.PurchasePrice * ESA.Quantity), 0) FROM Shipments E, Users U, Employees EMP, valueAddedServices ESA"
                + " WHERE E.UserName = U.UserName AND U.EmployeeId = EMP.EmployeeId AND E.TotalAmount != 0"
                + " AND E.Enabled = true AND E.ShipmentId = ESA.ShipmentId AND EMP.OfficeId = @OfficeId AND E.ShipmentDate >= @StartDate AND E.ShipmentDate < @EndDate"
            );
            cmdServiciosValorEstimado.Parameters.AddWithValue("@StartDate", fechaInicio);
            cmdServiciosValorEstimado.Parameters.AddWithValue("@EndDate", fechaFin);
            cmdServiciosValorEstimado.Parameters.AddWithValue("@OfficeId", officeId);

            // Package cost is summed per package with the same filters, so it can be added
            // directly to the service cost.
            MySqlCommand cmdPaquetesEnvio = new MySqlCommand
            (
                @"SELECT IFNULL(SUM(EDP.PurchasePrice), 0) FROM Shipments E, Users U, Employees EMP, packages EDP"
                + " WHERE E.UserName = U.UserName AND U.EmployeeId = EMP.EmployeeId AND E.TotalAmount != 0"
                + " AND E.Enabled = true AND E.ShipmentId = EDP.ShipmentId AND EMP.OfficeId = @OfficeId AND E.ShipmentDate >= @StartDate AND E.ShipmentDate < @EndDate"
            );
            cmdPaquetesEnvio.Parameters.AddWithValue("@StartDate", fechaInicio);
            cmdPaquetesEnvio.Parameters.AddWithValue("@EndDate", fechaFin);
            cmdPaquetesEnvio.Parameters.AddWithValue("@OfficeId", officeId);

            // The three commands share one connection and run one after another. Each reader is
            // disposed before the next command executes.
            cmdEnvios.Connection = CtrlBase.GetConnection();
            cmdServiciosValorEstimado.Connection = cmdEnvios.Connection;
            cmdPaquetesEnvio.Connection = cmdEnvios.Connection;
            try
            {
                cmdEnvios.Connection.Open();
                using (MySqlDataReader rs = cmdEnvios.ExecuteReader())
                {
                    // An aggregate without GROUP BY yields exactly one row, so this loop body runs
                    // once.
                    while (rs.Read())
                    {
                        result.Payment.TotalAmount.Amount = rs.GetDecimal(0);
                        result.Payment.PaidAmount.Amount = rs.GetDecimal(1);
                    }
                }

                using (MySqlDataReader rs = cmdServiciosValorEstimado.ExecuteReader())
                {
                    while (rs.Read())
                    {
                        // Assigned first, so the package cost below adds to the service cost
                        // instead of replacing it.
                        result.PurchasePrice = rs.GetDecimal(0);
                    }
                }

                using (MySqlDataReader rs = cmdPaquetesEnvio.ExecuteReader())
                {
                    while (rs.Read())
                    {
                        result.PurchasePrice += rs.GetDecimal(0);
                    }
                }
            }
            catch (Exception e)
            {
            }
            finally { cmdEnvios.Connection.Close(); }
            // A default SaleUtility comes back when the connection or the first query fails.
            return result;
        }

        /// <summary>
        /// Builds the same sales and cost figures per sender, ordered by sales from highest to
        /// lowest. Senders are created from the sales query, and the two cost queries are then
        /// matched to them by sender id. Shipments with TotalAmount 0 are left out of all three
        /// queries.
        /// </summary>
        public List<SaleUtility> GetReporteVentasClientes(DateTime fechaInicio, DateTime fechaFin, int officeId)
        {
            List<SaleUtility> result = new List<SaleUtility>();

            // Groups by sender and orders by summed TotalAmount, so the list is ranked from the
            // highest-billing sender down.
            MySqlCommand cmdEnvios = new MySqlCommand
            (
                @"SELECT C.SenderId, C.ContactName, C.Company, IFNULL(SUM(E.TotalAmount), 0), IFNULL(SUM(E.PaidAmount), 0) FROM Shipments E, Senders C, Users U, Employees EMP"
                + " WHERE E.UserName = U.UserName AND U.EmployeeId = EMP.EmployeeId"
                + " AND E.TotalAmount != 0 AND E.Enabled = true"
                + " AND E.SenderId = C.SenderId AND EMP.OfficeId = @OfficeId AND E.ShipmentDate >= @StartDate AND E.ShipmentDate < @EndDate"
                + " GROUP BY E.SenderId ORDER BY SUM(E.TotalAmount) DESC"
            );
            cmdEnvios.Parameters.AddWithValue("@StartDate", fechaInicio);
            cmdEnvios.Parameters.AddWithValue("@EndDate", fechaFin);
            cmdEnvios.Parameters.AddWithValue("@OfficeId", officeId);

            // Returns one cost row per sender that has services. Senders without services keep a
            // PurchasePrice of 0 from this step.
            MySqlCommand cmdServiciosValorEstimado = new MySqlCommand
            (
                @"SELECT E.SenderId, IFNULL(SUM(ESA.PurchasePrice * ESA.Quantity), 0) FROM Shipments E, Users U, Employees EMP, valueAddedServices ESA"
                + " WHERE E.UserName = U.UserName AND U.EmployeeId = EMP.EmployeeId AND E.TotalAmount != 0"
                + " AND E.Enabled = true AND E.ShipmentId = ESA.ShipmentId"
                + " AND EMP.OfficeId = @OfficeId AND E.ShipmentDate >= @StartDate AND E.ShipmentDate < @EndDate GROUP BY E.SenderId"
            );
            cmdServiciosValorEstimado.Parameters.AddWithValue("@StartDate", fechaInicio);
            cmdServiciosValorEstimado.Parameters.AddWithValue("@EndDate", fechaFin);
            cmdServiciosValorEstimado.Parameters.AddWithValue("@OfficeId", officeId);

            MySqlCommand cmdPaquetesEnvio = new MySqlCommand
            (
                @"SELECT E.SenderId, IFNULL(SUM(EDP.PurchasePrice), 0) FROM Shipments E, Users U, Employees EMP, packages EDP"
                + " WHERE E.UserName = U.UserName AND U.EmployeeId = EMP.EmployeeId AND E.TotalAmount != 0"
                + " AND E.Enabled = true AND E.ShipmentId = EDP.ShipmentId"
                + " AND EMP.OfficeId = @OfficeId AND E.ShipmentDate >= @StartDate AND E.ShipmentDate < @EndDate GROUP BY E.SenderId"
            );
            cmdPaquetesEnvio.Parameters.AddWithValue("@StartDate", fechaInicio);
            cmdPaquetesEnvio.Parameters.AddWithValue("@EndDate", fechaFin);
            cmdPaquetesEnvio.Parameters.AddWithValue("@OfficeId", officeId);

            cmdEnvios.Connection = CtrlBase.GetConnection();
            cmdServiciosValorEstimado.Connection = cmdEnvios.Connection;
            cmdPaquetesEnvio.Connection = cmdEnvios.Connection;
            try
            {
                cmdEnvios.Connection.Open();
                using (MySqlDataReader rs = cmdEnvios.ExecuteReader())
                {
                    while (rs.Read())
                    {
                        // Each row becomes a new entry. SenderId is read as a 32-bit int, and the
                        // cost rows are matched against that value.
                        SaleUtility u = new SaleUtility();
                        u.Sender.Id = rs.GetInt32(0);
                        u.Sender.ContactName = rs.GetString(1);
                        u.Sender.Company = rs.GetString(2);
                        // Amounts are rounded to cents with banker's rounding, so 10.125 becomes
                        // 10.12.
                        u.Payment.TotalAmount.Amount = Math.Round(rs.GetDecimal(3), 2);
                        u.Payment.PaidAmount.Amount = Math.Round(rs.GetDecimal(4), 2);
                        result.Add(u);
                    }
                }

                using (MySqlDataReader rs = cmdServiciosValorEstimado.ExecuteReader())
                {
                    while (rs.Read())
                    {
                        // Finds the entries whose sender id matches this row and sets their
                        // service cost. The id is read again for each entry the filter checks, so
                        // its reads happen while the reader stays on the current row.
                        result.Where(u => u.Sender.Id == rs.GetInt32(0)).ToList().ForEach(i =>
                        {
                            i.PurchasePrice = Math.Round(rs.GetDecimal(1), 2);
                        });
                    }
                }

                using (MySqlDataReader rs = cmdPaquetesEnvio.ExecuteReader())
                {
                    while (rs.Read())
                    {
                        // Adds package cost to the service cost. Each part is rounded separately,
                        // so 40.126 plus 15.004 becomes 40.13 plus 15.00, which gives 55.13.
                        result.Where(u => u.Sender.Id == rs.GetInt32(0)).ToList().ForEach(i =>
                        {
                            i.PurchasePrice += Math.Round(rs.GetDecimal(1), 2);
                        });
                    }
                }
            }
            catch (Exception e)
            {
            }
            finally { cmdEnvios.Connection.Close(); }
            // If any query fails, the list holds the rows added before the failure.
            return result;
        }

        /// <summary>
        /// Sums the public and purchase prices of picked-up packages per carrier for one office and
        /// date range. Each carrier becomes one SaleUtility, with the public price in TotalAmount.
        /// </summary>
        public List<SaleUtility> GetReporteVentasProveedores(DateTime fechaInicio, DateTime fechaFin, int officeId)
        {
            List<SaleUtility> result = new List<SaleUtility>();

            // Only packages with IsPickedUp = true are counted. The rows are ordered by the summed
            // TotalAmount of the shipments joined to each package.
            MySqlCommand cmdPaquetesEnvio = new MySqlCommand
            (
                  @"SELECT P.CarrierName, SUM(EDP.PublicPrice), SUM(EDP.PurchasePrice) FROM Packages EDP, carriers P, Shipments E, Users U, Employees EMP"
                  + " WHERE P.CarrierId = EDP.CarrierId AND E.ShipmentId = EDP.ShipmentId  AND E.UserName = U.UserName AND U.EmployeeId = EMP.EmployeeId AND EDP.IsPickedUp = true AND EMP.OfficeId = @OfficeId AND E.ShipmentDate >= @StartDate AND E.ShipmentDate < @EndDate"
                  + " GROUP BY P.CarrierName ORDER BY SUM(E.TotalAmount) DESC"
            );
            cmdPaquetesEnvio.Parameters.AddWithValue("@StartDate", fechaInicio);
            cmdPaquetesEnvio.Parameters.AddWithValue("@EndDate", fechaFin);
            cmdPaquetesEnvio.Parameters.AddWithValue("@OfficeId", officeId);

            cmdPaquetesEnvio.Connection = CtrlBase.GetConnection();
            try
            {
                cmdPaquetesEnvio.Connection.Open();
                using (MySqlDataReader rs = cmdPaquetesEnvio.ExecuteReader())
                {
                    while (rs.Read())
                    {
                        SaleUtility u = new SaleUtility();
                        // Only the carrier name is filled, so the entries are keyed by name and
                        // not by carrier id.
                        u.Carrier.CarrierName = rs.GetString(0);
                        u.Payment.TotalAmount.Amount = Math.Round(rs.GetDecimal(1), 2);
                        u.PurchasePrice = Math.Round(rs.GetDecimal(2), 2);
                        result.Add(u);
                    }
                }
            }
            catch (Exception e)
            {
            }
            finally { cmdPaquetesEnvio.Connection.Close(); }

            return result;
        }

        /// <summary>
        /// Se usa para obtener los datos de la relacion entre ventas y documentado
        /// </summary>
        public CarrierBill GetFedExBillDetailsByTrackingNumber(string TrackingNumber)
        {
            // Finds the shipment that owns the package with this tracking number and returns its
            // price totals over all of that shipment's packages, not just the tracked one. It also
            // returns the sender and recipient names and the shipment date. A number that matches
            // no package leaves the default CarrierBill.
            CarrierBill result = new CarrierBill();
            // The subquery takes the first shipment id found for the tracking number, and the
            // outer sums then cover every package in that shipment.
            MySqlCommand cmdPaquetesEnvio = new MySqlCommand
            (
                   @"SELECT E.ShipmentId, E.Enabled, E.HasInvoiceIssued, SUM(EDPT.PublicPrice) SumPublicPrice, SUM(EDPT.DocumentedPublicPrice) SumDocumentedPublicPrice, SUM(EDPT.PurchasePrice) SumPurchasePrice, SE.ContactName, RE.ContactName, E.ShipmentDate"
                 + " FROM shipments E, packages EDPT, Senders SE, Recipients RE"
                 + " WHERE E.ShipmentId = EDPT.ShipmentId AND SE.SenderId = E.SenderId AND RE.RecipientId = E.RecipientId AND E.ShipmentId = (SELECT EDP.ShipmentId FROM packages EDP WHERE EDP.TrackingNumber = @TrackingNumber LIMIT 1)"
            );
            cmdPaquetesEnvio.Parameters.AddWithValue("@TrackingNumber", TrackingNumber);

            cmdPaquetesEnvio.Connection = CtrlBase.GetConnection();
            try
            {
                cmdPaquetesEnvio.Connection.Open();
                using (MySqlDataReader rs = cmdPaquetesEnvio.ExecuteReader())
                {
                    // An aggregate query without GROUP BY returns one row even when nothing
                    // matches. Its columns are then NULL, the typed reads throw, and the catch
                    // returns the bill with whatever fields were already set.
                    if (rs.Read())
                    {
                        result.RelatedShipment.ShipmentId = rs.GetInt64(0);
                        result.RelatedShipment.Enabled = rs.GetBoolean(1);
                        result.RelatedShipment.HasInvoiceIssued = rs.GetBoolean(2);
                        result.PrecioDeVentaRecalculadoAntesDeLaFactura = rs.GetDecimal(3);
                        result.PrecioDeVentaDocumentadoAntesDeLaFactura = rs.GetDecimal(4);
                        result.PrecioDeCompraCalculadoAntesDeLaFactura = rs.GetDecimal(5);
                        result.NombreDeContactoDelRemitenteFacturado = rs.GetString(6);
                        result.NombreDeContactoDelDestinatarioFacturado = rs.GetString(7);
                        // This lookup is the only one of the three that fills ShipmentDate.
                        result.RelatedShipment.ShipmentDate = rs.GetDateTime(8);
                    }
                }
            }
            catch (Exception e)
            {
            }
            finally { cmdPaquetesEnvio.Connection.Close(); }

            return result;
        }

        /// <summary>
        /// Sums prices only over packages whose own tracking number matches, with no carrier
        /// filter. Sender and recipient names are not queried, so they are set to empty strings.
        /// </summary>
        public CarrierBill GetRedpackBillDetailsByTrackingNumber(string TrackingNumber)
        {
            CarrierBill result = new CarrierBill();
            // The sums cover only the matching package rows. If several packages share the number,
            // their prices are added together.
            MySqlCommand cmdPaquetesEnvio = new MySqlCommand
            (
                   @"SELECT S.ShipmentId, S.Enabled, S.HasInvoiceIssued, SUM(P.PublicPrice), SUM(P.DocumentedPublicPrice), SUM(P.PurchasePrice)"
                 + " FROM Packages P, Shipments S"
                 + " WHERE P.TrackingNumber = @TrackingNumber AND S.ShipmentId = P.ShipmentId "
            );
            cmdPaquetesEnvio.Parameters.AddWithValue("@TrackingNumber", TrackingNumber);

            cmdPaquetesEnvio.Connection = CtrlBase.GetConnection();
            try
            {
                cmdPaquetesEnvio.Connection.Open();
                using (MySqlDataReader rs = cmdPaquetesEnvio.ExecuteReader())
                {
                    // When nothing matches, the NULL row makes the first read throw, and the
                    // default bill is returned.
                    if (rs.Read())
                    {
                        result.RelatedShipment.ShipmentId = rs.GetInt64(0);
                        result.RelatedShipment.Enabled = rs.GetBoolean(1);
                        result.RelatedShipment.HasInvoiceIssued = rs.GetBoolean(2);
                        result.PrecioDeVentaRecalculadoAntesDeLaFactura = rs.GetDecimal(3);
                        result.PrecioDeVentaDocumentadoAntesDeLaFactura = rs.GetDecimal(4);
                        result.PrecioDeCompraCalculadoAntesDeLaFactura = rs.GetDecimal(5);
                        result.NombreDeContactoDelRemitenteFacturado = string.Empty;
                        result.NombreDeContactoDelDestinatarioFacturado = string.Empty;
                    }
                }
            }
            catch (Exception e)
            {
            }
            finally { cmdPaquetesEnvio.Connection.Close(); }

            return result;
        }

        /// <summary>
        /// Works like the previous lookup but also requires the package's CarrierId to match, and
        /// joins senders and recipients so both contact names can be filled. The shipment date is
        /// not read.
        /// </summary>
        public CarrierBill GetCarrierBillDetailsByTrackingNumber(string TrackingNumber, int carrierId)
        {
            CarrierBill result = new CarrierBill();
            // A tracking number filed under a different carrier matches nothing, and the default
            // CarrierBill comes back.
            MySqlCommand cmdPaquetesEnvio = new MySqlCommand
            (
                   @"SELECT S.ShipmentId, S.Enabled, S.HasInvoiceIssued, SUM(P.PublicPrice), SUM(P.DocumentedPublicPrice), SUM(P.PurchasePrice), SE.ContactName, RE.ContactName"
                 + " FROM Packages P, Shipments S, Senders SE, Recipients RE"
                 + " WHERE P.TrackingNumber = @TrackingNumber AND P.CarrierId = @CarrierId AND S.ShipmentId = P.ShipmentId AND SE.SenderId = S.SenderId AND RE.RecipientId = S.RecipientId"
            );
            cmdPaquetesEnvio.Parameters.AddWithValue("@TrackingNumber", TrackingNumber);
            cmdPaquetesEnvio.Parameters.AddWithValue("@CarrierId", carrierId);

            cmdPaquetesEnvio.Connection = CtrlBase.GetConnection();
            try
            {
                cmdPaquetesEnvio.Connection.Open();
                using (MySqlDataReader rs = cmdPaquetesEnvio.ExecuteReader())
                {
                    // At most one row is read. Its columns hold the summed public, documented and
                    // purchase prices of the matching packages.
                    if (rs.Read())
                    {
                        result.RelatedShipment.ShipmentId = rs.GetInt64(0);
                        result.RelatedShipment.Enabled = rs.GetBoolean(1);
                        result.RelatedShipment.HasInvoiceIssued = rs.GetBoolean(2);
                        result.PrecioDeVentaRecalculadoAntesDeLaFactura = rs.GetDecimal(3);
                        result.PrecioDeVentaDocumentadoAntesDeLaFactura = rs.GetDecimal(4);
                        result.PrecioDeCompraCalculadoAntesDeLaFactura = rs.GetDecimal(5);
                        result.NombreDeContactoDelRemitenteFacturado = rs.GetString(6);
                        result.NombreDeContactoDelDestinatarioFacturado = rs.GetString(7);
                    }
                }
            }
            catch (Exception e)
            {
            }
            finally { cmdPaquetesEnvio.Connection.Close(); }

            return result;
        }
    }
}
