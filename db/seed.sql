-- DrariLix plain seed data for bd_drarilix. Load after db/schema.sql (db/load.sh does both).
--
-- Logins (desktop users, table users; passwords stored as upper-case MD5 hex, as
-- Models/User.Password computes them):
--   admin    / admin123     SUPER ADMINISTRADOR  enabled
--   operador / operador123  OPERADOR             enabled
--   baja     / baja123      OPERADOR             disabled
-- Corporate subaccounts (table subaccounts):
--   comercialnorte / cliente123  subaccount 1, corporate account 1 (credit, 30 days)
--   tiendaprepago  / prepago123  subaccount 2, corporate account 2 (prepaid credit, CreditDays -2)
-- Walk-in (counter) sales use SubaccountId -1 and need no row.

SET NAMES utf8mb4;

-- ---------------------------------------------------------------------------------------------
-- Office, employee, users
-- ---------------------------------------------------------------------------------------------

INSERT INTO offices (OfficeId, OfficeName, Address, Enabled) VALUES
  (1, 'SUCURSAL CENTRO', 'AV. CONSTITUCIÓN 100, COL. CENTRO, MONTERREY, NUEVO LEÓN, C.P. 64000', 1);

INSERT INTO employees (EmployeeId, OfficeId, Name, PaternalSurname, MaternalSurname, Enabled) VALUES
  (1, 1, 'ADMINISTRADOR', 'DEL', 'SISTEMA', 1);

INSERT INTO users (UserName, EmployeeId, Password, Role, Enabled) VALUES
  ('admin',    1, '0192023A7BBD73250516F069DF18B500', 'SUPER ADMINISTRADOR', 1),  -- admin123
  ('operador', 1, '07D430CE23EC43BA6A631DDE9B17FC2D', 'OPERADOR',            1),  -- operador123
  ('baja',     1, 'E1E5AC72EDBCF00C08C35747E3DE2315', 'OPERADOR',            0);  -- baja123

-- ---------------------------------------------------------------------------------------------
-- Carriers: ids of _ConstSistema.ID_PROVEEDOR_*; names as FrmNewShipment.MostrarVentanaSiguiente
-- compares them (1 'AIRPOST', 25 'PROVEEDOR NACIONAL', 27 'CHINA EXPRESS', 30 'DHL EXPRESS',
-- -1 'ETIQUETA GENÉRICA'), otherwise the _ConstSistema.STRING_PROVEEDOR_* text.
-- The pseudo-carriers -4..-2 exist so that every constant resolves; they are disabled.
-- ---------------------------------------------------------------------------------------------

