/*
 * Holds the static and instance helpers that the shipping code shares. It maps carrier service
 * names and state names to short codes, and it builds the FedEx web-service credential and
 * client-detail objects from the account record chosen in GetCuentaDeFedExByTipoDeCuenta. Three
 * lookups (extended area, counter rate, carrier purchase rate) each keep their last key and result
 * in static fields guarded by CandadoCache; on a miss they call the backing service outside the
 * lock and then overwrite those fields. The rest converts units, enums, strings, dates and
 * streams, and builds pickup-order mail: CreateObritorPickupOrderFile and GetObritorEmailBody
 * produce the attachment and the HTML body, and SendEmail picks the sender account and hands off
 * to SendMail.
 */
using DrariLix.DAL;
using DrariLix.Models;
using DrariLix.WebService;
using DrariLix.WebService.Fedex.Rest;
using MailKit.Net.Smtp;
using MimeKit;
using OfficeOpenXml;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;

namespace DrariLix.Utilities
{
    /// <summary>
    /// The public static fields below are process-wide, one-entry caches shared by every caller and
    /// thread. They are read and written only inside lock (CandadoCache) by the three cached lookup
    /// methods.
    /// </summary>
    public class GlobalUtility {
        /// <summary>
        /// With UltimoCodigoPostalDestinoRevisado and UltimoEsZonaExtendidaRevisado, this forms the
        /// single cached entry of IsExtendedArea. The key is the origin/destination zip pair and
        /// the value is the result.
        /// </summary>
        public static string UltimoCodigoPostalOrigenRevisado = "";
        public static string UltimoCodigoPostalDestinoRevisado = "";
        public static bool UltimoEsZonaExtendidaRevisado = false;
        /// <summary>
        /// Cached result of GetUltimasTarifasMostradorPaquetesByIdCatServAndPeso, keyed by
        /// UltimoIdServicioRevisado and UltimoPesoRevisado. Because both keys start at 0, a first
        /// call with service 0 and weight 0 returns this default object without querying.
        /// </summary>
        public static PackagePublicRate UltimaTarifaMosPaqRevisada = new PackagePublicRate();
        public static int UltimoIdServicioRevisado = 0;
        /// <summary>
        /// With UltimaTarifaProveedor and UltimoIdTarifasMostradorPaquetesRevisado, this forms the
        /// single cached entry of GetUltimasTarifasPPByIdTMPAndIdProv.
        /// </summary>
        public static int UltimoIdProveedorRevisado = 0;
        public static PackageCarrierPurchaseRate UltimaTarifaProveedor = new PackageCarrierPurchaseRate();
        public static int UltimoIdTarifasMostradorPaquetesRevisado = 0;
        public static decimal UltimoPesoRevisado = 0;
        /// <summary>
        /// One lock covers all three caches. It is held only while the key and value fields are
        /// compared or replaced, never during the service or database call, so a slow lookup does
        /// not block the other caches.
        /// </summary>
        private static readonly object CandadoCache = new object();

        /// <summary>
        /// Translates a human-readable service name into the code that the given carrier expects.
        /// Both the carrier and the service must match exactly and case-sensitively. Any unmatched
        /// input is returned unchanged, for example ("DHL", "EXPRESS DOMESTIC") gives "N", but
        /// ("UPS", "EXPRESS DOMESTIC") gives back "EXPRESS DOMESTIC". A null service name makes
        /// TryGetValue throw ArgumentNullException.
        /// </summary>
        public static string GetCodigoTipoDeServicio(string proveedor, string tipoDeServicio) {
            Dictionary<string, string> codigosRedpack = new Dictionary<string, string>() {
                { "ECOEXPRESS", "2" },
                { "METROPOLITANO", "4" },
                { "EXPRESS", "1" },
            };

            Dictionary<string, string> codigosDhl = new Dictionary<string, string>() {
                { "DOMESTIC ECONOMY SELECT", "G" },
                { "EXPRESS DOMESTIC", "N" },
                { "DOMESTIC EXPRESS 12:00", "1" },
                { "DOMESTIC EXPRESS 10:30", "O" },
                { "DOMESTIC EXPRESS 8:30", "I" },
            };

            Dictionary<string, string> codigosUPS = new Dictionary<string, string>() {
                { "UPS STANDARD", "11" },
                { "UPS SAVER", "65" },
                { "UPS WORLDWIDE EXPRESS", "07" },
                { "UPS WORLDWIDE EXPRESS PLUS", "54" },
                { "UPS WORLDWIDE EXPEDITED", "08" },
            };

            Dictionary<string, string> codigosFedEx = new Dictionary<string, string>() {
                { "NACIONAL ECONÓMICO", "FEDEX_EXPRESS_SAVER" },
                { "NACIONAL EXPRÉS", "STANDARD_OVERNIGHT" },
            };

            // Starts empty so that a carrier outside the if chain below finds no key, and the
            // service name falls through unchanged.
            Dictionary<string, string> codigosTipoEnvioCarrier = new Dictionary<string, string>();

            if(proveedor == "REDPACK") {
                codigosTipoEnvioCarrier = codigosRedpack;
            } else if(proveedor == "DHL") {
                codigosTipoEnvioCarrier = codigosDhl;
            } else if(proveedor == "UPS") {
                codigosTipoEnvioCarrier = codigosUPS;
            } else if(proveedor == "FEDEX") {
                codigosTipoEnvioCarrier = codigosFedEx;
            } 

            // Reassigning the parameter lets one return statement serve both the hit and the miss.
            if (codigosTipoEnvioCarrier.TryGetValue(tipoDeServicio, out string codTipoServ)) {
                tipoDeServicio = codTipoServ;
            }

            return tipoDeServicio;
        }

        public static string GetDefaultEyApiKey() {
            return "YOUR_API_KEY";
        }

