/*
 * Holds the application's shared constants: enums that pick the client brand and language a build
 * publishes for, company and mail data, links, carrier IDs and display names, billing parameters,
 * payment methods, statuses, service names, per-carrier endpoints and credentials, and file paths.
 * There are no methods and so no required call order; every member is read directly by name. Only
 * three fields can change at run time: the publish type, the publish language and the
 * production-keys flag, which are plain public statics shared by all code in the process. Many
 * services come as matched PROD and TEST constants, and IDs pair with display strings only through
 * their identifier suffixes.
 */
namespace DrariLix.Models
{
    /// <summary>
    /// The class is not declared static, so it can still be instantiated, but every member is
    /// either static or const, and const members are implicitly static. Code reaches all values
    /// through the type name.
    /// </summary>
    public class _ConstSistema
    {
        // Enumeración que representa el cliente de publicación del sistema
        public enum ProjectPublishType
        {
            /// <summary>
            /// No explicit values are assigned, so the underlying integers follow declaration order
            /// from 0 to 3. Inserting or reordering members shifts the numbers of every later
            /// member, which changes the meaning of any stored or cast integer.
            /// </summary>
            ENVIO_AGIL,
            MIDEDOR_GROUP,
            SOLBETO_GROUP,
            VALBELIX
        }
        
        // Enumeración que representa el idioma del sistema
        public enum ProjectPublishLanguage
        {
            /// <summary>
            /// Same rule as the enum above: the first member is 0 and the second is 1, by
            /// declaration order.
            /// </summary>
            SPANISH,
            ENGLISH
        }

        /// <summary>
        /// Both fields are mutable public statics rather than const or readonly. Any assignment
        /// anywhere replaces the value for every reader in the process. The type defaults to the
        /// second enum member, whose underlying value is 1.
        /// </summary>
        public static ProjectPublishType PROJECT_PUBLISH_TYPE = ProjectPublishType.MIDEDOR_GROUP;
        public static ProjectPublishLanguage PROJECT_PUBLISH_LANGUAGE = ProjectPublishLanguage.SPANISH;

        #region Datos de las empresas
        
        /// <summary>
        /// Like every const in this class, these strings are copied into any assembly that
        /// references them when that assembly is compiled. A changed value reaches another assembly
        /// only after that assembly is rebuilt. The static readonly fields further down are read at
        /// run time instead.
        /// </summary>
        public const string STRING_NOMBRE_COMPANIA_MIDEDOR = "Midedor Group";
        public const string STRING_NOMBRE_COMPANIA_VALBELIX = "Valbelix.com";
        public const string STRING_NOMBRE_COMPANIA_SOLBETO = "Solbeto Group";
        public const string STRING_NAME_FENBEVEL_TECHNOLOGIES = "FENBEVEL TECHNOLOGIES SA DE CV";

        /// <summary>
        /// Tax ID, postal code and phone numbers in this group are strings, not numbers. They are
        /// never parsed arithmetically and keep every character exactly as written, including any
        /// leading zeros.
        /// </summary>
        public const string STRING_NAME_SP_INTERNATIONAL_LOGISTICS = "NORTE CARGA SA";
        public const string STRING_TAX_ID_SP_INTERNATIONAL_LOGISTICS = "AAA010101AAA";

        public const string STRING_SP_INTERNATIONAL_STREETLINE1 = "AV EJEMPLO 100";
        public const string STRING_SP_INTERNATIONAL_STREETLINE2 = "COLONIA CENTRO";
        public const string STRING_SP_INTERNATIONAL_ZIPCODE = "45000";
        public const string STRING_SP_INTERNATIONAL_CITY = "ZAPOPAN";
        public const string STRING_SP_INTERNATIONAL_COUNTY = "ZAPOPAN";
        public const string STRING_SP_INTERNATIONAL_STATE = "JALISCO";
        public const string STRING_SP_INTERNATIONAL_COUNTRY = "MÉXICO";
        public const string STRING_SP_INTERNATIONAL_PHONE = "3300000000";
        public const string STRING_SP_INTERNATIONAL_WHATSAPP = "5213300000000";

        #endregion

        #region Datos de los correos

        public const string STRING_NOMBRE_CORREO_JUAN_PABLO = "usuario.uno@correo.example";
        public const string STRING_NOMBRE_CORREO_JAIME = "usuario.dos@correo.example";
        public const string STRING_NOMBRE_CORREO_FENBEVEL = "compras@correo.example";

        /// <summary>
        /// This mail group holds a billing address, a notification address and a contact address.
        /// The contact address shares its password, SMTP host and port with the three constants
        /// that follow.
        /// </summary>
        public const string STRING_NOMBRE_CORREO_FACTURACION_MIDEDOR = "facturacion@portal-uno.example";
        public const string STRING_NOMBRE_CORREO_NOTIFICACIONES_AUTO_MIDEDOR = "notificaciones@portal-uno.example";
        public const string STRING_NOMBRE_CORREO_MIDEDOR_GROUP = "contacto@empresa-uno.example";
        public const string STRING_CONTRASENIA_CORREO_MIDEDOR_GROUP = "<smtp-password>";
        public const string STRING_SMTP_CORREO_MIDEDOR_GROUP = "empresa-uno.example";
        /// <summary>
        /// Despite the STRING_ prefix, this is an int. Port 465 is the port conventionally used for
        /// SMTP with implicit TLS, while the second group below uses 25, the classic SMTP port. A
        /// client built from either group therefore has to choose its TLS handling per group.
        /// </summary>
        public const int STRING_SMTP_PORT_CORREO_MIDEDOR_GROUP = 465;
        
        /// <summary>
        /// This group has the same shape as the contact group above (address, password, host, port)
        /// but has no separate billing or notification addresses.
        /// </summary>
        public const string STRING_NOMBRE_CORREO_VALBELIX = "admin@empresa-dos.example";
        public const string STRING_CONTRASENIA_CORREO_VALBELIX = "<smtp-password>";
        public const string STRING_SMTP_CORREO_VALBELIX = "mail.empresa-dos.example";
        public const int STRING_SMTP_PORT_CORREO_VALBELIX = 25;
        
        /// <summary>
        /// These template paths use forward slashes and begin at a root, unlike the backslash
        /// Windows paths near the end of the class. The last one names a spreadsheet rather than an
        /// HTML template.
        /// </summary>
        public const string PLANTILLA_CORREO_MIDEDOR_PATH = "/Resources/Files/plantilla_midedor.html";
        public const string PLANTILLA_CORREO_VALBELIX_PATH = "/Resources/Files/plantilla_valbelix.html";
        public const string PLANTILLA_CORREO_SOLBETO_PATH = "/Resources/Files/plantilla_solbeto.html";
        public const string PLANTILLA_ORDEN_RECOLECCION_OBRITOR_PATH = "/Resources/Files/orden_recoleccion.xls";
        
        #endregion

        #region Enlaces

        /// <summary>
        /// The translate link fixes Spanish as the source language and English as the target in its
        /// query string. Callers open it as it is and append nothing.
        /// </summary>
        public const string URL_GOOGLE_TRANSLATE = "https://translate.google.com/?hl=es#view=home&op=translate&sl=es&tl=en";
        /// <summary>
        /// This link ends in an open query parameter, so search text is appended directly. Text
        /// containing spaces, accents or ampersands must be URL-encoded before concatenation, or
        /// the query breaks.
        /// </summary>
        public const string URL_GOOGLE_MAPS = "https://maps.google.com/?q=";
        
        /// <summary>
        /// These are complete branch-locator pages. They take no suffix and are opened as they are.
        /// </summary>
        public const string URL_ESTAFETA_LOCATIONS = "https://www.estafeta.com/Herramientas/Buscar-una-sucursal";
        public const string URL_REDPACK_LOCATIONS = "http://www.redpack.com.mx/sucursales/";
        public const string URL_UPS_LOCATIONS = "https://www.ups.com/dropoff?loc=es_MX";
        public const string URL_DHL_LOCATIONS = "https://mydhl.express.dhl/mx/es/locator.html#/find-locations";
        public const string URL_SENDEX_LOCATIONS = "http://www.sendex.mx/Sucursales/Sucursales";
        public const string URL_FLECHA_AM_LOCATIONS = "https://www.paqueteria-flechaamarilla.com.mx";
        public const string URL_MAXIMA_LOCATIONS = "http://maximaexpress.com.mx/contacto.html";

