namespace DrariLix.Models
{
    /// <summary>
    /// What a form or a background job is asked to do. Callers alias it
    /// (using Action = DrariLix.Models.Action) to avoid System.Action. Values are never stored
    /// or compared as numbers.
    /// </summary>
    public enum Action
    {
        // Modes of FrmCMEnvio
        ClientesMostrador,
        CorporateAccounts,
        ListadoDeGuias,
        FacturarEnviosCCorp,

        // Modes of the contact and corporate account forms
        Modificar,
        NuevoEnvioGuardar,
        NuevoEnvioModificar,

        // Modes of FrmGenerarGuias
        GenerarGuiasDeFedex,
        GenerarGuiasDeOtrosProveedores,

        // Modes of FrmTicketMostrador
        ImprimirTicketDeVenta,
        ImprimirReciboDeConformidad,

        // Mode of FrmCMBills
        LoadBillRequests,

        // Package status changes
        ChangePackagePickedUpStatus,
        ChangePackageDeliveredStatus,

        // Background jobs of FrmCMEnvio
        IdentifyPickedUpPackages,
        GetActualWeightAndDimensions,
        ObtenerCentroDeCostos,
        AddBillingAdjustmentOverweight,
        GenerateMassiveShipments
    }
}
