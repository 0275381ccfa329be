/*
 * Exposes the REST and SMTP addresses as read-only, application-scoped properties on the shared
 * Settings.Default instance. Each getter reads its value through the ApplicationSettingsBase
 * indexer under a string key identical to the property name, so renaming a property without
 * changing its key string breaks the lookup. A value set in App.config takes precedence; otherwise
 * the DefaultSettingValue text is converted to the property's type. Application scope gives these
 * properties no setter, and they are not saved at runtime.
 */
namespace DrariLix.Properties
{
    // Addresses of the REST/JSON services (FedEx REST, Paquetexpress, 99minutos, AMPM, Tres Guerras,
    // EnviaYa, Estafeta REST labels, Facturama) and the SMTP server of SendEmail. Each
    // default is the address the client code names.
    internal sealed partial class Settings
    {
        /// <summary>
        /// Production host of FedEx REST; FedexRestTest_Url holds the sandbox host, and both
        /// defaults end with '/', so keep that ending when overriding either one.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://apis.fedex.com/")]
        public string FedexRest_Url { get { return ((string)(this["FedexRest_Url"])); } }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://apis-sandbox.fedex.com/")]
        public string FedexRestTest_Url { get { return ((string)(this["FedexRestTest_Url"])); } }

        /// <summary>
        /// Unlike the two REST hosts above, this default is a full path that runs down to the
        /// cartaporte segment rather than stopping at the host.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://ws.fedex.com/LAC/ServicesAPI/mx/cartaporte/")]
        public string FedexCartaPorte_Url { get { return ((string)(this["FedexCartaPorte_Url"])); } }

        /// <summary>
        /// Paquetexpress uses four base paths under one host (login, rad, quote and tracking) plus
        /// a report server on port 8082; each is a separate setting, so a host change has to be
        /// made in all five.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://cc.paquetexpress.com.mx/RadRestFul/api/rad/loginv1/")]
        public string PaquetexpressLogin_Url { get { return ((string)(this["PaquetexpressLogin_Url"])); } }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://cc.paquetexpress.com.mx/RadRestFul/api/rad/v1/")]
        public string PaquetexpressRad_Url { get { return ((string)(this["PaquetexpressRad_Url"])); } }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://cc.paquetexpress.com.mx/WsQuotePaquetexpress/api/apiQuoter/v2/")]
        public string PaquetexpressQuote_Url { get { return ((string)(this["PaquetexpressQuote_Url"])); } }

        /// <summary>
        /// The tracking path carries v3 while the other Paquetexpress paths carry v1 or v2, so
        /// these addresses cannot share one base setting.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://cc.paquetexpress.com.mx/ptxws/rest/api/v3/guia/historico/")]
        public string PaquetexpressTracking_Url { get { return ((string)(this["PaquetexpressTracking_Url"])); } }

        /// <summary>
        /// The default stops right after 'trackingNoGen=', an open query parameter, with
        /// 'measure=4x6' fixed before it; an override must keep the same ending so that the value
        /// which follows still lands in that parameter.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://cc.paquetexpress.com.mx:8082/wsReportPaquetexpress/GenCartaPorte?measure=4x6&trackingNoGen=")]
        public string PaquetexpressCartaPorte_Url { get { return ((string)(this["PaquetexpressCartaPorte_Url"])); } }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://delivery.99minutos.com/api/v1/")]
        public string Minutos99_Url { get { return ((string)(this["Minutos99_Url"])); } }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://tpak.grupoampm.com/ws/api/")]
        public string Ampm_Url { get { return ((string)(this["Ampm_Url"])); } }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://wsa.tresguerras.com.mx/services/api/CustomerApi/WS_Fenbevel/")]
        public string TresGuerras_Url { get { return ((string)(this["TresGuerras_Url"])); } }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://enviaya.com.mx/api/v1/")]
        public string EnviaYa_Url { get { return ((string)(this["EnviaYa_Url"])); } }

        /// <summary>
        /// Ends with '?' rather than '/', so whatever follows it forms a query string;
        /// EstafetaLabelLTL_Url differs only by its LTL path segment.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://labelrest.estafeta.com/v1/wayBills?")]
        public string EstafetaLabel_Url { get { return ((string)(this["EstafetaLabel_Url"])); } }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://labelrest.estafeta.com/v1/LTL/wayBills?")]
        public string EstafetaLabelLTL_Url { get { return ((string)(this["EstafetaLabelLTL_Url"])); } }

        // Production and sandbox hosts of Facturama: the file downloads of WSFacturama and the SDK
        // (FacturamaApi.BaseUrlOverride) both use them.
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://api.facturama.mx")]
        public string Facturama_Url { get { return ((string)(this["Facturama_Url"])); } }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://apisandbox.facturama.mx")]
        public string FacturamaSandbox_Url { get { return ((string)(this["FacturamaSandbox_Url"])); } }

        // SMTP server of GlobalUtility.SendMail; Smtp_SecureSocketOptions is the name of a
        // MailKit.Security.SecureSocketOptions value.
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("parcelservices.example")]
        public string Smtp_Host { get { return ((string)(this["Smtp_Host"])); } }

        /// <summary>
        /// Stored as the text "465" and cast to int; the settings provider converts the string to
        /// the property's int type, so an App.config value here must be a plain integer.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("465")]
        public int Smtp_Port { get { return ((int)(this["Smtp_Port"])); } }

        /// <summary>
        /// Kept as a string; an override has to spell a member name exactly as the default does,
        /// because the property itself does no check.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("SslOnConnect")]
        public string Smtp_SecureSocketOptions { get { return ((string)(this["Smtp_SecureSocketOptions"])); } }
    }
}