        /// <summary>
        /// Most tracking prefixes end in "=" or "/", so a guide number is concatenated straight
        /// onto them. For example, appending 123 to a prefix ending in "=" yields a query whose
        /// last parameter is 123. OBRITOR_TRACKING instead ends in a page name, and
        /// MAXIMA_EX_TRACKING ends at a bare host root.
        /// </summary>
        public const string MIDEDOR_TRACKING = "https://www.empresa-uno.example/Tracking?searchTerm=";
        public const string AEROFLASH_TRACKING = "http://www.aeroflashonline.com.mx/AEPortalPops/Paginas%20web/APP_POP_Bitacora.aspx?guia=";
        public const string FEDEX_TRACKING = "https://www.fedex.com/apps/fedextrack/?action=track&tracknumbers=";
        public const string MAXIMA_EX_TRACKING = "https://maxrastreo.cacumen.dev/";
        public const string OBRITOR_TRACKING = "http://www.obritor.com.mx/rastreo.html";
        public const string DHL_TRACKING = "https://www.dhl.com/mx-es/home/tracking/tracking-express.html?submit=1&tracking-id=";
        public const string PAQUETEXPRESS_TRACKING = "https://www.paquetexpress.com.mx/rastreo/";
        public const string UPS_TRACKING = "https://www.ups.com/track?loc=es_ES&tracknum=";
        public const string AEROMEXICO_TRACKING = "http://www.aeromexicocargo.com.mx/trackresponse.php?lang=es&AWB=";
        public const string _99MINUTOS_TRACKING = "https://tracking.99minutos.com/search/";
        public const string TRESGUERRAS_TRACKING = "https://www.tresguerras.com.mx/3G/tracking.php?talon=";
        
        /// <summary>
        /// This base ends with "/" so a path segment can follow directly. The pickup-fee value
        /// below names a specific action path rather than an open parameter.
        /// </summary>
        public const string AFTERSHIP_TRACKING = "http://track.aftership.com/";
        public const string MIDEDOR_PICKUP_FEE = "https://app.portal-uno.example/Cotizador/CalculatePickupFee";
        
        #endregion

        #region Proveedores
        
        /// <summary>
        /// The four pseudo-providers use -4 to -1, which cannot collide with real carrier IDs
        /// because those run from 1 upward. A simple sign test tells them apart.
        /// </summary>
        public const int ID_PROVEEDOR_SUGERIDO = -4;
        public const int ID_PROVEEDOR_MAS_ECONOMICO = -3;
        public const int ID_PROVEEDOR_EY = -2;
        public const int ID_PROVEEDOR_OTROS_PROVEEDORES = -1;
        /// <summary>
        /// Real carrier IDs run consecutively from 1 to 34 with no gaps or duplicates, so the next
        /// unused value is 35. They are plain ints, and nothing in this class links an ID to its
        /// display string other than the shared identifier suffix.
        /// </summary>
        public const int ID_PROVEEDOR_MIDEDOR = 1;
        public const int ID_PROVEEDOR_AMPM = 2;
        public const int ID_PROVEEDOR_DHL = 3;
        public const int ID_PROVEEDOR_ESTAFETA = 4;
        public const int ID_PROVEEDOR_FEDEX = 5;
        public const int ID_PROVEEDOR_MEXICO_EX = 6;
        public const int ID_PROVEEDOR_REDPACK = 7;
        public const int ID_PROVEEDOR_SENDA_EX = 8;
        public const int ID_PROVEEDOR_AEROFLASH = 9;
        public const int ID_PROVEEDOR_UPS = 10;
        public const int ID_PROVEEDOR_ENVIA = 11;
        public const int ID_PROVEEDOR_TUFESA = 12;
        public const int ID_PROVEEDOR_MAXIMA_EX = 13;
        public const int ID_PROVEEDOR_SEPOMEX = 14;
        public const int ID_PROVEEDOR_VENCEDOR = 15;
        public const int ID_PROVEEDOR_DASPACK = 16;
        public const int ID_PROVEEDOR_VALLARTA_PLUS = 17;
        public const int ID_PROVEEDOR_AEROMEXICO = 18;
        public const int ID_PROVEEDOR_FLECHA_AM = 19;
        public const int ID_PROVEEDOR_PAQUETEXPRESS = 20;
        public const int ID_PROVEEDOR_TRAVISA = 21;
        public const int ID_PROVEEDOR_OBRITOR = 22;
        public const int ID_PROVEEDOR_MEXTIME = 23;
        public const int ID_PROVEEDOR_ORDEREXPRESS = 24;
        public const int ID_PROVEEDOR_99MINUTOS = 25;
        public const int ID_PROVEEDOR_HAPPY = 26;
        public const int ID_PROVEEDOR_JT_EXPRESS = 27;
        public const int ID_PROVEEDOR_REDPACK_LTL = 28;
        public const int ID_PROVEEDOR_TRESGUERRAS = 29;
        public const int ID_PROVEEDOR_DHL_FENBEVEL = 30;
        public const int ID_PROVEEDOR_MAS_APRISA = 31;
        public const int ID_PROVEEDOR_PAYEXPRESS = 32;
        public const int ID_PROVEEDOR_TINYPACK = 33;
        public const int ID_PROVEEDOR_FLETES_DEL_SUR = 34;

        
        /// <summary>
        /// Display names match their IDs only by identifier suffix, and several texts differ from
        /// the identifier. For example, MEXICO_EX shows "PROVEEDOR REGIONAL", SEPOMEX shows
        /// "LOGÍSTICA NACIONAL", 99MINUTOS shows "PROVEEDOR NACIONAL" and JT_EXPRESS shows "CHINA
        /// EXPRESS". Search by identifier, not by visible text. Accented entries such as "MÁXIMA"
        /// only match strings with the same accents.
        /// </summary>
        public const string STRING_PROVEEDOR_SUGERIDO = "SUGERIDO";
        public const string STRING_PROVEEDOR_MAS_ECONOMICO = "EL MÁS ECONÓMICO";
        public const string STRING_PROVEEDOR_OTROS_PROVEEDORES = "OTROS PROVEEDORES";
        public const string STRING_PROVEEDOR_MIDEDOR = "MIDEDOR";
        public const string STRING_PROVEEDOR_AEROFLASH = "AEROFLASH";
        public const string STRING_PROVEEDOR_AMPM = "AMPM";
        public const string STRING_PROVEEDOR_ESTAFETA = "ESTAFETA";
        public const string STRING_PROVEEDOR_FEDEX = "FEDEX";
        public const string STRING_PROVEEDOR_TUFESA = "TUFESA";
        public const string STRING_PROVEEDOR_DHL = "DHL";
        public const string STRING_PROVEEDOR_UPS = "UPS";
        public const string STRING_PROVEEDOR_EY = "EY";
        public const string STRING_PROVEEDOR_REDPACK = "REDPACK";
        public const string STRING_PROVEEDOR_SENDA_EX = "SENDEX";
        public const string STRING_PROVEEDOR_MAXIMA = "MÁXIMA";
        public const string STRING_PROVEEDOR_MEXICO_EX = "PROVEEDOR REGIONAL";
        public const string STRING_PROVEEDOR_SOLBETO = "SOLBETO";
        public const string STRING_PROVEEDOR_VALLARTA_PLUS = "OCURRE VALLARTA PLUS";
        public const string STRING_PROVEEDOR_FLECHA_AM = "FLECHA AMARILLA";
        public const string STRING_PROVEEDOR_PAQUETEXPRESS = "PAQUETEXPRESS";
        public const string STRING_PROVEEDOR_TRAVISA = "TRAVISA";
        public const string STRING_PROVEEDOR_OBRITOR = "OBRITOR";
        /// <summary>
        /// "OBRITOR WS" begins with the OBRITOR text, "REDPACK LTL" begins with "REDPACK", and "DHL
        /// EXPRESS" begins with "DHL". Prefix or substring checks therefore match both members of
        /// each pair, while exact equality tells them apart.
        /// </summary>
        public const string STRING_PROVEEDOR_OBRITOR_WS = "OBRITOR WS";
        public const string STRING_PROVEEDOR_SEPOMEX = "LOGÍSTICA NACIONAL";
        public const string STRING_PROVEEDOR_ORDEREXPRESS = "MICHOACANA";
        public const string STRING_PROVEEDOR_99MINUTOS = "PROVEEDOR NACIONAL";
        public const string STRING_PROVEEDOR_HAPPY = "HAPPY";
        public const string STRING_PROVEEDOR_JT_EXPRESS = "CHINA EXPRESS";
        public const string STRING_PROVEEDOR_REDPACK_LTL = "REDPACK LTL";
        public const string STRING_PROVEEDOR_TRESGUERRAS = "TRES GUERRAS";
        public const string STRING_PROVEEDOR_DHL_FENBEVEL = "DHL EXPRESS";
        public const string STRING_PROVEEDOR_MAS_APRISA = "MÁS APRISA";
        public const string STRING_PROVEEDOR_PAYEXPRESS = "PAYEXPRESS";
        public const string STRING_PROVEEDOR_TINYPACK = "TINY PACK";
        public const string STRING_PROVEEDOR_FLETES_DEL_SUR = "FLETES DE MICHOACÁN";
        #endregion

        #region Parámetros cobranza

        /// <summary>
        /// The general extended-zone surcharge sits beside two carrier-specific ones. All are
        /// static readonly decimals, read at run time, and the m suffix keeps them exact decimal
        /// literals with no binary rounding.
        /// </summary>
        public static readonly decimal CARGO_ADICIONAL_POR_ZONA_EXTENDIDA = 150m;
        public static readonly decimal CARGO_ADICIONAL_POR_ZONA_EXTENDIDA_REDPACK = 55m;
        public static readonly decimal CARGO_ADICIONAL_POR_ZONA_EXTENDIDA_PAQUETEXPRESS = 265m;
        public static readonly decimal CARGO_KG_EXCEDENTES_POR_ZONA_EXTENDIDA_REDPACK = 12.1m;
        /// <summary>
        /// The declared-value charge has a fixed part of 38 and a rate of 0.0125, which is 1.25
        /// percent. For example, 1.25 percent of a declared 10000 is 125.
        /// </summary>
        public static readonly decimal CARGO_VALOR_DECLARADO_FIJO = 38m;
        public static readonly decimal CARGO_VALOR_DECLARADO_PORCENTAJE_DIVISION = 0.0125m;
        public static readonly decimal CHARGE_OBRITOR_TAX_FEE = 1.04m;

