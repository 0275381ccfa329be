namespace DrariLix.Utilities
{
    /// <summary>
    /// Carrier ids as stored in Carriers.CarrierId; the numbers follow _ConstSistema.ID_PROVEEDOR_*
    /// and the literal ids that FrmNewShipment passes to FrmGenerarGuias (1 = AIRPOST).
    /// </summary>
    public enum EnumCarrier
    {
        AIRPOST = 1,
        DHL = 3,
        ESTAFETA = 4,
        FEDEX = 5,
        PROVEEDOR_REGIONAL = 6,
        REDPACK = 7,
        SENDEX = 8,
        UPS = 10,
        TUFESA = 12,
        MÁXIMA = 13,
        LOGISTICA_NACIONAL = 14,
        OCURRE = 17,
        FLECHA_AMARILLA = 19,
        PAQUETEXPRESS = 20,
        TRAVISA = 21,
        MICHOACANA = 24,
        CHINAEXPRESS = 27,
        TRESGUERRAS = 29,
        DHLBENDDI_VIA_WHATAPPS = 30,
        MASAPRISA = 31,
        PAYEXPRESS = 32,
        TINYPACK = 33,
        FLETESMICHOACAN = 34
    }

    /// <summary>
    /// Service ids (Services.ServiceId) that the quoting rules single out. The code does not
    /// state the numbers; these must match the rows of the Services table.
    /// </summary>
    public enum EnumService
    {
        DHL_EXPRESS_EXPRESS_MULTIPLES_PIEZAS_LOCAL = 13,
        ESTAFETA_ECOMMERCE_DIA_SIGUIENTE = 61
    }
}
