namespace DrariLix.Models
{
    /// <summary>
    /// The agency's own FedEx accounts; GlobalUtility.GetCuentaDeFedExByTipoDeCuenta maps each one
    /// to its credentials. Not stored.
    /// </summary>
    public enum FedExInternalAccountType
    {
        Metropolitana85,
        PrinovoSubcuenta,
        ZalneVel,
        ZalneVelFlatRate,
        ZalneVel171,
        ZalneVel171Rest,
        ZalneVel250,
        FenbevelUsa408,
        FenbevelMexico597,
        FenbevelMexico597Rest
    }
}