        public const int ID_CAT_SERV_SEGURO = 7;
        public const int ID_CAT_NACIONAL_ECONOMICO = 10;
        public const int ID_NATIONAL_EXPRESS = 13;
        public const int ID_NATIONAL_ECONOMY_FREIGHT = 29;

        /// <summary>
        /// Several unrelated fields use -1: this one, ID_PROVEEDOR_OTROS_PROVEEDORES,
        /// PREPAID_LABEL_STOCK_CREDIT_DAYS, ID_SUCURSAL_PRINOVO_PRINCIPAL and NOT_APPLY_SUBACCOUNT.
        /// A -1 only has meaning relative to the field it is compared with.
        /// </summary>
        public const int ID_DESTINATARIO_POR_CONFIRMAR = -1;
        public const int REGLA_DIVISION = 5000;
        public const int FACTOR_UTILIDAD_SERV_ADIC = 2;
        /// <summary>
        /// 50000 is exactly 50 units of UNIDAD_VALOR_DECLARADO (1000), so the cap expressed in
        /// those units is 50.
        /// </summary>
        public const int MAX_VALOR_DECLARADO = 50000;
        public const int UNIDAD_VALOR_DECLARADO = 1000;
        /// <summary>
        /// Postal codes in this class are strings. Stored as numbers, any leading zero would be
        /// lost and the value would fall short of this 5-digit length. CODIGO_POSTAL_SOLBETO has
        /// exactly five characters.
        /// </summary>
        public const int DIGITOS_CODIGO_POSTAL_MEXICO = 5;

        /// <summary>
        /// Both values are negative, so they cannot collide with a real credit-day count of zero or
        /// more. Each one marks a distinct prepaid arrangement.
        /// </summary>
        public const int PREPAID_LABEL_STOCK_CREDIT_DAYS = -1;
        public const int PREPAID_CREDIT_DAYS = -2;

        /// <summary>
        /// The rate is a fixed value, not fetched from any service. At 24, an amount of 10 USD
        /// corresponds to 240 MXN, and the result stays exact because both operands are decimal.
        /// </summary>
        public static readonly decimal USD_TO_MXN_EXCHANGE_RATE = 24m;
        public static readonly decimal PAYPAL_FEE = 0.9502m;
        /// <summary>
        /// 0.05 is 5 percent; for example, 5 percent of 1000 is 50.
        /// </summary>
        public static readonly decimal PROMO_REFERRALS = 0.05m;

        public const int MAX_LENGTH = 35;
        public const int SHIPMENT_REFERENCE_MAX_LENGTH = 10;

        public const int EXCEL_CREATE_LABELS_IMPORT_MAX_ROWS = 202;
        /// <summary>
        /// ushort cannot hold a negative grace period; its range is 0 to 65535.
        /// </summary>
        public const ushort GRACE_PERIOD_TO_LOCK_AN_ACCOUNT = 4;

        /// <summary>
        /// 0.16 is 16 percent: a national subtotal of 1000 carries 160 in tax, for 1160 in total.
        /// The international rate of 0.0 adds nothing. Decimal keeps these products exact to the
        /// cent.
        /// </summary>
        public static readonly decimal NATIONAL_TAX_RATE = 0.16m;
        public static readonly decimal INTERNATIONAL_TAX_RATE = 0.0m;
        public static readonly decimal MINIMUM_PREPAID_CREDIT_DEPOSIT_AMOUNT = 500.0m;

        #endregion

        #region Sucursales PRINOVO

        /// <summary>
        /// The principal branch uses -1, outside the positive range 1 to 3 used by the other
        /// branches, so a sign test separates it.
        /// </summary>
        public const int ID_SUCURSAL_PRINOVO_PRINCIPAL = -1;
        public const int ID_SUCURSAL_AURELIO_ACEVES = 1;
        public const int ID_SUCURSAL_EMILIO_CASTELAR = 2;
        public const int ID_SUCURSAL_VALBELIX = 3;
        
        #endregion

        #region Usuarios de Sistema, Formas de Pago, Estatus

        public const int RANGO_DE_HORAS_MINIMO_PARA_RECOLECTAR = 3;
        /// <summary>
        /// These prices are whole-number ints. They convert implicitly to decimal when combined
        /// with the decimal charges above, so no cast is needed.
        /// </summary>
        public const int PRECIO_ZONA_EXTENDIDA = 220;
        public const int PRECIO_NORMAL_FEDEX_NACIONAL_ECONOMICO = 105;
        public const int PRECIO_NORMAL_FEDEX_NACIONAL_EXPRES = 205;
        public const int PRECIO_NORMAL_FEDEX_NACIONAL_PRIORITARIO_10_11 = 450;
        public const int PRECIO_NORMAL_FEDEX_NACIONAL_PRIORITARIO_8_9 = 565;

        
        /// <summary>
        /// User names are uppercase literals. String equality in C# is ordinal by default, so a
        /// lowercase or differently spelled name will not match.
        /// </summary>
        public const string NOMBRE_USUARIO_GENERICO_CLIENTES_CORP = "GENERICO";
        public const string NOMBRE_USUARIO_GENERICO_CLIENTES_CORP_VALBELIX = "VALBELIX.COM";
        public const string NOMBRE_USUARIO_PRINOVO_PRINCIPAL = "AFOSAPRINCIPAL";
        public const string NOMBRE_USUARIO_GENERICO_CLIENTES_CORP_LANDERIO = "CLIENTEGEN2";
        


        /// <summary>
        /// Payment methods are compared as text. "CRÉDITO" is a prefix of "CRÉDITO PREPAGO", and
        /// "TARJETA" is a prefix of both card variants, so StartsWith or Contains checks catch
        /// several methods at once. "POR DEFINIR" has the same text as STR_POR_DEFINIR further
        /// down.
        /// </summary>
        public const string FORMA_DE_PAGO_CREDITO = "CRÉDITO";
        public const string FORMA_DE_PAGO_PREPAGO = "PREPAGO";
        public const string FORMA_DE_PAGO_CREDITO_PREPAGO = "CRÉDITO PREPAGO";
        public const string FORMA_DE_PAGO_EFECTIVO = "EFECTIVO";
        public const string FORMA_DE_PAGO_TARJETA = "TARJETA";
        public const string FORMA_DE_PAGO_TARJETA_DE_CREDITO = "TARJETA DE CRÉDITO";
        public const string FORMA_DE_PAGO_TARJETA_DE_DEBITO = "TARJETA DE DÉBITO";
        public const string FORMA_DE_PAGO_PAYPAL = "PAYPAL";
        public const string FORMA_DE_PAGO_POR_DEFINIR = "POR DEFINIR";

        #endregion

        #region Monedas y Países

        /// <summary>
        /// The first two values are ISO 4217 currency codes. The carrier-specific code for the
        /// Mexican peso on the next line is a different string, so the two cannot be used
        /// interchangeably.
        /// </summary>
        public const string MONEDA_MEXICO = "MXN";
        public const string MONEDA_EUA = "USD";
        public const string MEXICO_FEDEX_CURRENCY = "NMP";

        /// <summary>
        /// PAIS_MEXICO is PAIS_MEXICO_SIN_CODIGO, then " (", then CODIGO_PAIS_MEXICO, then ")".
        /// PAIS_USA follows the same shape with US_COUNTRY_CODE. A comparison against the bare
        /// country name will not match the coded form.
        /// </summary>
        public const string PAIS_MEXICO = "MÉXICO (MX)";
        public const string PAIS_MEXICO_SIN_CODIGO = "MÉXICO";
        public const string PAIS_USA = "UNITED STATES (US)";
        public const string CODIGO_PAIS_MEXICO = "MX";
        
        /// <summary>
        /// These are two-letter country codes in uppercase, the same form as CODIGO_PAIS_MEXICO.
        /// </summary>
        public const string US_COUNTRY_CODE = "US";
        public const string CA_COUNTRY_CODE = "CA";
        public const string PR_COUNTRY_CODE = "PR";

        /// <summary>
        /// State names carry accents and must be compared with the exact spelling shown, accents
        /// included, because default string equality is ordinal.
        /// </summary>
        public const string ESTADO_JALISCO = "JALISCO";
        public const string STATE_GUANAJUATO = "GUANAJUATO";
        public const string STATE_MICHOACAN = "MICHOACÁN";
        public const string STATE_NUEVO_LEON = "NUEVO LÉON";
        public const string STATE_SAN_LUIS_POTOSI = "SAN LUIS POTOSÍ";

        public const string CIUDAD_GUADALAJARA = "GUADALAJARA";
        public const string CIUDAD_ZAPOPAN = "ZAPOPAN";
        public const string CIUDAD_TONALA = "TONALÁ";
        public const string CIUDAD_TLAQUEPAQUE = "TLAQUEPAQUE";