INSERT INTO carriers (CarrierId, CarrierName, CarrierTaxpayerId, ContactName, Phone, Ext, WebPage, Email, Enabled) VALUES
  (-4, 'SUGERIDO',             '', '', '', '', '', '', 0),
  (-3, 'EL MÁS ECONÓMICO',     '', '', '', '', '', '', 0),
  (-2, 'EY',                   '', '', '', '', '', '', 0),
  (-1, 'ETIQUETA GENÉRICA',    '', '', '', '', '', '', 1),
  ( 1, 'AIRPOST',              '', '', '', '', '', '', 1),
  ( 2, 'AMPM',                 '', '', '', '', '', '', 1),
  ( 3, 'DHL',                  '', '', '', '', 'https://www.dhl.com/mx-es', '', 1),
  ( 4, 'ESTAFETA',             '', '', '', '', 'https://www.estafeta.com', '', 1),
  ( 5, 'FEDEX',                '', '', '', '', 'https://www.fedex.com/es-mx', '', 1),
  ( 6, 'PROVEEDOR REGIONAL',   '', '', '', '', '', '', 1),
  ( 7, 'REDPACK',              '', '', '', '', 'http://www.redpack.com.mx', '', 1),
  ( 8, 'SENDEX',               '', '', '', '', 'http://www.sendex.mx', '', 1),
  ( 9, 'AEROFLASH',            '', '', '', '', '', '', 1),
  (10, 'UPS',                  '', '', '', '', 'https://www.ups.com/mx', '', 1),
  (11, 'ENVÍA',                '', '', '', '', '', '', 1),
  (12, 'TUFESA',               '', '', '', '', '', '', 1),
  (13, 'MÁXIMA',               '', '', '', '', '', '', 1),
  (14, 'LOGÍSTICA NACIONAL',   '', '', '', '', '', '', 1),
  (15, 'VENCEDOR',             '', '', '', '', '', '', 1),
  (16, 'DASPACK',              '', '', '', '', '', '', 1),
  (17, 'OCURRE VALLARTA PLUS', '', '', '', '', '', '', 1),
  (18, 'AEROMÉXICO',           '', '', '', '', '', '', 1),
  (19, 'FLECHA AMARILLA',      '', '', '', '', '', '', 1),
  (20, 'PAQUETEXPRESS',        '', '', '', '', 'https://www.paquetexpress.com.mx', '', 1),
  (21, 'TRAVISA',              '', '', '', '', '', '', 1),
  (22, 'OBRITOR',              '', '', '', '', '', '', 1),
  (23, 'MEXTIME',              '', '', '', '', '', '', 1),
  (24, 'MICHOACANA',           '', '', '', '', '', '', 1),
  (25, 'PROVEEDOR NACIONAL',   '', '', '', '', '', '', 1),
  (26, 'HAPPY',                '', '', '', '', '', '', 1),
  (27, 'CHINA EXPRESS',        '', '', '', '', '', '', 1),
  (28, 'REDPACK LTL',          '', '', '', '', '', '', 1),
  (29, 'TRES GUERRAS',         '', '', '', '', '', '', 1),
  (30, 'DHL EXPRESS',          '', '', '', '', '', '', 1),
  (31, 'MÁS APRISA',           '', '', '', '', '', '', 1),
  (32, 'PAYEXPRESS',           '', '', '', '', '', '', 1),
  (33, 'TINY PACK',            '', '', '', '', '', '', 1),
  (34, 'FLETES DE MICHOACÁN',  '', '', '', '', '', '', 1);

-- ---------------------------------------------------------------------------------------------
-- Services. Names are the ones the carrier clients look up with GetServicioByDescripcion.
-- Fixed ids used by the code: 7 = ID_CAT_SERV_SEGURO, 10 = ID_CAT_NACIONAL_ECONOMICO,
-- 13 = ID_NATIONAL_EXPRESS, 29 = ID_NATIONAL_ECONOMY_FREIGHT.
-- Catalogue public prices of the national services follow _ConstSistema.PRECIO_NORMAL_FEDEX_*.
-- ---------------------------------------------------------------------------------------------

INSERT INTO services (ServiceId, ServiceName, Unit, PublicPrice, TaxRate, IsValueAddedService, Enabled) VALUES
  ( 1, 'NACIONAL EXPRÉS PLUS',                 'PAQUETE',  565.00, 0.16, 0, 1),
  ( 2, 'NACIONAL EXPRÉS PRIORITARIO',          'PAQUETE',  450.00, 0.16, 0, 1),
  ( 3, 'NACIONAL DOS DÍAS',                    'PAQUETE',  150.00, 0.16, 0, 1),
  ( 4, 'INTERNACIONAL EXPRÉS PLUS',            'PAQUETE', 1500.00, 0.00, 0, 1),
  ( 5, 'INTERNACIONAL EXPRÉS PRIORITARIO',     'PAQUETE', 1200.00, 0.00, 0, 1),
  ( 6, 'INTERNACIONAL EXPRÉS',                 'PAQUETE', 1000.00, 0.00, 0, 1),
  ( 7, 'SEGURO',                               'SERVICIO',  38.00, 0.16, 1, 1),
  ( 8, 'EMPAQUE',                              'SERVICIO',  50.00, 0.16, 1, 1),
  ( 9, 'RECOLECCIÓN A DOMICILIO',              'SERVICIO',  80.00, 0.16, 1, 1),
  (10, 'NACIONAL ECONÓMICO',                   'PAQUETE',  105.00, 0.16, 0, 1),
  (11, 'INTERNACIONAL ECONÓMICO',              'PAQUETE',  800.00, 0.00, 0, 1),
  (12, 'CARGA PESADA NACIONAL EXPRÉS',         'PAQUETE', 4500.00, 0.16, 0, 1),
  (13, 'NACIONAL EXPRÉS',                      'PAQUETE',  205.00, 0.16, 0, 1),
  (14, 'CARGA PESADA INTERNACIONAL ECONÓMICO', 'PAQUETE', 5000.00, 0.00, 0, 1),
  (15, 'CARGA PESADA INTERNACIONAL EXPRÉS',    'PAQUETE', 7000.00, 0.00, 0, 1),
  (29, 'CARGA PESADA NACIONAL ECONÓMICO',      'PAQUETE', 3500.00, 0.16, 0, 1);