        /// <summary>
        /// Builds the authentication header for whichever generated FedEx web-service namespace T
        /// belongs to. The runtime type of a fresh T is compared against six namespaces; on a
        /// match, a new object gets UserCredential and ParentCredential, both filled with the same
        /// key and password from the FenbevelMexico597Rest account. If T matches none of the six,
        /// the default-constructed T is returned as is. The account is fetched on every call,
        /// before the type is known.
        /// </summary>
        public static T GetWebAuthenticationDetailFedEx<T>(Contact origin, Contact destination) where T : new() {
            // The new() constraint is what allows this instance, whose runtime type drives the
            // dispatch below.
            T webAuthenticationDetail = new T();

            FedexAccount cuentaDeFedEx = GetCuentaDeFedExByTipoDeCuenta(FedExInternalAccountType.FenbevelMexico597Rest);
            
            // Exact type equality is used, so a type derived from one of these generated classes
            // would not match any branch.
            if (webAuthenticationDetail.GetType() == typeof(DrariLix.ShipServiceWS.WebAuthenticationDetail)) {
                DrariLix.ShipServiceWS.WebAuthenticationDetail detalle = new DrariLix.ShipServiceWS.WebAuthenticationDetail();
                detalle.UserCredential = new DrariLix.ShipServiceWS.WebAuthenticationCredential();
                detalle.UserCredential.Key = cuentaDeFedEx.Key;
                detalle.UserCredential.Password = cuentaDeFedEx.Password;
                
                detalle.ParentCredential = new DrariLix.ShipServiceWS.WebAuthenticationCredential();
                detalle.ParentCredential.Key = cuentaDeFedEx.Key;
                detalle.ParentCredential.Password = cuentaDeFedEx.Password;
                
                // The cast goes through object because C# cannot convert a concrete class directly
                // to an unconstrained type parameter. At runtime the cast succeeds because the
                // branch already proved that T is this type.
                webAuthenticationDetail = (T)(object)detalle;
            } else if (webAuthenticationDetail.GetType() == typeof(DrariLix.LocationsSearchWS.WebAuthenticationDetail)) {
                DrariLix.LocationsSearchWS.WebAuthenticationDetail detalle = new DrariLix.LocationsSearchWS.WebAuthenticationDetail();
                detalle.UserCredential = new DrariLix.LocationsSearchWS.WebAuthenticationCredential();
                detalle.UserCredential.Key = cuentaDeFedEx.Key;
                detalle.UserCredential.Password = cuentaDeFedEx.Password;
                
                detalle.ParentCredential = new DrariLix.LocationsSearchWS.WebAuthenticationCredential();
                detalle.ParentCredential.Key = cuentaDeFedEx.Key;
                detalle.ParentCredential.Password = cuentaDeFedEx.Password;
                
                webAuthenticationDetail = (T)(object)detalle;
            } else if (webAuthenticationDetail.GetType() == typeof(DrariLix.RateServiceWS.WebAuthenticationDetail)) {
                DrariLix.RateServiceWS.WebAuthenticationDetail detalle = new DrariLix.RateServiceWS.WebAuthenticationDetail();
                detalle.UserCredential = new DrariLix.RateServiceWS.WebAuthenticationCredential();
                detalle.UserCredential.Key = cuentaDeFedEx.Key;
                detalle.UserCredential.Password = cuentaDeFedEx.Password;
                
                detalle.ParentCredential = new DrariLix.RateServiceWS.WebAuthenticationCredential();
                detalle.ParentCredential.Key = cuentaDeFedEx.Key;
                detalle.ParentCredential.Password = cuentaDeFedEx.Password;
                
                webAuthenticationDetail = (T)(object)detalle;
            } else if (webAuthenticationDetail.GetType() == typeof(DrariLix.TrackWS.WebAuthenticationDetail)) {
                DrariLix.TrackWS.WebAuthenticationDetail detalle = new DrariLix.TrackWS.WebAuthenticationDetail();
                detalle.UserCredential = new DrariLix.TrackWS.WebAuthenticationCredential();
                detalle.UserCredential.Key = cuentaDeFedEx.Key;
                detalle.UserCredential.Password = cuentaDeFedEx.Password;
                
                detalle.ParentCredential = new DrariLix.TrackWS.WebAuthenticationCredential();
                detalle.ParentCredential.Key = cuentaDeFedEx.Key;
                detalle.ParentCredential.Password = cuentaDeFedEx.Password;
                
                webAuthenticationDetail = (T)(object)detalle;
            } else if (webAuthenticationDetail.GetType() == typeof(DrariLix.DeleteWS.WebAuthenticationDetail)) {
                DrariLix.DeleteWS.WebAuthenticationDetail detalle = new DrariLix.DeleteWS.WebAuthenticationDetail();
                
                detalle.UserCredential = new DrariLix.DeleteWS.WebAuthenticationCredential();
                detalle.UserCredential.Key = cuentaDeFedEx.Key;
                detalle.UserCredential.Password = cuentaDeFedEx.Password;
                
                detalle.ParentCredential = new DrariLix.DeleteWS.WebAuthenticationCredential();
                detalle.ParentCredential.Key = cuentaDeFedEx.Key;
                detalle.ParentCredential.Password = cuentaDeFedEx.Password;
                
                webAuthenticationDetail = (T)(object)detalle;
            } else if (webAuthenticationDetail.GetType() == typeof(DrariLix.PickupServiceWS.WebAuthenticationDetail)) {
                DrariLix.PickupServiceWS.WebAuthenticationDetail detalle = new DrariLix.PickupServiceWS.WebAuthenticationDetail();
                detalle.UserCredential = new DrariLix.PickupServiceWS.WebAuthenticationCredential();
                detalle.UserCredential.Key = cuentaDeFedEx.Key;
                detalle.UserCredential.Password = cuentaDeFedEx.Password;
                
                detalle.ParentCredential = new DrariLix.PickupServiceWS.WebAuthenticationCredential();
                detalle.ParentCredential.Key = cuentaDeFedEx.Key;
                detalle.ParentCredential.Password = cuentaDeFedEx.Password;
                
                webAuthenticationDetail = (T)(object)detalle;
            }

            return webAuthenticationDetail;
        }

        /// <summary>
        /// Same type-dispatch as GetWebAuthenticationDetailFedEx, for the ClientDetail type of each
        /// of the six namespaces. The account and meter numbers are copied from the
        /// FenbevelMexico597Rest account, and LanguageCode and LocaleCode are both set to "ES". An
        /// unmatched T comes back default-constructed.
        /// </summary>
        public static T GetClientDetailFedEx<T>(Contact origin, Contact destination) where T : new() {
            T clientDetail = new T();

            FedexAccount cuentaDeFedEx = GetCuentaDeFedExByTipoDeCuenta(FedExInternalAccountType.FenbevelMexico597Rest);
            
            if (clientDetail.GetType() == typeof(DrariLix.ShipServiceWS.ClientDetail)) {
                DrariLix.ShipServiceWS.ClientDetail detalle = new DrariLix.ShipServiceWS.ClientDetail();
                detalle.AccountNumber = cuentaDeFedEx.Accountnumber;
                detalle.MeterNumber = cuentaDeFedEx.Meternumber;
                detalle.Localization = new DrariLix.ShipServiceWS.Localization();
                detalle.Localization.LanguageCode = "ES";
                detalle.Localization.LocaleCode = "ES";
                clientDetail = (T)(object)detalle;
            } else if(clientDetail.GetType() == typeof(DrariLix.LocationsSearchWS.ClientDetail)) {
                DrariLix.LocationsSearchWS.ClientDetail detalle = new DrariLix.LocationsSearchWS.ClientDetail();
                detalle.AccountNumber = cuentaDeFedEx.Accountnumber;
                detalle.MeterNumber = cuentaDeFedEx.Meternumber;
                detalle.Localization = new DrariLix.LocationsSearchWS.Localization();
                detalle.Localization.LanguageCode = "ES";
                detalle.Localization.LocaleCode = "ES";
                clientDetail = (T)(object)detalle;
            } else if(clientDetail.GetType() == typeof(DrariLix.RateServiceWS.ClientDetail)) {
                DrariLix.RateServiceWS.ClientDetail detalle = new DrariLix.RateServiceWS.ClientDetail();
                detalle.AccountNumber = cuentaDeFedEx.Accountnumber;
                detalle.MeterNumber = cuentaDeFedEx.Meternumber;
                detalle.Localization = new DrariLix.RateServiceWS.Localization();
                detalle.Localization.LanguageCode = "ES";
                detalle.Localization.LocaleCode = "ES";
                clientDetail = (T)(object)detalle;
            } else if(clientDetail.GetType() == typeof(DrariLix.TrackWS.ClientDetail)) {
                DrariLix.TrackWS.ClientDetail detalle = new DrariLix.TrackWS.ClientDetail();
                detalle.AccountNumber = cuentaDeFedEx.Accountnumber;
                detalle.MeterNumber = cuentaDeFedEx.Meternumber;
                detalle.Localization = new DrariLix.TrackWS.Localization();
                detalle.Localization.LanguageCode = "ES";
                detalle.Localization.LocaleCode = "ES";
                clientDetail = (T)(object)detalle;
            } else if(clientDetail.GetType() == typeof(DrariLix.DeleteWS.ClientDetail)) {
                DrariLix.DeleteWS.ClientDetail detalle = new DrariLix.DeleteWS.ClientDetail();
                detalle.AccountNumber = cuentaDeFedEx.Accountnumber;
                detalle.MeterNumber = cuentaDeFedEx.Meternumber;
                detalle.Localization = new DrariLix.DeleteWS.Localization();
                detalle.Localization.LanguageCode = "ES";
                detalle.Localization.LocaleCode = "ES";
                clientDetail = (T)(object)detalle;
            } else if(clientDetail.GetType() == typeof(DrariLix.PickupServiceWS.ClientDetail)) {
                DrariLix.PickupServiceWS.ClientDetail detalle = new DrariLix.PickupServiceWS.ClientDetail();
                detalle.AccountNumber = cuentaDeFedEx.Accountnumber;
                detalle.MeterNumber = cuentaDeFedEx.Meternumber;
                detalle.Localization = new DrariLix.PickupServiceWS.Localization();
                detalle.Localization.LanguageCode = "ES";
                detalle.Localization.LocaleCode = "ES";
                clientDetail = (T)(object)detalle;
            }

            return clientDetail;
        }