        public const string CODIGO_POSTAL_SOLBETO = "44130";


        /// <summary>
        /// Reference prefixes differ in length, from two letters to several, so code that strips a
        /// prefix has to use the length of the specific constant rather than a fixed count.
        /// </summary>
        public const string REFERENCIA_SP1 = "SP";
        public const string REFERENCIA_FENBEVEL = "FENBEVEL";
        public const string REFERENCIA_VALBELIX = "EA";
        public const string REFERENCIA_PRINOVO = "PRINOVO";
        public const string REFERENCIA_LANDERIO = "EM";

        public const string NOMBRE_COOKIE_SUBCUENTA_CC = "SB";
        public const string NAME_COOKIE_INTRANET = "IN";
        
        public const string NOMBRE_COOKIE_SUBACCOUNT_NUMBER = "SN";

        /// <summary>
        /// Account IDs are longs. The three negative values act as markers and never collide with
        /// the positive account numbers listed after them.
        /// </summary>
        public const long NOT_APPLY_SUBACCOUNT = -1;
        public const long ID_CC_VALBELIXCOM = -2;
        public const long ID_CC_RANGE_THREE_THOUSAND = -5;
        public const long ID_CC_AIRMAN = 1006;
        public const long ID_CC_NORDELIX = 1036;
        public const long ID_CC_VENDO_OBLEAS = 1310;
        public const long ID_CC_WELMETO = 1835;
        public const long ID_CC_DORSATOR = 1225;
        public const long ID_CC_LANSALOR = 2771;
        public const long ID_CC_BELNOTEC = 3293;
        public const long ID_CC_OBTEVEL = 1721;
        public const long ID_CC_OBMEVIO = 3556;
        public const long ID_CC_BELBENOR = 2601;
        public const long ID_CC_SOLDEZO7 = 3335;
        public const long ID_CC_PINTARRONALFRA = 3016;
        public const long ID_CC_ELDADEX = 1352;

        /// <summary>
        /// Both notices are full uppercase sentences meant for display. They are not used as keys.
        /// </summary>
        public const string NOTICE_WITHOUT_DECLARED_VALUE = "AVISO AL CLIENTE: CONFIRMAR SIEMPRE SI DESEA ASEGURAR LA MERCANCÍA, AUNQUE SEA UN CLIENTE RECURRENTE.";
        public const string NOTICE_WITH_DECLARED_VALUE = "PARA ASEGURAR UN ENVÍO SE REQUIERE LA FACTURA FISCAL EMITIDA ANTES DE LA FECHA DEL ENVÍO.";
        public const int CARRIER_WIDTH_DIVIDER = 2;
        #endregion
        
        #region Estatus y estados de la aplicación

        /// <summary>
        /// "ENTREGADO (CONFIRMADO)" includes its parenthesis, so a plain "ENTREGADO" does not equal
        /// it. "RECOLECTADO" appears inside "NO RECOLECTADO", so substring or EndsWith checks match
        /// both, while exact equality separates them.
        /// </summary>
        public const string ESTATUS_ENTREGADO = "ENTREGADO (CONFIRMADO)";
        public const string ESTATUS_RECOLECTADO = "RECOLECTADO";
        public const string ESTATUS_NO_RECOLECTADO = "NO RECOLECTADO";
        public const string ESTATUS_PENDIENTE = "PENDIENTE";
        public const string ESTATUS_TIMBRADO = "TIMBRADO";

        #region Obritor
        
        /// <summary>
        /// This cancellation status is kept separate from the general statuses above and is
        /// compared as exact text.
        /// </summary>
        public const string OBRITOR_STATUS_CANCELLED = "CANCELADA";

        #endregion

        /// <summary>
        /// These integers mirror ESTATUS_PENDIENTE and ESTATUS_TIMBRADO: 0 is pending and 1 is
        /// stamped.
        /// </summary>
        public const int ESTATUS_PENDIENTE_INT = 0;
        public const int ESTATUS_TIMBRADO_INT = 1;
        #endregion

        #region Roles de Usuario

        /// <summary>
        /// "ADMINISTRADOR" is contained in "SUPER ADMINISTRADOR", so only exact equality
        /// distinguishes the two roles.
        /// </summary>
        public const string ROL_SUPER_ADMINISTRADOR = "SUPER ADMINISTRADOR";
        public const string ROL_ADMINISTRADOR = "ADMINISTRADOR";
        public const string ROL_ENCARGADO_DE_SUCURSAL = "ENCARGADO DE SUCURSAL";
        public const string ROL_OPERADOR = "OPERADOR";

        #endregion

        #region Tipos Servicio Nacional

        /// <summary>
        /// The texts do not always repeat their identifiers: SERVICIO_DIA_SIGUIENTE reads "NACIONAL
        /// EXPRÉS". That text is also a prefix of both priority services, so prefix checks match
        /// three services. The accented É must match exactly.
        /// </summary>
        public const string SERVICIO_ECONOMICO = "NACIONAL ECONÓMICO";
        public const string SERVICIO_DOS_DIAS = "NACIONAL DOS DÍAS";
        public const string SERVICIO_DIA_SIGUIENTE = "NACIONAL EXPRÉS";
        public const string SERVICIO_PRIORITARIO_10_11 = "NACIONAL EXPRÉS PRIORITARIO";
        public const string SERVICIO_PRIORITARIO_8_9 = "NACIONAL EXPRÉS PLUS";
        public const string SERVICIO_CARGA_PESADA_ECONOMICA = "CARGA PESADA NACIONAL ECONÓMICO";
        public const string SERVICIO_CARGA_PESADA_EXPRES = "CARGA PESADA NACIONAL EXPRÉS";
        #endregion

        #region Tipos Servicio Internacional

        /// <summary>
        /// The international set mirrors the national one but has no two-day service: six entries
        /// against seven.
        /// </summary>
        public const string SERVICIO_INTERNACIONAL_ECONOMICO = "INTERNACIONAL ECONÓMICO";
        public const string SERVICIO_INTERNACIONAL_DIA_SIGUIENTE = "INTERNACIONAL EXPRÉS";
        public const string SERVICIO_INTERNACIONAL_10_11 = "INTERNACIONAL EXPRÉS PRIORITARIO";
        public const string SERVICIO_INTERNACIONAL_8_9 = "INTERNACIONAL EXPRÉS PLUS";
        public const string SERVICIO_INTERNACIONAL_CARGA_PESADA_ECONOMICA = "CARGA PESADA INTERNACIONAL ECONÓMICO";
        public const string SERVICIO_INTERNACIONAL_CARGA_PESADA_EXPRES = "CARGA PESADA INTERNACIONAL EXPRÉS";
        #endregion

        #region Cuentas FedEx

        /// <summary>
        /// A const of an enum type whose declaration lies elsewhere. Like the string consts, its
        /// value is compiled into every referencing assembly.
        /// </summary>
        public const FedExInternalAccountType TIPO_DE_CUENTA_A_UTILIZAR_POR_DEFECTO =
            FedExInternalAccountType.FenbevelMexico597Rest;

        /// <summary>
        /// A decimal ceiling of 1. It is static readonly, so it is read at run time.
        /// </summary>
        public static readonly decimal FEDEX_PAK_MAX_WEIGHT = 1m;

        #region Constantes que dependen si estamos en producción o pruebas

        /// <summary>
        /// A mutable public static that defaults to true. Any reassignment is seen by all code in
        /// the process. It sits with the PROD and TEST constant pairs that follow.
        /// </summary>
        public static bool USAR_CLAVES_DE_PRODUCCION = true;

        /// <summary>
        /// The carta porte endpoints differ only in host between production and test. Both REST
        /// bases end with "/" so a resource path can be appended directly.
        /// </summary>
        public const string FEDEX_CARTA_PORTE_ENDPOINT_PROD = "https://ws.fedex.com/LAC/ServicesAPI/mx/cartaporte/";
        public const string FEDEX_CARTA_PORTE_ENDPOINT_TEST = "https://wsbeta.fedex.com/LAC/ServicesAPI/mx/cartaporte/";
        public const string FEDEX_TEST_REST_ENDPOINT = "https://apis-sandbox.fedex.com/";
        public const string FEDEX_PRODUCTION_REST_ENDPOINT = "https://apis.fedex.com/";

        #region Constantes FedEx
        #region Producion

        // Contrafactura
        public const string FEDEX_PRODUCTION_KEY_SUBCUENTA = "<fedex-key>";
        public const string FEDEX_PRODUCTION_PASSWORD_SUBCUENTA = "<fedex-password>";
        public const string FEDEX_PRODUCTION_ACCOUNTNUMBER_SUBCUENTA = "<fedex-account-number>";
        public const string FEDEX_PRODUCTION_METERNUMBER_SUBCUENTA = "<fedex-meter-number>";

        // Prinovo Principal
        public const string FEDEX_PRODUCTION_KEY_PRINOVO_PRINCIPAL = "<fedex-key>";
        public const string FEDEX_PRODUCTION_PASSWORD_PRINOVO_PRINCIPAL = "<fedex-password>";
        public const string FEDEX_PRODUCTION_ACCOUNTNUMBER_PRINOVO_PRINCIPAL = "<fedex-account-number>";
        public const string FEDEX_PRODUCTION_METERNUMBER_PRINOVO_PRINCIPAL = "<fedex-meter-number>";

