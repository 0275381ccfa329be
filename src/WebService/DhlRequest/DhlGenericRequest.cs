/*
 * Sends a carrier request document over HTTP and turns the XML reply into an object. PostXml takes
 * XML text from one of the request classes and picks a rewrite branch by the reply type T. It
 * patches the root tag, namespace declarations and schemaVersion with plain string replacements,
 * then posts the UTF-8 bytes to one of two configured URLs. The reply is parsed through
 * XmlUtility, either as an ErrorResponse or as T, and the two are returned together as one pair.
 */
using DrariLix.Utilities;
using DrariLix.WebService.Dhl.DhlResponse;
using DrariLix.WebService.DhlError;
using DrariLix.WebService.DhlResponse;
using DrariLix.WebService.DhlTrackingResponse;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;

namespace DrariLix.WebService.DhlRequest
{
    public class DhlGenericRequest
    {


        /// <summary>
        /// Sends the serialized request XML to the carrier and returns the carrier error as the key
        /// and the parsed reply as the value. T picks both the rewriting rules and the reply type.
        /// Exceptions are passed on to the caller. On a status other than OK, the key stays null and
        /// the value stays a fresh T. A quote reply without at least one quoted shipment and one additional-currency
        /// entry comes back as default(T).
        /// </summary>
        public KeyValuePair<ErrorResponse, T> PostXml<T>(string xml, bool urlWithUtf16 = true) where T : new()
        {
            // The fresh T does two jobs: its runtime type selects the rewrite and parse branches,
            // and it is the value returned when no reply is parsed into it.
            T response = new T();
            ErrorResponse error = null;
            try
            {
                //substitution
                xml = xml.Replace("utf-16", "UTF-8");
                // An unset ShipmentRequest schemaVersion serializes as schemaVersion="0", and this
                // line turns it into 10.0 in every branch. The line before relabels a utf-16
                // encoding declaration as UTF-8 so that it matches the Encoding.UTF8 bytes sent
                // below.
                xml = xml.Replace("schemaVersion=\"0\"", "schemaVersion=\"10.0\"");
                if (response.GetType() == typeof(ShipmentResponse))
                {
                    // This is a plain text replace, so it renames both the start and end tags of
                    // the root, along with any other occurrence of the word.
                    xml = xml.Replace("ShipmentRequest", "req:ShipmentRequest");
                    // Moves the carrier namespace from the default to the req prefix used by the
                    // renamed root. The schemaLocation it adds needs an xmlns:xsi declaration in
                    // the input.
                    xml = xml.Replace("xmlns=\"http://www.dhl.com\"", "xmlns:req=\"http://www.dhl.com\" xsi:schemaLocation=\"http://www.dhl.com ship-val-global-req.xsd\"");
                }
                else if (response.GetType() == typeof(DCTResponse))
                {
                    xml = xml.Replace("DCTRequest", "p:DCTRequest");
                    // These two lines wrap everything from the <Request> start tag to the
                    // </Dutiable> end tag in a GetQuote element, which DCTRequest has no property
                    // for. This only works if Request is first and Dutiable last in DCTRequest's
                    // property order.
                    xml = xml.Replace("<Request>", "<GetQuote>\n<Request>");
                    xml = xml.Replace("</Dutiable>", "</Dutiable>\n</GetQuote>");
                    xml = xml.Replace("xmlns=\"http://www.dhl.com\"", "xmlns:p=\"http://www.dhl.com\" xmlns:p1=\"http://www.dhl.com/datatypes\" xmlns:p2=\"http://www.dhl.com/DCTRequestdatatypes\" xsi:schemaLocation=\"http://www.dhl.com DCT-req.xsd \"");
                }
                else if (response.GetType() == typeof(TrackingResponse))
                {
                    xml = xml.Replace("KnownTrackingRequest", "req:KnownTrackingRequest");
                    xml = xml.Replace("xmlns=\"http://www.dhl.com\"", "xmlns:req=\"http://www.dhl.com\" ");
                    // Once the root no longer declares a default namespace, the xmlns="" markers
                    // on unqualified children are removed.
                    xml = xml.Replace("xmlns=\"\"", "");
                    xml = xml.Replace("xmlns:xsi", "xsi:schemaLocation=\"http://www.dhl.com TrackingRequestKnown.xsd \" xmlns:xsi");
                }
                else if (response.GetType() == typeof(BookPUResponse))
                {
                    xml = xml.Replace("BookPURequest", "req:BookPURequest");
                    xml = xml.Replace("xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"", "xmlns:req=\"http://www.dhl.com\" ");
                    xml = xml.Replace("xmlns=\"\"", "");
                    xml = xml.Replace("xmlns:xsi", "xsi:schemaLocation=\"http://www.dhl.com book-pickup-global-req.xsd \" xmlns:xsi");
                    // Runs after the shared rewrite, so an unset version goes from 0 to 10.0 to
                    // 1.0. A version already set to 10.0 also ends up as 1.0.
                    xml = xml.Replace("schemaVersion=\"10.0\"", "schemaVersion=\"1.0\"");
                }

                byte[] buffer = Encoding.UTF8.GetBytes(xml);
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(urlWithUtf16 ? Properties.Settings.Default.DhlXmlUtf16_Url : Properties.Settings.Default.DhlXml_Url);
                req.Method = "POST";
                // ContentLength is the UTF-8 byte count, not xml.Length. A non-ASCII character
                // takes more than one byte; for example, "é" is 2 bytes.
                req.ContentLength = buffer.Length;
                req.ContentType = "text/xml";
                using (Stream stream = req.GetRequestStream())
                {
                    stream.Write(buffer, 0, buffer.Length);
                }
                // HttpWebRequest.GetResponse throws WebException for error statuses such as 404 or
                // 500, so those reach the caller through the rethrow rather than through the
                // branch below.
                HttpWebResponse webResponse = (HttpWebResponse)req.GetResponse();
                if (webResponse.StatusCode != HttpStatusCode.OK)
                {
                    string message = String.Format("POST failed. Received HTTP {0}", webResponse.StatusCode);
                }
                else
                {
                    String webXmlResponse = "";
                    using (StreamReader responseStreamReader = new StreamReader(webResponse.GetResponseStream()))
                    {
                        webXmlResponse = responseStreamReader.ReadToEnd();
                    }
                    // A substring test on the whole reply: any reply text containing ErrorResponse
                    // is parsed as the error type, and the value then stays the fresh T.
                    if (webXmlResponse.Contains("ErrorResponse"))
                    {
                        error = XmlUtility.ConvertXmlToObject<ErrorResponse>(webXmlResponse);
                    }
                    else if (response.GetType() == typeof(ShipmentResponse))
                    {
                        // The parsed object's type already equals T, so Convert.ChangeType hands
                        // back the same object rather than converting it.
                        response = (T)Convert.ChangeType(XmlUtility.ConvertXmlToObject<ShipmentResponse>(webXmlResponse), typeof(T));
                    }
                    else if (response.GetType() == typeof(TrackingResponse))
                    {
                        response = (T)Convert.ChangeType(XmlUtility.ConvertXmlToObject<TrackingResponse>(webXmlResponse), typeof(T));
                    }
                    else if (response.GetType() == typeof(BookPUResponse))
                    {
                        // Strips the res prefix from the reply's root start and end tags so that
                        // the deserializer sees the unprefixed name.
                        webXmlResponse = webXmlResponse.Replace("res:BookPUResponse", "BookPUResponse");
                        response = (T)Convert.ChangeType(XmlUtility.ConvertXmlToObject<BookPUResponse>(webXmlResponse), typeof(T));
                    }
                    else if (response.GetType() == typeof(DCTResponse))
                    {
                        DCTResponse responseDCT = XmlUtility.ConvertXmlToObject<DCTResponse>(webXmlResponse);
                        if (responseDCT != null && responseDCT.GetQuoteResponse != null && responseDCT.GetQuoteResponse.BkgDetails != null &&
                            responseDCT.GetQuoteResponse.BkgDetails.QtdShp != null && responseDCT.GetQuoteResponse.BkgDetails.QtdShp.Length > 0 &&
                            responseDCT.GetQuoteResponse.BkgDetails.QtdShp[0].QtdSInAdCur != null && responseDCT.GetQuoteResponse.BkgDetails.QtdShp[0].QtdSInAdCur.Length > 0)
                        {
                            response = (T)Convert.ChangeType(responseDCT, typeof(T));
                        }
                        else
                        {
                            // For a reference type T this is null, so callers must check the value
                            // before using it.
                            response = default(T);
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            return new KeyValuePair<ErrorResponse, T>(error, response);
        }
    }
}