        /// <summary>
        /// Returns a freshly built FedexAccount for the requested internal account. Inside each
        /// branch, _ConstSistema.USAR_CLAVES_DE_PRODUCCION picks the production or the test values.
        /// An enum value without a branch returns the new FedexAccount with no field set here.
        /// </summary>
        public static FedexAccount GetCuentaDeFedExByTipoDeCuenta(FedExInternalAccountType tipoDeCuenta) {
            FedexAccount cuenta = new FedexAccount();

            if (tipoDeCuenta == FedExInternalAccountType.Metropolitana85) {
                
                if (_ConstSistema.USAR_CLAVES_DE_PRODUCCION) {
                    cuenta.Key = "YOUR_FEDEX_KEY";
                    cuenta.Password = "YOUR_FEDEX_PASSWORD";
                    cuenta.Accountnumber = "YOUR_FEDEX_ACCOUNT_NUMBER";
                    cuenta.Meternumber = "YOUR_FEDEX_METER_NUMBER";
                    
                } else {
                    cuenta.Key = "YOUR_FEDEX_TEST_KEY";
                    cuenta.Password = "YOUR_FEDEX_TEST_PASSWORD";
                    cuenta.Accountnumber = "YOUR_FEDEX_TEST_ACCOUNT_NUMBER";
                    cuenta.Meternumber = "YOUR_FEDEX_TEST_METER_NUMBER";
                }
                
            } else if(FedExInternalAccountType.PrinovoSubcuenta == tipoDeCuenta) {
                
                if (_ConstSistema.USAR_CLAVES_DE_PRODUCCION) {
                    cuenta.Key = "YOUR_FEDEX_KEY"; 
                    cuenta.Password = "YOUR_FEDEX_PASSWORD";
                    cuenta.Accountnumber = "YOUR_FEDEX_ACCOUNT_NUMBER";
                    cuenta.Meternumber = "YOUR_FEDEX_METER_NUMBER";
                    
                } else {
                    cuenta.Key = "YOUR_FEDEX_TEST_KEY";
                    cuenta.Password = "YOUR_FEDEX_TEST_PASSWORD";
                    cuenta.Accountnumber = "YOUR_FEDEX_TEST_ACCOUNT_NUMBER";
                    cuenta.Meternumber = "YOUR_FEDEX_TEST_METER_NUMBER";
                }
                
            } else if(FedExInternalAccountType.ZalneVel == tipoDeCuenta) {
                
                if (_ConstSistema.USAR_CLAVES_DE_PRODUCCION) {
                    cuenta.Key = "YOUR_FEDEX_KEY";
                    cuenta.Password = "YOUR_FEDEX_PASSWORD";
                    cuenta.Accountnumber = "YOUR_FEDEX_ACCOUNT_NUMBER";
                    cuenta.Meternumber = "YOUR_FEDEX_METER_NUMBER";
                    
                } else {
                    cuenta.Key = "YOUR_FEDEX_TEST_KEY";
                    cuenta.Password = "YOUR_FEDEX_TEST_PASSWORD";
                    cuenta.Accountnumber = "YOUR_FEDEX_TEST_ACCOUNT_NUMBER";
                    cuenta.Meternumber = "YOUR_FEDEX_TEST_METER_NUMBER";
                }
                
            } else if(FedExInternalAccountType.ZalneVelFlatRate == tipoDeCuenta) {
                
                if (_ConstSistema.USAR_CLAVES_DE_PRODUCCION) {
                    cuenta.Key = "YOUR_FEDEX_KEY";
                    cuenta.Password = "YOUR_FEDEX_PASSWORD";
                    cuenta.Accountnumber = "YOUR_FEDEX_ACCOUNT_NUMBER";
                    cuenta.Meternumber = "YOUR_FEDEX_METER_NUMBER";
                    
                } else {
                    cuenta.Key = "YOUR_FEDEX_TEST_KEY";
                    cuenta.Password = "YOUR_FEDEX_TEST_PASSWORD";
                    cuenta.Accountnumber = "YOUR_FEDEX_TEST_ACCOUNT_NUMBER";
                    cuenta.Meternumber = "YOUR_FEDEX_TEST_METER_NUMBER";
                }
                
            } else if(FedExInternalAccountType.ZalneVel171 == tipoDeCuenta) {
                
                if (_ConstSistema.USAR_CLAVES_DE_PRODUCCION) {
                    cuenta.Key = "YOUR_FEDEX_KEY";
                    cuenta.Password = "YOUR_FEDEX_PASSWORD";
                    cuenta.Accountnumber = "YOUR_FEDEX_ACCOUNT_NUMBER";
                    cuenta.Meternumber = "YOUR_FEDEX_METER_NUMBER";
                    
                } else {
                    cuenta.Key = "YOUR_FEDEX_TEST_KEY";
                    cuenta.Password = "YOUR_FEDEX_TEST_PASSWORD";
                    cuenta.Accountnumber = "YOUR_FEDEX_TEST_ACCOUNT_NUMBER";
                    cuenta.Meternumber = "YOUR_FEDEX_TEST_METER_NUMBER";
                }
                
            } else if(FedExInternalAccountType.ZalneVel171Rest == tipoDeCuenta) {
                
                // The two Rest branches fill different fields from the others: client id and
                // secret, a separate pair for tracking, and Endpoint read from application
                // settings (FedexRest_Url or FedexRestTest_Url). They do not set Key, Password or
                // Meternumber.
                if (_ConstSistema.USAR_CLAVES_DE_PRODUCCION) {
                    cuenta.Accountnumber = "YOUR_FEDEX_ACCOUNT_NUMBER";
                    cuenta.ClientId = "YOUR_FEDEX_CLIENT_ID";
                    cuenta.ClientSecret = "YOUR_FEDEX_CLIENT_SECRET";
                    cuenta.ClientIdForTracking = "YOUR_FEDEX_TRACKING_CLIENT_ID";
                    cuenta.ClientSecretForTracking = "YOUR_FEDEX_TRACKING_CLIENT_SECRET";
                    cuenta.Endpoint = Properties.Settings.Default.FedexRest_Url;
                    
                } else {
                    cuenta.Accountnumber = "YOUR_FEDEX_TEST_ACCOUNT_NUMBER";
                    cuenta.ClientId = "YOUR_FEDEX_TEST_CLIENT_ID";
                    cuenta.ClientSecret = "YOUR_FEDEX_TEST_CLIENT_SECRET";
                    cuenta.ClientIdForTracking = "YOUR_FEDEX_TEST_TRACKING_CLIENT_ID";
                    cuenta.ClientSecretForTracking = "YOUR_FEDEX_TEST_TRACKING_CLIENT_SECRET";
                    cuenta.Endpoint = Properties.Settings.Default.FedexRestTest_Url;
                }
                
            } else if(FedExInternalAccountType.ZalneVel250 == tipoDeCuenta) {
                
                if (_ConstSistema.USAR_CLAVES_DE_PRODUCCION) {
                    cuenta.Key = "YOUR_FEDEX_KEY";
                    cuenta.Password = "YOUR_FEDEX_PASSWORD";
                    cuenta.Accountnumber = "YOUR_FEDEX_ACCOUNT_NUMBER";
                    cuenta.Meternumber = "YOUR_FEDEX_METER_NUMBER";
                    
                } else {
                    cuenta.Key = "YOUR_FEDEX_TEST_KEY";
                    cuenta.Password = "YOUR_FEDEX_TEST_PASSWORD";
                    cuenta.Accountnumber = "YOUR_FEDEX_TEST_ACCOUNT_NUMBER";
                    cuenta.Meternumber = "YOUR_FEDEX_TEST_METER_NUMBER";
                }
                
            } else if(FedExInternalAccountType.FenbevelUsa408 == tipoDeCuenta) {
                
                if (_ConstSistema.USAR_CLAVES_DE_PRODUCCION) {
                    cuenta.Key = "YOUR_FEDEX_KEY";
                    cuenta.Password = "YOUR_FEDEX_PASSWORD";
                    cuenta.Accountnumber = "YOUR_FEDEX_ACCOUNT_NUMBER";
                    cuenta.Meternumber = "YOUR_FEDEX_METER_NUMBER";
                    
                } else {
                    cuenta.Key = "YOUR_FEDEX_TEST_KEY";
                    cuenta.Password = "YOUR_FEDEX_TEST_PASSWORD";
                    cuenta.Accountnumber = "YOUR_FEDEX_TEST_ACCOUNT_NUMBER";
                    cuenta.Meternumber = "YOUR_FEDEX_TEST_METER_NUMBER";
                }
                
            } else if(FedExInternalAccountType.FenbevelMexico597 == tipoDeCuenta) {
                
                if (_ConstSistema.USAR_CLAVES_DE_PRODUCCION) {
                    cuenta.Key = "YOUR_FEDEX_KEY";
                    cuenta.Password = "YOUR_FEDEX_PASSWORD";
                    cuenta.Accountnumber = "YOUR_FEDEX_ACCOUNT_NUMBER";
                    cuenta.Meternumber = "YOUR_FEDEX_METER_NUMBER";
                    
                } else {
                    cuenta.Key = "YOUR_FEDEX_TEST_KEY";
                    cuenta.Password = "YOUR_FEDEX_TEST_PASSWORD";
                    cuenta.Accountnumber = "YOUR_FEDEX_TEST_ACCOUNT_NUMBER";
                    cuenta.Meternumber = "YOUR_FEDEX_TEST_METER_NUMBER";
                }
                
            } else if(FedExInternalAccountType.FenbevelMexico597Rest == tipoDeCuenta) {
                
                if (_ConstSistema.USAR_CLAVES_DE_PRODUCCION) {
                    cuenta.Accountnumber = "YOUR_FEDEX_ACCOUNT_NUMBER";
                    cuenta.ClientId = "YOUR_FEDEX_CLIENT_ID";
                    cuenta.ClientSecret = "YOUR_FEDEX_CLIENT_SECRET";
                    cuenta.ClientIdForTracking = "YOUR_FEDEX_TRACKING_CLIENT_ID";
                    cuenta.ClientSecretForTracking = "YOUR_FEDEX_TRACKING_CLIENT_SECRET";
                    cuenta.Endpoint = Properties.Settings.Default.FedexRest_Url;
                    
                } else {
                    cuenta.Accountnumber = "YOUR_FEDEX_TEST_ACCOUNT_NUMBER";
                    cuenta.ClientId = "YOUR_FEDEX_TEST_CLIENT_ID";
                    cuenta.ClientSecret = "YOUR_FEDEX_TEST_CLIENT_SECRET";
                    cuenta.ClientIdForTracking = "YOUR_FEDEX_TEST_TRACKING_CLIENT_ID";
                    cuenta.ClientSecretForTracking = "YOUR_FEDEX_TEST_TRACKING_CLIENT_SECRET";
                    cuenta.Endpoint = Properties.Settings.Default.FedexRestTest_Url;
                }
            }


            return cuenta;
        }