        // SP INTERNATIONAL
        public const string FEDEX_PRODUCTION_KEY_SP_INTERNATIONAL = "<fedex-key>";
        public const string FEDEX_PRODUCTION_PASSWORD_SP_INTERNATIONAL = "<fedex-password>";
        public const string FEDEX_PRODUCTION_ACCOUNTNUMBER_SP_INTERNATIONAL = "<fedex-account-number>";
        public const string FEDEX_PRODUCTION_METERNUMBER_SP_INTERNATIONAL = "<fedex-meter-number>";

        public const string FEDEX_PRODUCTION_KEY_SP_INTERNATIONAL_FLAT = "<fedex-key>";
        public const string FEDEX_PRODUCTION_PASSWORD_SP_INTERNATIONAL_FLAT = "<fedex-password>";
        public const string FEDEX_PRODUCTION_ACCOUNTNUMBER_SP_INTERNATIONAL_FLAT = "<fedex-account-number>";
        public const string FEDEX_PRODUCTION_METERNUMBER_SP_INTERNATIONAL_FLAT = "<fedex-meter-number>";

        public const string FEDEX_PRODUCTION_KEY_SP_INTERNATIONAL_250 = "<fedex-key>";
        public const string FEDEX_PRODUCTION_PASSWORD_SP_INTERNATIONAL_250 = "<fedex-password>";
        public const string FEDEX_PRODUCTION_ACCOUNTNUMBER_SP_INTERNATIONAL_250 = "<fedex-account-number>";
        public const string FEDEX_PRODUCTION_METERNUMBER_SP_INTERNATIONAL_250 = "<fedex-meter-number>";
        
        public const string FEDEX_PRODUCTION_KEY_SP_INTERNATIONAL_171 = "<fedex-key>";
        public const string FEDEX_PRODUCTION_PASSWORD_SP_INTERNATIONAL_171 = "<fedex-password>";
        public const string FEDEX_PRODUCTION_ACCOUNTNUMBER_SP_INTERNATIONAL_171 = "<fedex-account-number>";
        public const string FEDEX_PRODUCTION_METERNUMBER_SP_INTERNATIONAL_171 = "<fedex-meter-number>";

        /// <summary>
        /// The REST client ID and secret pair for shipping is separate from the _TRACK pair, so
        /// tracking calls and shipping calls authenticate with different values.
        /// </summary>
        public const string FEDEX_PRODUCTION_REST_CLIENT_ID_SP_INTERNATIONAL_171 = "<fedex-client-id>";
        public const string FEDEX_PRODUCTION_REST_CLIENT_SECRET_SP_INTERNATIONAL_171 = "<fedex-client-secret>";
        public const string FEDEX_PRODUCTION_REST_CLIENT_ID_SP_INTERNATIONAL_171_TRACK = "<fedex-client-id>";
        public const string FEDEX_PRODUCTION_REST_CLIENT_SECRET_SP_INTERNATIONAL_171_TRACK = "<fedex-client-secret>";
        
        // FENBEVEL USA 408
        public const string FEDEX_PRODUCTION_KEY_FENBEVEL_USA_408 = "<fedex-key>";
        public const string FEDEX_PRODUCTION_PASSWORD_FENBEVEL_USA_408 = "<fedex-password>";
        public const string FEDEX_PRODUCTION_ACCOUNTNUMBER_FENBEVEL_USA_408 = "<fedex-account-number>";
        public const string FEDEX_PRODUCTION_METERNUMBER_FENBEVEL_USA_408 = "<fedex-meter-number>";
        
        // FENBEVEL MEXICO 597
        public const string FEDEX_PRODUCTION_KEY_FENBEVEL_MEXICO_597 = "<fedex-key>";
        public const string FEDEX_PRODUCTION_PASSWORD_FENBEVEL_MEXICO_597 = "<fedex-password>";
        public const string FEDEX_PRODUCTION_ACCOUNTNUMBER_FENBEVEL_MEXICO_597 = "<fedex-account-number>";
        public const string FEDEX_PRODUCTION_METERNUMBER_FENBEVEL_MEXICO_597 = "<fedex-meter-number>";
        
        public const string FEDEX_PRODUCTION_REST_CLIENT_ID_FENBEVEL_MEXICO_597 = "<fedex-client-id>";
        public const string FEDEX_PRODUCTION_REST_CLIENT_SECRET_FENBEVEL_MEXICO_597 = "<fedex-client-secret>";
        public const string FEDEX_PRODUCTION_REST_CLIENT_ID_FENBEVEL_MEXICO_597_TRACK = "<fedex-client-id>";
        public const string FEDEX_PRODUCTION_REST_CLIENT_SECRET_FENBEVEL_MEXICO_597_TRACK = "<fedex-client-secret>";

        #endregion
        #region Pruebas

        // Contrafactura
        public const string FEDEX_TEST_KEY_SUBCUENTA = "<fedex-test-key>";
        public const string FEDEX_TEST_PASSWORD_SUBCUENTA = "<fedex-test-password>";
        public const string FEDEX_TEST_ACCOUNTNUMBER_SUBCUENTA = "<fedex-test-account-number>";
        public const string FEDEX_TEST_METERNUMBER_SUBCUENTA = "<fedex-test-meter-number>";

        // Prinovo Principal
        public const string FEDEX_TEST_KEY_PRINOVO_PRINCIPAL = "<fedex-test-key>";
        public const string FEDEX_TEST_PASSWORD_PRINOVO_PRINCIPAL = "<fedex-test-password>";
        public const string FEDEX_TEST_ACCOUNTNUMBER_PRINOVO_PRINCIPAL = "<fedex-test-account-number>";
        public const string FEDEX_TEST_METERNUMBER_PRINOVO_PRINCIPAL = "<fedex-test-meter-number>";

        // SP INTERNATIONAL
        public const string FEDEX_TEST_KEY_SP_INTERNATIONAL = "<fedex-test-key>";
        public const string FEDEX_TEST_PASSWORD_SP_INTERNATIONAL = "<fedex-test-password>";
        public const string FEDEX_TEST_ACCOUNTNUMBER_SP_INTERNATIONAL = "<fedex-test-account-number>";
        public const string FEDEX_TEST_METERNUMBER_SP_INTERNATIONAL = "<fedex-test-meter-number>";
        /// <summary>
        /// The test group for this account carries the REST client values, the tracking pair and
        /// the account number.
        /// </summary>
        public const string FEDEX_TEST_ACCOUNTNUMBER_SP_INTERNATIONAL_171 = "<fedex-test-account-number>";
        public const string FEDEX_TEST_REST_CLIENT_ID_SP_INTERNATIONAL_171 = "<fedex-test-client-id>";
        public const string FEDEX_TEST_REST_CLIENT_SECRET_SP_INTERNATIONAL_171 = "<fedex-test-client-secret>";
        public const string FEDEX_TEST_REST_CLIENT_ID_SP_INTERNATIONAL_171_TRACK = "<fedex-test-client-id>";
        public const string FEDEX_TEST_REST_CLIENT_SECRET_SP_INTERNATIONAL_171_TRACK = "<fedex-test-client-secret>";
        
        
        // FENBEVEL USA 408
        public const string FEDEX_TEST_KEY_FENBEVEL_USA_408 = "<fedex-test-key>";
        public const string FEDEX_TEST_PASSWORD_FENBEVEL_USA_408 = "<fedex-test-password>";
        public const string FEDEX_TEST_ACCOUNTNUMBER_FENBEVEL_USA_408 = "<fedex-test-account-number>";
        public const string FEDEX_TEST_METERNUMBER_FENBEVEL_USA_408 = "<fedex-test-meter-number>";

        // FENBEVEL MEXICO 597
        public const string FEDEX_TEST_KEY_FENBEVEL_MEXICO_597 = "<fedex-test-key>";
        public const string FEDEX_TEST_PASSWORD_FENBEVEL_MEXICO_597 = "<fedex-test-password>";
        public const string FEDEX_TEST_ACCOUNTNUMBER_FENBEVEL_MEXICO_597 = "<fedex-test-account-number>";
        public const string FEDEX_TEST_METERNUMBER_FENBEVEL_MEXICO_597 = "<fedex-test-meter-number>";
        public const string FEDEX_TEST_REST_ACCOUNTNUMBER_FENBEVEL_MEXICO_597 = "<fedex-test-account-number>";
        public const string FEDEX_TEST_REST_CLIENT_ID_FENBEVEL_MEXICO_597 = "<fedex-test-client-id>";
        public const string FEDEX_TEST_REST_CLIENT_SECRET_FENBEVEL_MEXICO_597 = "<fedex-test-client-secret>";
        public const string FEDEX_TEST_REST_CLIENT_ID_FENBEVEL_MEXICO_597_TRACK = "<fedex-test-client-id>";
        public const string FEDEX_TEST_REST_CLIENT_SECRET_FENBEVEL_MEXICO_597_TRACK = "<fedex-test-client-secret>";
        #endregion
        #endregion
        #endregion
        #endregion

