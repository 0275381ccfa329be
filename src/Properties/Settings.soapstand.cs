namespace DrariLix.Properties
{
    // Addresses of the DHL XML-PI servlet and the labelary ZPL-to-PDF service.
    // The defaults are the addresses the clients named in code.
    internal sealed partial class Settings
    {
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://xmlpi-ea.dhl.com/XMLShippingServlet?isUTF16Support=true")]
        public string DhlXmlUtf16_Url { get { return ((string)(this["DhlXmlUtf16_Url"])); } }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://xmlpi-ea.dhl.com/XMLShippingServlet")]
        public string DhlXml_Url { get { return ((string)(this["DhlXml_Url"])); } }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://api.labelary.com/v1/printers/8dpmm/labels/4x8/")]
        public string Labelary_Url { get { return ((string)(this["Labelary_Url"])); } }
    }
}