        /// <summary>
        /// Obtener el código de moneda FedEx a partir del código ISO
        /// </summary>
        public static string GetFedExCurrencyFromISOCurrency(string isoCurrency) {
            // Only a null, blank or exact "MXN" value is rewritten. Any other code passes through
            // untouched and is case-sensitive, so "USD" stays "USD" and "mxn" is not mapped.
            string moneda;

            if (string.IsNullOrWhiteSpace(isoCurrency) || isoCurrency == "MXN") {
                moneda = "NMP";
            } else {
                moneda = isoCurrency;
            }

            return moneda;
        }

        /// <summary>
        /// GetRegionInfoByCode returns null for an unknown code, so reading DisplayName throws. The
        /// empty catch turns that into the empty-string result.
        /// </summary>
        public static string GetCountryNameByCountryCode(string countryCode) {
            string countryName = "";
            try {
                countryName = GetRegionInfoByCode(countryCode).DisplayName;
            } catch { }

            return countryName;
        }

        /// <summary>
        /// Extraer código de país de label. Ejemplo MÉXICO (MX) devuelve MX
        /// </summary>
        /// <param name="pais">MÉXICO (MX), UNITED STATES EMIRATES (AE), etc</param>
        public static string GetCountryCodeByCountryName(string pais) {
            // Takes the text between the first "(" and the first ")". For "MÉXICO (MX)" the "(" is
            // at index 7 and the ")" at index 10, so Substring(8, 10 - 7 - 1 = 2) gives "MX".
            if (string.IsNullOrWhiteSpace(pais)) {
                return string.Empty;
            }

            try {
                // With no parentheses, both IndexOf calls return -1 and the length becomes -1.
                // Substring then throws ArgumentOutOfRangeException, which sends control to the
                // catch. The same happens when ")" is missing or comes before "(".
                pais = pais.Substring(
                    pais.IndexOf("(") + 1,
                    pais.IndexOf(")") - pais.IndexOf("(") - 1);
            } catch {
                // RemoveSpecialCharacters keeps only ASCII letters and digits, so "México"
                // lower-cased becomes "mxico" with the accented letter dropped. That is why both
                // spellings are tested. Spaces are dropped too, and any name containing either
                // string maps to "MX".
                var temp = RemoveSpecialCharacters(pais.ToLower());

                // Any other name without parentheses is returned exactly as it was passed in.
                if(temp.Contains("mexico") || temp.Contains("mxico")) {
                    pais = "MX";
                }
            }

            return pais;
        }