        #region Cuentas DHL

        #region Cuentas DHL SP INTERNACIONAL

        /// <summary>
        /// One account number serves both environments; only the site ID and password have PROD and
        /// TEST variants.
        /// </summary>
        public const string DHL_JALTANEX_ACCOUNTNUMBER = "<dhl-account-number>";
        
        public const string DHL_JALTANEX_PROD_SITE_ID = "<dhl-site-id>";
        public const string DHL_JALTANEX_PROD_PASSWORD = "<dhl-password>";
        
        public const string DHL_JALTANEX_TEST_SITE_ID = "<dhl-test-site-id>";
        public const string DHL_JALTANEX_TEST_PASSWORD = "<dhl-test-password>";

        #endregion

        #region Cuentas DHL FENBEVEL TECHNOLOGIES

        public const string DHL_FENBEVEL_ACCOUNTNUMBER = "<dhl-account-number>";
        
        public const string DHL_FENBEVEL_PROD_SITE_ID = "<dhl-site-id>";
        public const string DHL_FENBEVEL_PROD_PASSWORD = "<dhl-password>";
        

        #endregion

        #region Constantes DHL que dependen si estamos en producción o pruebas
        #region Constantes DHL

        #region Endpoints

        /// <summary>
        /// Each WITHOUT_UTF16 URL is the same servlet address as its partner, minus the UTF-16
        /// query flag.
        /// </summary>
        public const string DHL_PROD_WS_URL = "https://xmlpi-ea.dhl.com/XMLShippingServlet?isUTF16Support=true";
        public const string DHL_PROD_WS_URL_WITHOUT_UTF16 = "https://xmlpi-ea.dhl.com/XMLShippingServlet";
        public const string DHL_TEST_WS_URL = "http://xmlpitest-ea.dhl.com/XMLShippingServlet?isUTF16Support=true";
        public const string DHL_TEST_WS_URL_WITHOUT_UTF16 = "http://xmlpitest-ea.dhl.com/XMLShippingServlet";

        #endregion
        // Catálogo de productos
        public const string DHL_SERVICE_DOMESTIC_EXPRESS_8_30 = "I";
        /// <summary>
        /// Product codes are single-character strings and are compared case-sensitively. "1" is a
        /// digit character, not a number, so it must be compared as a string.
        /// </summary>
        public const string DHL_SERVICE_DOMESTIC_EXPRESS_10_30 = "O";
        public const string DHL_SERVICE_DOMESTIC_EXPRESS_12 = "1";
        public const string DHL_SERVICE_DOMESTIC_EXPRESS = "N";
        public const string DHL_SERVICE_DOMESTIC_ECONOMY_SELECT = "G";
        public const string DHL_SERVICE_EXPRESS_WORLDWIDE_10_30_DOC = "L";
        public const string DHL_SERVICE_EXPRESS_WORLDWIDE_12_DOC = "T";
        public const string DHL_SERVICE_EXPRESS_WORLDWIDE_DOC = "D";
        public const string DHL_SERVICE_EXPRESS_WORLDWIDE = "P";
        
        #endregion


        
        #endregion


        #endregion


        #region Cuentas SENDEX

        /// <summary>
        /// Username, password and base URL form one set per environment. Both base URLs end with
        /// "/" so API paths append directly.
        /// </summary>
        public const string SENDEX_SP_USERNAME_PROD = "usuario_sendex";
        public const string SENDEX_SP_PASSWORD_PROD = "<sendex-password>";
        public const string SENDEX_SP_WS_URL_PROD = "https://clientes.sendex.mx/ws/api/";
        public const string SENDEX_SP_USERNAME_TEST = "usuario_sendex_qa";
        public const string SENDEX_SP_PASSWORD_TEST = "<sendex-test-password>";
        public const string SENDEX_SP_WS_URL_TEST = "https://qaclientes.sendex.mx/ws/api/";

        /// <summary>
        /// The minimum dimensions are 10 each. Service IDs are 3 for regular and 4 for deferred.
        /// </summary>
        public const int SENDEX_MIN_LENGHT = 10;
        public const int SENDEX_MIN_HEIGHT = 10;
        public const int SENDEX_MIN_WIDTH = 10;
        public const int SENDEX_REGULAR_SERVICE = 3;
        public const int SENDEX_DIFERIDO_SERVICE = 4;

        #endregion

        #region Cuentas 99 Minutos

        /// <summary>
        /// A versioned base URL ending in "/", followed by a single API key with no test
        /// counterpart.
        /// </summary>
        public const string _99MINUTOS_SP_WS_URL_PROD = "https://delivery.99minutos.com/api/v1/";
        public const string _99MINUTOS_SP_WS_API_KEY = "<99minutos-api-key>";

        #endregion

        #region Cuentas AM/PM

        /// <summary>
        /// Test and production share the same shape: base URL, key, account and utility rate. The
        /// account (0) and utility rate (2) are equal in both.
        /// </summary>
        public const string AMPM_SP_WS_BASE_URL_TEST = "http://qaptpak.grupoampm.com/ws/api/";
        public const string AMPM_SP_WS_KEY_TEST = "<ampm-test-key>";
        public const int AMPM_SP_WS_ACCOUNT_TEST = 0;
        public const int AMPM_SP_UTILITY_RATE_TEST = 2;
        
        public const string AMPM_SP_WS_BASE_URL_PROD = "https://tpak.grupoampm.com/ws/api/";
        public const string AMPM_SP_WS_KEY_PROD = "<ampm-key>";
        public const int AMPM_SP_WS_ACCOUNT_PROD = 0;
        public const int AMPM_SP_UTILITY_RATE_PROD = 2;

        #endregion

        #region Cuentas Happy

        public const string HAPPY_SP_PROD_WS_URL =
            "http://generador-happymile.com.mx/AppQA/Label/create";

        /// <summary>
        /// Only one set of values exists here: URL, user, password and token, with no test
        /// counterpart.
        /// </summary>
        public const string HAPPY_SP_PROD_USER = "usuario_happy";
        public const string HAPPY_SP_PROD_PASSWORD = "<happy-password>";

        public const string HAPPY_SP_PROD_TOKEN =
            "<happy-token>";

        #endregion

        #region Cuentas JT Express

        /// <summary>
        /// The three JT endpoints share one host and base path and differ only in their final
        /// segments: trace, add order and print order.
        /// </summary>
        public const string JT_EXPRESS_SP_PROD_WS_TRACE_URL =
            "https://openapi.jtjms-mx.com/webopenplatformapi/api/logistics/trace";

        public const string JT_EXPRESS_SP_PROD_WS_ADD_ORDER_URL =
            "https://openapi.jtjms-mx.com/webopenplatformapi/api/order/addOrder";

        public const string JT_EXPRESS_SP_PROD_WS_PRINT_ORDER_URL =
            "https://openapi.jtjms-mx.com/webopenplatformapi/api/order/printOrder";

        public const string JT_EXPRESS_SP_PROD_API_ACCOUNT = "<jt-api-account>";
        public const string JT_EXPRESS_SP_PROD_CUSTOMER_CODE = "<jt-customer-code>";
        public const string JT_EXPRESS_SP_PROD_PRIVATE_KEY = "<jt-private-key>";
        public const string JT_EXPRESS_SP_PROD_DIGEST_BODY = "<jt-digest-body>";

        #endregion

        #region Constantes de PaqueteExpress

        /// <summary>
        /// Paquetexpress holds several credential sets: general production, SP test, SP production,
        /// and Fenbevel production and test. Each set contains a user, password, client ID,
        /// quotation password, quotation token, endpoint and label endpoint. Every label endpoint
        /// ends with an open trackingNoGen= parameter so the tracking number is appended.
        /// </summary>
        public const string PAQUETEXPRESS_USER_PROD = "WSUSUARIO1";
        public const string PAQUETEXPRESS_PASSWORD_PROD = "<paquetexpress-password>";
        public const string PAQUETEXPRESS_CLIENT_ID_PROD = "<paquetexpress-client-id>";
        public const string PAQUETEXPRESS_PASSWORD_QUOTATION_PROD = "<paquetexpress-quotation-password>";
        public const string PAQUETEXPRESS_TOKEN_QUOTATION_PROD = "<paquetexpress-quotation-token>";
        public const string PAQUETEXPRESS_ENDPOINT_PROD = "https://cc.paquetexpress.com.mx";
        public const string PAQUETEXPRESS_LABEL_ENDPOINT_PROD =
            "https://cc.paquetexpress.com.mx:8082/wsReportPaquetexpress/GenCartaPorte?measure=4x6&trackingNoGen=";

        public const string PAQUETEXPRESS_SP_USER_TEST = "WSUSUARIO2";
        public const string PAQUETEXPRESS_SP_PASSWORD_TEST = "<paquetexpress-sp-password>";
        public const string PAQUETEXPRESS_SP_CLIENT_ID_TEST = "<paquetexpress-sp-client-id>";
        public const string PAQUETEXPRESS_SP_PASSWORD_QUOTATION_TEST = "<paquetexpress-quotation-password>";
        public const string PAQUETEXPRESS_SP_TOKEN_QUOTATION_TEST = "<paquetexpress-sp-test-quotation-token>";
        public const string PAQUETEXPRESS_SP_ENDPOINT_TEST = "http://qaglp.paquetexpress.mx:7007";

