/*
 * Classes that the JSON body of a FedEx create-shipment reply is read into. A successful reply
 * holds output, whose transactionShipments each carry a master tracking number, one PieceResponse
 * per piece with its tracking number and label files, and a CompletedShipmentDetail with package
 * and shipment ratings. Alerts travel beside them in output.
 */
using System.Collections.Generic;

namespace DrariLix.WebService.Fedex.Response
{
    /*****************************************************
     * 
     * 
     * JSON de respuesta de Fedex al crear un envío
     * 
     * 
     * *****************************************************/
    /// <summary>
    /// The client imports the nested classes with "using static", so no nested class here may share
    /// a name with a DrariLix.Models type (Contact, Address, Label, Shipment, Package...).
    /// </summary>
    public class FedExNewShipmentResponse
    {
        /// <summary>
        /// Property names match the JSON keys as they arrive, so a property renamed away from its
        /// key stays null.
        /// </summary>
        public FedExNewShipmentResponse.Output output { get; set; }
        /// <summary>
        /// Filled when the service rejects the request; output is then null.
        /// </summary>
        public List<FedExNewShipmentResponse.Error> errors { get; set; }

        /// <summary>
        /// Warnings the service returns together with a successful output.
        /// </summary>
        public class Alert
        {
            public string message { get; set; }
        }

        /// <summary>
        /// Result of one package: its tracking ids and its own charges, next to the charge of the
        /// whole shipment in CompletedShipmentDetail.
        /// </summary>
        public class CompletedPackageDetail
        {
            public List<FedExNewShipmentResponse.TrackingId> trackingIds { get; set; }
            public FedExNewShipmentResponse.PackageRating packageRating { get; set; }
        }

        public class CompletedShipmentDetail
        {
            public List<FedExNewShipmentResponse.CompletedPackageDetail> completedPackageDetails { get; set; }
            public FedExNewShipmentResponse.ShipmentRating shipmentRating { get; set; }
        }

        public class Error
        {
            public string message { get; set; }
        }

        public class Output
        {
            public List<FedExNewShipmentResponse.TransactionShipment> transactionShipments { get; set; }
            public List<FedExNewShipmentResponse.Alert> alerts { get; set; }
        }

        public class PackageDocument
        {
            public string contentType { get; set; }
            /// <summary>
            /// Base64 text of the label file.
            /// </summary>
            public string encodedLabel { get; set; }
        }

        public class PackageRateDetail
        {
            /// <summary>
            /// A decimal, so a missing key reads as 0 rather than null.
            /// </summary>
            public decimal netCharge { get; set; }
            public string currency { get; set; }
        }

        public class PackageRating
        {
            public List<FedExNewShipmentResponse.PackageRateDetail> packageRateDetails { get; set; }
        }

        public class PieceResponse
        {
            public string trackingNumber { get; set; }
            /// <summary>
            /// Label files of this piece; each one gives its content type beside the base64 text.
            /// </summary>
            public List<FedExNewShipmentResponse.PackageDocument> packageDocuments { get; set; }
        }

        /// <summary>
        /// Charge of the whole shipment, while PackageRateDetail holds the charge of each package.
        /// </summary>
        public class ShipmentRateDetail
        {
            public decimal totalNetCharge { get; set; }
            public string currency { get; set; }
        }

        public class ShipmentRating
        {
            public List<FedExNewShipmentResponse.ShipmentRateDetail> shipmentRateDetails { get; set; }
        }

        public class TrackingId
        {
            public string trackingNumber { get; set; }
        }

        public class TransactionShipment
        {
            /// <summary>
            /// Tracking number of the whole shipment; the number of each piece is in
            /// pieceResponses.
            /// </summary>
            public string masterTrackingNumber { get; set; }
            public List<FedExNewShipmentResponse.PieceResponse> pieceResponses { get; set; }
            public FedExNewShipmentResponse.CompletedShipmentDetail completedShipmentDetail { get; set; }
        }
    }
}