-- ---------------------------------------------------------------------------------------------
-- Places. Type 'P' = country (OfficialName is the display text 'NAME (CC)' the forms compare,
-- e.g. 'MÉXICO (MX)'); 'E' state, 'M' county, 'C' city, 'A' neighbourhood (GetLugar walks
-- neighbourhood -> city -> county -> state -> country). Code: ISO numeric for countries, INEGI
-- numbers below.
-- ---------------------------------------------------------------------------------------------

INSERT INTO placenames (PlaceNameId, ParentPlaceNameId, Code, OfficialName, Type) VALUES
  ( 1,  0, 484, 'MÉXICO (MX)',        'P'),
  ( 2,  0, 840, 'UNITED STATES (US)', 'P'),
  ( 3,  0, 124, 'CANADA (CA)',        'P'),
  ( 4,  0, 156, 'CHINA (CN)',         'P'),
  (10,  1,  19, 'NUEVO LEÓN',         'E'),
  (11,  1,   9, 'CIUDAD DE MÉXICO',   'E'),
  (12,  1,  14, 'JALISCO',            'E'),
  (20, 10,  39, 'MONTERREY',          'M'),
  (21, 11,  15, 'CUAUHTÉMOC',         'M'),
  (22, 12,  39, 'GUADALAJARA',        'M'),
  (30, 20,   1, 'MONTERREY',          'C'),
  (31, 21,   1, 'CIUDAD DE MÉXICO',   'C'),
  (32, 22,   1, 'GUADALAJARA',        'C'),
  (40, 30,   1, 'CENTRO',             'A'),
  (41, 31,   1, 'JUÁREZ',             'A'),
  (42, 32,   1, 'CENTRO',             'A');

-- ---------------------------------------------------------------------------------------------
-- Contacts and corporate accounts
--   contact 1  main contact of subaccount 1 (Monterrey 64000)
--   contact 2  address-book contact of subaccount 1 (Mexico City 06600)
--   contact 3  main contact of subaccount 2 (Guadalajara 44100)
--   contact 4  address-book contact of subaccount 2 (Monterrey 64000)
-- ---------------------------------------------------------------------------------------------

