-- DrariLix database schema (MariaDB 10.x / MySQL), database `bd_drarilix`.
--
-- Server requirements (see db/start.sh): lower_case_table_names=1 (the code names ~20 tables
-- in two or three casings) and an sql_mode without ONLY_FULL_GROUP_BY.
--
-- Re-runnable: every table is dropped (IF EXISTS) and created again, so running this file on
-- an existing bd_drarilix wipes its data. db/load.sh goes further and drops/creates the whole
-- database before loading this file and db/seed.sql.
--
-- Conventions, taken from the DAL readers (src/DAL/*.cs):
--   * every column that a reader reads is NOT NULL (GetString/GetDateTime/... throw on NULL);
--     text columns default to '' and flags/numbers to 0, so INSERTs that omit a column still
--     leave a readable row;
--   * GetInt32 -> INT, GetInt64 -> BIGINT, GetInt16 -> SMALLINT, GetDecimal -> DECIMAL(18,4),
--     GetDouble -> DOUBLE, GetBoolean -> TINYINT(1), GetDateTime -> DATETIME (DATE where the
--     parameter is bound as Date), GetTimeSpan -> TIME, byte[] -> LONGBLOB;
--   * ids are AUTO_INCREMENT primary keys: the code reads new ids with LAST_INSERT_ID() after the
--     INSERT and never supplies them;
--   * tables read with SELECT * (or alias.*) by ordinal keep exactly the column order the
--     readers expect (marked "ordinal order" below);
--   * unset dates are stored as 0001-01-01 00:00:00 (DateTime.MinValue), which DATETIME accepts;
--   * no foreign keys: SubaccountId -1 (walk-in customer) and CorporateAccountId -1 (generic
--     negotiated rates) have no parent row.

SET NAMES utf8mb4;
SET FOREIGN_KEY_CHECKS = 0;

DROP TABLE IF EXISTS accountstatements;
DROP TABLE IF EXISTS appconfigurations;
DROP TABLE IF EXISTS billingrelationships;
DROP TABLE IF EXISTS bills;
DROP TABLE IF EXISTS carriers;
DROP TABLE IF EXISTS carrierzonesprices;
DROP TABLE IF EXISTS cashregisters;
DROP TABLE IF EXISTS contacts;
DROP TABLE IF EXISTS corporateaccountcontacts;
DROP TABLE IF EXISTS corporateaccounts;
DROP TABLE IF EXISTS corporateaccountsofbills;
DROP TABLE IF EXISTS coverages;
DROP TABLE IF EXISTS creditcardpayments;
DROP TABLE IF EXISTS customsclearancebrokers;
DROP TABLE IF EXISTS customsclearancecommodities;
DROP TABLE IF EXISTS customsclearances;
DROP TABLE IF EXISTS distancebetweenzones;
DROP TABLE IF EXISTS employees;
DROP TABLE IF EXISTS incidentnotes;
DROP TABLE IF EXISTS incidents;
DROP TABLE IF EXISTS incidentstatuses;
DROP TABLE IF EXISTS incidenttypes;
DROP TABLE IF EXISTS invoicecustomerrequests;
DROP TABLE IF EXISTS invoices;
DROP TABLE IF EXISTS labels;
DROP TABLE IF EXISTS negotiatedrates;
DROP TABLE IF EXISTS offices;
DROP TABLE IF EXISTS ordinarydimensions;
DROP TABLE IF EXISTS packagecarrierpurchaserates;
DROP TABLE IF EXISTS packagepublicrates;
DROP TABLE IF EXISTS packages;
DROP TABLE IF EXISTS pickups;
DROP TABLE IF EXISTS placenames;
DROP TABLE IF EXISTS prepaidinventories;
DROP TABLE IF EXISTS prepaidpurchases;
DROP TABLE IF EXISTS recipients;
DROP TABLE IF EXISTS senders;
DROP TABLE IF EXISTS services;
DROP TABLE IF EXISTS shipments;
DROP TABLE IF EXISTS shipmentsofbills;
DROP TABLE IF EXISTS subaccounts;
DROP TABLE IF EXISTS taxpayeraddresses;
DROP TABLE IF EXISTS users;
DROP TABLE IF EXISTS valueaddedservices;

SET FOREIGN_KEY_CHECKS = 1;

-- ---------------------------------------------------------------------------------------------
-- Offices, employees, users (CtrlOffice, CtrlUser)
-- ---------------------------------------------------------------------------------------------

-- ordinal order (SELECT * FROM Offices): OfficeId, OfficeName, Address, Enabled.
-- InsertSucursal omits Enabled.
CREATE TABLE offices (
  OfficeId        INT           NOT NULL AUTO_INCREMENT,
  OfficeName      VARCHAR(150)  NOT NULL DEFAULT '',
  Address         VARCHAR(500)  NOT NULL DEFAULT '',
  Enabled         TINYINT(1)    NOT NULL DEFAULT 1,
  PRIMARY KEY (OfficeId)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

CREATE TABLE employees (
  EmployeeId      INT           NOT NULL AUTO_INCREMENT,
  OfficeId        INT           NOT NULL DEFAULT 0,
  Name            VARCHAR(100)  NOT NULL DEFAULT '',
  PaternalSurname VARCHAR(100)  NOT NULL DEFAULT '',
  MaternalSurname VARCHAR(100)  NOT NULL DEFAULT '',
  Enabled         TINYINT(1)    NOT NULL DEFAULT 1,
  PRIMARY KEY (EmployeeId),
  KEY ix_employees_office (OfficeId)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- Password: upper-case 32-hex MD5 (FormsAuthentication.HashPasswordForStoringInConfigFile).
-- Role: 'SUPER ADMINISTRADOR', 'ADMINISTRADOR', 'ENCARGADO DE SUCURSAL', 'OPERADOR'.
CREATE TABLE users (
  UserName        VARCHAR(50)   NOT NULL,
  EmployeeId      INT           NOT NULL DEFAULT 0,
  Password        VARCHAR(64)   NOT NULL DEFAULT '',
  Role            VARCHAR(50)   NOT NULL DEFAULT 'OPERADOR',
  Enabled         TINYINT(1)    NOT NULL DEFAULT 1,
  PRIMARY KEY (UserName),
  KEY ix_users_employee (EmployeeId)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- ---------------------------------------------------------------------------------------------
-- Catalogues: carriers, services, places (CtrlCarrier, CtrlService, CtrlPlaceName)
-- ---------------------------------------------------------------------------------------------

-- CarrierId values follow _ConstSistema.ID_PROVEEDOR_* (-4..34); names are the exact
-- upper-case texts FrmNewShipment.MostrarVentanaSiguiente compares against.
CREATE TABLE carriers (
  CarrierId         INT           NOT NULL AUTO_INCREMENT,
  CarrierName       VARCHAR(100)  NOT NULL DEFAULT '',
  CarrierTaxpayerId VARCHAR(20)   NOT NULL DEFAULT '',
  ContactName       VARCHAR(150)  NOT NULL DEFAULT '',
  Phone             VARCHAR(30)   NOT NULL DEFAULT '',
  Ext               VARCHAR(10)   NOT NULL DEFAULT '',
  WebPage           VARCHAR(255)  NOT NULL DEFAULT '',
  Email             VARCHAR(150)  NOT NULL DEFAULT '',
  Enabled           TINYINT(1)    NOT NULL DEFAULT 1,
  PRIMARY KEY (CarrierId)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- ordinal order (SELECT * FROM Services): ServiceId, ServiceName, Unit, PublicPrice, TaxRate,
-- IsValueAddedService, Enabled. Looked up by ServiceName (e.g. 'NACIONAL ECONÓMICO').
CREATE TABLE services (
  ServiceId           INT           NOT NULL AUTO_INCREMENT,
  ServiceName         VARCHAR(100)  NOT NULL DEFAULT '',
  Unit                VARCHAR(30)   NOT NULL DEFAULT '',
  PublicPrice         DECIMAL(18,4) NOT NULL DEFAULT 0,
  TaxRate             DECIMAL(18,4) NOT NULL DEFAULT 0,
  IsValueAddedService TINYINT(1)    NOT NULL DEFAULT 0,
  Enabled             TINYINT(1)    NOT NULL DEFAULT 1,
  PRIMARY KEY (ServiceId),
  KEY ix_services_name (ServiceName)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- Type 'P' = country (CtrlPlaceName.GetPaises); OfficialName of a country is the display text
-- the forms use, e.g. 'MÉXICO (MX)'. GetLugar walks ParentPlaceNameId upwards:
-- neighbourhood -> city -> county -> state -> country. Code is read with GetInt16.
CREATE TABLE placenames (
  PlaceNameId       BIGINT        NOT NULL AUTO_INCREMENT,
  ParentPlaceNameId BIGINT        NOT NULL DEFAULT 0,
  Code              SMALLINT      NOT NULL DEFAULT 0,
  OfficialName      VARCHAR(150)  NOT NULL DEFAULT '',
  Type              CHAR(1)       NOT NULL DEFAULT '',
  PRIMARY KEY (PlaceNameId),
  KEY ix_placenames_parent (ParentPlaceNameId),
  KEY ix_placenames_type (Type)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- ---------------------------------------------------------------------------------------------
-- Quoting data (CtrlCoverage, CtrlNegotiatedRate, CtrlPackagePublicRate,
-- CtrlPackageCarrierPurchaseRate, CtrlCarrierZonePrice, CtrlDistanceBetweenZone)
-- ---------------------------------------------------------------------------------------------

-- Zone is read but never written: defaults to ''. DeliveryDeadlineHour is read with
-- GetTimeSpan (written from a DateTime; the server keeps the time part).
CREATE TABLE coverages (
  CoverageId               BIGINT        NOT NULL AUTO_INCREMENT,
  CarrierId                INT           NOT NULL DEFAULT 0,
  ServiceId                INT           NOT NULL DEFAULT 0,
  DestinationZipCode       VARCHAR(10)   NOT NULL DEFAULT '',
  HoursInTransit           INT           NOT NULL DEFAULT 0,
  DeliveryDeadlineHour     TIME          NOT NULL DEFAULT '00:00:00',
  HasExtendedAreaSurcharge TINYINT(1)    NOT NULL DEFAULT 0,
  Zone                     VARCHAR(20)   NOT NULL DEFAULT '',
  PRIMARY KEY (CoverageId),
  KEY ix_coverages_carrier_zip (CarrierId, DestinationZipCode)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- CorporateAccountId -1 = rates for every account without its own row (Cotizador fallback).
CREATE TABLE negotiatedrates (
  NegotiatedRateId                     BIGINT        NOT NULL AUTO_INCREMENT,
  CorporateAccountId                   BIGINT        NOT NULL DEFAULT -1,
  CarrierId                            INT           NOT NULL DEFAULT 0,
  ServiceId                            INT           NOT NULL DEFAULT 0,
  FromKg                               DECIMAL(18,4) NOT NULL DEFAULT 0,
  ToKg                                 DECIMAL(18,4) NOT NULL DEFAULT 0,
  DiscountRate                         DECIMAL(18,4) NOT NULL DEFAULT 0,
  NegotiatedPrice                      DECIMAL(18,4) NOT NULL DEFAULT 0,
  NumberOfPackagesFromWhichApplyPrice  INT           NOT NULL DEFAULT 1,
  NumberOfPackagesToWhichApplyPrice    INT           NOT NULL DEFAULT 9999,
  PRIMARY KEY (NegotiatedRateId),
  KEY ix_negotiatedrates_lookup (CorporateAccountId, CarrierId, ServiceId)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- ordinal order (SELECT tmp.*): PackagePublicRateId, ServiceId, FromKg, ToKg, PublicPrice.
CREATE TABLE packagepublicrates (
  PackagePublicRateId INT           NOT NULL AUTO_INCREMENT,
  ServiceId           INT           NOT NULL DEFAULT 0,
  FromKg              DOUBLE        NOT NULL DEFAULT 0,
  ToKg                DOUBLE        NOT NULL DEFAULT 0,
  PublicPrice         DECIMAL(18,4) NOT NULL DEFAULT 0,
  PRIMARY KEY (PackagePublicRateId),
  KEY ix_packagepublicrates_service (ServiceId)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- ordinal order (SELECT * / TPP.*): PackageCarrierPurchaseRateId, CarrierId,
-- PackagePublicRateId, GainRate.
CREATE TABLE packagecarrierpurchaserates (
  PackageCarrierPurchaseRateId INT           NOT NULL AUTO_INCREMENT,
  CarrierId                    INT           NOT NULL DEFAULT 0,
  PackagePublicRateId          INT           NOT NULL DEFAULT 0,
  GainRate                     DECIMAL(18,4) NOT NULL DEFAULT 0,
  PRIMARY KEY (PackageCarrierPurchaseRateId),
  KEY ix_pcpr_rate_carrier (PackagePublicRateId, CarrierId)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- ordinal order (SELECT *): CarrierZonesPricesId, CarrierId, Description, Distance,
-- PurchasePrice, PublicPrice, MaxWeight, MaxVolumetricWeight.
CREATE TABLE carrierzonesprices (
  CarrierZonesPricesId BIGINT        NOT NULL AUTO_INCREMENT,
  CarrierId            INT           NOT NULL DEFAULT 0,
  Description          VARCHAR(150)  NOT NULL DEFAULT '',
  Distance             INT           NOT NULL DEFAULT 0,
  PurchasePrice        DECIMAL(18,4) NOT NULL DEFAULT 0,
  PublicPrice          DECIMAL(18,4) NOT NULL DEFAULT 0,
  MaxWeight            DECIMAL(18,4) NOT NULL DEFAULT 0,
  MaxVolumetricWeight  DECIMAL(18,4) NOT NULL DEFAULT 0,
  PRIMARY KEY (CarrierZonesPricesId),
  KEY ix_czp_carrier_distance (CarrierId, Distance)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

CREATE TABLE distancebetweenzones (
  DistanceBetweenZonesId BIGINT       NOT NULL AUTO_INCREMENT,
  CarrierId              INT          NOT NULL DEFAULT 0,
  OriginZone             VARCHAR(20)  NOT NULL DEFAULT '',
  DestinationZone        VARCHAR(20)  NOT NULL DEFAULT '',
  Distance               INT          NOT NULL DEFAULT 0,
  PRIMARY KEY (DistanceBetweenZonesId),
  KEY ix_dbz_lookup (CarrierId, OriginZone, DestinationZone)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- ---------------------------------------------------------------------------------------------
-- Corporate accounts (CtrlCorporateAccount, CtrlSubaccount, CtrlContact, CtrlOrdinaryDimension)
-- ---------------------------------------------------------------------------------------------

-- CreditDays -2 = prepaid credit (balance from accountstatements); -1 = prepaid label stock.
CREATE TABLE corporateaccounts (
  CorporateAccountId  BIGINT  NOT NULL AUTO_INCREMENT,
  MonthlyVolumeAgreed INT     NOT NULL DEFAULT 0,
  OfficeId            INT     NOT NULL DEFAULT 0,
  CreditDays          INT     NOT NULL DEFAULT 0,
  PRIMARY KEY (CorporateAccountId),
  KEY ix_corporateaccounts_office (OfficeId)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- Password: upper-case MD5 hex. ApiTestKey/ApiProductionKey default '' (InsertClienteCorporativo
-- omits them).
CREATE TABLE subaccounts (
  SubaccountId       BIGINT        NOT NULL AUTO_INCREMENT,
  CorporateAccountId BIGINT        NOT NULL DEFAULT 0,
  ContactId          BIGINT        NOT NULL DEFAULT 0,
  UserName           VARCHAR(50)   NOT NULL DEFAULT '',
  Password           VARCHAR(64)   NOT NULL DEFAULT '',
  Email              VARCHAR(150)  NOT NULL DEFAULT '',
  PIN                VARCHAR(10)   NOT NULL DEFAULT '',
  IsMainSubaccount   TINYINT(1)    NOT NULL DEFAULT 0,
  Enabled            TINYINT(1)    NOT NULL DEFAULT 1,
  ApiTestKey         VARCHAR(255)  NOT NULL DEFAULT '',
  ApiProductionKey   VARCHAR(255)  NOT NULL DEFAULT '',
  PRIMARY KEY (SubaccountId),
  KEY ix_subaccounts_corporate (CorporateAccountId),
  KEY ix_subaccounts_username (UserName),
  KEY ix_subaccounts_email (Email)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- ordinal order (C.* at ordinals 11-30 in CtrlSubaccount): ContactId, then the senders columns.
CREATE TABLE contacts (
  ContactId    BIGINT        NOT NULL AUTO_INCREMENT,
  ContactName  VARCHAR(150)  NOT NULL DEFAULT '',
  Company      VARCHAR(150)  NOT NULL DEFAULT '',
  GovernmentId VARCHAR(30)   NOT NULL DEFAULT '',
  TaxpayerId   VARCHAR(20)   NOT NULL DEFAULT '',
  StreetLine1  VARCHAR(255)  NOT NULL DEFAULT '',
  StreetLine2  VARCHAR(255)  NOT NULL DEFAULT '',
  ZipCode      VARCHAR(10)   NOT NULL DEFAULT '',
  City         VARCHAR(100)  NOT NULL DEFAULT '',
  County       VARCHAR(100)  NOT NULL DEFAULT '',
  State        VARCHAR(100)  NOT NULL DEFAULT '',
  Country      VARCHAR(100)  NOT NULL DEFAULT '',
  Phone1       VARCHAR(30)   NOT NULL DEFAULT '',
  Ext1         VARCHAR(10)   NOT NULL DEFAULT '',
  Phone2       VARCHAR(30)   NOT NULL DEFAULT '',
  Ext2         VARCHAR(10)   NOT NULL DEFAULT '',
  MobilePhone  VARCHAR(30)   NOT NULL DEFAULT '',
  Email        VARCHAR(150)  NOT NULL DEFAULT '',
  Notes        VARCHAR(1000) NOT NULL DEFAULT '',
  Enabled      TINYINT(1)    NOT NULL DEFAULT 1,
  PRIMARY KEY (ContactId)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- Address book of a subaccount (its main contact is linked here too; GetSubaccountBySubaccountId
-- needs that row).
CREATE TABLE corporateaccountcontacts (
  CorporateAccountContactId BIGINT NOT NULL AUTO_INCREMENT,
  SubaccountId              BIGINT NOT NULL DEFAULT 0,
  ContactId                 BIGINT NOT NULL DEFAULT 0,
  PRIMARY KEY (CorporateAccountContactId),
  KEY ix_cac_subaccount (SubaccountId),
  KEY ix_cac_contact (ContactId)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- ordinal order (SELECT *): OrdinaryDimensionId, CorporateAccountId, Weight, Length, Height,
-- Width, Unit, Descripcion (Spanish spelling, as the SQL writes it), IsDefault.
CREATE TABLE ordinarydimensions (
  OrdinaryDimensionId BIGINT        NOT NULL AUTO_INCREMENT,
  CorporateAccountId  BIGINT        NOT NULL DEFAULT 0,
  Weight              INT           NOT NULL DEFAULT 0,
  Length              INT           NOT NULL DEFAULT 0,
  Height              INT           NOT NULL DEFAULT 0,
  Width               INT           NOT NULL DEFAULT 0,
  Unit                VARCHAR(10)   NOT NULL DEFAULT '',
  Descripcion         VARCHAR(150)  NOT NULL DEFAULT '',
  IsDefault           TINYINT(1)    NOT NULL DEFAULT 0,
  PRIMARY KEY (OrdinaryDimensionId),
  KEY ix_ordinarydimensions_corporate (CorporateAccountId)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- Ledger of corporate subaccounts (charges negative, top-ups positive). TransactionType holds the
-- [Description] text of AccountStatementTransactionType ('PREPAID CREDIT' for credit top-ups).
-- The id column is never read by the existing code.
CREATE TABLE accountstatements (
  AccountStatementId     BIGINT        NOT NULL AUTO_INCREMENT,
  SubaccountId           BIGINT        NOT NULL DEFAULT 0,
  ShipmentId             BIGINT        NOT NULL DEFAULT 0,
  Date                   DATETIME      NOT NULL DEFAULT '0001-01-01 00:00:00',
  Amount                 DECIMAL(18,4) NOT NULL DEFAULT 0,
  Currency               VARCHAR(10)   NOT NULL DEFAULT 'MXN',
  TaxRate                DECIMAL(18,4) NOT NULL DEFAULT 0,
  IsANationalTransaction TINYINT(1)    NOT NULL DEFAULT 1,
  TransactionType        VARCHAR(100)  NOT NULL DEFAULT '',
  Notes                  VARCHAR(1000) NOT NULL DEFAULT '',
  CreatedByUserName      VARCHAR(50)   NOT NULL DEFAULT '',
  VendorUserName         VARCHAR(50)   NOT NULL DEFAULT '',
  PaymentForm            VARCHAR(100)  NOT NULL DEFAULT '',
  HasInvoiceIssued       TINYINT(1)    NOT NULL DEFAULT 0,
  PRIMARY KEY (AccountStatementId),
  KEY ix_accountstatements_subaccount (SubaccountId),
  KEY ix_accountstatements_shipment (ShipmentId),
  KEY ix_accountstatements_date (Date)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- ---------------------------------------------------------------------------------------------
-- Shipments (CtrlShipment*.cs, CtrlSender, CtrlRecipient, CtrlLabel, CtrlCustomsClearance,
-- CtrlCreditCardPayment)
-- ---------------------------------------------------------------------------------------------

CREATE TABLE senders (
  SenderId     BIGINT        NOT NULL AUTO_INCREMENT,
  ContactName  VARCHAR(150)  NOT NULL DEFAULT '',
  Company      VARCHAR(150)  NOT NULL DEFAULT '',
  GovernmentId VARCHAR(30)   NOT NULL DEFAULT '',
  TaxpayerId   VARCHAR(20)   NOT NULL DEFAULT '',
  StreetLine1  VARCHAR(255)  NOT NULL DEFAULT '',
  StreetLine2  VARCHAR(255)  NOT NULL DEFAULT '',
  ZipCode      VARCHAR(10)   NOT NULL DEFAULT '',
  City         VARCHAR(100)  NOT NULL DEFAULT '',
  County       VARCHAR(100)  NOT NULL DEFAULT '',
  State        VARCHAR(100)  NOT NULL DEFAULT '',
  Country      VARCHAR(100)  NOT NULL DEFAULT '',
  Phone1       VARCHAR(30)   NOT NULL DEFAULT '',
  Ext1         VARCHAR(10)   NOT NULL DEFAULT '',
  Phone2       VARCHAR(30)   NOT NULL DEFAULT '',
  Ext2         VARCHAR(10)   NOT NULL DEFAULT '',
  MobilePhone  VARCHAR(30)   NOT NULL DEFAULT '',
  Email        VARCHAR(150)  NOT NULL DEFAULT '',
  Notes        VARCHAR(1000) NOT NULL DEFAULT '',
  Enabled      TINYINT(1)    NOT NULL DEFAULT 1,
  PRIMARY KEY (SenderId)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

CREATE TABLE recipients (
  RecipientId  BIGINT        NOT NULL AUTO_INCREMENT,
  ContactName  VARCHAR(150)  NOT NULL DEFAULT '',
  Company      VARCHAR(150)  NOT NULL DEFAULT '',
  StreetLine1  VARCHAR(255)  NOT NULL DEFAULT '',
  StreetLine2  VARCHAR(255)  NOT NULL DEFAULT '',
  ZipCode      VARCHAR(10)   NOT NULL DEFAULT '',
  City         VARCHAR(100)  NOT NULL DEFAULT '',
  County       VARCHAR(100)  NOT NULL DEFAULT '',
  State        VARCHAR(100)  NOT NULL DEFAULT '',
  Country      VARCHAR(100)  NOT NULL DEFAULT '',
  Phone1       VARCHAR(30)   NOT NULL DEFAULT '',
  Ext1         VARCHAR(10)   NOT NULL DEFAULT '',
  Phone2       VARCHAR(30)   NOT NULL DEFAULT '',
  Ext2         VARCHAR(10)   NOT NULL DEFAULT '',
  MobilePhone  VARCHAR(30)   NOT NULL DEFAULT '',
  Email        VARCHAR(150)  NOT NULL DEFAULT '',
  Notes        VARCHAR(1000) NOT NULL DEFAULT '',
  Enabled      TINYINT(1)    NOT NULL DEFAULT 1,
  PRIMARY KEY (RecipientId)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- SubaccountId -1 = walk-in (counter) customer. MethodOfPayment holds the payment-form text
-- ('EFECTIVO', 'CRÉDITO PREPAGO', 'POR DEFINIR', ...).
CREATE TABLE shipments (
  ShipmentId       BIGINT        NOT NULL AUTO_INCREMENT,
  SubaccountId     BIGINT        NOT NULL DEFAULT -1,
  UserName         VARCHAR(50)   NOT NULL DEFAULT '',
  SenderId         BIGINT        NOT NULL DEFAULT 0,
  RecipientId      BIGINT        NOT NULL DEFAULT 0,
  ShipmentDate     DATETIME      NOT NULL DEFAULT '0001-01-01 00:00:00',
  TotalAmount      DECIMAL(18,4) NOT NULL DEFAULT 0,
  PaidAmount       DECIMAL(18,4) NOT NULL DEFAULT 0,
  MethodOfPayment  VARCHAR(100)  NOT NULL DEFAULT '',
  HasInvoiceIssued TINYINT(1)    NOT NULL DEFAULT 0,
  Notes            VARCHAR(1000) NOT NULL DEFAULT '',
  Enabled          TINYINT(1)    NOT NULL DEFAULT 1,
  PRIMARY KEY (ShipmentId),
  KEY ix_shipments_subaccount (SubaccountId),
  KEY ix_shipments_date (ShipmentDate),
  KEY ix_shipments_username (UserName),
  KEY ix_shipments_sender (SenderId),
  KEY ix_shipments_recipient (RecipientId)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- Reference defaults to '' (only InsertShipment writes it). DeliveryDate 0001-01-01 = not
-- delivered.
CREATE TABLE packages (
  PackageId               BIGINT        NOT NULL AUTO_INCREMENT,
  ShipmentId              BIGINT        NOT NULL DEFAULT 0,
  ServiceId               INT           NOT NULL DEFAULT 0,
  CarrierId               INT           NOT NULL DEFAULT 0,
  TrackingNumber          VARCHAR(100)  NOT NULL DEFAULT '',
  Weight                  DECIMAL(18,4) NOT NULL DEFAULT 0,
  Length                  DECIMAL(18,4) NOT NULL DEFAULT 0,
  Height                  DECIMAL(18,4) NOT NULL DEFAULT 0,
  Width                   DECIMAL(18,4) NOT NULL DEFAULT 0,
  DivisionRule            INT           NOT NULL DEFAULT 5000,
  Content                 VARCHAR(500)  NOT NULL DEFAULT '',
  PurchasePrice           DECIMAL(18,4) NOT NULL DEFAULT 0,
  PublicPrice             DECIMAL(18,4) NOT NULL DEFAULT 0,
  Discount                DECIMAL(18,4) NOT NULL DEFAULT 0,
  TaxRate                 DECIMAL(18,4) NOT NULL DEFAULT 0,
  DeclaredValue           DECIMAL(18,4) NOT NULL DEFAULT 0,
  Currency                VARCHAR(10)   NOT NULL DEFAULT 'MXN',
  IsPickedUp              TINYINT(1)    NOT NULL DEFAULT 0,
  IsDelivered             TINYINT(1)    NOT NULL DEFAULT 0,
  DeliveryDate            DATETIME      NOT NULL DEFAULT '0001-01-01 00:00:00',
  ReceivedBy              VARCHAR(150)  NOT NULL DEFAULT '',
  IsExtendedArea          TINYINT(1)    NOT NULL DEFAULT 0,
  DocumentedWeight        DECIMAL(18,4) NOT NULL DEFAULT 0,
  DocumentedLength        DECIMAL(18,4) NOT NULL DEFAULT 0,
  DocumentedHeight        DECIMAL(18,4) NOT NULL DEFAULT 0,
  DocumentedWidth         DECIMAL(18,4) NOT NULL DEFAULT 0,
  DocumentedDeclaredValue DECIMAL(18,4) NOT NULL DEFAULT 0,
  DocumentedPublicPrice   DECIMAL(18,4) NOT NULL DEFAULT 0,
  Reference               VARCHAR(100)  NOT NULL DEFAULT '',
  PRIMARY KEY (PackageId),
  KEY ix_packages_shipment (ShipmentId),
  KEY ix_packages_tracking (TrackingNumber),
  KEY ix_packages_reference (Reference)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

CREATE TABLE valueaddedservices (
  ValueAddedServiceId BIGINT        NOT NULL AUTO_INCREMENT,
  ShipmentId          BIGINT        NOT NULL DEFAULT 0,
  ServiceId           INT           NOT NULL DEFAULT 0,
  CarrierId           INT           NOT NULL DEFAULT 0,
  Quantity            INT           NOT NULL DEFAULT 0,
  PurchasePrice       DECIMAL(18,4) NOT NULL DEFAULT 0,
  PublicPrice         DECIMAL(18,4) NOT NULL DEFAULT 0,
  Discount            DECIMAL(18,4) NOT NULL DEFAULT 0,
  TaxRate             DECIMAL(18,4) NOT NULL DEFAULT 0,
  PRIMARY KEY (ValueAddedServiceId),
  KEY ix_valueaddedservices_shipment (ShipmentId)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

CREATE TABLE labels (
  LabelId                BIGINT        NOT NULL AUTO_INCREMENT,
  ShipmentId             BIGINT        NOT NULL DEFAULT 0,
  TrackingNumber         VARCHAR(100)  NULL DEFAULT '',
  FileName               VARCHAR(255)  NULL DEFAULT '',
  ContentType            VARCHAR(100)  NULL DEFAULT '',
  FileBytes              LONGBLOB      NULL,
  IsMasterTrackingNumber TINYINT(1)    NOT NULL DEFAULT 0,
  IsMainMergedFile       TINYINT(1)    NOT NULL DEFAULT 0,
  Enabled                TINYINT(1)    NOT NULL DEFAULT 1,
  PRIMARY KEY (LabelId),
  KEY ix_labels_shipment_tracking (ShipmentId, TrackingNumber)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- ordinal order (SELECT * FROM CustomsClearances): CustomsClearanceId, ShipmentId,
-- CustomsValueAmount, CustomsValueCurrency, IsDocument, ThirdPartyBrokerage, DutiesPaymentType
-- ([Description] text of DutiesPaymentType), DutiesPaymentAccountNumber.
CREATE TABLE customsclearances (
  CustomsClearanceId         BIGINT        NOT NULL AUTO_INCREMENT,
  ShipmentId                 BIGINT        NOT NULL DEFAULT 0,
  CustomsValueAmount         DECIMAL(18,4) NOT NULL DEFAULT 0,
  CustomsValueCurrency       VARCHAR(10)   NOT NULL DEFAULT '',
  IsDocument                 TINYINT(1)    NOT NULL DEFAULT 0,
  ThirdPartyBrokerage        TINYINT(1)    NOT NULL DEFAULT 0,
  DutiesPaymentType          VARCHAR(50)   NOT NULL DEFAULT '',
  DutiesPaymentAccountNumber VARCHAR(50)   NOT NULL DEFAULT '',
  PRIMARY KEY (CustomsClearanceId),
  KEY ix_customsclearances_shipment (ShipmentId)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- ordinal order (SELECT *): CustomsClearanceBrokerId, CustomsClearanceId, ContactName, Company,
-- TaxpayerId, StreetLine1, StreetLine2, ZipCode, City, County, State, Country, Phone, Email.
CREATE TABLE customsclearancebrokers (
  CustomsClearanceBrokerId BIGINT       NOT NULL AUTO_INCREMENT,
  CustomsClearanceId       BIGINT       NOT NULL DEFAULT 0,
  ContactName              VARCHAR(150) NOT NULL DEFAULT '',
  Company                  VARCHAR(150) NOT NULL DEFAULT '',
  TaxpayerId               VARCHAR(30)  NOT NULL DEFAULT '',
  StreetLine1              VARCHAR(255) NOT NULL DEFAULT '',
  StreetLine2              VARCHAR(255) NOT NULL DEFAULT '',
  ZipCode                  VARCHAR(10)  NOT NULL DEFAULT '',
  City                     VARCHAR(100) NOT NULL DEFAULT '',
  County                   VARCHAR(100) NOT NULL DEFAULT '',
  State                    VARCHAR(100) NOT NULL DEFAULT '',
  Country                  VARCHAR(100) NOT NULL DEFAULT '',
  Phone                    VARCHAR(30)  NOT NULL DEFAULT '',
  Email                    VARCHAR(150) NOT NULL DEFAULT '',
  PRIMARY KEY (CustomsClearanceBrokerId),
  KEY ix_ccb_customsclearance (CustomsClearanceId)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- ordinal order (SELECT *): CommodityId, CustomsClearanceId, Name, NumberOfPieces, Description,
-- CountryCodeOfManufacture, HarmonizedCode, Weight, Quantity, QuantityUnits, UnitPriceAmount,
-- UnitPriceCurrency, CustomsValueAmount, CustomsValueCurrency, ExportLicenseNumber,
-- ExportLicenseExpirationDate, PartNumber.
CREATE TABLE customsclearancecommodities (
  CommodityId                 BIGINT        NOT NULL AUTO_INCREMENT,
  CustomsClearanceId          BIGINT        NOT NULL DEFAULT 0,
  Name                        VARCHAR(150)  NOT NULL DEFAULT '',
  NumberOfPieces              VARCHAR(20)   NOT NULL DEFAULT '',
  Description                 VARCHAR(500)  NOT NULL DEFAULT '',
  CountryCodeOfManufacture    VARCHAR(10)   NOT NULL DEFAULT '',
  HarmonizedCode              VARCHAR(30)   NOT NULL DEFAULT '',
  Weight                      DECIMAL(18,4) NOT NULL DEFAULT 0,
  Quantity                    DECIMAL(18,4) NOT NULL DEFAULT 0,
  QuantityUnits               VARCHAR(20)   NOT NULL DEFAULT '',
  UnitPriceAmount             DECIMAL(18,4) NOT NULL DEFAULT 0,
  UnitPriceCurrency           VARCHAR(10)   NOT NULL DEFAULT '',
  CustomsValueAmount          DECIMAL(18,4) NOT NULL DEFAULT 0,
  CustomsValueCurrency        VARCHAR(10)   NOT NULL DEFAULT '',
  ExportLicenseNumber         VARCHAR(50)   NOT NULL DEFAULT '',
  ExportLicenseExpirationDate DATE          NOT NULL DEFAULT '0001-01-01',
  PartNumber                  VARCHAR(50)   NOT NULL DEFAULT '',
  PRIMARY KEY (CommodityId),
  KEY ix_ccc_customsclearance (CustomsClearanceId)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- ordinal order (SELECT *): CreditCardPaymentId, ShipmentId, CreditCardBrand, CreditCardNumber,
-- CustomerNameOnCreditCard, ExpirationMonth, ExpirationYear, Token, ValidationCode.
CREATE TABLE creditcardpayments (
  CreditCardPaymentId      BIGINT       NOT NULL AUTO_INCREMENT,
  ShipmentId               BIGINT       NOT NULL DEFAULT 0,
  CreditCardBrand          VARCHAR(30)  NOT NULL DEFAULT '',
  CreditCardNumber         VARCHAR(30)  NOT NULL DEFAULT '',
  CustomerNameOnCreditCard VARCHAR(150) NOT NULL DEFAULT '',
  ExpirationMonth          INT          NOT NULL DEFAULT 0,
  ExpirationYear           INT          NOT NULL DEFAULT 0,
  Token                    VARCHAR(255) NOT NULL DEFAULT '',
  ValidationCode           VARCHAR(10)  NOT NULL DEFAULT '',
  PRIMARY KEY (CreditCardPaymentId),
  KEY ix_creditcardpayments_shipment (ShipmentId)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- ---------------------------------------------------------------------------------------------
-- Pickups (CtrlPickup)
-- ---------------------------------------------------------------------------------------------

-- ordinal order (SELECT * FROM Pickups): PickupId, SenderId, NumberOfPackages, TotalWeight,
-- PickupDate, StartTime, EndTime, Notes, AssignedUser, ActualPickupTime, CourierNotes, Status.
-- The TIME columns are written from DateTime values (the server keeps the time part).
-- Status: PickupStatus (PENDIENTE 1, RECOLECTADO 2, CANCELADO 3, EXCEPCION_OTRA 4, EN_RUTA 8).
CREATE TABLE pickups (
  PickupId         INT           NOT NULL AUTO_INCREMENT,
  SenderId         BIGINT        NOT NULL DEFAULT 0,
  NumberOfPackages INT           NOT NULL DEFAULT 0,
  TotalWeight      DECIMAL(18,4) NOT NULL DEFAULT 0,
  PickupDate       DATETIME      NOT NULL DEFAULT '0001-01-01 00:00:00',
  StartTime        TIME          NOT NULL DEFAULT '00:00:00',
  EndTime          TIME          NOT NULL DEFAULT '00:00:00',
  Notes            VARCHAR(1000) NOT NULL DEFAULT '',
  AssignedUser     VARCHAR(50)   NOT NULL DEFAULT '',
  ActualPickupTime TIME          NOT NULL DEFAULT '00:00:00',
  CourierNotes     VARCHAR(1000) NOT NULL DEFAULT '',
  Status           INT           NOT NULL DEFAULT 1,
  PRIMARY KEY (PickupId),
  KEY ix_pickups_date (PickupDate),
  KEY ix_pickups_assigneduser (AssignedUser)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- ---------------------------------------------------------------------------------------------
-- Incidents (CtrlIncident, CtrlIncidentType, CtrlIncidentStatus)
-- ---------------------------------------------------------------------------------------------

-- Status -> incidentstatuses.IncidentStatusId. IncidentEndDate 0001-01-01 = still open.
CREATE TABLE incidents (
  IncidentId              BIGINT        NOT NULL AUTO_INCREMENT,
  IncidentTypeId          INT           NOT NULL DEFAULT 0,
  ShipmentId              BIGINT        NOT NULL DEFAULT 0,
  CreatedBy               VARCHAR(50)   NOT NULL DEFAULT '',
  AssignedUser            VARCHAR(50)   NOT NULL DEFAULT '',
  RequestedBy             INT           NOT NULL DEFAULT 0,
  CreationDate            DATETIME      NOT NULL DEFAULT '0001-01-01 00:00:00',
  Content                 VARCHAR(500)  NOT NULL DEFAULT '',
  PackagingDescription    VARCHAR(500)  NOT NULL DEFAULT '',
  Notes                   TEXT          NOT NULL DEFAULT '',
  CommodityValue          DOUBLE        NOT NULL DEFAULT 0,
  ReparationValue         DOUBLE        NOT NULL DEFAULT 0,
  Currency                VARCHAR(10)   NOT NULL DEFAULT 'MXN',
  Priority                INT           NOT NULL DEFAULT 0,
  IsSenderAware           TINYINT(1)    NOT NULL DEFAULT 0,
  HasAReportBeenGenerated TINYINT(1)    NOT NULL DEFAULT 0,
  ReimbursementApply      TINYINT(1)    NOT NULL DEFAULT 0,
  Status                  INT           NOT NULL DEFAULT 0,
  DueDate                 DATETIME      NOT NULL DEFAULT '0001-01-01 00:00:00',
  IncidentEndDate         DATETIME      NOT NULL DEFAULT '0001-01-01 00:00:00',
  PRIMARY KEY (IncidentId),
  KEY ix_incidents_shipment (ShipmentId)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- ordinal order (SELECT *): IncidentTypeId, IncidentName, Description, Severity.
CREATE TABLE incidenttypes (
  IncidentTypeId INT           NOT NULL AUTO_INCREMENT,
  IncidentName   VARCHAR(150)  NOT NULL DEFAULT '',
  Description    VARCHAR(500)  NOT NULL DEFAULT '',
  Severity       INT           NOT NULL DEFAULT 0,
  PRIMARY KEY (IncidentTypeId)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- ordinal order (SELECT *): IncidentStatusId, Description, EndsIncident, Enabled.
CREATE TABLE incidentstatuses (
  IncidentStatusId INT           NOT NULL AUTO_INCREMENT,
  Description      VARCHAR(150)  NOT NULL DEFAULT '',
  EndsIncident     TINYINT(1)    NOT NULL DEFAULT 0,
  Enabled          TINYINT(1)    NOT NULL DEFAULT 1,
  PRIMARY KEY (IncidentStatusId)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- ordinal order (SELECT *): IncidentNoteId, IncidentId, Note, Date, CreatedBy.
CREATE TABLE incidentnotes (
  IncidentNoteId BIGINT       NOT NULL AUTO_INCREMENT,
  IncidentId     BIGINT       NOT NULL DEFAULT 0,
  Note           TEXT         NOT NULL DEFAULT '',
  Date           DATETIME     NOT NULL DEFAULT '0001-01-01 00:00:00',
  CreatedBy      VARCHAR(50)  NOT NULL DEFAULT '',
  PRIMARY KEY (IncidentNoteId),
  KEY ix_incidentnotes_incident (IncidentId)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- ---------------------------------------------------------------------------------------------
-- Billing (CtrlBill, CtrlInvoice, CtrlInvoiceCustomerRequest, CtrlTaxpayerAddress)
-- ---------------------------------------------------------------------------------------------

-- BillType: 'FACTURA', 'NOTA DE CRÉDITO', 'COMPLEMENTO DE PAGO'.
CREATE TABLE bills (
  BillId         BIGINT        NOT NULL AUTO_INCREMENT,
  TaxpayerId     VARCHAR(20)   NOT NULL DEFAULT '',
  ExternalCfdiId VARCHAR(100)  NOT NULL DEFAULT '',
  BillType       VARCHAR(50)   NOT NULL DEFAULT '',
  DateOfIssue    DATETIME      NOT NULL DEFAULT '0001-01-01 00:00:00',
  DueDate        DATETIME      NOT NULL DEFAULT '0001-01-01 00:00:00',
  PaymentDate    DATETIME      NOT NULL DEFAULT '0001-01-01 00:00:00',
  PaymentForm    VARCHAR(100)  NOT NULL DEFAULT '',
  PaymentMethod  VARCHAR(100)  NOT NULL DEFAULT '',
  CfdiUse        VARCHAR(100)  NOT NULL DEFAULT '',
  TotalAmount    DECIMAL(18,4) NOT NULL DEFAULT 0,
  Currency       VARCHAR(10)   NOT NULL DEFAULT 'MXN',
  IsInDispute    TINYINT(1)    NOT NULL DEFAULT 0,
  Notes          VARCHAR(1000) NOT NULL DEFAULT '',
  PRIMARY KEY (BillId),
  KEY ix_bills_dateofissue (DateOfIssue)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

CREATE TABLE billingrelationships (
  BillingRelationshipId BIGINT NOT NULL AUTO_INCREMENT,
  BillId                BIGINT NOT NULL DEFAULT 0,
  RelatesToBillId       BIGINT NOT NULL DEFAULT 0,
  PRIMARY KEY (BillingRelationshipId),
  KEY ix_billingrelationships_bill (BillId)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

CREATE TABLE corporateaccountsofbills (
  CorporateAccountsOfBillsId BIGINT NOT NULL AUTO_INCREMENT,
  BillId                     BIGINT NOT NULL DEFAULT 0,
  SubaccountId               BIGINT NOT NULL DEFAULT 0,
  PRIMARY KEY (CorporateAccountsOfBillsId),
  KEY ix_caob_bill (BillId),
  KEY ix_caob_subaccount (SubaccountId)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- Referenced as bd_drarilix.shipmentsofbills by CtrlShipment.Bills.cs.
CREATE TABLE shipmentsofbills (
  ShipmentsOfBillsId BIGINT        NOT NULL AUTO_INCREMENT,
  BillId             BIGINT        NOT NULL DEFAULT 0,
  ShipmentId         BIGINT        NOT NULL DEFAULT 0,
  TotalAmountBilled  DECIMAL(18,4) NOT NULL DEFAULT 0,
  CurrencyBilled     VARCHAR(10)   NOT NULL DEFAULT 'MXN',
  PRIMARY KEY (ShipmentsOfBillsId),
  KEY ix_sob_bill (BillId),
  KEY ix_sob_shipment (ShipmentId)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- MethodOfPayment is read with GetInt32 (MethodOfPaymentType); CtrlInvoice writes back the
-- number of the payment-form text that its readers show.
CREATE TABLE invoices (
  InvoiceId       BIGINT        NOT NULL AUTO_INCREMENT,
  SubaccountId    BIGINT        NOT NULL DEFAULT 0,
  Folio           VARCHAR(50)   NOT NULL DEFAULT '',
  DateOfIssue     DATETIME      NOT NULL DEFAULT '0001-01-01 00:00:00',
  ExpirationDate  DATETIME      NOT NULL DEFAULT '0001-01-01 00:00:00',
  TotalAmount     DECIMAL(18,4) NOT NULL DEFAULT 0,
  PaidAmount      DECIMAL(18,4) NOT NULL DEFAULT 0,
  Currency        VARCHAR(10)   NOT NULL DEFAULT 'MXN',
  MethodOfPayment INT           NOT NULL DEFAULT 0,
  InvoiceType     INT           NOT NULL DEFAULT 0,
  IsInDispute     TINYINT(1)    NOT NULL DEFAULT 0,
  Notes           VARCHAR(1000) NOT NULL DEFAULT '',
  PRIMARY KEY (InvoiceId),
  KEY ix_invoices_subaccount (SubaccountId)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- Status: 0 PENDIENTE, 1 TIMBRADO (_ConstSistema.ESTATUS_*_INT).
CREATE TABLE invoicecustomerrequests (
  InvoiceCustomerRequestId INT      NOT NULL AUTO_INCREMENT,
  ShipmentId               BIGINT   NOT NULL DEFAULT 0,
  TaxpayerAddressId        INT      NOT NULL DEFAULT 0,
  RequestDate              DATETIME NOT NULL DEFAULT '0001-01-01 00:00:00',
  Status                   INT      NOT NULL DEFAULT 0,
  PRIMARY KEY (InvoiceCustomerRequestId),
  KEY ix_icr_shipment (ShipmentId)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- ordinal order (SELECT *): TaxpayerAddressId, TaxpayerName, TaxpayerId, StreetLine1,
-- StreetLine2, ZipCode, City, County, State, Country, Phone1, Ext1, Email.
CREATE TABLE taxpayeraddresses (
  TaxpayerAddressId INT           NOT NULL AUTO_INCREMENT,
  TaxpayerName      VARCHAR(255)  NOT NULL DEFAULT '',
  TaxpayerId        VARCHAR(20)   NOT NULL DEFAULT '',
  StreetLine1       VARCHAR(255)  NOT NULL DEFAULT '',
  StreetLine2       VARCHAR(255)  NOT NULL DEFAULT '',
  ZipCode           VARCHAR(10)   NOT NULL DEFAULT '',
  City              VARCHAR(100)  NOT NULL DEFAULT '',
  County            VARCHAR(100)  NOT NULL DEFAULT '',
  State             VARCHAR(100)  NOT NULL DEFAULT '',
  Country           VARCHAR(100)  NOT NULL DEFAULT '',
  Phone1            VARCHAR(30)   NOT NULL DEFAULT '',
  Ext1              VARCHAR(10)   NOT NULL DEFAULT '',
  Email             VARCHAR(150)  NOT NULL DEFAULT '',
  PRIMARY KEY (TaxpayerAddressId),
  KEY ix_taxpayeraddresses_taxpayerid (TaxpayerId)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- ---------------------------------------------------------------------------------------------
-- Prepaid stock and purchases (CtrlPrepaidInventory, CtrlPrepaidPurchase)
-- ---------------------------------------------------------------------------------------------

-- Redpack prepaid tracking numbers (WSRedpackNuevoEnvio takes the first unused row of
-- carrier 7 whose [FromKg, ToKg] contains the label weight 1 / 5 / 30 / 70).
CREATE TABLE prepaidinventories (
  PrepaidInventoryId BIGINT        NOT NULL AUTO_INCREMENT,
  CarrierId          INT           NOT NULL DEFAULT 0,
  ServiceId          INT           NOT NULL DEFAULT 0,
  FromKg             DECIMAL(18,4) NOT NULL DEFAULT 0,
  ToKg               DECIMAL(18,4) NOT NULL DEFAULT 0,
  TrackingNumber     VARCHAR(100)  NOT NULL DEFAULT '',
  PurchaseDate       DATETIME      NOT NULL DEFAULT '0001-01-01 00:00:00',
  ExpirationDate     DATETIME      NOT NULL DEFAULT '0001-01-01 00:00:00',
  PurchasePrice      DECIMAL(18,4) NOT NULL DEFAULT 0,
  Currency           VARCHAR(10)   NOT NULL DEFAULT 'MXN',
  IsUsed             TINYINT(1)    NOT NULL DEFAULT 0,
  PRIMARY KEY (PrepaidInventoryId),
  KEY ix_prepaidinventories_lookup (CarrierId, ServiceId, IsUsed),
  KEY ix_prepaidinventories_tracking (TrackingNumber)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

CREATE TABLE prepaidpurchases (
  PrepaidPurchaseId             BIGINT        NOT NULL AUTO_INCREMENT,
  SubaccountId                  BIGINT        NOT NULL DEFAULT 0,
  ServiceId                     INT           NOT NULL DEFAULT 0,
  PurchaseDate                  DATETIME      NOT NULL DEFAULT '0001-01-01 00:00:00',
  ExpirationDate                DATETIME      NOT NULL DEFAULT '0001-01-01 00:00:00',
  FromKg                        INT           NOT NULL DEFAULT 0,
  ToKg                          INT           NOT NULL DEFAULT 0,
  TotalPurchased                INT           NOT NULL DEFAULT 0,
  TotalUsed                     INT           NOT NULL DEFAULT 0,
  UnitPrice                     DOUBLE        NOT NULL DEFAULT 0,
  TaxRate                       DECIMAL(18,4) NOT NULL DEFAULT 0,
  HasInvoiceIssued              TINYINT(1)    NOT NULL DEFAULT 0,
  IsMetropolitanPrepaidShipment TINYINT(1)    NOT NULL DEFAULT 0,
  PRIMARY KEY (PrepaidPurchaseId),
  KEY ix_prepaidpurchases_subaccount (SubaccountId)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- ---------------------------------------------------------------------------------------------
-- Cash register and application settings (CtrlCashRegister, CtrlBase)
-- ---------------------------------------------------------------------------------------------

-- TransactionType: [Description] text of CashRegisterTransactionType.
CREATE TABLE cashregisters (
  CashRegistersId   BIGINT        NOT NULL AUTO_INCREMENT,
  Location          VARCHAR(100)  NOT NULL DEFAULT '',
  Date              DATETIME      NOT NULL DEFAULT '0001-01-01 00:00:00',
  Amount            DECIMAL(18,4) NOT NULL DEFAULT 0,
  Currency          VARCHAR(10)   NOT NULL DEFAULT 'MXN',
  TaxRate           DECIMAL(18,4) NOT NULL DEFAULT 0,
  TransactionType   VARCHAR(100)  NOT NULL DEFAULT '',
  Notes             VARCHAR(1000) NOT NULL DEFAULT '',
  CreatedByUserName VARCHAR(50)   NOT NULL DEFAULT '',
  PRIMARY KEY (CashRegistersId),
  KEY ix_cashregisters_location_date (Location, Date)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- One row; read by CtrlBase.GetDesktopDeploymentLastVersion.
CREATE TABLE appconfigurations (
  AppConfigurationId          INT          NOT NULL AUTO_INCREMENT,
  DesktopDeploymentLastVersion VARCHAR(30) NOT NULL DEFAULT '0.0.0.0',
  PRIMARY KEY (AppConfigurationId)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;