        public const string PAQUETEXPRESS_SP_LABEL_ENDPOINT_TEST =
            "http://devwb.paquetexpress.com.mx:8083/wsReportPaquetexpress/GenCartaPorte?measure=4x6&trackingNoGen=";

        public const string PAQUETEXPRESS_SP_USER_PROD = "WSUSUARIO3";
        public const string PAQUETEXPRESS_SP_PASSWORD_PROD = "<paquetexpress-sp-password>";
        public const string PAQUETEXPRESS_SP_CLIENT_ID_PROD = "<paquetexpress-sp-client-id>";
        public const string PAQUETEXPRESS_SP_PASSWORD_QUOTATION_PROD = "<paquetexpress-quotation-password>";
        public const string PAQUETEXPRESS_SP_TOKEN_QUOTATION_PROD = "<paquetexpress-sp-quotation-token>";
        public const string PAQUETEXPRESS_SP_ENDPOINT_PROD = "https://cc.paquetexpress.com.mx";
        public const string PAQUETEXPRESS_SP_LABEL_ENDPOINT_PROD =
            "https://cc.paquetexpress.com.mx:8082/wsReportPaquetexpress/GenCartaPorte?measure=4x6&trackingNoGen=";

        /// <summary>
        /// The Fenbevel production user string equals the general production user string above.
        /// </summary>
        public const string PAQUETEXPRESS_FENBEVEL_USER_PROD = "WSUSUARIO1";
        public const string PAQUETEXPRESS_FENBEVEL_PASSWORD_PROD = "<paquetexpress-password>";
        public const string PAQUETEXPRESS_FENBEVEL_CLIENT_ID_PROD = "<paquetexpress-client-id>";
        public const string PAQUETEXPRESS_FENBEVEL_PASSWORD_QUOTATION_PROD = "<paquetexpress-quotation-password>";
        public const string PAQUETEXPRESS_FENBEVEL_TOKEN_QUOTATION_PROD = "<paquetexpress-quotation-token>";
        public const string PAQUETEXPRESS_FENBEVEL_ENDPOINT_PROD = "https://cc.paquetexpress.com.mx";
        public const string PAQUETEXPRESS_FENBEVEL_LABEL_ENDPOINT_PROD =
            "https://cc.paquetexpress.com.mx:8082/wsReportPaquetexpress/GenCartaPorte?measure=4x6&trackingNoGen=";
        
        public const string PAQUETEXPRESS_FENBEVEL_USER_TEST = "WSUSUARIO4";
        public const string PAQUETEXPRESS_FENBEVEL_PASSWORD_TEST = "<paquetexpress-password>";
        public const string PAQUETEXPRESS_FENBEVEL_CLIENT_ID_TEST = "<paquetexpress-client-id>";
        public const string PAQUETEXPRESS_FENBEVEL_PASSWORD_QUOTATION_TEST = "<paquetexpress-quotation-password>";
        public const string PAQUETEXPRESS_FENBEVEL_TOKEN_QUOTATION_TEST = "<paquetexpress-test-quotation-token>";
        public const string PAQUETEXPRESS_FENBEVEL_ENDPOINT_TEST = "https://qaglp.paquetexpress.com.mx";
        public const string PAQUETEXPRESS_FENBEVEL_LABEL_ENDPOINT_TEST =
            "http://devwb.paquetexpress.com.mx:8083/wsReportPaquetexpress/GenCartaPorte?measure=4x6&trackingNoGen=";

        /// <summary>
        /// This factor is a double, unlike the decimal charges above. C# has no implicit conversion
        /// between double and decimal, so mixing them requires an explicit cast.
        /// </summary>
        public const double PAQUETEXPRESS_PROFIT_FACTOR = 1.64;
        /// <summary>
        /// These are the minimum weight and default minimum dimensions: length 50, width 10 and
        /// height 10.
        /// </summary>
        public const int PAQUETEXPRESS_MIN_WEIGHT = 1;
        public const int PAQUETEXPRESS_DEFAULT_MIN_LENGTH = 50;
        public const int PAQUETEXPRESS_DEFAULT_MIN_WIDTH = 10;
        public const int PAQUETEXPRESS_DEFAULT_MIN_HEIGHT = 10;


        #endregion

        #region Constantes de recursos

        #region Sat código

        /// <summary>
        /// SAT product codes are eight-character strings. They are compared as text, never as
        /// numbers.
        /// </summary>
        public const string PRODUCT_SAT_ID_ACCESORIES = "20121445";
        public const string PRODUCT_SAT_ID_CLOTHES = "53103001";

        /// <summary>
        /// The radar codes are strings, one per weight tier, plus one for LTL.
        /// </summary>
        public const string REDPACK_RADAR_1KG = "105283";
        public const string REDPACK_RADAR_5KG = "106977";
        public const string REDPACK_RADAR_30KG = "105283";
        public const string REDPACK_RADAR_70KG = "105286";
        public const string REDPACK_RADAR_LTL = "120600";
        
        #endregion

        #region Redpack

        /// <summary>
        /// Each Redpack tier has a TEST pin, a PROD pin and a numeric ID: 750 for the base tier,
        /// 766 for 70 kg, 945 for 5 kg and 2617 for LTL.
        /// </summary>
        public const string REDPACK_PIN_TEST = "QA <redpack-pin>";
        public const string REDPACK_PIN_PROD = "PROD <redpack-pin>";
        public const int REDPACK_ID = 750;
        
        public const string REDPACK_PIN_TEST_70KG = "QA <redpack-pin-70kg>";
        public const string REDPACK_PIN_PROD_70KG = "PROD <redpack-pin-70kg>";
        public const int REDPACK_ID_70KG = 766;
        
        public const string REDPACK_PIN_TEST_5KG = "QA <redpack-pin-5kg>";
        public const string REDPACK_PIN_PROD_5KG = "PROD <redpack-pin-5kg>";
        public const int REDPACK_ID_5KG = 945;
        
        public const string REDPACK_PIN_TEST_LTL = "QA <redpack-pin-ltl>";
        public const string REDPACK_PIN_PROD_LTL = "PROD <redpack-pin-ltl>";
        public const int REDPACK_ID_LTL = 2617;
        
        /// <summary>
        /// Service names compared as text. LTL is sent as "TARIMA".
        /// </summary>
        public const string REDPACK_SERVICE_ECONOMY = "ECOEXPRESS";
        public const string REDPACK_SERVICE_EXPRESS = "EXPRESS";
        public const string REDPACK_SERVICE_LTL = "TARIMA";

        #endregion
        
        #region UPS
        
        /// <summary>
        /// A single UPS credential set: access license, user, password and account number.
        /// </summary>
        public const string UPS_ACCESS_LICENSE_NUMBER = "<ups-access-license-number>";
        public const string UPS_USERNAME = "usuario_ups";
        public const string UPS_PASSWORD = "<ups-password>";
        public const string UPS_ACCOUNT_NUMBER = "<ups-account-number>";

        public static readonly decimal UPS_SP_INTERNATIONAL_DISCOUNT = 0.8m;
        
        /// <summary>
        /// UPS service codes are strings because several have a leading zero, such as "07", "08",
        /// "01", "02" and "03". As ints, "07" would become 7 and no longer match a two-character
        /// code.
        /// </summary>
        public const string UPS_SERVICE_CODE_ACCESS_POINT_ECONOMY = "70";
        
        // UPS Estándar
        public const string UPS_SERVICE_CODE_STANDARD = "11";
        
        // UPS Ahorrador
        public const string UPS_SERVICE_CODE_SAVER = "65";
        
        // UPS Express
        public const string UPS_SERVICE_CODE_EXPRESS = "07";
        
        // UPS Expedited
        public const string UPS_SERVICE_CODE_EXPEDITED = "08";

        // UPS Worldwide Express Plus
        public const string UPS_SERVICE_CODE_EXPRESS_PLUS = "54";
        
        // UPS Next Day Air - código 01
        public const string UPS_SERVICE_CODE_USA_NEXT_DAY = "01";
        
        // UPS 2nd Day Air - código 02
        public const string UPS_SERVICE_CODE_USA_TWO_DAY = "02";
        
        // UPS Ground - código 03
        public const string UPS_SERVICE_CODE_USA_GROUND = "03";
        
        // UPS Next Day Air Saver - código 13
        public const string UPS_SERVICE_CODE_USA_NEXT_DAY_SAVER = "13";

        
        #endregion

        #region ESTAFETA
        
        /// <summary>
        /// The display text "DIA SIG." includes its period, so exact matches need it.
        /// </summary>
        public const string STRING_ESTAFETA_SERVICIO_TERRESTRE = "TERRESTRE";
        public const string STRING_ESTAFETA_SERVICIO_DIA_SIGUIENTE = "DIA SIG.";
        public const string STRING_ESTAFETA_SERVICIO_LTL = "LTL";
        /// <summary>
        /// Service type IDs come in monthly-billed and prepaid pairs for ground and next-day. "L0"
        /// contains a letter, which is one reason these are strings.
        /// </summary>
        public const string SERVICE_TYPE_ID_TERRESTRE_FACT_MENS = "70";
        public const string SERVICE_TYPE_ID_TERRESTRE_PREPAGO = "78";
        public const string SERVICE_TYPE_ID_DIA_SIGUIENTE_FACT_MENS = "60";
        public const string SERVICE_TYPE_ID_DIA_SIGUIENTE_PREPAGO = "68";
        public const string SERVICE_TYPE_ID_LTL = "L0";
        
