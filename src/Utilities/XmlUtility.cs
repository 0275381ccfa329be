/*
 * Converts between objects and XML strings with XmlSerializer, returning null or an empty string
 * instead of throwing when conversion fails. Serialized output is passed through
 * GlobalUtility.QuitarAcentos before it is returned.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace DrariLix.Utilities
{
    public class XmlUtility
    {
        /// <summary>
        /// Malformed input or a type XmlSerializer cannot handle yields null, because the catch
        /// leaves t at default(T).
        /// </summary>
        public static T ConvertXmlToObject<T>(string input) where T : class
        {
            var t = default(T);

            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(T));

                using (StringReader reader = new StringReader(input))
                {
                    t = (T)serializer.Deserialize(reader);
                }
            }
            catch (Exception)
            {
            }

            return t;
        }

        public static string ConvertObjectToXml<T>(T objectToSerialize)
        {
            var xml = "";

            try
            {
                // Uses the runtime type rather than T, so a derived instance serializes with its
                // own members; a null argument throws here and the method returns "".
                XmlSerializer serializer = new XmlSerializer(objectToSerialize.GetType());

                using (StringWriter writer = new StringWriter())
                {
                    serializer.Serialize(writer, objectToSerialize);
                    return GlobalUtility.QuitarAcentos(writer.ToString());
                }
            }
            catch (Exception)
            {
            }

            return xml;
        }
    }
}
