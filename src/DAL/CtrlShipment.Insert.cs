/*
 * Saves a shipment graph as one MySQL unit of work. Every command is built first: the sender,
 * recipient, shipment and statement commands are bound by value, and the per-item commands get
 * typed parameter objects that the loops reassign. Then one connection is opened, a transaction is
 * begun and every command is attached to it. Execution goes parent to child, reading back
 * generated keys on the way. The sender and recipient keys feed the shipment row, the shipment key
 * feeds every later row, and the customs clearance key feeds broker and commodity rows. Each step
 * must report exactly one affected row before the next one starts.
 */
using DrariLix.Models;
using DrariLix.Utilities;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;

namespace DrariLix.DAL
{
    /// <summary>
    /// Writes one shipment and all of its dependent rows over a single connection. Either every row
    /// is committed, or the whole transaction is rolled back.
    /// </summary>
    public partial class CtrlShipment
    {
        /// <summary>
        /// Inserts the sender, recipient, shipment, value-added services, packages, any prepaid
        /// guides used, customs data (for international sends) and an optional account statement,
        /// in that order. On success, result.Id holds the new ShipmentId. On failure it is 0,
        /// IsSuccessful is false, and Message holds the exception text. Shipment.ValueAddedServices
        /// and Packages must not be null, but they may be empty.
        /// </summary>
        public OperationResult InsertShipment(Shipment shipment, List<PrepaidPurchase> prepaidPurchases = null, AccountStatement accountstatement = null)
        {
            // The result starts with its default values. IsSuccessful is overwritten after each
            // executed step, so its final value comes from either the assignment after Commit or
            // the catch block.
            OperationResult result = new OperationResult();

            // Sender values are bound at setup time with AddWithValue, so each parameter's type
            // follows the runtime type of its property. shipment.Sender must be non-null. This
            // setup runs before the try block, so a null object here throws straight to the caller
            // instead of producing a failed OperationResult.
            MySqlCommand insertSender = new MySqlCommand("INSERT INTO Senders (ContactName,Company,GovernmentId,TaxpayerId,StreetLine1,StreetLine2,ZipCode,City,County,State,Country,Phone1,Ext1,Phone2,Ext2,MobilePhone,Email,Notes,Enabled) VALUES (@ContactName,@Company,@GovernmentId,@TaxpayerId,@StreetLine1,@StreetLine2,@ZipCode,@City,@County,@State,@Country,@Phone1,@Ext1,@Phone2,@Ext2,@MobilePhone,@Email,@Notes,@Enabled)");
            insertSender.Parameters.AddWithValue("@ContactName", shipment.Sender.ContactName);
            insertSender.Parameters.AddWithValue("@Company", shipment.Sender.Company);
            insertSender.Parameters.AddWithValue("@GovernmentId", shipment.Sender.GovernmentId);
            insertSender.Parameters.AddWithValue("@TaxpayerId", shipment.Sender.TaxpayerId);
            insertSender.Parameters.AddWithValue("@StreetLine1", shipment.Sender.StreetLine1);
            insertSender.Parameters.AddWithValue("@StreetLine2", shipment.Sender.StreetLine2);
            insertSender.Parameters.AddWithValue("@ZipCode", shipment.Sender.ZipCode);
            insertSender.Parameters.AddWithValue("@City", shipment.Sender.City);
            insertSender.Parameters.AddWithValue("@County", shipment.Sender.County);
            insertSender.Parameters.AddWithValue("@State", shipment.Sender.State);
            insertSender.Parameters.AddWithValue("@Country", shipment.Sender.Country);
            insertSender.Parameters.AddWithValue("@Phone1", shipment.Sender.Phone1);
            insertSender.Parameters.AddWithValue("@Ext1", shipment.Sender.Ext1);
            insertSender.Parameters.AddWithValue("@Phone2", shipment.Sender.Phone2);
            insertSender.Parameters.AddWithValue("@Ext2", shipment.Sender.Ext2);
            insertSender.Parameters.AddWithValue("@MobilePhone", shipment.Sender.MobilePhone);
            insertSender.Parameters.AddWithValue("@Email", shipment.Sender.Email);
            insertSender.Parameters.AddWithValue("@Notes", shipment.Sender.Notes);
            insertSender.Parameters.AddWithValue("@Enabled", shipment.Sender.Enabled);

            // The recipient insert has the same shape as the sender insert, minus the GovernmentId
            // and TaxpayerId columns, so those two values are never read from shipment.Recipient.
            MySqlCommand insertRecipient = new MySqlCommand("INSERT INTO Recipients (ContactName,Company,StreetLine1,StreetLine2,ZipCode,City,County,State,Country,Phone1,Ext1,Phone2,Ext2,MobilePhone,Email,Notes,Enabled) VALUES (@ContactName,@Company,@StreetLine1,@StreetLine2,@ZipCode,@City,@County,@State,@Country,@Phone1,@Ext1,@Phone2,@Ext2,@MobilePhone,@Email,@Notes,@Enabled)");
            insertRecipient.Parameters.AddWithValue("@ContactName", shipment.Recipient.ContactName);
            insertRecipient.Parameters.AddWithValue("@Company", shipment.Recipient.Company);
            insertRecipient.Parameters.AddWithValue("@StreetLine1", shipment.Recipient.StreetLine1);
            insertRecipient.Parameters.AddWithValue("@StreetLine2", shipment.Recipient.StreetLine2);
            insertRecipient.Parameters.AddWithValue("@ZipCode", shipment.Recipient.ZipCode);
            insertRecipient.Parameters.AddWithValue("@City", shipment.Recipient.City);
            insertRecipient.Parameters.AddWithValue("@County", shipment.Recipient.County);
            insertRecipient.Parameters.AddWithValue("@State", shipment.Recipient.State);
            insertRecipient.Parameters.AddWithValue("@Country", shipment.Recipient.Country);
            insertRecipient.Parameters.AddWithValue("@Phone1", shipment.Recipient.Phone1);
            insertRecipient.Parameters.AddWithValue("@Ext1", shipment.Recipient.Ext1);
            insertRecipient.Parameters.AddWithValue("@Phone2", shipment.Recipient.Phone2);
            insertRecipient.Parameters.AddWithValue("@Ext2", shipment.Recipient.Ext2);
            insertRecipient.Parameters.AddWithValue("@MobilePhone", shipment.Recipient.MobilePhone);
            insertRecipient.Parameters.AddWithValue("@Email", shipment.Recipient.Email);
            insertRecipient.Parameters.AddWithValue("@Notes", shipment.Recipient.Notes);
            insertRecipient.Parameters.AddWithValue("@Enabled", shipment.Recipient.Enabled);

            // SenderId and RecipientId are set from the rows just inserted by this command's
            // sender and recipient inserts, before the shipment insert runs.
            MySqlCommand insertShipment = new MySqlCommand("INSERT INTO Shipments (SubaccountId,UserName,SenderId,RecipientId,ShipmentDate,TotalAmount,PaidAmount,MethodOfPayment,HasInvoiceIssued,Notes,Enabled) VALUES (@SubaccountId,@UserName,@SenderId,@RecipientId,@ShipmentDate,@TotalAmount,@PaidAmount,@MethodOfPayment,@HasInvoiceIssued,@Notes,@Enabled)");
            // shipment.Subaccount, User and Payment, with its TotalAmount and PaidAmount, must all
            // be non-null here, before the connection opens. Only the amounts are stored, and no
            // currency goes into the Shipments row.
            insertShipment.Parameters.AddWithValue("@SubaccountId", shipment.Subaccount.SubaccountId);
            insertShipment.Parameters.AddWithValue("@UserName", shipment.User.UserName);
            // The value bound from Sender.Id is replaced before this command executes, so the Id
            // passed in on Sender, and likewise on Recipient, never reaches the Shipments row. The
            // method also never writes the new keys back onto those objects.
            insertShipment.Parameters.AddWithValue("@SenderId", shipment.Sender.Id);
            insertShipment.Parameters.AddWithValue("@RecipientId", shipment.Recipient.Id);
            insertShipment.Parameters.AddWithValue("@ShipmentDate", shipment.ShipmentDate);
            insertShipment.Parameters.AddWithValue("@TotalAmount", shipment.Payment.TotalAmount.Amount);
            insertShipment.Parameters.AddWithValue("@PaidAmount", shipment.Payment.PaidAmount.Amount);
            insertShipment.Parameters.AddWithValue("@MethodOfPayment", shipment.Payment.PaymentForm);
            insertShipment.Parameters.AddWithValue("@HasInvoiceIssued", shipment.HasInvoiceIssued);
            insertShipment.Parameters.AddWithValue("@Notes", shipment.Notes);
            insertShipment.Parameters.AddWithValue("@Enabled", shipment.Enabled);

            // The new shipment key is read back as the last auto-increment value generated on this
            // connection, which is the row inserted above.
            MySqlCommand getIdShipment = new MySqlCommand("SELECT CAST(LAST_INSERT_ID() AS SIGNED) AS ShipmentId");

            // One row is written per value-added service. The command is executed once per list
            // item, and every parameter is reassigned on each pass, so no value can carry over
            // from the previous service.
            MySqlCommand insertValueAddedService = new MySqlCommand("INSERT INTO ValueAddedServices (ShipmentId,ServiceId,CarrierId,Quantity,PurchasePrice,PublicPrice,Discount,TaxRate) VALUES (@ShipmentId,@ServiceId,@CarrierId,@Quantity,@PurchasePrice,@PublicPrice,@Discount,@TaxRate)");
            // Parameters for the repeated inserts are created once and reassigned for each item in
            // the loops below, so each loop reuses a single command object.
            var vasShipmentId = insertValueAddedService.Parameters.Add("@ShipmentId", MySqlDbType.Int64);
            var vasServiceId = insertValueAddedService.Parameters.Add("@ServiceId", MySqlDbType.Int32);
            var vasCarrierId = insertValueAddedService.Parameters.Add("@CarrierId", MySqlDbType.Int32);
            var vasQuantity = insertValueAddedService.Parameters.Add("@Quantity", MySqlDbType.Int32);
            var vasPurchasePrice = insertValueAddedService.Parameters.Add("@PurchasePrice", MySqlDbType.Float);
            var vasPublicPrice = insertValueAddedService.Parameters.Add("@PublicPrice", MySqlDbType.Float);
            var vasDiscount = insertValueAddedService.Parameters.Add("@Discount", MySqlDbType.Decimal);
            var vasTaxRate = insertValueAddedService.Parameters.Add("@TaxRate", MySqlDbType.Decimal);

            // Each of the 28 columns has a matching typed parameter below, in the same order. The
            // package loop is the only place these parameters receive values, so a new column
            // needs a name in both SQL lists, a parameter here and an assignment in that loop.
            MySqlCommand insertPackage = new MySqlCommand("INSERT INTO Packages (ShipmentId,ServiceId,CarrierId,TrackingNumber,Weight,Length,Height,Width,DivisionRule,Content,PurchasePrice,PublicPrice,Discount,TaxRate,DeclaredValue,Currency,IsPickedUp,IsDelivered,DeliveryDate,ReceivedBy,IsExtendedArea,DocumentedWeight,DocumentedLength,DocumentedHeight,DocumentedWidth,DocumentedDeclaredValue,DocumentedPublicPrice,Reference) VALUES (@ShipmentId,@ServiceId,@CarrierId,@TrackingNumber,@Weight,@Length,@Height,@Width,@DivisionRule,@Content,@PurchasePrice,@PublicPrice,@Discount,@TaxRate,@DeclaredValue,@Currency,@IsPickedUp,@IsDelivered,@DeliveryDate,@ReceivedBy,@IsExtendedArea,@DocumentedWeight,@DocumentedLength,@DocumentedHeight,@DocumentedWidth,@DocumentedDeclaredValue,@DocumentedPublicPrice,@Reference)");
            var pkgShipmentId = insertPackage.Parameters.Add("@ShipmentId", MySqlDbType.Int64);
            var pkgServiceId = insertPackage.Parameters.Add("@ServiceId", MySqlDbType.Int32);
            var pkgCarrierId = insertPackage.Parameters.Add("@CarrierId", MySqlDbType.Int32);
            var pkgTrackingNumber = insertPackage.Parameters.Add("@TrackingNumber", MySqlDbType.VarChar);
            var pkgWeight = insertPackage.Parameters.Add("@Weight", MySqlDbType.Float);
            var pkgLength = insertPackage.Parameters.Add("@Length", MySqlDbType.Float);
            var pkgHeight = insertPackage.Parameters.Add("@Height", MySqlDbType.Float);
            var pkgWidth = insertPackage.Parameters.Add("@Width", MySqlDbType.Float);
            var pkgDivisionRule = insertPackage.Parameters.Add("@DivisionRule", MySqlDbType.Int32);
            var pkgContent = insertPackage.Parameters.Add("@Content", MySqlDbType.VarChar);
            var pkgPurchasePrice = insertPackage.Parameters.Add("@PurchasePrice", MySqlDbType.Decimal);
            var pkgPublicPrice = insertPackage.Parameters.Add("@PublicPrice", MySqlDbType.Decimal);
            var pkgDiscount = insertPackage.Parameters.Add("@Discount", MySqlDbType.Decimal);
            var pkgTaxRate = insertPackage.Parameters.Add("@TaxRate", MySqlDbType.Decimal);
            var pkgDeclaredValue = insertPackage.Parameters.Add("@DeclaredValue", MySqlDbType.Decimal);
            var pkgCurrency = insertPackage.Parameters.Add("@Currency", MySqlDbType.VarChar);
            var pkgIsPickedUp = insertPackage.Parameters.Add("@IsPickedUp", MySqlDbType.Byte);
            var pkgIsDelivered = insertPackage.Parameters.Add("@IsDelivered", MySqlDbType.Byte);
            var pkgDeliveryDate = insertPackage.Parameters.Add("@DeliveryDate", MySqlDbType.DateTime);
            var pkgReceivedBy = insertPackage.Parameters.Add("@ReceivedBy", MySqlDbType.VarChar);
            var pkgIsExtendedArea = insertPackage.Parameters.Add("@IsExtendedArea", MySqlDbType.Byte);
            var pkgDocumentedWeight = insertPackage.Parameters.Add("@DocumentedWeight", MySqlDbType.Float);
            var pkgDocumentedLength = insertPackage.Parameters.Add("@DocumentedLength", MySqlDbType.Float);
            var pkgDocumentedHeight = insertPackage.Parameters.Add("@DocumentedHeight", MySqlDbType.Float);
            var pkgDocumentedWidth = insertPackage.Parameters.Add("@DocumentedWidth", MySqlDbType.Float);
            var pkgDocumentedDeclaredValue = insertPackage.Parameters.Add("@DocumentedDeclaredValue", MySqlDbType.Decimal);
            var pkgDocumentedPublicPrice = insertPackage.Parameters.Add("@DocumentedPublicPrice", MySqlDbType.Decimal);
            var pkgReference = insertPackage.Parameters.Add("@Reference", MySqlDbType.VarChar);

            // A clearance row is written at most once per shipment, and only in the international
            // branch. Its generated key, not ShipmentId, is the parent for the broker and
            // commodity rows.
            MySqlCommand insertCustomsClearance = new MySqlCommand("INSERT INTO CustomsClearances (ShipmentId,CustomsValueAmount,CustomsValueCurrency,IsDocument,ThirdPartyBrokerage,DutiesPaymentType,DutiesPaymentAccountNumber) VALUES (@ShipmentId,@CustomsValueAmount,@CustomsValueCurrency,@IsDocument,@ThirdPartyBrokerage,@DutiesPaymentType,@DutiesPaymentAccountNumber)");
            var ccShipmentId = insertCustomsClearance.Parameters.Add("@ShipmentId", MySqlDbType.Int64);
            var ccCustomsValueAmount = insertCustomsClearance.Parameters.Add("@CustomsValueAmount", MySqlDbType.Decimal);
            var ccCustomsValueCurrency = insertCustomsClearance.Parameters.Add("@CustomsValueCurrency", MySqlDbType.VarChar);
            var ccIsDocument = insertCustomsClearance.Parameters.Add("@IsDocument", MySqlDbType.Bit);
            var ccThirdPartyBrokerage = insertCustomsClearance.Parameters.Add("@ThirdPartyBrokerage", MySqlDbType.Bit);
            var ccDutiesPaymentType = insertCustomsClearance.Parameters.Add("@DutiesPaymentType", MySqlDbType.VarChar);
            var ccDutiesPaymentAccountNumber = insertCustomsClearance.Parameters.Add("@DutiesPaymentAccountNumber", MySqlDbType.VarChar);

            // The new customs clearance key is read back the same way, as the last auto-increment
            // value generated on this connection.
            MySqlCommand getIdCustomsClearance = new MySqlCommand("SELECT CAST(LAST_INSERT_ID() AS SIGNED) AS CustomsClearanceId");

            // Broker rows reference CustomsClearanceId rather than ShipmentId, so this command can
            // only run after the clearance key has been read back.
            MySqlCommand insertCustomsBroker = new MySqlCommand("INSERT INTO CustomsClearanceBrokers (CustomsClearanceId,ContactName,Company,TaxpayerId,StreetLine1,StreetLine2,ZipCode,City,County,State,Country,Phone,Email) VALUES (@CustomsClearanceId,@ContactName,@Company,@TaxpayerId,@StreetLine1,@StreetLine2,@ZipCode,@City,@County,@State,@Country,@Phone,@Email)");
            var cbCustomsClearanceId = insertCustomsBroker.Parameters.Add("@CustomsClearanceId", MySqlDbType.Int64);
            var cbContactName = insertCustomsBroker.Parameters.Add("@ContactName", MySqlDbType.VarChar);
            var cbCompany = insertCustomsBroker.Parameters.Add("@Company", MySqlDbType.VarChar);
            var cbTaxpayerId = insertCustomsBroker.Parameters.Add("@TaxpayerId", MySqlDbType.VarChar);
            var cbStreetLine1 = insertCustomsBroker.Parameters.Add("@StreetLine1", MySqlDbType.VarChar);
            var cbStreetLine2 = insertCustomsBroker.Parameters.Add("@StreetLine2", MySqlDbType.VarChar);
            var cbZipCode = insertCustomsBroker.Parameters.Add("@ZipCode", MySqlDbType.VarChar);
            var cbCity = insertCustomsBroker.Parameters.Add("@City", MySqlDbType.VarChar);
            var cbCounty = insertCustomsBroker.Parameters.Add("@County", MySqlDbType.VarChar);
            var cbState = insertCustomsBroker.Parameters.Add("@State", MySqlDbType.VarChar);
            var cbCountry = insertCustomsBroker.Parameters.Add("@Country", MySqlDbType.VarChar);
            var cbPhone = insertCustomsBroker.Parameters.Add("@Phone", MySqlDbType.VarChar);
            var cbEmail = insertCustomsBroker.Parameters.Add("@Email", MySqlDbType.VarChar);

            // The commodity insert has 16 columns. Unlike packages, commodities keep both the
            // amount and the currency of UnitPrice and of CustomsValue, each in its own column.
            MySqlCommand insertCommodity = new MySqlCommand("INSERT INTO CustomsClearanceCommodities (CustomsClearanceId,Name,NumberOfPieces,Description,CountryCodeOfManufacture,HarmonizedCode,Weight,Quantity,QuantityUnits,UnitPriceAmount,UnitPriceCurrency,CustomsValueAmount,CustomsValueCurrency,ExportLicenseNumber,ExportLicenseExpirationDate,PartNumber) VALUES (@CustomsClearanceId,@Name,@NumberOfPieces,@Description,@CountryCodeOfManufacture,@HarmonizedCode,@Weight,@Quantity,@QuantityUnits,@UnitPriceAmount,@UnitPriceCurrency,@CustomsValueAmount,@CustomsValueCurrency,@ExportLicenseNumber,@ExportLicenseExpirationDate,@PartNumber)");
            var cCustomsClearanceId = insertCommodity.Parameters.Add("@CustomsClearanceId", MySqlDbType.Int64);
            var cName = insertCommodity.Parameters.Add("@Name", MySqlDbType.VarChar);
            var cNumberOfPieces = insertCommodity.Parameters.Add("@NumberOfPieces", MySqlDbType.VarChar);
            var cDescription = insertCommodity.Parameters.Add("@Description", MySqlDbType.VarChar);
            var cCountryCodeOfManufacture = insertCommodity.Parameters.Add("@CountryCodeOfManufacture", MySqlDbType.VarChar);
            var cHarmonizedCode = insertCommodity.Parameters.Add("@HarmonizedCode", MySqlDbType.VarChar);
            var cWeight = insertCommodity.Parameters.Add("@Weight", MySqlDbType.Decimal);
            var cQuantity = insertCommodity.Parameters.Add("@Quantity", MySqlDbType.Decimal);
            var cQuantityUnits = insertCommodity.Parameters.Add("@QuantityUnits", MySqlDbType.VarChar);
            var cUnitPriceAmount = insertCommodity.Parameters.Add("@UnitPriceAmount", MySqlDbType.Decimal);
            var cUnitPriceCurrency = insertCommodity.Parameters.Add("@UnitPriceCurrency", MySqlDbType.VarChar);
            var cCustomsValueAmount = insertCommodity.Parameters.Add("@CustomsValueAmount", MySqlDbType.Decimal);
            var cCustomsValueCurrency = insertCommodity.Parameters.Add("@CustomsValueCurrency", MySqlDbType.VarChar);
            var cExportLicenseNumber = insertCommodity.Parameters.Add("@ExportLicenseNumber", MySqlDbType.VarChar);
            var cExportLicenseExpirationDate = insertCommodity.Parameters.Add("@ExportLicenseExpirationDate", MySqlDbType.DateTime);
            var cPartNumber = insertCommodity.Parameters.Add("@PartNumber", MySqlDbType.VarChar);




            // Only @ShipmentId is bound here. The other parameters are added later, and only when
            // an account statement is passed, so this command must never run when accountstatement
            // is null.
            MySqlCommand insertAccountstatement = new MySqlCommand("INSERT INTO AccountStatements (SubaccountId,ShipmentId,Date,Amount,Currency,TaxRate,IsANationalTransaction,TransactionType,Notes, CreatedByUserName, VendorUserName, PaymentForm, HasInvoiceIssued) VALUES ( @SubaccountId,@ShipmentId,@Date,@Amount,@Currency,@TaxRate,@IsANationalTransaction,@TransactionType,@Notes, @CreatedByUserName,@VendorUserName,@PaymentForm,@HasInvoiceIssued)");
            // The local named ShipmentId is this parameter object, not a key value. It receives
            // result.Id just before the statement insert runs.
            var ShipmentId = insertAccountstatement.Parameters.Add("@ShipmentId", MySqlDbType.Int64);
            
            // Statement values are bound by value now, during setup, so they reflect the
            // accountstatement fields as they stand when the method starts. Only @ShipmentId is
            // filled in later.
            if(accountstatement != null)
            {
                
                insertAccountstatement.Parameters.AddWithValue("@SubaccountId", accountstatement.SubaccountId);
                insertAccountstatement.Parameters.AddWithValue("@Date", accountstatement.Date);
                insertAccountstatement.Parameters.AddWithValue("@Amount", accountstatement.TransactionMoney.Amount);
                insertAccountstatement.Parameters.AddWithValue("@Currency", accountstatement.TransactionMoney.Currency);
                insertAccountstatement.Parameters.AddWithValue("@TaxRate", accountstatement.TaxRate);
                insertAccountstatement.Parameters.AddWithValue("@IsANationalTransaction", accountstatement.IsANationalTransaction);
                // As with the duties payment type further down, the transaction type is stored as
                // the text returned by GetEnumDescriptionFromValue rather than as a number.
                insertAccountstatement.Parameters.AddWithValue("@TransactionType", GlobalUtility.GetEnumDescriptionFromValue(accountstatement.TransactionType));
                insertAccountstatement.Parameters.AddWithValue("@Notes", accountstatement.Notes);
                // CreatedByUser, VendorUser and TransactionMoney must be non-null when a statement
                // is passed. A null one throws here, outside the try block, so the caller gets an
                // exception rather than a failed result.
                insertAccountstatement.Parameters.AddWithValue("@CreatedByUserName", accountstatement.CreatedByUser.UserName);
                insertAccountstatement.Parameters.AddWithValue("@VendorUserName", accountstatement.VendorUser.UserName);
                insertAccountstatement.Parameters.AddWithValue("@PaymentForm", accountstatement.PaymentForm);
                insertAccountstatement.Parameters.AddWithValue("@HasInvoiceIssued", accountstatement.HasInvoiceIssued);
            }


            
            // Every command shares this one connection so that all of them can join the single
            // transaction started below. The connection is closed in the finally block.
            insertShipment.Connection = CtrlBase.GetConnection();
            // Opening happens before the try block, so a connection failure propagates as an
            // exception and no OperationResult is returned.
            insertShipment.Connection.Open();

            // The other ten commands take the same connection object instead of opening their own,
            // so the single Close in the finally block releases it for all of them.
            getIdShipment.Connection = insertShipment.Connection;
            insertSender.Connection = insertShipment.Connection;
            insertRecipient.Connection = insertShipment.Connection;
            insertValueAddedService.Connection = insertShipment.Connection;
            insertPackage.Connection = insertShipment.Connection;
            insertCustomsClearance.Connection= insertShipment.Connection;
            insertCustomsBroker.Connection= insertShipment.Connection;
            getIdCustomsClearance.Connection= insertShipment.Connection;
            insertCommodity.Connection= insertShipment.Connection;
            insertAccountstatement.Connection = insertShipment.Connection;

            // BeginTransaction also runs outside the try. Once control enters the try, transaction
            // is always set, so the catch block can call Rollback on it without a null check.
            MySqlTransaction transaction = null;
            // This is begun before any insert runs, and each command is attached to it before its
            // first execution. A command that was not attached would fail with a connection that
            // has an open transaction.
            transaction = insertShipment.Connection.BeginTransaction();

            try
            {
                // The order of these assignments does not matter, as long as all eleven are done
                // before the first ExecuteNonQuery. The prepaid update does not use these
                // commands; it is handed the same transaction object directly.
                insertSender.Transaction = transaction;
                insertRecipient.Transaction = transaction;
                insertShipment.Transaction = transaction;
                getIdShipment.Transaction = transaction;
                insertValueAddedService.Transaction = transaction;
                insertPackage.Transaction = transaction;
                insertCustomsClearance.Transaction = transaction;               
                insertCustomsBroker.Transaction = transaction;
                getIdCustomsClearance.Transaction = transaction;
                insertCommodity.Transaction = transaction;
                insertAccountstatement.Transaction = transaction;


                // Every insert must affect exactly one row. Any other count throws, which routes
                // to the catch block and rolls back all earlier inserts.
                result.IsSuccessful = insertSender.ExecuteNonQuery() == 1 ? true : false;
                // The thrown exception jumps straight to the catch block. No later step runs, and
                // the sender row just written is undone by the rollback.
                if (!result.IsSuccessful)
                {
                    throw new Exception();
                }

                // The recipient is inserted second. Its key is read from this same command object
                // through LastInsertedId, and the shipment insert needs it next.
                result.IsSuccessful = insertRecipient.ExecuteNonQuery() == 1 ? true : false;
                if (!result.IsSuccessful)
                {
                    throw new Exception();
                }

                // The sender and recipient must be inserted before this statement, because it
                // takes their generated keys.
                insertShipment.Parameters["@SenderId"].Value = insertSender.LastInsertedId;
                // LastInsertedId is held per command, so each key is read from the command that
                // generated it. If the sender insert generated key 41 and the recipient insert
                // generated 87, the Shipments row gets SenderId 41 and RecipientId 87, whatever
                // Sender.Id and Recipient.Id held.
                insertShipment.Parameters["@RecipientId"].Value = insertRecipient.LastInsertedId;
                result.IsSuccessful = insertShipment.ExecuteNonQuery() == 1 ? true : false;
                if (!result.IsSuccessful)
                {
                    throw new Exception();
                }

                // LAST_INSERT_ID() is evaluated on this connection, so it returns the key produced
                // by insertShipment, the most recent auto-increment insert. CAST AS SIGNED yields
                // a signed 64-bit value that GetInt64 reads directly.
                using (MySqlDataReader dataReader = getIdShipment.ExecuteReader())
                {
                    if (dataReader.Read())
                    {
                        // Only the first column of the first row is read. If no row comes back,
                        // result.Id keeps its default of 0, which the next check catches.
                        result.Id = dataReader.GetInt64(0);
                    }
                }
                // The transaction has already inserted a shipment at this point, so
                // LAST_INSERT_ID() can only be 0 if the read returned no row. This check turns that
                // case into a rollback rather than letting child rows be inserted under ShipmentId
                // 0.
                if (result.Id == 0)
                {
                    throw new Exception();
                }

                // Each service is linked to the ShipmentId that was just read back. Its CarrierId
                // comes from the service's Carrier, which must not be null.
                foreach (var item in shipment.ValueAddedServices)
                {
                    // ShipmentId is reassigned on every pass even though it never changes, which
                    // keeps every parameter of the reused command explicitly set for each row.
                    vasShipmentId.Value = result.Id;
                    vasServiceId.Value = item.ServiceId;
                    // A null Carrier throws inside the try. The shipment, sender and recipient
                    // rows are then rolled back, and Message carries the null-reference text.
                    vasCarrierId.Value = item.Carrier.CarrierId;
                    vasQuantity.Value = item.Quantity;
                    vasPurchasePrice.Value = item.PurchasePrice;
                    vasPublicPrice.Value = item.PublicPrice;
                    vasDiscount.Value = item.Discount;
                    vasTaxRate.Value = item.TaxRate;
                    // With three services this command runs three times. An empty list skips the
                    // loop, and the shipment is still committed with no service rows.
                    result.IsSuccessful = insertValueAddedService.ExecuteNonQuery() == 1 ? true : false;
                    if (!result.IsSuccessful)
                    {
                        throw new Exception();
                    }
                }

                // The service and carrier for each package come from item.Service. The money
                // fields are taken as .Amount, and only DeclaredValue's currency is stored, in the
                // Currency column.
                foreach (var item in shipment.Packages)
                {
                    // For a shipment with two packages, the same command runs twice, and each run
                    // reassigns all 28 parameters from the current package.
                    pkgShipmentId.Value = result.Id;
                    pkgServiceId.Value = item.Service.ServiceId;
                    // item.Service and item.Service.Carrier must both be set. The package's
                    // carrier is read only through its service, from nowhere else.
                    pkgCarrierId.Value = item.Service.Carrier.CarrierId;
                    pkgTrackingNumber.Value = item.TrackingNumber;
                    pkgWeight.Value = item.Weight;
                    pkgLength.Value = item.Length;
                    pkgHeight.Value = item.Height;
                    pkgWidth.Value = item.Width;
                    pkgDivisionRule.Value = item.DivisionRule;
                    pkgContent.Value = item.Content;
                    // PurchasePrice, PublicPrice, DeclaredValue, DocumentedDeclaredValue and
                    // DocumentedPublicPrice must all be non-null, because .Amount is read from
                    // each of them. A null one throws and rolls back the whole shipment.
                    pkgPurchasePrice.Value = item.PurchasePrice.Amount;
                    pkgPublicPrice.Value = item.PublicPrice.Amount;
                    pkgDiscount.Value = item.Discount;
                    pkgTaxRate.Value = item.TaxRate;
                    pkgDeclaredValue.Value = item.DeclaredValue.Amount;
                    pkgCurrency.Value = item.DeclaredValue.Currency;
                    pkgIsPickedUp.Value = item.IsPickedUp;
                    pkgIsDelivered.Value = item.IsDelivered;
                    pkgDeliveryDate.Value = item.DeliveryDate;
                    pkgReceivedBy.Value = item.ReceivedBy;
                    pkgIsExtendedArea.Value = item.IsExtendedArea;
                    // The Documented dimensions and values are stored in their own columns, next
                    // to the plain ones. Nothing here derives one set from the other.
                    pkgDocumentedWeight.Value = item.DocumentedWeight;
                    pkgDocumentedLength.Value = item.DocumentedLength;
                    pkgDocumentedHeight.Value = item.DocumentedHeight;
                    pkgDocumentedWidth.Value = item.DocumentedWidth;
                    pkgDocumentedDeclaredValue.Value = item.DocumentedDeclaredValue.Amount;
                    pkgDocumentedPublicPrice.Value = item.DocumentedPublicPrice.Amount;
                    pkgReference.Value = item.Reference;
                    result.IsSuccessful = insertPackage.ExecuteNonQuery() == 1 ? true : false;
                    if (!result.IsSuccessful)
                    {
                        throw new Exception();
                    }
                }

                // Prepaid guides are updated inside the same transaction, so a failure in any
                // later step also reverts their state. A null or empty list skips this step
                // entirely.
                if (prepaidPurchases != null && prepaidPurchases.Count > 0)
                {
                    // UpdateVentasPrepago reports failure by returning false. That result is
                    // turned into an exception here, so it takes the same rollback path as a
                    // failed insert.
                    var ctrlPrepaidPurchase = new CtrlPrepaidPurchase();
                    result.IsSuccessful = ctrlPrepaidPurchase.UpdateVentasPrepago(prepaidPurchases, transaction);
                    if (!result.IsSuccessful)
                    {
                        throw new Exception();
                    }
                }

                // Customs data is written only for international shipments. For these,
                // CustomsClearanceDetail must be set, and so must Broker when ThirdPartyBrokerage
                // is true, or a NullReferenceException is thrown and everything is rolled back.
                if (shipment.IsInternationalShipment)
                {
                    // The clearance row carries the shipment key. CustomsValue and DutiesPayment
                    // must be non-null for the reads that follow.
                    ccShipmentId.Value = result.Id;
                    ccCustomsValueAmount.Value= shipment.CustomsClearanceDetail.CustomsValue.Amount;
                    ccCustomsValueCurrency.Value = shipment.CustomsClearanceDetail.CustomsValue.Currency;
                    ccIsDocument.Value= shipment.CustomsClearanceDetail.IsDocument;
                    ccThirdPartyBrokerage.Value= shipment.CustomsClearanceDetail.ThirdPartyBrokerage;
                    // The duties payment type is stored as the enum's description text, not as its
                    // numeric value.
                    ccDutiesPaymentType.Value= GlobalUtility.GetEnumDescriptionFromValue(shipment.CustomsClearanceDetail.DutiesPayment.PaymentType);
                    ccDutiesPaymentAccountNumber.Value= shipment.CustomsClearanceDetail.DutiesPayment.AccountNumber;
                    result.IsSuccessful = insertCustomsClearance.ExecuteNonQuery() == 1 ? true : false;
                    if (!result.IsSuccessful)
                    {
                        throw new Exception();
                    }

                    // This starts at 0 so that a missing row in the read below is caught by the
                    // check that follows it.
                    long customsClearanceId = 0;
                    // This read must come straight after the clearance insert. If a broker or
                    // commodity insert ran first, LAST_INSERT_ID() would return that row's key
                    // instead.
                    using (MySqlDataReader dataReader = getIdCustomsClearance.ExecuteReader())
                    {
                        if (dataReader.Read())
                        {
                            customsClearanceId = dataReader.GetInt64(0);
                        }
                    }
                    // The same guard applies here. Brokers and commodities must not be written
                    // without a valid CustomsClearanceId.
                    if (customsClearanceId == 0)
                    {
                        throw new Exception();
                    }

                    // The broker row is written only when ThirdPartyBrokerage is true. When it is
                    // false, Broker is never read and may be null.
                    if (shipment.CustomsClearanceDetail.ThirdPartyBrokerage)
                    {
                        cbCustomsClearanceId.Value= customsClearanceId;
                        cbContactName.Value= shipment.CustomsClearanceDetail.Broker.ContactName;
                        cbCompany.Value = shipment.CustomsClearanceDetail.Broker.Company;
                        cbTaxpayerId.Value = shipment.CustomsClearanceDetail.Broker.TaxpayerId;
                        cbStreetLine1.Value = shipment.CustomsClearanceDetail.Broker.StreetLine1;
                        cbStreetLine2.Value = shipment.CustomsClearanceDetail.Broker.StreetLine2;
                        cbZipCode.Value = shipment.CustomsClearanceDetail.Broker.ZipCode;
                        cbCity.Value = shipment.CustomsClearanceDetail.Broker.City;
                        cbCounty.Value = shipment.CustomsClearanceDetail.Broker.County;
                        cbState.Value = shipment.CustomsClearanceDetail.Broker.State;
                        cbCountry.Value = shipment.CustomsClearanceDetail.Broker.Country;
                        // The broker's Phone1 is stored in the single Phone column.
                        cbPhone.Value = shipment.CustomsClearanceDetail.Broker.Phone1;
                        cbEmail.Value = shipment.CustomsClearanceDetail.Broker.Email;
                        // If the broker insert fails, no commodities are written, and the
                        // clearance row is rolled back along with everything else.
                        result.IsSuccessful = insertCustomsBroker.ExecuteNonQuery() == 1 ? true : false;
                        if (!result.IsSuccessful)
                        {
                            throw new Exception();
                        }
                    }

                    // Commodities are inserted whether or not a broker row was written. An empty
                    // list inserts nothing.
                    foreach (var item in shipment.CustomsClearanceDetail.Commodities)
                    {
                        // Each commodity row points at customsClearanceId, not at the shipment.
                        // Commodities itself, and each item's UnitPrice and CustomsValue, must be
                        // non-null, or the whole transaction is rolled back.
                        cCustomsClearanceId.Value= customsClearanceId;
                        cName.Value= item.Name;
                        cNumberOfPieces.Value= item.NumberOfPieces;
                        cDescription.Value= item.Description;
                        cCountryCodeOfManufacture.Value= item.CountryCodeOfManufacture;
                        cHarmonizedCode.Value= item.HarmonizedCode;
                        cWeight.Value= item.Weight;
                        cQuantity.Value= item.Quantity;
                        cQuantityUnits.Value= item.QuantityUnits;
                        cUnitPriceAmount.Value= item.UnitPrice.Amount;
                        cUnitPriceCurrency.Value = item.UnitPrice.Currency;
                        cCustomsValueAmount.Value= item.CustomsValue.Amount;
                        cCustomsValueCurrency.Value = item.CustomsValue.Currency;
                        cExportLicenseNumber.Value = item.ExportLicenseNumber;
                        cExportLicenseExpirationDate.Value = item.ExportLicenseExpirationDate;
                        cPartNumber.Value = item.PartNumber;
                        // The command is reused across commodities, just like the service and
                        // package commands, with all 16 parameters reassigned on each pass.
                        result.IsSuccessful = insertCommodity.ExecuteNonQuery() == 1 ? true : false;
                        if (!result.IsSuccessful)
                        {
                            throw new Exception();
                        }
                    }
                }
                // The statement is written last, so that it can reference the final ShipmentId. A
                // failure here still undoes the whole shipment.
                if (accountstatement != null)
                {
                    // Only this parameter is set at execution time; the rest were bound during
                    // setup. For example, if the shipment was given key 1532, the statement row is
                    // written with ShipmentId 1532.
                    ShipmentId.Value = result.Id;
                    result.IsSuccessful = insertAccountstatement.ExecuteNonQuery() == 1 ? true : false;
                    if (!result.IsSuccessful)
                    {
                        // This is the only step that throws with a message. Any other failed row
                        // count reports the default exception message.
                        throw new Exception("Account Statement Insert Exception.");
                    }
                }

                // Rows become durable only here. Every earlier step, including the prepaid
                // updates, can still be undone by the rollback in the catch block.
                transaction.Commit();
                // This is set after Commit, so an exception thrown by Commit itself is still
                // reported as a failure.
                result.IsSuccessful = true;
            }
            catch (Exception ex)
            {
                // Resetting Id to 0 keeps callers from using a key that was rolled back.
                result.Id = 0;
                // Message is filled only on failure. On success it keeps whatever the new
                // OperationResult held.
                result.IsSuccessful = false;
                // For a database error this is the provider's error text. For a required object
                // that was null, it is the null-reference text.
                result.Message = ex.Message;

                // This runs for every failure inside the try, whichever step threw, including
                // Commit itself.
                try
                {
                    // A failure during rollback is swallowed, so the caller receives the original
                    // error rather than the rollback error.
                    transaction.Rollback();
                }
                catch (Exception) { }
            }
            finally
            {
                // The connection is closed on both paths. Closing a connection with an uncommitted
                // transaction also discards that transaction on the server.
                insertShipment.Connection.Close();
            }

            // The result is returned from both paths. After a commit, Id holds the new ShipmentId
            // and IsSuccessful is true; after a rollback, Id is 0 and IsSuccessful is false.
            return result;
        }
    }
}
