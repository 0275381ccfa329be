/*
 * Holds a generated shipping label file for a tracking number as raw bytes plus file name and
 * content type, and derives from OperationResult. Flags mark the master tracking number's label
 * and the main merged file.
 */
using System.Runtime.Serialization;

namespace DrariLix.Models
{
    /// <summary>
    /// Of the members declared here, only ShippingLabelBase64 takes part in data contract
    /// serialization; the ids and raw FileBytes do not.
    /// </summary>
    [DataContract]
    public class Label : OperationResult
    {
        public long LabelId { get; set; }
        public long ShipmentId { get; set; }
        public string TrackingNumber { get; set; }
        public string FileName { get; set; }
        public string ContentType { get; set; }
        public byte[] FileBytes { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ShippingLabelBase64 { get; set; }
        public bool IsMasterTrackingNumber { get; set; }
        public bool IsMainMergedFile { get; set; }
        public bool Enabled { get; set; }

        public Label()
        {
        }

        /// <summary>
        /// Leaves ShippingLabelBase64 unset.
        /// </summary>
        public Label(long LabelId, long ShipmentId, string TrackingNumber, string FileName, string ContentType, byte[] FileBytes, bool IsMasterTrackingNumber, bool IsMainMergedFile, bool Enabled) : this()
        {
            this.LabelId = LabelId;
            this.ShipmentId = ShipmentId;
            this.TrackingNumber = TrackingNumber;
            this.FileName = FileName;
            this.ContentType = ContentType;
            this.FileBytes = FileBytes;
            this.IsMasterTrackingNumber = IsMasterTrackingNumber;
            this.IsMainMergedFile = IsMainMergedFile;
            this.Enabled = Enabled;
        }
    }
}