        /// <summary>
        /// The LTL weight ceiling, 1100, is far above the ground ceiling of 70. Both are decimals.
        /// </summary>
        public static readonly decimal PESO_MAXIMO_ESTAFETA_TERRESTRE = 70.0m;
        public static readonly decimal PESO_MAXIMO_ESTAFETA_LTL = 1100.0m;
        public static readonly decimal ESTAFETA_DISCOUNT_PURCHASE_RATE = 0.35m;
        
        // Tabla Pública de Precios LTL Carga pesada terrestre
        public const double ESTAFETA_PUBLIC_LTL_RATE = 3500;
        /// <summary>
        /// Public LTL rates are doubles; combining them with decimals needs an explicit cast.
        /// </summary>
        public const double ESTAFETA_PUBLIC_LTL_EXTENDED_AREA_RATE = 1490;

        #region Srv Proceso Plataforma API

        #region LabelCreation

        /// <summary>
        /// Action words stored as lowercase text.
        /// </summary>
        public const string ESTAFETA_ACTION_CREATE_LABEL = "label";
        public const string ESTAFETA_ACTION_SCHEDULE_PICKUP = "pickup";
        /// <summary>
        /// Both label endpoints end with "?" so query parameters are concatenated directly.
        /// </summary>
        public const string ENDPOINT_ESTAFETA_LABEL_PARCEL = "https://labelrest.estafeta.com/v1/wayBills?";
        public const string ENDPOINT_ESTAFETA_LABEL_LTL = "https://labelrest.estafeta.com/v1/LTL/wayBills?";
        public const string PROD_CREATELABEL_API_KEY = "<estafeta-label-api-key>";
        public const string PROD_CREATELABEL_SECRET_KEY = "<estafeta-label-secret-key>";
        #endregion

        #region PickupCreation

        /// <summary>
        /// This is the full pickup endpoint, followed by its own key pair, separate from the label
        /// key pair.
        /// </summary>
        public const string ENDPOINT_ESTAFETA_PICKUP = "https://wspickup.estafeta.com/v2/MiEstafetaServices/rest/PickupAPI/NewPickup";
        public const string PROD_PICKUP_API_KEY = "<estafeta-pickup-api-key>";
        public const string PROD_PICKUP_SECRET_KEY = "<estafeta-pickup-secret-key>";

        #endregion

        #region Token

        /// <summary>
        /// The token base ends with "/" and the API path does not start with one, so concatenating
        /// the two yields exactly one slash between host and path.
        /// </summary>
        public const string PROD_URL_TOKEN = "https://api.estafeta.com/";
        public const string PROD_API_PATH = "auth/oauth/v2/token";
        public const string PROD_CUSTOMER_NUMBER = "<estafeta-customer-number>";
        public const string PROD_SUSCRIBER_ID = "UO";
        public const string PROD_SALES_ORGANIZATION = "781";
        

        #endregion

        #endregion

        #endregion

        #region OBRITOR

        /// <summary>
        /// One login pair, plus an int delivery-mode value of 2.
        /// </summary>
        public const string STRING_OBRITOR_LOGIN = "usuario_obritor";
        public const string STRING_OBRITOR_PWD = "<obritor-password>";
        public const int INT_OBRITOR_ENTREGA_DOMICILIO = 2;

        #endregion

        #region FACTURAMA
        
        /// <summary>
        /// Facturama credentials and URLs come in test and production sets that are meant to be
        /// used together per environment.
        /// </summary>
        public const string FACTURAMA_USERNAME_TEST = "usuario_facturama_pruebas";
        public const string FACTURAMA_PASSWORD_TEST = "<facturama-password>";
        
        public const string FACTURAMA_USERNAME_PROD = "usuario_facturama";
        public const string FACTURAMA_PASSWORD_PROD = "<facturama-password>";
        
        public const string FACTURAMA_WS_URL_PROD = "https://api.facturama.mx";
        public const string FACTURAMA_WS_URL_TEST = "https://apisandbox.facturama.mx";

        #endregion
        
        #region TRESGUERRAS
        
        /// <summary>
        /// Production and test URLs differ only in one path segment, api against apiTest. The
        /// single username and password set serves both.
        /// </summary>
        public const string TRESGUERRAS_SP_WS_URL_PROD = "https://wsa.tresguerras.com.mx/services/api/CustomerApi/WS_Fenbevel/";
        public const string TRESGUERRAS_SP_USERNAME_PROD = "usuario_tresguerras";
        public const string TRESGUERRAS_SP_PASSWORD_PROD = "<tresguerras-password>";
        
        public const string TRESGUERRAS_SP_WS_URL_TEST = "https://wsa.tresguerras.com.mx/services/apiTest/CustomerApi/WS_Fenbevel/";
        #endregion

        #region API KEYS
        /// <summary>
        /// Pass phrases and keys come in test and production pairs.
        /// </summary>
        public const string API_TEST_KEY_PASS_PHRASE = "<api-test-key-pass-phrase>";
        public const string API_PRODUCTION_KEY_PASS_PHRASE = "<api-production-key-pass-phrase>";
        public const string EY_TEST_API_KEY = "<ey-test-api-key>";
        public const string EY_PRODUCTION_API_KEY = "<ey-production-api-key>";
        #endregion

        public const string CONTRASENIA_GLOBAL_CIFRADO_STRING = "<global-encryption-password>";

        #region Paths etiquetas compañías

        /// <summary>
        /// Windows absolute paths written as regular string literals, so each backslash is escaped.
        /// Every path ends with a separator, so a file name can be appended directly.
        /// </summary>
        public const string GENERICO_LABEL_PATH = "C:\\DrariLix\\Generico\\";
        public const string FEDEX_LABEL_PATH = "C:\\DrariLix\\FedEx\\";
        public const string ESTAFETA_LABEL_PATH = "C:\\DrariLix\\Estafeta\\";
        public const string REDPACK_LABEL_PATH = "C:\\DrariLix\\Redpack\\";
        public const string SENDEX_LABEL_PATH = "C:\\DrariLix\\Sendex\\";
        public const string TUFESA_LABEL_PATH = "C:\\DrariLix\\Tufesa\\";
        public const string UPS_LABEL_PATH = "C:\\DrariLix\\Ups\\";
        public const string DHL_LABEL_PATH = "C:\\DrariLix\\Dhl\\";

        #endregion

        #region Información General


        /// <summary>
        /// Display strings shown to users rather than used as keys.
        /// </summary>
        public const string RESULTADO_EXITOSO = "OPERACIÓN EXITOSA";
        public const string FORMATO_PDF = "PDF TAMAÑO CARTA";
        public const string FORMATO_ETIQUETA_TERMICA = "ETIQUETA TÉRMICA";

        public const int LABEL_FORMAT_4X6_IN = 2;

        public const string INFORMACION_NO_DISPONIBLE = "INFORMACIÓN NO DISPONIBLE";

        /// <summary>
        /// This value has the same text as INFORMACION_NO_DISPONIBLE, so an equality check against
        /// either constant matches both.
        /// </summary>
        public const string TAXPAYER_ID_SALES_GENERAL_PUBLIC = "INFORMACIÓN NO DISPONIBLE";

        #endregion

        #region Códigos de faturación de facturama

        /// <summary>
        /// Invoice document labels. STR_POR_DEFINIR has the same text as FORMA_DE_PAGO_POR_DEFINIR.
        /// </summary>
        public const string STR_FACTURA = "FACTURA";
        public const string STR_NOTA_DE_CREDITO = "NOTA DE CRÉDITO";
        public const string STR_COMPLEMENTO_DE_PAGO = "COMPLEMENTO DE PAGO";
        public const string STR_POR_DEFINIR = "POR DEFINIR";
        public const string STR_PAGO_EN_UNA_SOLA_EXHIBICION = "PAGO EN UNA SOLA EXHIBICIÓN";
        public const string STR_PAGO_EN_PARCIALIDADES = "PAGO EN PARCIALIDADES Ó DIFERIDO";
        public const string STR_GASTOS_EN_GENERAL = "GASTOS EN GENERAL";
        public const string STR_SIN_OBLIGACIONES = "SIN OBLIGACIONES FISCALES";
        /// <summary>
        /// Product IDs written as uppercase words rather than numeric codes.
        /// </summary>
        public const string STR_NATIONAL_PRODUCT_ID = "NACIONAL";
        public const string STR_INTERNATIONAL_PRODUCT_ID = "INTERNACIONAL";

        #endregion

        #region Paths

        /// <summary>
        /// Like the label paths, this ends in a backslash so a file name can be concatenated
        /// directly.
        /// </summary>
        public const string INVOICE_PATH = "C:\\DrariLix\\Facturas\\";

        #endregion
        #endregion
    }
}
