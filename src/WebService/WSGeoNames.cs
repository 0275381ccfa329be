/*
 * Looks up the places of a postal code on the GeoNames service and turns each one into an Address.
 * The postal code, country and a fixed username go as query parameters to a GET of
 * postalCodeLookupJSON on the base URL from settings. The reply is read into
 * GeoNamesPostalCodeResponse, and each of its GeoNamesPostalCode items becomes one Address. Any
 * failure ends in an empty list, or in the places read so far.
 */
using DrariLix.Models;
using DrariLix.Properties;
using System;
using System.Collections.Generic;

namespace DrariLix.WebService
{
    /// <summary>
    /// Postal-code lookup on the GeoNames web service (postalCodeLookupJSON).
    /// </summary>
    public class WSGeoNames
    {
        /// <summary>
        /// Sent unchanged, without escaping, as the username parameter of every lookup.
        /// </summary>
        private const string GEONAMES_USERNAME = "YOUR_GEONAMES_USERNAME";

        /// <summary>
        /// Places of a postal code in a country (ISO-2 code, e.g. "MX"). Each place becomes an
        /// Address: StreetLine2 = place (colonia), City and County = municipality, State and
        /// StateCode = first-level division, CountryCode = country. A failed lookup returns an
        /// empty list.
        /// </summary>
        public List<Address> GetLugarByCPAndPais(string zip, string countryCode)
        {
            List<Address> lugares = new List<Address>();
            // Blank input returns the empty list without sending a request.
            if (string.IsNullOrWhiteSpace(zip) || string.IsNullOrWhiteSpace(countryCode))
                return lugares;

            try
            {
                // Values are trimmed and then escaped, so " 64000 " is sent as "64000".
                Dictionary<string, string> parameters = new Dictionary<string, string>()
                {
                    { "postalcode", Uri.EscapeDataString(zip.Trim()) },
                    { "country", Uri.EscapeDataString(countryCode.Trim()) },
                    { "username", GEONAMES_USERNAME }
                };

                WSRest ws = new WSRest();
                var result = ws.GET<GeoNamesPostalCodeResponse>(Settings.Default.GeoNames_Url, "postalCodeLookupJSON", parameters, false, string.Empty, string.Empty);

                // A successful reply without postalcodes, such as a status error body, leaves the
                // list empty.
                if (result.Key.IsSuccessful && result.Value?.postalcodes != null)
                {
                    foreach (GeoNamesPostalCode lugar in result.Value.postalcodes)
                    {
                        // The constructor's arguments are positional, so reordering them moves
                        // values between Address fields. adminName2 fills two slots in a row.
                        lugares.Add(new Address(
                            string.Empty,
                            lugar.placeName,
                            lugar.postalcode,
                            lugar.adminName2,
                            lugar.adminName2,
                            lugar.adminName1,
                            string.Empty,
                            lugar.adminCode1,
                            lugar.countryCode));
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is swallowed. Places added before it stay in the returned list.
                Console.WriteLine(ex.Message);
            }

            return lugares;
        }
    }

    /// <summary>
    /// Reply of postalCodeLookupJSON.
    /// </summary>
    public class GeoNamesPostalCodeResponse
    {
        /// <summary>
        /// Null when the reply has no postalcodes key, which is checked before the loop.
        /// </summary>
        public List<GeoNamesPostalCode> postalcodes { get; set; }
    }

    public class GeoNamesPostalCode
    {
        public string postalcode { get; set; }
        public string placeName { get; set; }
        public string countryCode { get; set; }
        public string adminCode1 { get; set; }
        public string adminName1 { get; set; }
        public string adminCode2 { get; set; }
        public string adminName2 { get; set; }
        public double lat { get; set; }
        public double lng { get; set; }
    }
}
