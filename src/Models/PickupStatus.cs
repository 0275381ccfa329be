namespace DrariLix.Models
{
    /// <summary>
    /// Status of a pickup, stored as int in pickups.Status. The numbers are the ones
    /// PickupStatusClass.GetIdByEstatusRecoleccion returns.
    /// </summary>
    public enum PickupStatus
    {
        PENDIENTE = 1,
        RECOLECTADO = 2,
        CANCELADO = 3,
        EXCEPCION_OTRA = 4,
        EN_RUTA = 8
    }
}
