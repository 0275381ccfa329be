namespace DrariLix.Models
{
    public static class Enumerations
    {
        /// <summary>
        /// Carrier ids (carriers.CarrierId), the same numbers as _ConstSistema.ID_PROVEEDOR_*.
        /// </summary>
        public enum IdCarrier
        {
            MIDEDOR = _ConstSistema.ID_PROVEEDOR_MIDEDOR,
            AMPM = _ConstSistema.ID_PROVEEDOR_AMPM,
            DHL = _ConstSistema.ID_PROVEEDOR_DHL,
            ESTAFETA = _ConstSistema.ID_PROVEEDOR_ESTAFETA,
            FEDEX = _ConstSistema.ID_PROVEEDOR_FEDEX,
            REDPACK = _ConstSistema.ID_PROVEEDOR_REDPACK,
            SENDEX = _ConstSistema.ID_PROVEEDOR_SENDA_EX,
            UPS = _ConstSistema.ID_PROVEEDOR_UPS,
            TUFESA = _ConstSistema.ID_PROVEEDOR_TUFESA,
            FLECHA_AMARILLA = _ConstSistema.ID_PROVEEDOR_FLECHA_AM,
            PAQUETEXPRESS = _ConstSistema.ID_PROVEEDOR_PAQUETEXPRESS,
            TRAVISA = _ConstSistema.ID_PROVEEDOR_TRAVISA,
            DHL_OBRITOR = _ConstSistema.ID_PROVEEDOR_OBRITOR,
            HAPPYROADLINKS = _ConstSistema.ID_PROVEEDOR_HAPPY,
            JT_EXPRESS = _ConstSistema.ID_PROVEEDOR_JT_EXPRESS,
            // The sale form opens carrier 27 for "CHINA EXPRESS", the same id as J&T Express.
            CHINAEXPRESS = _ConstSistema.ID_PROVEEDOR_JT_EXPRESS,
            TRESGUERRAS = _ConstSistema.ID_PROVEEDOR_TRESGUERRAS,
            // "DHL EXPRESS" is carrier 30 in the sale form, and the quoting treats the DHL Benddi
            // account as that same carrier.
            DHL_EXPRESS = _ConstSistema.ID_PROVEEDOR_DHL_FENBEVEL,
            DHL_EXPRESS_BENDDI = _ConstSistema.ID_PROVEEDOR_DHL_FENBEVEL,
            // DHL Express labels bought through the EY broker: the EY pseudo-carrier.
            DHL_EXPRESS_EY = _ConstSistema.ID_PROVEEDOR_EY
        }

        /// <summary>
        /// Subaccounts that never get overweight adjustments; compared with a SubaccountId.
        /// </summary>
        public enum CorporateAccountId : long
        {
            // Walk-in customers: shipments without a subaccount carry SubaccountId -1.
            CLIENTES_MOSTRADOR = -1,
            // The agency's own subaccount. The code does not give its id; 1 is assumed.
            MIDEDOR_CORP_ACC = 1
        }
    }
}
