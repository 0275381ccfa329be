namespace DrariLix.Common.Enums
{
    /// <summary>
    /// Carrier ids (Carriers.CarrierId), as _ConstSistema.ID_PROVEEDOR_PAQUETEXPRESS.
    /// </summary>
    public enum CarrierID
    {
        PAQUETEXPRESS = 20
    }
}