        /// <summary>
        /// Turns a state or province name into its two-letter code. Keys are upper-case and
        /// unaccented, and the lookup is exact and case-sensitive, so "Jalisco" misses the table.
        /// Mexican and Canadian names share one table, which is why "BAJA CALIFORNIA" and "BRITISH
        /// COLUMBIA" both give "BC", and "NUEVO LEON" and "NEWFOUNDLAND" both give "NL". A null
        /// estado makes TryGetValue throw.
        /// </summary>
        public static string GetCodigoEstado(string codigoPostal, string estado, string pais) {
            Dictionary<string, string> catalogoEstados =
                new Dictionary<string, string>() {
                    { "AGUASCALIENTES", "AG"},
                    { "BAJA CALIFORNIA", "BC"},
                    { "BAJA CALIFORNIA NORTE", "BC"},
                    { "BAJA CALIFORNIA SUR", "BS"},
                    { "CAMPECHE", "CM"},
                    { "CHIAPAS", "CS"},
                    { "CHIHUAHUA", "CH"},
                    { "COAHUILA", "CO"},
                    { "COAHUILA DE ZARAGOZA", "CO"},
                    { "COLIMA", "CL"},
                    { "DISTRITO FEDERAL", "DF"},
                    { "CIUDAD DE MEXICO", "DF"},
                    { "DURANGO", "DG"},
                    { "GUANAJUATO", "GT"},
                    { "GUERRERO", "GR"},
                    { "HIDALGO", "HG"},
                    { "JALISCO", "JA"},
                    { "MEXICO", "MX"},
                    { "MICHOACAN DE OCAMPO", "MI"},
                    { "MICHOACAN", "MI"},
                    { "MORELOS", "MO"},
                    { "NAYARIT", "NA"},
                    { "NUEVO LEON", "NL"},
                    { "OAXACA", "OA"},
                    { "PUEBLA", "PU"},
                    { "QUERETARO", "QT"},
                    { "QUINTANA ROO", "QR"},
                    { "SAN LUIS POTOSI", "SL"},
                    { "SINALOA", "SI"},
                    { "SONORA", "SO"},
                    { "TABASCO", "TB"},
                    { "TAMAULIPAS", "TM"},
                    { "TLAXCALA", "TL"},
                    { "VERACRUZ DE IGNACIO DE LA LLAVE", "VE"},
                    { "VERACRUZ", "VE"},
                    { "YUCATAN", "YU"},
                    { "ZACATECAS", "ZA"},
                    { "ALBERTA", "AB" },
                    { "BRITISH COLUMBIA", "BC" },
                    { "MANITOBA", "MB" },
                    { "NEW BRUNSWICK", "NB" },
                    { "NEWFOUNDLAND", "NL" },
                    { "NORTHWEST TERRITORIES", "NT" },
                    { "NOVA SCOTIA", "NS" },
                    { "NUNAVUT", "NU" },
                    { "ONTARIO", "ON" },
                    { "PRINCE EDWARD ISLAND", "PE" },
                    { "QUEBEC", "QC" },
                    { "SASKATCHEWAN", "SK" },
                    { "YUKON", "YT" }
                };

            if (catalogoEstados.TryGetValue(estado, out string codigoEstado)) {
                estado = codigoEstado;
            } else {
                // On a table miss, the GeoNames service is queried by zip code and country. The
                // first match's StateCode is used, and the input name is returned unchanged when
                // nothing is found.
                var webService = new WSGeoNames();
                var lugares = webService.GetLugarByCPAndPais(codigoPostal, pais);

                if (lugares.Count > 0) {
                    estado = lugares[0].StateCode;
                }
            }

            return estado;
        }

        /// <summary>
        /// Only a pair where both countries equal the exact label "MÉXICO (MX)" is checked; any
        /// other pair returns false without a service call. Results are cached for the last zip
        /// pair only, so alternating between two routes queries the service each time.
        /// </summary>
        public static bool IsExtendedArea(Contact origen, Contact destino) {
            if(origen.Country != "MÉXICO (MX)" || 
                destino.Country != "MÉXICO (MX)") {
                return false;
            }

            // Reading the three fields under the lock means that a zip pair is never matched
            // against a result stored for a different pair.
            lock (CandadoCache) {
                if(origen.ZipCode == UltimoCodigoPostalOrigenRevisado &&
                    destino.ZipCode == UltimoCodigoPostalDestinoRevisado) {
                        return UltimoEsZonaExtendidaRevisado;
                }
            }

            // The service call runs outside the lock so that other cached lookups are not blocked
            // while it waits.
            WSFedExRate webService = new WSFedExRate();
            bool esZonaExtendida = webService.IsExtendedArea(origen, destino);

            // All three fields are replaced together under the lock, keeping the key and its
            // result consistent for the next reader.
            lock (CandadoCache) {
                UltimoCodigoPostalOrigenRevisado = origen.ZipCode;
                UltimoCodigoPostalDestinoRevisado = destino.ZipCode;
                UltimoEsZonaExtendidaRevisado = esZonaExtendida;
            }

            return esZonaExtendida;
        }

        public static PackagePublicRate GetUltimasTarifasMostradorPaquetesByIdCatServAndPeso(
            int idServicio, decimal peso) {
            // The key is compared with decimal equality, which compares numeric values, so a
            // weight of 1.0m hits an entry stored as 1.00m.
            lock (CandadoCache) {
                if( idServicio == UltimoIdServicioRevisado && 
                    peso == UltimoPesoRevisado) {
                    return UltimaTarifaMosPaqRevisada;
                }
            }

            // On a miss the rate comes from CtrlPackagePublicRate. The object is then cached and
            // the same instance is handed to every later caller with this key, so changing its
            // properties changes what those callers receive.
            PackagePublicRate tarifa = new CtrlPackagePublicRate().GetTarifasMostradorPaquetesByIdCatServAndPeso(idServicio, peso);

            lock (CandadoCache) {
                UltimoIdServicioRevisado = idServicio;
                UltimoPesoRevisado = peso;
                UltimaTarifaMosPaqRevisada = tarifa;
            }

            return tarifa;
        }

        public static PackageCarrierPurchaseRate GetUltimasTarifasPPByIdTMPAndIdProv(
            int idTarifasMostradorPaquetes, int carrierId) {
            // Same single-entry pattern, keyed by the counter-rate id and the carrier id. The
            // cached PackageCarrierPurchaseRate instance is shared in the same way.
            lock (CandadoCache) {
                if( idTarifasMostradorPaquetes == UltimoIdTarifasMostradorPaquetesRevisado &&
                    carrierId == UltimoIdProveedorRevisado) {
                    return UltimaTarifaProveedor;
                }
            }

            PackageCarrierPurchaseRate tarifa = new CtrlPackageCarrierPurchaseRate().GetTarifasPPByIdTMPAndIdProv(idTarifasMostradorPaquetes, carrierId);

            lock (CandadoCache) {
                UltimoIdTarifasMostradorPaquetesRevisado = idTarifasMostradorPaquetes;
                UltimoIdProveedorRevisado = carrierId;
                UltimaTarifaProveedor = tarifa;
            }

            return tarifa;
        }

        #region Conversiones

        /// <summary>
        /// Transformar centímetros a pulgadas, incrementando hasta el entero inmediato superior <para />
        /// Si mandamos 10 cm, esto se convierte a 4 in <para />
        /// Si mandamos 10.2 cm, esto se convierte a 5 in
        /// </summary>
        public static decimal ConvertFromCmToIn(decimal cm) {
            // Any fractional inch rounds up: 25.4 cm is exactly 10 in, while 25.5 cm is 10.039 and
            // becomes 11. A zero input gives 0.
            return Math.Ceiling(cm / 2.54M);
        }

        /// <summary>
        /// Transformar kilogramos a libras, incrementando hasta el entero inmediato superior
        /// Si mandamos 9.9 kg, esto se convierte a 22 lb
        /// Si mandamos 10 kg, esto se convierte a 23 lb
        /// </summary>
        public static decimal ConvertFromKgToLb(decimal kg) {
            // The factor is 2.205 and the product rounds up, so 0.5 kg gives 1.1025 and becomes 2
            // lb, while 0 kg stays 0.
            return Math.Ceiling(kg * 2.205M);
        }

        #endregion Conversiones

        #region SecurityUtility

        /// <summary>
        /// Produces a token that is the same on every call for the same shipment id. The id's
        /// decimal digits are joined with two fixed strings and hashed by CifradoDeString.GetMD5,
        /// and the hash then passes through RemoveSpecialCharacters. Any character outside ASCII
        /// letters, digits, '.' and '_' is therefore dropped from the token.
        /// </summary>
        public static string GenerateTokenFromShipmentId(long shipmentId) {
            return RemoveSpecialCharacters(CifradoDeString.GetMD5(
                shipmentId.ToString() + "YOUR_TOKEN_SALT" + "YOUR_TOKEN_SALT"));
        }

        #endregion SecurityUtility

        #region EnumUtility

        /// <summary>
        /// Finds an enum member by its text and returns the first match in field order. A member
        /// carrying a DescriptionAttribute matches only its description, and a member without one
        /// matches only its name; both comparisons are exact and case-sensitive. With the
        /// ESTADO_ENVIO example below, "Sin llegar a planta" returns PENDING_TO_ARRIVE, but
        /// "PENDING_TO_ARRIVE" throws ArgumentException. A non-enum T throws
        /// InvalidOperationException.
        /// </summary>
        public static T GetEnumValueFromDescription<T>(string description) {
            Type type = typeof(T);
            if (!type.IsEnum) throw new InvalidOperationException();
            foreach (var field in type.GetFields()) {
                var attribute = Attribute.GetCustomAttribute(field,
                    typeof(DescriptionAttribute)) as DescriptionAttribute;
                if (attribute != null) {
                    if (attribute.Description == description) {
                        return (T)field.GetValue(null);
                    }
                } else {
                    if (field.Name == description)
                        return (T)field.GetValue(null);
                }
            }
            throw new ArgumentException("GetEnumValueFromDescription not found.",
                "description");
        }