INSERT INTO contacts (ContactId, ContactName, Company, GovernmentId, TaxpayerId, StreetLine1, StreetLine2, ZipCode, City, County, State, Country, Phone1, Ext1, Phone2, Ext2, MobilePhone, Email, Notes, Enabled) VALUES
  (1, 'JUAN PÉREZ',   'COMERCIAL DEL NORTE SA DE CV', '', 'CNO010101AB1', 'AV. CONSTITUCIÓN 500',     'CENTRO', '64000', 'MONTERREY',        'MONTERREY',   'NUEVO LEÓN',       'MÉXICO (MX)', '8112345678', '', '', '', '8187654321', 'juan.perez@correo.example',   '', 1),
  (2, 'MARÍA LÓPEZ',  'DISTRIBUIDORA CAPITAL',        '', '',             'AV. PASEO DE LA REFORMA 300', 'JUÁREZ', '06600', 'CIUDAD DE MÉXICO', 'CUAUHTÉMOC',  'CIUDAD DE MÉXICO', 'MÉXICO (MX)', '5512345678', '', '', '', '5587654321', 'maria.lopez@correo.example',  '', 1),
  (3, 'ANA GARCÍA',   'TIENDA EN LÍNEA SA DE CV',     '', 'TEL020202CD2', 'AV. VALLARTA 1000',        'CENTRO', '44100', 'GUADALAJARA',      'GUADALAJARA', 'JALISCO',          'MÉXICO (MX)', '3312345678', '', '', '', '3387654321', 'ana.garcia@correo.example',   '', 1),
  (4, 'CARLOS RUIZ',  '',                             '', '',             'CALLE MORELOS 200',        'CENTRO', '64000', 'MONTERREY',        'MONTERREY',   'NUEVO LEÓN',       'MÉXICO (MX)', '8111112222', '', '', '', '8133334444', 'carlos.ruiz@correo.example',  '', 1);

INSERT INTO corporateaccounts (CorporateAccountId, MonthlyVolumeAgreed, OfficeId, CreditDays) VALUES
  (1, 100, 1, 30),   -- credit account
  (2,  20, 1, -2);   -- prepaid-credit account (_ConstSistema.PREPAID_CREDIT_DAYS)

INSERT INTO subaccounts (SubaccountId, CorporateAccountId, ContactId, UserName, Password, Email, PIN, IsMainSubaccount, Enabled, ApiTestKey, ApiProductionKey) VALUES
  (1, 1, 1, 'comercialnorte', '7159BBE0C8CA2A67230A26B72DEA7557', 'juan.perez@correo.example', '1234', 1, 1, '', ''),  -- cliente123
  (2, 2, 3, 'tiendaprepago',  '7F9F4E05EF3077407AF826CFE980BF99', 'ana.garcia@correo.example', '5678', 1, 1, '', '');  -- prepago123

INSERT INTO corporateaccountcontacts (SubaccountId, ContactId) VALUES
  (1, 1), (1, 2),
  (2, 3), (2, 4);

INSERT INTO ordinarydimensions (OrdinaryDimensionId, CorporateAccountId, Weight, Length, Height, Width, Unit, Descripcion, IsDefault) VALUES
  (1, 1, 1, 30, 15, 20, 'CM', 'CAJA CHICA', 1);

INSERT INTO taxpayeraddresses (TaxpayerAddressId, TaxpayerName, TaxpayerId, StreetLine1, StreetLine2, ZipCode, City, County, State, Country, Phone1, Ext1, Email) VALUES
  (1, 'COMERCIAL DEL NORTE SA DE CV', 'CNO010101AB1', 'AV. CONSTITUCIÓN 500', 'CENTRO', '64000', 'MONTERREY', 'MONTERREY', 'NUEVO LEÓN', 'MÉXICO (MX)', '8112345678', '', 'juan.perez@correo.example');

-- Opening balance of the prepaid-credit subaccount (a 'PREPAID CREDIT' top-up, national MXN).
INSERT INTO accountstatements (SubaccountId, ShipmentId, Date, Amount, Currency, TaxRate, IsANationalTransaction, TransactionType, Notes, CreatedByUserName, VendorUserName, PaymentForm, HasInvoiceIssued) VALUES
  (2, 0, '2024-01-02 10:00:00', 5000.00, 'MXN', 0.16, 1, 'PREPAID CREDIT', 'DEPÓSITO INICIAL', 'admin', 'admin', 'EFECTIVO', 0);

-- ---------------------------------------------------------------------------------------------
-- Quoting from the database (Cotizador): carriers without a web service are priced from
-- coverages (both zip codes must be covered) and negotiated rates (the account's own row, else
-- CorporateAccountId -1). From a sender outside JALISCO only OBRITOR (22) passes Cotizador's
-- first gate; AIRPOST (1) is quoted when the sender state is 'JALISCO'.
-- Two 1-5 kg packages 64000 -> 06600 with OBRITOR: walk-in 150 + 150 (NACIONAL ECONÓMICO) or
-- 250 + 250 (NACIONAL EXPRÉS); corporate account 1 gets 120 per package on NACIONAL ECONÓMICO.
-- ---------------------------------------------------------------------------------------------

