/*
 * Builds the JSON body for the EY broker's shipment call: the request holds the carrier choice,
 * one Shipment with its list of Parcel items, and an origin and a destination address. The
 * constructor creates only the shipment and its empty parcel list, so callers add parcels and
 * assign both addresses before serialising. Direction and Parcel have no parameterless
 * constructor, so every field is passed positionally when they are built.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace DrariLix.Models.EnviaYa
{
    /// <summary>
    /// Body of the EY broker's "shipments" call. It is written with DataContractJsonSerializer,
    /// so the member names are the JSON names.
    /// </summary>
    [DataContract]
    public class EYCrearEnvioRequest
    {
        /// <summary>
        /// Members left null are still written, as JSON null, because no DataMember here turns off
        /// EmitDefaultValue.
        /// </summary>
        [DataMember]
        public string api_key { get; set; }
        [DataMember]
        public string carrier { get; set; }
        [DataMember]
        public string carrier_service_code { get; set; }
        /// <summary>
        /// Inside this namespace, Shipment resolves to the nested EnviaYa.Shipment below, not to
        /// the Shipment model of DrariLix.Models.
        /// </summary>
        [DataMember]
        public Shipment shipment { get; set; }
        /// <summary>
        /// Null until the caller assigns it; the constructor sets neither address.
        /// </summary>
        [DataMember]
        public OriginDirection origin_direction { get; set; }
        [DataMember]
        public DestinationDirection destination_direction { get; set; }

        /// <summary>
        /// Only shipment is created, so shipment.parcels can be appended to at once.
        /// </summary>
        public EYCrearEnvioRequest()
        {
            shipment = new Shipment();
        }
    }

    [DataContract]
    public class Shipment
    {
        /// <summary>
        /// Carrier and service code exist both here and on the request itself; each pair is written
        /// when set.
        /// </summary>
        [DataMember]
        public string carrier { get; set; }
        [DataMember]
        public string carrier_service_code { get; set; }
        [DataMember]
        public string content { get; set; }
        [DataMember]
        public string shipment_date { get; set; }
        [DataMember]
        public string enviaya_service_code { get; set; }
        [DataMember]
        public string label_format { get; set; }
        [DataMember]
        public string shipment_type { get; set; }
        /// <summary>
        /// The only numeric member of the request, so it goes out as a JSON number, while every
        /// other value goes out as a string.
        /// </summary>
        [DataMember]
        public double insured_value { get; set; }
        [DataMember]
        public string insured_value_currency { get; set; }
        /// <summary>
        /// One entry per parcel group; each Parcel carries its own quantity.
        /// </summary>
        [DataMember]
        public List<Parcel> parcels { get; set; }

        public Shipment()
        {
            parcels = new List<Parcel>();
        }
    }

    /// <summary>
    /// An address of the request: contact, company, country code, ZIP, street lines, city, phone
    /// and state code.
    /// </summary>
    [DataContract]
    public class Direction
    {
        [DataMember]
        public string full_name { get; set; }
        [DataMember]
        public string company { get; set; }
        [DataMember]
        public string country_code { get; set; }
        [DataMember]
        public string postal_code { get; set; }
        [DataMember]
        public string direction_1 { get; set; }
        [DataMember]
        public string direction_2 { get; set; }
        [DataMember]
        public string city { get; set; }
        [DataMember]
        public string phone { get; set; }
        [DataMember]
        public string state_code { get; set; }

        /// <summary>
        /// Arguments are copied in this exact order, so swapping two strings, such as postal_code
        /// and city, compiles but puts the values in the wrong JSON fields.
        /// </summary>
        public Direction(string full_name, string company, string country_code, string postal_code, string direction_1, string direction_2, string city, string phone, string state_code)
        {
            this.full_name = full_name;
            this.company = company;
            this.country_code = country_code;
            this.postal_code = postal_code;
            this.direction_1 = direction_1;
            this.direction_2 = direction_2;
            this.city = city;
            this.phone = phone;
            this.state_code = state_code;
        }
    }

    /// <summary>
    /// Adds no members, so it is written with the same nine fields as Direction; the DataContract
    /// mark is needed because its base is a data contract.
    /// </summary>
    [DataContract]
    public class OriginDirection : Direction
    {
        public OriginDirection(string full_name, string company, string country_code, string postal_code, string direction_1, string direction_2, string city, string phone, string state_code)
            : base(full_name, company, country_code, postal_code, direction_1, direction_2, city, phone, state_code)
        {
        }
    }

    [DataContract]
    public class DestinationDirection : Direction
    {
        public DestinationDirection(string full_name, string company, string country_code, string postal_code, string direction_1, string direction_2, string city, string phone, string state_code)
            : base(full_name, company, country_code, postal_code, direction_1, direction_2, city, phone, state_code)
        {
        }
    }

    /// <summary>
    /// One parcel: quantity, weight and its unit, dimensions and their unit, all as text.
    /// </summary>
    [DataContract]
    public class Parcel
    {
        [DataMember]
        public string quantity { get; set; }
        [DataMember]
        public string weight { get; set; }
        [DataMember]
        public string weight_unit { get; set; }
        [DataMember]
        public string length { get; set; }
        [DataMember]
        public string height { get; set; }
        [DataMember]
        public string width { get; set; }
        [DataMember]
        public string dimension_unit { get; set; }

        /// <summary>
        /// Every value is text, so numbers such as a weight of 2.5 are sent as "2.5", in the units
        /// named by weight_unit and dimension_unit.
        /// </summary>
        public Parcel(string quantity, string weight, string weight_unit, string length, string height, string width, string dimension_unit)
        {
            this.quantity = quantity;
            this.weight = weight;
            this.weight_unit = weight_unit;
            this.length = length;
            this.height = height;
            this.width = width;
            this.dimension_unit = dimension_unit;
        }
    }
}