        /// <summary>
        /// Obtener descripción de enumerable. Ejemplo:
        /// [AttributeUsage(AttributeTargets.All)]
        /// public enum ESTADO_ENVIO {
        ///   [Description("Sin llegar a planta")]
        ///   PENDING_TO_ARRIVE = 1,
        ///
        /// enum.GetDescription() = "Sin llegar a planta"
        /// </summary>
        public static string GetEnumDescriptionFromValue(Enum value) {
            // value.ToString() gives the member name for a defined value. For an undefined number
            // or a combination of flags it gives text such as "5" or "A, B", which GetMember
            // cannot find, so the method returns null. A member without a DescriptionAttribute
            // also returns null, not its name, and a null value throws at GetType().
            var fieldInfo = value.GetType().GetMember( value.ToString()  ).FirstOrDefault();

            if (fieldInfo == null) {
                return null;
            }

            var attribute = fieldInfo.GetCustomAttribute<DescriptionAttribute>();

            return attribute?.Description;
        }

        #endregion EnumUtility

        #region StringUtility

        /// <summary>
        /// Keeps only ASCII digits, ASCII letters, '.' and '_'. For example "Ñuñoa-2" becomes
        /// "uoa2". A null string throws when the foreach starts.
        /// </summary>
        public static string RemoveSpecialCharacters(string str) {
            StringBuilder sb = new StringBuilder();
            foreach (char c in str) {
                if ((c >= '0' && c <= '9') ||
                    (c >= 'A' && c <= 'Z') ||
                    (c >= 'a' && c <= 'z') ||
                    c == '.' || c == '_') {
                    sb.Append(c);
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Obtener una región por código ISO. Ejemplo: NL, MX, US
        /// Si no es algo la excepción devuelve un null
        /// </summary>
        public static RegionInfo GetRegionInfoByCode(string code) {
            // RegionInfo accepts a two-letter region code or a culture name. The catch turns any
            // constructor exception, including one for null, into a null result, so callers must
            // check for null before reading properties.
            try {
                return new RegionInfo(code);
            } catch {
                return null;
            }
            
        }

        /// <summary>
        /// https://stackoverflow.com/a/249126
        /// Eliminar acentos de un texto que puede tener Ñ, janeiro and etc
        /// </summary>
        /// <param name="text">El texto que tiene algún acento</param>
        /// <returns>El texto sin acentos</returns>
        public static string QuitarAcentos(string text) {
            // A null input gives an empty string rather than null.
            if (text == null) {
                return "";
            }

            // FormD splits a letter such as "Á" into "A" plus a combining accent, so the filter
            // below can drop the accent. "TONALÁ" becomes "TONALA" and "Ñ" becomes "N".
            var normalizedString = text.Normalize(NormalizationForm.FormD);
            var stringBuilder = new StringBuilder();

            foreach (var c in normalizedString.Where(
                ch => CharUnicodeInfo.GetUnicodeCategory(ch)
                    != UnicodeCategory.NonSpacingMark)) {
                stringBuilder.Append(c);
            }

            // Recomposing with FormC puts any remaining combined sequences back into single
            // characters.
            return stringBuilder.ToString().Normalize(NormalizationForm.FormC);
        }

        /// <summary>
        /// https://stackoverflow.com/questions/14594685/remove-any-unprintable-characters-in-c-sharp-string
        /// Eliminar caracteres especiales, dejando los que pueden usarse para redactar algo
        /// Ñ también le sirve
        /// </summary>
        public static string GetOnlyLettersDigitsAndPunctuation(string text) {
            // char.IsLetterOrDigit accepts any Unicode letter, so accented letters and Ñ survive.
            // Punctuation such as '.', ',' and '-' is also kept, while spaces and symbols such as
            // '$' or '+' are removed: "Calle 5, Col. $" becomes "Calle5,Col.". A null text makes
            // Where throw ArgumentNullException.
            return new string(text
                .Where(c => char.IsLetterOrDigit(c) || char.IsPunctuation(c))
                .ToArray());
        }

        #endregion StringUtility

        #region DateUtility

        /// <summary>
        /// Obtener la fecha del servidor con la zona horaria y todo
        /// Ten cuidado ya que puede que la zona horaria del servidor no coincida
        /// con la del código que realiza la operación.
        /// </summary>
        /// <returns>Fecha del servidor con zona horaria</returns>
        public static DateTime GetServerDateTime() {
            // The value has Kind Local and carries no offset, so it cannot be converted back to
            // another zone's time without knowing the server's zone.
            return DateTime.Now;
        }

        /// <summary>
        /// Counts Monday-to-Friday dates from start through stop, both included, with no holiday
        /// handling. Full DateTime values are compared, so the time of day matters. Monday 00:00 to
        /// Friday 00:00 gives 5, but Monday 10:00 to Friday 09:00 gives 4 because the Friday step
        /// lands at 10:00, after stop. A start later than stop gives 0.
        /// </summary>
        public static int GetNumberOfWorkingDays(DateTime start, DateTime stop) {
            int days = 0;
            while (start <= stop) {
                if (start.DayOfWeek != DayOfWeek.Saturday &&
                    start.DayOfWeek != DayOfWeek.Sunday) {
                    days++;
                }

                // Stepping adds whole days to start, so every date that is tested keeps start's
                // time of day.
                start = start.AddDays(1);
            }

            return days;
        }

        /// <summary>
        /// Counting begins with the day after originalDate, and the result is the date on which the
        /// last weekday was counted, with the time of day preserved. Friday plus 1 skips Saturday
        /// and Sunday and returns Monday. A workDays of zero or less returns originalDate
        /// unchanged, even when it falls on a weekend.
        /// </summary>
        public static DateTime AddWorkdays(DateTime originalDate, int workDays) {
            DateTime tmp = originalDate;
            while (workDays > 0) {
                tmp = tmp.AddDays(1);

                // Verificar si es un día lunes a viernes https://stackoverflow.com/a/51472604
                if (tmp.DayOfWeek < DayOfWeek.Saturday &&
                    tmp.DayOfWeek > DayOfWeek.Sunday) {
                    workDays--;
                }
            }

            return tmp;
        }

        #endregion DateUtility

        #region Cálculos Optimize

        /// <summary>
        /// Determinar si el envío es metropolitano
        /// La idea es que Jalisco tiene algunos servicios exclusivos
        /// </summary>
        /// <param name="ciudadDestino">El nombre de la ciudad con o sin acentos es válido</param>
        /// <param name="estadoDestino">El nombre del estado</param>
        public static bool EsUnEnvioMetropolitano(string cpOrigen, string cpDestino, string ciudadDestino, string estadoDestino) {
            // The test depends on estadoDestino and ciudadDestino. The state must contain the
            // upper-case text "JALISCO", and the city, after accent removal, must contain one of
            // four upper-case names. Both checks are case-sensitive and use substring matching, so
            // "SAN PEDRO TLAQUEPAQUE" matches and "Guadalajara" does not. A null state or city
            // throws.
            bool esUnEnvioMetropolitano = false;

            if (estadoDestino.Contains("JALISCO")) {
                ciudadDestino = QuitarAcentos(ciudadDestino);
                // Running QuitarAcentos on both sides means that a city written "TONALÁ" or
                // "TONALA" matches alike.
                if (ciudadDestino.Contains(QuitarAcentos("GUADALAJARA")) ||
                        ciudadDestino.Contains(QuitarAcentos("ZAPOPAN")) ||
                        ciudadDestino.Contains(QuitarAcentos("TONALÁ")) ||
                        ciudadDestino.Contains(QuitarAcentos("TLAQUEPAQUE"))
                    ) {
                    esUnEnvioMetropolitano = true;
                }
            }

            return esUnEnvioMetropolitano;
        }

        /// <summary>
        /// Failures are swallowed and reported only as a null return; a null array, for example,
        /// throws at bytes.Length and gives null. Callers must therefore check for null before use.
        /// </summary>
        public static MemoryStream BytesToMemoryStream(byte[] bytes) {
            MemoryStream ms = null;

            try {
                ms = new MemoryStream(bytes, 0, bytes.Length);
            } catch { }

            return ms;
        }

        /// <summary>
        /// Copies from the stream's current position to its end in 16 KB chunks, stopping when Read
        /// returns 0. This works for non-seekable streams because neither Length nor Seek is used.
        /// The input stream is not disposed here, and a null input throws.
        /// </summary>
        public static byte[] ConvertStreamToBytes(Stream input) {
            byte[] buffer = new byte[16 * 1024];
            using (MemoryStream ms = new MemoryStream()) {
                int read;
                while ((read = input.Read(buffer, 0, buffer.Length)) > 0) {
                    ms.Write(buffer, 0, read);
                }
                return ms.ToArray();
            }
        }

        public static T GetEnumByString<T>(string value) {
            // The match ignores case, so "pending_to_arrive" parses. Enum.Parse also accepts
            // numeric text, giving that number even when no member has it, and it accepts
            // comma-separated names. An unknown name throws ArgumentException.
            return (T)System.Enum.Parse(typeof(T), value, true);
        }

        #endregion Cálculos Optimize

        #region Split

        /// <summary>
        /// Splits by text elements, not by chars, so a letter with a combining accent or a
        /// surrogate pair is never cut in half. A positive length chunks from the start and leaves
        /// the short piece last; a negative length chunks from the end and leaves it first. For
        /// "abcdefg", 3 gives ["abc","def","g"] and -3 gives ["a","bcd","efg"]. int.MinValue makes
        /// Math.Abs throw OverflowException.
        /// </summary>
        private string[] Split(string s, int length) {
            var tee = new StringInfo(s);
            var len = Math.Abs(length);

            // An empty string, a zero length, or a string no longer than the chunk size returns a
            // single-element array holding the whole string.
            if (tee.LengthInTextElements == 0 || len == 0 || tee.LengthInTextElements <= len) {
                return new string[] { tee.String };
            }

            // This is a ceiling division: 7 elements in chunks of 3 gives 7 / 3 = 2 plus 1 for the
            // remainder, so 3 slots.
            var result = new string[tee.LengthInTextElements % len == 0 ? tee.LengthInTextElements / len : tee.LengthInTextElements / len + 1];
            if (length > 0) {
                for (int i = 0, j = 0; i < tee.LengthInTextElements && j < result.Length; j++) {
                    // The last chunk takes only the elements that remain, so with i = 6 of 7 the
                    // length is 1.
                    result[j] = tee.SubstringByTextElements(i, tee.LengthInTextElements - i < len ? tee.LengthInTextElements - i : len);
                    i += len;
                }
            } else {
                for (int i = tee.LengthInTextElements - 1, j = result.Length - 1; i >= 0 && j >= 0; j--) {
                    // Walking backward, the start is i - len + 1. When fewer than len elements
                    // remain, it clamps to 0 and takes i + 1 elements, which yields "a" in the -3
                    // example.
                    result[j] = tee.SubstringByTextElements(i - len < 0 ? 0 : i - len + 1, i - len < 0 ? i + 1 : len);
                    i -= len;
                }
            }
            return result;
        }

        #endregion Split

        #region Mail

        /// <summary>
        /// Enviar un mail desde nuestro server, con la cuenta que corresponde al tipo de publicación del proyecto.
        /// </summary>
        /// <returns>Resultado de la operación, IsSuccessful indica si se envió</returns>
        public OperationResult SendEmail(List<string> lstTo, List<string> lstBcc,
                                string subject, string body, List<MimePart> attachments = null,
                                bool isBodyHtml = false) {
            // The sender account is chosen from _ConstSistema.PROJECT_PUBLISH_TYPE. For any other
            // publish type no send is attempted, and the OperationResult is returned exactly as
            // constructed.
            var oper = new OperationResult();
            if (_ConstSistema.PROJECT_PUBLISH_TYPE == _ConstSistema.ProjectPublishType.MIDEDOR_GROUP) {
                oper = SendMail("contacto@parcelservices.example", "YOUR_MAIL_PASSWORD",
                                lstTo, lstBcc, subject, body, attachments, isBodyHtml);

            } else if (_ConstSistema.PROJECT_PUBLISH_TYPE == _ConstSistema.ProjectPublishType.VALBELIX) {
                oper = SendMail("admin@quickshipping.example", "YOUR_MAIL_PASSWORD", lstTo, lstBcc, subject,
                                body, attachments, isBodyHtml);

            }

            return oper;
        }

        /// <summary>
        /// Builds a MimeKit message and sends it over SMTP, with the host, port and socket option
        /// taken from application settings. The From display name is the fixed label upper-cased.
        /// Any exception from connect, authenticate or send is caught: its message is stored in
        /// Message and IsSuccessful is set to false.
        /// </summary>
        private OperationResult SendMail(string fromAddress, string fromPassword,
                                        List<string> lstTo, List<string> lstBcc,
                                        string subject, string body,
                                        List<MimePart> attachments, bool isBodyHtml) {
            OperationResult oper = new OperationResult();
            MimeMessage message = new MimeMessage();
            message.From.Add(new MailboxAddress("Parcel Services".ToUpper(), fromAddress));

            if (lstTo != null) {
                foreach (string to in lstTo) {
                    // Blank entries are skipped, and an address whose MailboxAddress construction
                    // throws is dropped silently, so the message may reach fewer recipients than
                    // were listed.
                    if (!string.IsNullOrWhiteSpace(to)) {
                        try {
                            message.To.Add(new MailboxAddress("", to));
                        } catch { }
                    }
                }
            }

            if (lstBcc != null) {
                foreach (string to in lstBcc) {
                    if (!string.IsNullOrWhiteSpace(to)) {
                        try {
                            message.Bcc.Add(new MailboxAddress("", to));
                        } catch { }
                    }
                }
            }

            message.Subject = subject;

            // The flag decides whether the body part goes out as text/html or as text/plain.
            var txtBody = new TextPart(isBodyHtml ? "html" : "plain") { Text = body };

            // Si no hay ningún archivo anexo
            if (attachments == null || attachments.Count == 0) {
                message.Body = txtBody;
            } else {

                // A multipart/mixed body lists the text part first and then the attachments in
                // list order. Each attachment's content stream is read during Send, so it must
                // still be open when this method runs.
                var multipart = new Multipart("mixed");
                multipart.Add(txtBody);

                foreach (MimePart item in attachments) {
                    multipart.Add(item);
                }

                message.Body = multipart;
            }

            try {
                using (var client = new SmtpClient()) {
                    // The socket option is parsed by name from a settings string with a
                    // case-sensitive Enum.Parse. An unrecognized value throws inside the try and
                    // is reported through oper.Message rather than escaping.
                    client.Connect(Properties.Settings.Default.Smtp_Host, Properties.Settings.Default.Smtp_Port, (MailKit.Security.SecureSocketOptions)Enum.Parse(typeof(MailKit.Security.SecureSocketOptions), Properties.Settings.Default.Smtp_SecureSocketOptions));

                    client.Authenticate(fromAddress, fromPassword);
                    client.Send(message);
                    client.Disconnect(true);

                    // IsSuccessful becomes true only after Send and Disconnect both return without
                    // throwing.
                    oper.IsSuccessful = true;
                }
            } catch (Exception ex) {
                oper.Message = ex.Message;
                oper.IsSuccessful = false;
            }

            return oper;
        }

        /// <summary>
        /// Fills the spreadsheet template with pickup, sender, recipient and package data and
        /// returns it as a single-item attachment list. When the template file does not exist, the
        /// method returns null rather than an empty list, and callers such as SendEmail treat that
        /// as having no attachments. An empty package list throws at First or Min.
        /// </summary>
        public List<MimePart> CreateObritorPickupOrderFile(Pickup pickup, Shipment shipment, MemoryStream memoryStream) {
            List<MimePart> lstAttachments = null;
            // EPPlus 4.5.3.3 (LGPL) has no LicenseContext (an EPPlus 5+ API): line kept as a comment.
            // ExcelPackage.LicenseContext = LicenseContext.Commercial;

            // Formato recolección
            string nombreArchivo = "FORMATO_RECOLECCION.xlsx";
            // Directory.GetCurrentDirectory depends on the process working directory, so the
            // template is found only when the process starts from the folder that holds Resources.
            string pathArchivo = Path.Combine(Directory.GetCurrentDirectory(), "Resources", "Files", nombreArchivo);

            var sender = shipment.Sender;
            var recipient = shipment.Recipient;
            var packages = shipment.Packages;
            
            // The template is read into memory so that ExcelPackage edits a copy and the file on
            // disk is never changed.
            if (File.Exists(pathArchivo)) {
                byte[] fileBytes = File.ReadAllBytes(pathArchivo);

                // Agregar archivo
                using (var ms = new MemoryStream(fileBytes)) {
                    using (ExcelPackage excelFile = new ExcelPackage(ms)) {
                        ExcelWorksheet sheet = excelFile.Workbook.Worksheets[1]; // EPPlus 4.x: worksheets are 1-based (5+ is 0-based)

                        void SetCellValue(string cell, object value) {
                            sheet.Cells[cell].Value = value;
                        }

                        // Header 
                        SetCellValue("A6", string.Format("{0:dd/MM/yyyy}", pickup.PickupDate));
                        SetCellValue("A9", sender.Company);
                        SetCellValue("A11", sender.ContactName);
                        SetCellValue("E11", pickup.StartTime);
                        SetCellValue("F11", pickup.EndTime);
                        SetCellValue("A13", sender.StreetLine1);
                        SetCellValue("A16", sender.StreetLine2);
                        SetCellValue("E16", sender.ZipCode);
                        SetCellValue("A20", sender.City);
                        SetCellValue("E20", sender.State);
                        SetCellValue("A22", sender.ContactName);
                        SetCellValue("C22", sender.Phone1 + " " + sender.Ext1);

                        // Recipient
                        SetCellValue("B24", recipient.Company);
                        SetCellValue("A29", recipient.ContactName);
                        SetCellValue("A31", recipient.StreetLine1);
                        SetCellValue("A33", recipient.StreetLine2);
                        SetCellValue("E33", recipient.ZipCode);
                        SetCellValue("A35", recipient.City);
                        SetCellValue("E35", recipient.State);
                        SetCellValue("A37", recipient.ContactName);
                        SetCellValue("D37", recipient.Phone1 + " " + recipient.Ext1);

                        // Paquetería
                        SetCellValue("I9", packages.Count());
                        SetCellValue("I11", packages.First().Content);
                        SetCellValue("J13", packages.Min(p => p.Weight));

                        // Dividing by 100 puts the dimensions in the meters unit that the email
                        // body labels with "M".
                        SetCellValue("K13", packages.Min(p => p.Length / 100));
                        SetCellValue("L13", packages.Min(p => p.Width / 100));
                        SetCellValue("M13", packages.Min(p => p.Height / 100));

                        // This stream is deliberately not wrapped in a using block: MimeContent
                        // reads it later, when the message is sent. Resetting Position to 0 makes
                        // that read start at the beginning of the saved workbook.
                        memoryStream = new MemoryStream();
                        excelFile.SaveAs(memoryStream);
                        memoryStream.Position = 0;

                        lstAttachments = new List<MimePart>();

                        // The MIME type is the standard one for .xlsx files. Base64 transfer
                        // encoding keeps the binary workbook intact over SMTP.
                        var attachment = new MimePart("application", "vnd.openxmlformats-officedocument.spreadsheetml.sheet") {
                            Content = new MimeContent(memoryStream, ContentEncoding.Default),
                            ContentDisposition = new MimeKit.ContentDisposition
                            (MimeKit.ContentDisposition.Attachment),
                            ContentTransferEncoding = ContentEncoding.Base64,
                            FileName = nombreArchivo
                        };

                        lstAttachments.Add(attachment);
                    }
                }
            }

            return lstAttachments;
        }

        /// <summary>
        /// Produces the HTML pickup-request body with a fixed billing block at the end.
        /// Placeholders 7, 8 and 9 receive width, height and length in that order, each being the
        /// smallest value across packages divided by 100. The content comes from the first package,
        /// so an empty package list throws here as it does in the spreadsheet method.
        /// </summary>
        public string GetObritorEmailBody(Pickup pickup, Shipment shipment) {
            var sender = shipment.Sender;
            var recipient = shipment.Recipient;
            var packages = shipment.Packages;

            string body = string.Format(
                @"Buenas tardes:<br><br>
                    Reciba un cordial saludo.<br>
                    Solicito por favor la siguiente orden de recolección:<br><br>

                    <b>FECHA Y HORA DE RECOLECCIÓN:</b><br>
                    Fecha: {0:dd/MM/yyyy}<br>
                    Hora inicio: {1}<br>
                    Hora fin: {2}<br><br>
                                    
                    <b>ORIGEN:</b><br>{3}
                                    
                    <b>DESTINO:</b><br>{4}
                                    
                    <b>PAQUETE(S):</b><br>
                    Cantidad: {5}<br>
                    Peso: {6} KG<br>
                    Medidas: {7} x {8} x {9} M<br>
                    Contenido: {10}<br><br>
                                    
                    <b>FACTURAR A:</b><br>
                    Razón social: TRANSPORTES DEMO SA DE CV<br>
                    RFC: XAXX010101000<br>
                    Forma de pago: CRÉDITO<br>",
                pickup.PickupDate, pickup.StartTime, pickup.EndTime,
                GetContactHtml(sender), GetContactHtml(recipient), packages.Count(),
                packages.Min(p => p.Weight), packages.Min(p => p.Width / 100), packages.Min(p => p.Height / 100), packages.Min(p => p.Length / 100),
                packages.First().Content);


            return body;
        }

        /// <summary>
        /// The dynamic parameter lets the sender and the recipient, whatever their types, share one
        /// formatter. Members are bound at runtime, so an object lacking one of these properties
        /// throws RuntimeBinderException, and null property values render as empty text. The
        /// closing double break separates this block from the next bold heading in the body.
        /// </summary>
        internal static string GetContactHtml(dynamic person) {
            return $"Nombre: {person.ContactName}<br>" +
                    $"Compañía: {person.Company}<br>" +
                    $"Calle y número: {person.StreetLine1}<br>" +
                    $"Colonia: {person.StreetLine2}<br>" +
                    $"Código postal: {person.ZipCode}<br>" +
                    $"Ciudad: {person.City}<br>" +
                    $"Estado: {person.State}<br>" +
                    $"País: {person.Country}<br>" +
                    $"Teléfono: {person.Phone1} {person.Ext1}<br><br>";
        }

        /// <summary>
        /// A new list is built on each call, so a caller can add or remove addresses without
        /// affecting later calls.
        /// </summary>
        public List<string> GetObritorToList() =>
            new List<string> { "recolecciones@carrier.example",
                                "reportes@shipping-reports.example",
                                "contacto1@mail.example",
                                "contacto2@mail.example"};

        #endregion Mail
    }
}