INSERT INTO coverages (CarrierId, ServiceId, DestinationZipCode, HoursInTransit, DeliveryDeadlineHour, HasExtendedAreaSurcharge, Zone) VALUES
  (22, 10, '64000', 72, '19:00:00', 0, 'A'),
  (22, 13, '64000', 24, '12:00:00', 0, 'A'),
  (22, 10, '06600', 72, '19:00:00', 0, 'A'),
  (22, 13, '06600', 24, '12:00:00', 0, 'A'),
  (22, 10, '44100', 72, '19:00:00', 0, 'A'),
  (22, 13, '44100', 24, '12:00:00', 0, 'A'),
  ( 1, 10, '64000', 72, '19:00:00', 0, 'A'),
  ( 1, 13, '64000', 24, '12:00:00', 0, 'A'),
  ( 1, 10, '06600', 72, '19:00:00', 0, 'A'),
  ( 1, 13, '06600', 24, '12:00:00', 0, 'A'),
  ( 1, 10, '44100', 48, '19:00:00', 0, 'A'),
  ( 1, 13, '44100', 24, '12:00:00', 0, 'A');

INSERT INTO negotiatedrates (CorporateAccountId, CarrierId, ServiceId, FromKg, ToKg, DiscountRate, NegotiatedPrice, NumberOfPackagesFromWhichApplyPrice, NumberOfPackagesToWhichApplyPrice) VALUES
  (-1, 22, 10, 0, 70, 0, 150.00, 1, 9999),
  (-1, 22, 13, 0, 70, 0, 250.00, 1, 9999),
  (-1,  1, 10, 0, 45, 0, 140.00, 1, 9999),
  (-1,  1, 13, 0, 45, 0, 230.00, 1, 9999),
  ( 1, 22, 10, 0, 70, 0, 120.00, 1, 9999);

-- Counter rates by weight (CtrlPackagePublicRate) and carrier purchase rates (GainRate).
INSERT INTO packagepublicrates (PackagePublicRateId, ServiceId, FromKg, ToKg, PublicPrice) VALUES
  (1, 10,  0,  1, 120.00),
  (2, 10,  1,  5, 150.00),
  (3, 10,  5, 30, 250.00),
  (4, 10, 30, 70, 450.00),
  (5, 13,  0,  1, 220.00),
  (6, 13,  1,  5, 260.00),
  (7, 13,  5, 30, 380.00),
  (8, 13, 30, 70, 650.00);

INSERT INTO packagecarrierpurchaserates (CarrierId, PackagePublicRateId, GainRate) VALUES
  (22, 1, 0.30), (22, 2, 0.30), (22, 3, 0.30), (22, 4, 0.30),
  (22, 5, 0.30), (22, 6, 0.30), (22, 7, 0.30), (22, 8, 0.30),
  ( 1, 1, 0.25), ( 1, 2, 0.25), ( 1, 3, 0.25), ( 1, 4, 0.25),
  ( 1, 5, 0.25), ( 1, 6, 0.25), ( 1, 7, 0.25), ( 1, 8, 0.25);

INSERT INTO distancebetweenzones (CarrierId, OriginZone, DestinationZone, Distance) VALUES
  (22, 'NL', 'DF', 2);

INSERT INTO carrierzonesprices (CarrierId, Description, Distance, PurchasePrice, PublicPrice, MaxWeight, MaxVolumetricWeight) VALUES
  (22, 'ZONA 2 HASTA 5 KG', 2, 90.00, 150.00, 5, 5);

-- ---------------------------------------------------------------------------------------------
-- Redpack prepaid tracking numbers (CtrlPrepaidInventory.GetPrepaidInventoryByServiceAndCarrier:
-- carrier 7; service 13 for the 1 kg label, service 10 for the 5 / 30 / 70 kg labels).
-- ---------------------------------------------------------------------------------------------

