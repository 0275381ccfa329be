/*
 * Reads delivery and cashier reports and writes package rows for one partial class of the shipment
 * data layer. Each method builds a single MySqlCommand, binds its parameters, takes a connection
 * from CtrlBase.GetConnection, opens it, runs the command and closes the connection in a finally
 * block. The report readers return lists and the writers return a bool instead of raising database
 * errors. The list insert and the partial update reuse one command and its parameters for every
 * package inside a transaction, and they commit only when each package affects exactly one row.
 * The methods share no fields, only the connection factory.
 */
using DrariLix.Models;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;


namespace DrariLix.DAL
{
    public partial class CtrlShipment
    {
        /// <summary>
        /// Counts picked-up and delivered packages for enabled shipments made by employees of one
        /// office within [fechaInicio, fechaFin). Any exception is swallowed, and the method
        /// returns whatever rows were read before it.
        /// </summary>
        public List<DeliveredShipmentsReport> GetReporteEnviosEntregados(int officeId, DateTime fechaInicio, DateTime fechaFin, long senderId, long recipientId, bool agruparPorFecha = false)
        {
            // The list starts empty and is returned as is from the catch path, so an empty result
            // can come either from no matching rows or from an error caught below.
            List<DeliveredShipmentsReport> reporteEnviosEntregados = new List<DeliveredShipmentsReport>();
            // Both query texts join packages, shipments, users and employees through the WHERE
            // clause. Each count uses the MySQL form COUNT(x = 1 or null): a true comparison
            // yields 1 and is counted, while a false one turns into NULL, which COUNT skips.
            MySqlCommand getReporteEnviosEntregadosCommand = null;
            // A sender or recipient id of 0 or less means no filter. The clause text and the
            // matching parameter below are added under the same test, so the two must stay in
            // step.
            var senderIdString = (senderId > 0) ? "AND E.SenderId = @SenderId " : "";
            var recipientIdString = (recipientId > 0) ? "AND E.RecipientId = @RecipientId " : "";
            // When the date grouping is on, the query yields one row per shipment date, with the
            // id and date first. Otherwise it yields a single row holding only the two counts.
            if (agruparPorFecha)
                getReporteEnviosEntregadosCommand = new MySqlCommand("SELECT E.ShipmentId, E.ShipmentDate, Count(EDP.IsPickedUp = 1 or null), Count(EDP.IsDelivered = 1 or null) FROM packages EDP, Shipments E, Users U, Employees EMP WHERE E.ShipmentId = EDP.ShipmentId AND EDP.IsPickedUp = true AND E.Enabled = true AND E.UserName = U.UserName AND U.EmployeeId = EMP.EmployeeId AND EMP.OfficeId = @OfficeId AND E.ShipmentDate >= @StartDate AND E.ShipmentDate < @EndDate " + senderIdString + recipientIdString + "GROUP BY E.ShipmentDate;");
            else
            getReporteEnviosEntregadosCommand = new MySqlCommand("SELECT Count(EDP.IsPickedUp = 1 or null), Count(EDP.IsDelivered = 1 or null) FROM packages EDP, Shipments E, Users U, Employees EMP WHERE E.ShipmentId = EDP.ShipmentId AND EDP.IsPickedUp = true AND E.Enabled = true AND E.UserName = U.UserName AND U.EmployeeId = EMP.EmployeeId AND EMP.OfficeId = @OfficeId AND E.ShipmentDate >= @StartDate AND E.ShipmentDate < @EndDate " + senderIdString + recipientIdString);
            // Office, start and end are bound for either query text, because both texts use all
            // three placeholders.
            getReporteEnviosEntregadosCommand.Parameters.AddWithValue("@OfficeId", officeId);
            // The range is half-open: the start is included and the end is excluded. For example,
            // a start at midnight of one day and an end at midnight of the next day cover exactly
            // that one day.
            getReporteEnviosEntregadosCommand.Parameters.AddWithValue("@StartDate", fechaInicio);
            getReporteEnviosEntregadosCommand.Parameters.AddWithValue("@EndDate", fechaFin);
            
            // Added only when the clause was appended above, so the command never carries an
            // unused parameter.
            if (senderId > 0)
            {
                // The value is bound as a long, matching the senderId > 0 test that added the
                // clause.
                getReporteEnviosEntregadosCommand.Parameters.AddWithValue("@SenderId", senderId);
            }
            if (recipientId > 0)
            {
                getReporteEnviosEntregadosCommand.Parameters.AddWithValue("@RecipientId", recipientId);
            }
            //begin command
            getReporteEnviosEntregadosCommand.Connection = CtrlBase.GetConnection();
            try
            {
                // Opening inside the try means a failed connection ends in the empty catch and
                // returns the empty list.
                getReporteEnviosEntregadosCommand.Connection.Open();
                // The using block disposes the reader before the finally block closes the
                // connection.
                using (MySqlDataReader reader = getReporteEnviosEntregadosCommand.ExecuteReader())
                {
                    // The ungrouped query has aggregates and no GROUP BY, so MySQL returns exactly
                    // one row even when nothing matches. That row holds 0 and 0, so the list then
                    // has one entry of zeros. The grouped query returns no rows in that case.
                    while (reader.Read())
                    {
                        DeliveredShipmentsReport reporte = new DeliveredShipmentsReport();
                        // Column positions depend on which query was built, so this branch must
                        // match the one that chose the SQL.
                        if (agruparPorFecha)
                        {
                            // Rows are grouped by the ShipmentDate value, so shipments with equal
                            // ShipmentDate values fall into one row with combined counts.
                            reporte.ShipmentId = reader.GetInt64(0);
                            reporte.Date = reader.GetDateTime(1);
                            // Because the WHERE clause keeps only picked-up packages, the
                            // picked-up count equals the number of rows in the group, and the
                            // delivered count cannot exceed it. For example, 5 picked-up packages
                            // of which 3 are delivered give 5 and 3.
                            reporte.NumberOfPickedUpPackages = reader.GetInt32(2);
                            reporte.NumberOfDeliveredPackages = reader.GetInt32(3);
                        }
                        else
                        {
                            // Only the two counts are filled here, so ShipmentId and Date keep the
                            // defaults that DeliveredShipmentsReport gives them.
                            reporte.NumberOfPickedUpPackages = reader.GetInt32(0);
                            reporte.NumberOfDeliveredPackages = reader.GetInt32(1);
                        }
                        // A report is added only after all of its columns are read, so a read
                        // error in the middle of a row leaves that row out.
                        reporteEnviosEntregados.Add(reporte);
                    }
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                // This runs after success and after a caught error alike, so the returned list is
                // never tied to an open connection.
                getReporteEnviosEntregadosCommand.Connection.Close();
            }
            // The caller receives the partial or empty list with no sign of any error caught
            // above.
            return reporteEnviosEntregados;
        }

        /// <summary>
        /// Totals shipment amounts and prepaid-credit sales per payment method for the given users
        /// within [fechaInicio, fechaFin). Any exception is swallowed, and the method returns the
        /// rows read so far.
        /// </summary>
        public List<CashierBalance> GetResumenCorteDeCaja(DateTime fechaInicio, DateTime fechaFin, List<string> users)
        {
            // One CashierBalance is added per payment method that the outer query returns.
            List<CashierBalance> cashierBalances = new List<CashierBalance>();
            // With an empty users list the loop adds nothing, so both IN lists become "IN ()".
            // MySQL rejects that text, the exception is caught below, and an empty list is
            // returned.
            string paramString = "";
            // Builds one placeholder per user for the IN lists. For 3 users this gives "@User0,
            // @User1, @User2". The same text fills both {0} slots, and the loop below binds the
            // matching values.
            for(int i = 0; i<users.Count;i++)
            {
                // The index i becomes the placeholder suffix, so placeholder i later receives
                // users[i].
                paramString += string.Format("@User{0}", i);
                if (i + 1 < users.Count)
                {
                    // A separator is added only between entries, so the last placeholder has no
                    // trailing comma.
                    paramString += ", ";
                }
            }

            // The inner shipment part groups by E.MethodOfPayment and the credit part groups by
            // AC.PaymentForm. The outer query then adds both per method. For example, cash
            // shipments 100.00 plus cash prepaid credit 50.00 give one cash row of 150.00.
            MySqlCommand getResumenCorteDeCajaCommand = new MySqlCommand(string.Format("SELECT SUM(TotalAmount) 'TotalAmount', SUM(PaidAmount) 'PaidAmount', MethodOfPayment " +
                " FROM ( SELECT SUM(E.TotalAmount) 'TotalAmount', SUM(E.PaidAmount) 'PaidAmount', E.MethodOfPayment FROM shipments E INNER JOIN users U ON E.UserName = U.UserName INNER JOIN employees EMP ON U.EmployeeId = EMP.EmployeeId WHERE E.Enabled = true AND E.ShipmentDate >= @StartDate AND E.ShipmentDate < @EndDate AND E.UserName IN ({0}) GROUP BY E.MethodOfPayment " +
                " UNION ALL " +
                " SELECT SUM(AC.Amount), SUM(AC.Amount), AC.PaymentForm 'MethodOfPayment' FROM accountstatements AC INNER JOIN users U ON AC.VendorUserName = U.UserName INNER JOIN employees EMP ON U.EmployeeId = EMP.EmployeeId WHERE AC.TransactionType = 'PREPAID CREDIT' AND AC.Date >= @StartDate AND AC.Date < @EndDate AND AC.VendorUserName IN ({0}) GROUP BY AC.PaymentForm ) AS CashClosing GROUP BY MethodOfPayment", paramString));
            // The same start and end placeholders serve both halves of the UNION, so shipments and
            // prepaid credit use one half-open window. Both halves inner-join users and employees,
            // so a user name without a matching employee row adds nothing.
            getResumenCorteDeCajaCommand.Parameters.AddWithValue("@StartDate", fechaInicio);
            getResumenCorteDeCajaCommand.Parameters.AddWithValue("@EndDate", fechaFin);
            // The parameter names must match the placeholders built above index for index.
            for (int i = 0; i < users.Count; i++)
            {
                // A user name that appears twice gets two placeholders with the same value. IN
                // matches a row only once, so that user's amounts are not counted twice.
                getResumenCorteDeCajaCommand.Parameters.AddWithValue(string.Format("@User{0}", i), users[i]);
            }
            // The connection is attached before the try, but it is opened inside it, so a failed
            // open is caught like a query error.
            getResumenCorteDeCajaCommand.Connection = CtrlBase.GetConnection();
            try
            {
                // An error here or while reading is caught below, and the rows read up to that
                // point are returned.
                getResumenCorteDeCajaCommand.Connection.Open();
                using (MySqlDataReader reader = getResumenCorteDeCajaCommand.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        CashierBalance reporte = new CashierBalance();
                        // Sums are rounded to 2 decimals, so for example 10.005 becomes 10.00
                        // under the default banker's rounding of Math.Round.
                        reporte.Payment.TotalAmount.Amount = Math.Round(reader.GetDecimal(0),2);
                        // The credit half selects AC.Amount for both sums, so prepaid credit
                        // counts as fully paid. For example, a 50.00 credit adds 50.00 to both
                        // TotalAmount and PaidAmount for its method.
                        reporte.Payment.PaidAmount.Amount = Math.Round(reader.GetDecimal(1),2);
                        // Column 2 is the outer MethodOfPayment, which holds E.MethodOfPayment or
                        // AC.PaymentForm. The union takes its column names from the first SELECT.
                        reporte.Payment.PaymentForm = reader.GetString(2);
                        // Rows are added in the order MySQL returns the outer groups. No ORDER BY
                        // is used, so the order of methods is not fixed.
                        cashierBalances.Add(reporte);
                    }
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                // The connection is closed whether reading finished or was cut short by an error.
                getResumenCorteDeCajaCommand.Connection.Close();
            }
            // An empty list can mean no activity in the range or an error caught above.
            return cashierBalances;
        }

        /// <summary>
        /// Inserts one package row. It returns true only when exactly one row is affected, and
        /// false on any exception.
        /// </summary>
        public bool InsertDetallePaquetes(Package package)
        {
            // The flag stays false unless ExecuteNonQuery runs and reports one affected row.
            bool isInsertDetallePaquetesSuccessful = false;
            // AddWithValue takes each parameter's MySQL type from the runtime type of the value
            // passed in. This differs from the list insert, which declares fixed types.
            MySqlCommand insertDetallePaquetesCommand = new MySqlCommand("INSERT INTO Packages (ShipmentId,ServiceId,CarrierId,TrackingNumber,Weight,Length,Height,Width,DivisionRule,Content,PurchasePrice,PublicPrice,Discount,TaxRate,DeclaredValue,Currency,IsPickedUp,IsDelivered,DeliveryDate,ReceivedBy,IsExtendedArea,DocumentedWeight,DocumentedLength,DocumentedHeight,DocumentedWidth,DocumentedDeclaredValue,DocumentedPublicPrice) VALUES (@ShipmentId,@ServiceId,@CarrierId,@TrackingNumber,@Weight,@Length,@Height,@Width,@DivisionRule,@Content,@PurchasePrice,@PublicPrice,@Discount,@TaxRate,@DeclaredValue,@Currency,@IsPickedUp,@IsDelivered,@DeliveryDate,@ReceivedBy,@IsExtendedArea,@DocumentedWeight,@DocumentedLength,@DocumentedHeight,@DocumentedWidth,@DocumentedDeclaredValue,@DocumentedPublicPrice)");
            insertDetallePaquetesCommand.Parameters.AddWithValue("@ShipmentId", package.ShipmentId);
            // These property reads happen before the try, so a null Service or Carrier throws to
            // the caller instead of returning false.
            insertDetallePaquetesCommand.Parameters.AddWithValue("@ServiceId", package.Service.ServiceId);
            insertDetallePaquetesCommand.Parameters.AddWithValue("@CarrierId", package.Service.Carrier.CarrierId);
            insertDetallePaquetesCommand.Parameters.AddWithValue("@TrackingNumber", package.TrackingNumber);
            insertDetallePaquetesCommand.Parameters.AddWithValue("@Weight", package.Weight);
            insertDetallePaquetesCommand.Parameters.AddWithValue("@Length", package.Length);
            insertDetallePaquetesCommand.Parameters.AddWithValue("@Height", package.Height);
            insertDetallePaquetesCommand.Parameters.AddWithValue("@Width", package.Width);
            insertDetallePaquetesCommand.Parameters.AddWithValue("@DivisionRule", package.DivisionRule);
            insertDetallePaquetesCommand.Parameters.AddWithValue("@Content", package.Content);
            insertDetallePaquetesCommand.Parameters.AddWithValue("@PurchasePrice", package.PurchasePrice.Amount);
            insertDetallePaquetesCommand.Parameters.AddWithValue("@PublicPrice", package.PublicPrice.Amount);
            insertDetallePaquetesCommand.Parameters.AddWithValue("@Discount", package.Discount);
            insertDetallePaquetesCommand.Parameters.AddWithValue("@TaxRate", package.TaxRate);
            // Only the amount of each money value is stored in its own column.
            insertDetallePaquetesCommand.Parameters.AddWithValue("@DeclaredValue", package.DeclaredValue.Amount);
            // The currency stored is the one taken from DeclaredValue. The other money fields
            // store only their amounts.
            insertDetallePaquetesCommand.Parameters.AddWithValue("@Currency", package.DeclaredValue.Currency);
            insertDetallePaquetesCommand.Parameters.AddWithValue("@IsPickedUp", package.IsPickedUp);
            insertDetallePaquetesCommand.Parameters.AddWithValue("@IsDelivered", package.IsDelivered);
            // DeliveryDate is passed unchanged, so whatever the Package holds for an undelivered
            // package is written as is.
            insertDetallePaquetesCommand.Parameters.AddWithValue("@DeliveryDate", package.DeliveryDate);
            insertDetallePaquetesCommand.Parameters.AddWithValue("@ReceivedBy", package.ReceivedBy);
            insertDetallePaquetesCommand.Parameters.AddWithValue("@IsExtendedArea", package.IsExtendedArea);
            insertDetallePaquetesCommand.Parameters.AddWithValue("@DocumentedWeight", package.DocumentedWeight);
            insertDetallePaquetesCommand.Parameters.AddWithValue("@DocumentedLength", package.DocumentedLength);
            insertDetallePaquetesCommand.Parameters.AddWithValue("@DocumentedHeight", package.DocumentedHeight);
            insertDetallePaquetesCommand.Parameters.AddWithValue("@DocumentedWidth", package.DocumentedWidth);
            insertDetallePaquetesCommand.Parameters.AddWithValue("@DocumentedDeclaredValue", package.DocumentedDeclaredValue.Amount);
            insertDetallePaquetesCommand.Parameters.AddWithValue("@DocumentedPublicPrice", package.DocumentedPublicPrice.Amount);
            //begin command
            insertDetallePaquetesCommand.Connection = CtrlBase.GetConnection();
            try
            {
                insertDetallePaquetesCommand.Connection.Open();
                // A result of 0 or more than 1 affected rows also returns false, the same as an
                // exception.
                isInsertDetallePaquetesSuccessful = insertDetallePaquetesCommand.ExecuteNonQuery() == 1;
            }
            catch (Exception)
            {
            }
            finally
            {
                // The connection closes even when Open or the insert failed.
                insertDetallePaquetesCommand.Connection.Close();
            }
            // True means the row was written. False covers both an unexpected row count and a
            // swallowed exception.
            return isInsertDetallePaquetesSuccessful;
        }

        /// <summary>
        /// Inserts all packages in one transaction. Any row that does not report exactly one
        /// affected row throws, and every insert is then rolled back. An empty list commits nothing
        /// and returns true.
        /// </summary>
        public bool InsertListDetallePaquetes(List<Package> lstDetallePaquetes)
        {
            // The flag is reused: the loop sets it per row, and the outcome of the commit then
            // decides the final value.
            bool isInsertDetallePaquetesSuccessful = false;
            MySqlCommand insertDetallePaquetesCommand = new MySqlCommand("INSERT INTO Packages " +
                "(ShipmentId,ServiceId,CarrierId,TrackingNumber,Weight,Length,Height,Width,DivisionRule,Content,PurchasePrice,PublicPrice,Discount,TaxRate,DeclaredValue,Currency,IsPickedUp,IsDelivered,DeliveryDate,ReceivedBy,IsExtendedArea,DocumentedWeight,DocumentedLength,DocumentedHeight,DocumentedWidth,DocumentedDeclaredValue,DocumentedPublicPrice) " +
                "VALUES (@ShipmentId,@ServiceId,@CarrierId,@TrackingNumber,@Weight,@Length,@Height,@Width,@DivisionRule,@Content,@PurchasePrice,@PublicPrice,@Discount,@TaxRate,@DeclaredValue,@Currency,@IsPickedUp,@IsDelivered,@DeliveryDate,@ReceivedBy,@IsExtendedArea,@DocumentedWeight,@DocumentedLength,@DocumentedHeight,@DocumentedWidth,@DocumentedDeclaredValue,@DocumentedPublicPrice)");
            // The parameters are created once with fixed types. Only their values change per
            // package, so the column order in the SQL and these names must match.
            MySqlParameter ShipmentId = insertDetallePaquetesCommand.Parameters.Add("@ShipmentId", MySqlDbType.Int64);
            // The command and its parameters are built once and reused for every package. In this
            // method, names like ServiceId or Weight are these parameter objects, and
            // package.ServiceId or package.Weight are the model's properties.
            MySqlParameter ServiceId= insertDetallePaquetesCommand.Parameters.Add("@ServiceId", MySqlDbType.Int32);
            MySqlParameter CarrierId = insertDetallePaquetesCommand.Parameters.Add("@CarrierId", MySqlDbType.Int32);
            MySqlParameter TrackingNumber = insertDetallePaquetesCommand.Parameters.Add("@TrackingNumber", MySqlDbType.VarChar);
            // These declared types decide how each value is sent, and they are not the same as the
            // types AddWithValue infers in the single-row insert. For example, Length is sent as
            // Decimal here.
            MySqlParameter Weight = insertDetallePaquetesCommand.Parameters.Add("@Weight", MySqlDbType.Float);
            MySqlParameter Length = insertDetallePaquetesCommand.Parameters.Add("@Length", MySqlDbType.Decimal);
            MySqlParameter Height= insertDetallePaquetesCommand.Parameters.Add("@Height", MySqlDbType.Decimal);
            MySqlParameter Width= insertDetallePaquetesCommand.Parameters.Add("@Width", MySqlDbType.Decimal);
            MySqlParameter DivisionRule = insertDetallePaquetesCommand.Parameters.Add("@DivisionRule", MySqlDbType.Int32);
            MySqlParameter Content = insertDetallePaquetesCommand.Parameters.Add("@Content", MySqlDbType.VarChar);
            MySqlParameter PurchasePrice = insertDetallePaquetesCommand.Parameters.Add("@PurchasePrice", MySqlDbType.Float);
            MySqlParameter PublicPrice = insertDetallePaquetesCommand.Parameters.Add("@PublicPrice", MySqlDbType.Float);
            MySqlParameter Discount = insertDetallePaquetesCommand.Parameters.Add("@Discount", MySqlDbType.Decimal);
            MySqlParameter TaxRate = insertDetallePaquetesCommand.Parameters.Add("@TaxRate", MySqlDbType.Decimal);
            MySqlParameter DeclaredValue = insertDetallePaquetesCommand.Parameters.Add("@DeclaredValue", MySqlDbType.Float);
            MySqlParameter Currency= insertDetallePaquetesCommand.Parameters.Add("@Currency", MySqlDbType.VarChar);
            // The bool flags are sent through parameters declared as Byte.
            MySqlParameter IsPickedUp = insertDetallePaquetesCommand.Parameters.Add("@IsPickedUp", MySqlDbType.Byte);
            MySqlParameter IsDelivered = insertDetallePaquetesCommand.Parameters.Add("@IsDelivered", MySqlDbType.Byte);
            MySqlParameter DeliveryDate = insertDetallePaquetesCommand.Parameters.Add("@DeliveryDate", MySqlDbType.DateTime);
            MySqlParameter ReceivedBy= insertDetallePaquetesCommand.Parameters.Add("@ReceivedBy", MySqlDbType.VarChar);
            MySqlParameter IsExtendedArea = insertDetallePaquetesCommand.Parameters.Add("@IsExtendedArea", MySqlDbType.Byte);
            MySqlParameter DocumentedWeight = insertDetallePaquetesCommand.Parameters.Add("@DocumentedWeight", MySqlDbType.Float);
            MySqlParameter DocumentedLength = insertDetallePaquetesCommand.Parameters.Add("@DocumentedLength", MySqlDbType.Float);
            MySqlParameter DocumentedHeight = insertDetallePaquetesCommand.Parameters.Add("@DocumentedHeight", MySqlDbType.Float);
            MySqlParameter DocumentedWidth = insertDetallePaquetesCommand.Parameters.Add("@DocumentedWidth", MySqlDbType.Float);
            MySqlParameter DocumentedDeclaredValue = insertDetallePaquetesCommand.Parameters.Add("@DocumentedDeclaredValue", MySqlDbType.Decimal);
            MySqlParameter DocumentedPublicPrice= insertDetallePaquetesCommand.Parameters.Add("@DocumentedPublicPrice", MySqlDbType.Decimal);




            //begin command
            insertDetallePaquetesCommand.Connection = CtrlBase.GetConnection();
            // Open and BeginTransaction run before the try, so a failure here throws to the caller
            // instead of returning false.
            insertDetallePaquetesCommand.Connection.Open();
            //begin transaction inserts
            MySqlTransaction transaction = null;
            // The transaction belongs to this connection, and every insert in the loop runs on
            // that same connection.
            transaction = insertDetallePaquetesCommand.Connection.BeginTransaction();
            try
            {
                // A null list throws inside the try, which leads to the rollback and a false
                // result.
                foreach (Package package in lstDetallePaquetes)
                {
                    // Every value is reassigned on each pass, so no value from the previous
                    // package carries over.
                    ShipmentId.Value= package.ShipmentId;
                    // A null Service or Carrier on any package throws here. That is caught below,
                    // and the earlier inserts are rolled back.
                    ServiceId.Value = package.Service.ServiceId;
                    CarrierId.Value = package.Service.Carrier.CarrierId;
                    TrackingNumber.Value = package.TrackingNumber;
                    Weight.Value = package.Weight;
                    Length.Value= package.Length;
                    Height.Value = package.Height;
                    Width.Value= package.Width;
                    DivisionRule.Value= package.DivisionRule;
                    Content.Value  = package.Content;
                    PurchasePrice.Value  = package.PurchasePrice.Amount;
                    PublicPrice.Value= package.PublicPrice.Amount ;
                    Discount.Value= package.Discount;
                    TaxRate.Value = package.TaxRate;
                    DeclaredValue.Value= package.DeclaredValue.Amount;
                    Currency.Value = package.DeclaredValue.Currency;
                    IsPickedUp.Value = package.IsPickedUp;
                    IsDelivered.Value = package.IsDelivered;
                    DeliveryDate.Value = package.DeliveryDate;
                    ReceivedBy.Value = package.ReceivedBy;
                    IsExtendedArea.Value= package.IsExtendedArea;
                    DocumentedWeight.Value= package.DocumentedWeight;
                    DocumentedLength.Value= package.DocumentedLength;
                    DocumentedHeight.Value = package.DocumentedHeight;
                    DocumentedWidth.Value = package.DocumentedWidth;
                    DocumentedDeclaredValue.Value = package.DocumentedDeclaredValue.Amount;
                    DocumentedPublicPrice.Value= package.DocumentedPublicPrice.Amount;

                    // For example, if the third of five inserts reports 0 rows, the first two are
                    // rolled back and nothing is kept.
                    isInsertDetallePaquetesSuccessful = insertDetallePaquetesCommand.ExecuteNonQuery() == 1;
                    if (!isInsertDetallePaquetesSuccessful)
                    {
                        // The throw only routes the row-count failure into the same catch and
                        // rollback path that database errors use.
                        throw new Exception();
                    }
                }
                // The result is set to true only after the commit succeeds. A failure during
                // commit goes to the rollback path and returns false.
                transaction.Commit();
                // An empty list reaches this point without any insert and commits an empty
                // transaction.
                isInsertDetallePaquetesSuccessful = true;
            }
            catch (Exception e)
            {
                // Any earlier true from a loop pass is overwritten, so a partial success never
                // reports true.
                isInsertDetallePaquetesSuccessful = false;
                // The rollback is attempted separately so that its own failure cannot escape. The
                // method still returns false.
                try
                {
                    // Rolling back undoes every insert that ran before the failure, because all of
                    // them share the one transaction.
                    transaction.Rollback();
                }
                catch (Exception)
                {
                    // ignored
                }

            }
            finally
            {
                // Closing the connection also ends any transaction that was not committed.
                insertDetallePaquetesCommand.Connection.Close();
            }
            // True only after the commit. Errors from Open or BeginTransaction never reach this
            // line, because they propagate to the caller.
            return isInsertDetallePaquetesSuccessful;
        }

        /// <summary>
        /// Overwrites every column of the package identified by PackageId, including ShipmentId. It
        /// returns true only when exactly one row is affected.
        /// </summary>
        public bool UpdateDetallePaquetes(Package package)
        {
            // The flag becomes true only when the update matches exactly one row.
            bool isInsertDetallePaquetesSuccessful = false;
            MySqlCommand insertDetallePaquetesCommand = new MySqlCommand("UPDATE Packages " +
                "SET ShipmentId=@ShipmentId,ServiceId=@ServiceId,CarrierId=@CarrierId,TrackingNumber=@TrackingNumber,Weight=@Weight,Length=@Length,Height=@Height," +
                "Width=@Width,DivisionRule=@DivisionRule,Content=@Content,PurchasePrice=@PurchasePrice,PublicPrice=@PublicPrice,Discount=@Discount,TaxRate=@TaxRate,DeclaredValue=@DeclaredValue,Currency=@Currency,IsPickedUp=@IsPickedUp," +
                "IsDelivered=@IsDelivered, DeliveryDate=@DeliveryDate,ReceivedBy=@ReceivedBy,IsExtendedArea=@IsExtendedArea,DocumentedWeight=@DocumentedWeight,DocumentedLength=@DocumentedLength,DocumentedHeight=@DocumentedHeight,DocumentedWidth=@DocumentedWidth,DocumentedDeclaredValue=@DocumentedDeclaredValue,DocumentedPublicPrice=@DocumentedPublicPrice " +
                "WHERE PackageId=@PackageId");
            // PackageId feeds only the WHERE clause. An id that matches no row affects 0 rows and
            // returns false.
            insertDetallePaquetesCommand.Parameters.AddWithValue("@PackageId", package.PackageId);
            // ShipmentId is written like any other column, so passing another shipment's id moves
            // the package to that shipment.
            insertDetallePaquetesCommand.Parameters.AddWithValue("@ShipmentId", package.ShipmentId);
            // As in the insert, these reads run before the try, so a null Service or Carrier
            // throws to the caller.
            insertDetallePaquetesCommand.Parameters.AddWithValue("@ServiceId", package.Service.ServiceId);
            insertDetallePaquetesCommand.Parameters.AddWithValue("@CarrierId", package.Service.Carrier.CarrierId);
            insertDetallePaquetesCommand.Parameters.AddWithValue("@TrackingNumber", package.TrackingNumber);
            insertDetallePaquetesCommand.Parameters.AddWithValue("@Weight", package.Weight);
            insertDetallePaquetesCommand.Parameters.AddWithValue("@Length", package.Length);
            insertDetallePaquetesCommand.Parameters.AddWithValue("@Height", package.Height);
            insertDetallePaquetesCommand.Parameters.AddWithValue("@Width", package.Width);
            insertDetallePaquetesCommand.Parameters.AddWithValue("@DivisionRule", package.DivisionRule);
            insertDetallePaquetesCommand.Parameters.AddWithValue("@Content", package.Content);
            insertDetallePaquetesCommand.Parameters.AddWithValue("@PurchasePrice", package.PurchasePrice.Amount);
            insertDetallePaquetesCommand.Parameters.AddWithValue("@PublicPrice", package.PublicPrice.Amount);
            insertDetallePaquetesCommand.Parameters.AddWithValue("@Discount", package.Discount);
            insertDetallePaquetesCommand.Parameters.AddWithValue("@TaxRate", package.TaxRate);
            insertDetallePaquetesCommand.Parameters.AddWithValue("@DeclaredValue", package.DeclaredValue.Amount);
            insertDetallePaquetesCommand.Parameters.AddWithValue("@Currency", package.DeclaredValue.Currency);
            insertDetallePaquetesCommand.Parameters.AddWithValue("@IsPickedUp", package.IsPickedUp);
            insertDetallePaquetesCommand.Parameters.AddWithValue("@IsDelivered", package.IsDelivered);
            insertDetallePaquetesCommand.Parameters.AddWithValue("@DeliveryDate", package.DeliveryDate);
            insertDetallePaquetesCommand.Parameters.AddWithValue("@ReceivedBy", package.ReceivedBy);
            insertDetallePaquetesCommand.Parameters.AddWithValue("@IsExtendedArea", package.IsExtendedArea);
            insertDetallePaquetesCommand.Parameters.AddWithValue("@DocumentedWeight", package.DocumentedWeight);
            insertDetallePaquetesCommand.Parameters.AddWithValue("@DocumentedLength", package.DocumentedLength);
            insertDetallePaquetesCommand.Parameters.AddWithValue("@DocumentedHeight", package.DocumentedHeight);
            insertDetallePaquetesCommand.Parameters.AddWithValue("@DocumentedWidth", package.DocumentedWidth);
            insertDetallePaquetesCommand.Parameters.AddWithValue("@DocumentedDeclaredValue", package.DocumentedDeclaredValue.Amount);
            insertDetallePaquetesCommand.Parameters.AddWithValue("@DocumentedPublicPrice", package.DocumentedPublicPrice.Amount);

            //begin command
            insertDetallePaquetesCommand.Connection = CtrlBase.GetConnection();
            try
            {
                insertDetallePaquetesCommand.Connection.Open();
                // Any exception, including a failed Open, leaves the result false.
                isInsertDetallePaquetesSuccessful = insertDetallePaquetesCommand.ExecuteNonQuery() == 1;
            }
            catch (Exception)
            {
            }
            finally
            {
                // The connection is closed after a successful update and after a caught failure
                // alike.
                insertDetallePaquetesCommand.Connection.Close();
            }
            // False does not tell the caller whether the package was missing or an error occurred.
            return isInsertDetallePaquetesSuccessful;
        }

        /// <summary>
        /// Updates only the columns whose flag is true, for every package of envio, in one
        /// transaction. ShipmentId and the fields not listed cannot be changed here.
        /// </summary>
        public bool UpdateParcialDetallePaquetes(Shipment envio,bool CarrierId, bool TrackingNumber, bool Weight, bool Length, bool Height, bool Width, bool PurchasePrice, bool PublicPrice, bool DeclaredValue, bool IsPickedUp)
        {
            // The flag ends true only after a successful commit.
            bool isInsertDetallePaquetesSuccessful = false;
            // The assignment list grows in the order of the flags below, one entry for each true
            // flag.
            List<string> Columns = new List<string>();
            // Cols holds the comma-joined SET list that is placed into the UPDATE text.
            string Cols = "";

            // The order of the flags only sets the order of the SET list. Each flag must also add
            // its parameter below and assign it in the loop.
            if (CarrierId) { Columns.Add("CarrierId=@CarrierId"); }
            if (TrackingNumber) { Columns.Add("TrackingNumber=@TrackingNumber"); }
            if (Weight) { Columns.Add("Weight=@Weight"); }
            if (Length) { Columns.Add("Length=@Length"); }
            if (Height) { Columns.Add("Height=@Height"); }
            if (Width) { Columns.Add("Width=@Width"); }
            if (PurchasePrice) { Columns.Add("PurchasePrice=@PurchasePrice"); }
            if (PublicPrice) { Columns.Add("PublicPrice=@PublicPrice"); }
            if (DeclaredValue) { Columns.Add("DeclaredValue=@DeclaredValue"); }
            if (IsPickedUp) { Columns.Add("IsPickedUp=@IsPickedUp"); }

            // Joins the chosen assignments with commas. For example, Weight and Width give
            // "Weight=@Weight,Width=@Width".
            for (int i = 0; i < Columns.Count; i++)
            {
                Cols += Columns[i];
                // A separator is added only between entries, so a single column gives
                // "Weight=@Weight" with no trailing comma.
                if (i + 1 < Columns.Count) { Cols += ","; };
            }

            // With every flag false, Cols is empty and the SET clause is invalid SQL. It fails
            // only if a package exists to run it, which leads to a rollback and false. With no
            // packages and no flags, the method returns true.
            MySqlCommand insertDetallePaquetesCommand = new MySqlCommand(string.Format("UPDATE Packages SET {0} WHERE PackageId=@PackageId", Cols));
            // PackageId is the one parameter present in every variant, because every variant
            // filters by it.
            MySqlParameter PackageId = insertDetallePaquetesCommand.Parameters.Add("@PackageId", MySqlDbType.Int64);
            // These stay null for flags that are off. Each one is used only behind the same flag
            // test that created it.
            MySqlParameter sCarrierId = null;
            MySqlParameter sTrackingNumber = null;
            MySqlParameter sWeight = null;
            MySqlParameter sLength = null;
            MySqlParameter sHeight = null;
            MySqlParameter sWidth = null;
            MySqlParameter sPurchasePrice = null;
            MySqlParameter sPublicPrice = null;
            MySqlParameter sDeclaredValue = null;
            MySqlParameter sIsPickedUp = null;

            // A parameter exists only when its flag is set. The loop tests the same flag before
            // assigning, so a null parameter is never touched.
            if (CarrierId) { sCarrierId = insertDetallePaquetesCommand.Parameters.Add("@CarrierId", MySqlDbType.Int32); }
            // Each parameter is added under the same flag that put its placeholder into the SET
            // list, so placeholders and parameters match one to one.
            if (TrackingNumber) { sTrackingNumber = insertDetallePaquetesCommand.Parameters.Add("@TrackingNumber", MySqlDbType.VarChar); }
            // The measures and prices are declared as Decimal here, while the list insert declares
            // some of the same columns as Float.
            if (Weight) { sWeight = insertDetallePaquetesCommand.Parameters.Add("@Weight", MySqlDbType.Decimal); }
            if (Length) { sLength = insertDetallePaquetesCommand.Parameters.Add("@Length", MySqlDbType.Decimal); }
            if (Height) { sHeight = insertDetallePaquetesCommand.Parameters.Add("@Height", MySqlDbType.Decimal); }
            if (Width) { sWidth = insertDetallePaquetesCommand.Parameters.Add("@Width", MySqlDbType.Decimal); }
            if (PurchasePrice) { sPurchasePrice = insertDetallePaquetesCommand.Parameters.Add("@PurchasePrice", MySqlDbType.Decimal); }
            if (PublicPrice) { sPublicPrice = insertDetallePaquetesCommand.Parameters.Add("@PublicPrice", MySqlDbType.Decimal); }
            if (DeclaredValue) { sDeclaredValue = insertDetallePaquetesCommand.Parameters.Add("@DeclaredValue", MySqlDbType.Decimal); }
            // IsPickedUp is declared as Bit here, while the inserts send it as Byte.
            if (IsPickedUp) { sIsPickedUp = insertDetallePaquetesCommand.Parameters.Add("@IsPickedUp", MySqlDbType.Bit); }

            // The connection is attached before the try, but unlike the list insert it is opened
            // inside the try, so a failed open returns false.
            insertDetallePaquetesCommand.Connection = CtrlBase.GetConnection();
            // The transaction starts as null so the catch can run even when Open failed before any
            // transaction existed.
            MySqlTransaction transaction = null;
            try
            {
                // A failure to open is caught below, and the connection is still closed in
                // finally.
                insertDetallePaquetesCommand.Connection.Open();

                //begin transaction inserts
                transaction = insertDetallePaquetesCommand.Connection.BeginTransaction();
                // An empty package list runs no update, commits, and returns true.
                foreach (Package package in envio.Packages)
                {
                    // The filter value is reset for each package before any column value is set.
                    PackageId.Value = package.PackageId;

                    // Only the values of selected columns are refreshed. Unselected fields of the
                    // package are not sent at all.
                    if (CarrierId) { sCarrierId.Value = package.Service.Carrier.CarrierId; }
                    if (TrackingNumber) { sTrackingNumber.Value = package.TrackingNumber; }
                    if (Weight) { sWeight.Value = package.Weight; }
                    if (Length) { sLength.Value = package.Length; }
                    if (Height) { sHeight.Value = package.Height; }
                    if (Width) { sWidth.Value = package.Width; }
                    if (PurchasePrice) { sPurchasePrice.Value = package.PurchasePrice.Amount; }
                    if (PublicPrice) { sPublicPrice.Value = package.PublicPrice.Amount; }
                    if (DeclaredValue) { sDeclaredValue.Value = package.DeclaredValue.Amount; }
                    // The bool is sent through the Bit parameter declared above.
                    if (IsPickedUp) { sIsPickedUp.Value = package.IsPickedUp; }

                    // Each package must match exactly one row. Otherwise the throw rolls back
                    // every update made so far.
                    isInsertDetallePaquetesSuccessful = insertDetallePaquetesCommand.ExecuteNonQuery() == 1;
                    // A PackageId with no matching row gives 0 and goes to the rollback.
                    if (!isInsertDetallePaquetesSuccessful)
                    {
                        throw new Exception();
                    }

                }
                // The commit is reached only when every package in envio.Packages matched exactly
                // one row.
                transaction.Commit();
                // A null envio or a null Packages list throws in the foreach before this line and
                // ends as false.
                isInsertDetallePaquetesSuccessful = true;
            }
            catch (Exception ex)
            {
                // Any true value from the loop is overwritten, so a partial update never reports
                // success.
                isInsertDetallePaquetesSuccessful = false;
                // If Open failed, transaction is still null, so this Rollback throws and is
                // ignored here.
                try
                {
                    // Rolling back undoes every update made to earlier packages in the loop.
                    transaction.Rollback();
                }
                catch (Exception ex2)
                {
                    /*Ignored*/
                }
            }
            finally
            {
                // The connection is closed after a commit, after a rollback, and after a failed
                // Open.
                insertDetallePaquetesCommand.Connection.Close();
            }
            // True only when the commit ran. Every failure is reported as false.
            return isInsertDetallePaquetesSuccessful;
        }
    }
}
