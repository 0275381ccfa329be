namespace DrariLix.Models
{
    /// <summary>
    /// Which field a package search term is matched against.
    /// </summary>
    public enum TrackingType
    {
        SHIPMENT_ID,
        PACKAGE_ID,
        TRACKING_NUMBER,
        REFERENCE
    }
}