INSERT INTO prepaidinventories (CarrierId, ServiceId, FromKg, ToKg, TrackingNumber, PurchaseDate, ExpirationDate, PurchasePrice, Currency, IsUsed) VALUES
  (7, 13,  0.00,  1, '900000000101', '2024-01-01 00:00:00', '2030-12-31 23:59:59',  95.00, 'MXN', 0),
  (7, 13,  0.00,  1, '900000000102', '2024-01-01 00:00:00', '2030-12-31 23:59:59',  95.00, 'MXN', 0),
  (7, 13,  0.00,  1, '900000000103', '2024-01-01 00:00:00', '2030-12-31 23:59:59',  95.00, 'MXN', 0),
  (7, 13,  0.00,  1, '900000000104', '2024-01-01 00:00:00', '2030-12-31 23:59:59',  95.00, 'MXN', 0),
  (7, 13,  0.00,  1, '900000000105', '2024-01-01 00:00:00', '2030-12-31 23:59:59',  95.00, 'MXN', 0),
  (7, 13,  0.00,  1, '900000000106', '2024-01-01 00:00:00', '2030-12-31 23:59:59',  95.00, 'MXN', 0),
  (7, 13,  0.00,  1, '900000000107', '2024-01-01 00:00:00', '2030-12-31 23:59:59',  95.00, 'MXN', 0),
  (7, 13,  0.00,  1, '900000000108', '2024-01-01 00:00:00', '2030-12-31 23:59:59',  95.00, 'MXN', 0),
  (7, 13,  0.00,  1, '900000000109', '2024-01-01 00:00:00', '2030-12-31 23:59:59',  95.00, 'MXN', 0),
  (7, 13,  0.00,  1, '900000000110', '2024-01-01 00:00:00', '2030-12-31 23:59:59',  95.00, 'MXN', 0),
  (7, 10,  1.01,  5, '900000000501', '2024-01-01 00:00:00', '2030-12-31 23:59:59', 120.00, 'MXN', 0),
  (7, 10,  1.01,  5, '900000000502', '2024-01-01 00:00:00', '2030-12-31 23:59:59', 120.00, 'MXN', 0),
  (7, 10,  1.01,  5, '900000000503', '2024-01-01 00:00:00', '2030-12-31 23:59:59', 120.00, 'MXN', 0),
  (7, 10,  1.01,  5, '900000000504', '2024-01-01 00:00:00', '2030-12-31 23:59:59', 120.00, 'MXN', 0),
  (7, 10,  1.01,  5, '900000000505', '2024-01-01 00:00:00', '2030-12-31 23:59:59', 120.00, 'MXN', 0),
  (7, 10,  1.01,  5, '900000000506', '2024-01-01 00:00:00', '2030-12-31 23:59:59', 120.00, 'MXN', 0),
  (7, 10,  1.01,  5, '900000000507', '2024-01-01 00:00:00', '2030-12-31 23:59:59', 120.00, 'MXN', 0),
  (7, 10,  1.01,  5, '900000000508', '2024-01-01 00:00:00', '2030-12-31 23:59:59', 120.00, 'MXN', 0),
  (7, 10,  1.01,  5, '900000000509', '2024-01-01 00:00:00', '2030-12-31 23:59:59', 120.00, 'MXN', 0),
  (7, 10,  1.01,  5, '900000000510', '2024-01-01 00:00:00', '2030-12-31 23:59:59', 120.00, 'MXN', 0),
  (7, 10,  5.01, 30, '900000003001', '2024-01-01 00:00:00', '2030-12-31 23:59:59', 210.00, 'MXN', 0),
  (7, 10,  5.01, 30, '900000003002', '2024-01-01 00:00:00', '2030-12-31 23:59:59', 210.00, 'MXN', 0),
  (7, 10,  5.01, 30, '900000003003', '2024-01-01 00:00:00', '2030-12-31 23:59:59', 210.00, 'MXN', 0),
  (7, 10,  5.01, 30, '900000003004', '2024-01-01 00:00:00', '2030-12-31 23:59:59', 210.00, 'MXN', 0),
  (7, 10,  5.01, 30, '900000003005', '2024-01-01 00:00:00', '2030-12-31 23:59:59', 210.00, 'MXN', 0),
  (7, 10,  5.01, 30, '900000003006', '2024-01-01 00:00:00', '2030-12-31 23:59:59', 210.00, 'MXN', 0),
  (7, 10,  5.01, 30, '900000003007', '2024-01-01 00:00:00', '2030-12-31 23:59:59', 210.00, 'MXN', 0),
  (7, 10,  5.01, 30, '900000003008', '2024-01-01 00:00:00', '2030-12-31 23:59:59', 210.00, 'MXN', 0),
  (7, 10,  5.01, 30, '900000003009', '2024-01-01 00:00:00', '2030-12-31 23:59:59', 210.00, 'MXN', 0),
  (7, 10,  5.01, 30, '900000003010', '2024-01-01 00:00:00', '2030-12-31 23:59:59', 210.00, 'MXN', 0),
  (7, 10, 30.01, 70, '900000007001', '2024-01-01 00:00:00', '2030-12-31 23:59:59', 380.00, 'MXN', 0),
  (7, 10, 30.01, 70, '900000007002', '2024-01-01 00:00:00', '2030-12-31 23:59:59', 380.00, 'MXN', 0),
  (7, 10, 30.01, 70, '900000007003', '2024-01-01 00:00:00', '2030-12-31 23:59:59', 380.00, 'MXN', 0),
  (7, 10, 30.01, 70, '900000007004', '2024-01-01 00:00:00', '2030-12-31 23:59:59', 380.00, 'MXN', 0),
  (7, 10, 30.01, 70, '900000007005', '2024-01-01 00:00:00', '2030-12-31 23:59:59', 380.00, 'MXN', 0),
  (7, 10, 30.01, 70, '900000007006', '2024-01-01 00:00:00', '2030-12-31 23:59:59', 380.00, 'MXN', 0),
  (7, 10, 30.01, 70, '900000007007', '2024-01-01 00:00:00', '2030-12-31 23:59:59', 380.00, 'MXN', 0),
  (7, 10, 30.01, 70, '900000007008', '2024-01-01 00:00:00', '2030-12-31 23:59:59', 380.00, 'MXN', 0),
  (7, 10, 30.01, 70, '900000007009', '2024-01-01 00:00:00', '2030-12-31 23:59:59', 380.00, 'MXN', 0),
  (7, 10, 30.01, 70, '900000007010', '2024-01-01 00:00:00', '2030-12-31 23:59:59', 380.00, 'MXN', 0);

-- ---------------------------------------------------------------------------------------------
-- Incident catalogues
-- ---------------------------------------------------------------------------------------------

INSERT INTO incidenttypes (IncidentTypeId, IncidentName, Description, Severity) VALUES
  (1, 'PAQUETE DAÑADO',        'EL PAQUETE SE ENTREGÓ CON DAÑOS',         1),
  (2, 'PAQUETE EXTRAVIADO',    'EL PAQUETE NO HA SIDO LOCALIZADO',        2),
  (3, 'RETRASO EN LA ENTREGA', 'EL PAQUETE NO SE ENTREGÓ EN LA FECHA',    0);

INSERT INTO incidentstatuses (IncidentStatusId, Description, EndsIncident, Enabled) VALUES
  (1, 'ABIERTA',    0, 1),
  (2, 'EN PROCESO', 0, 1),
  (3, 'CERRADA',    1, 1);

-- ---------------------------------------------------------------------------------------------
-- Application settings
-- ---------------------------------------------------------------------------------------------

INSERT INTO appconfigurations (AppConfigurationId, DesktopDeploymentLastVersion) VALUES
  (1, '1.0.0.0');
