namespace DrariLix.Properties
{
    // Addresses of the UPS web references (RateUpsWS, ShipUpsWS, VoidUpsWS). The code names no UPS SOAP
    // address, so the defaults are the usual UPS production endpoints.
    internal sealed partial class Settings
    {
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://onlinetools.ups.com/webservices/Rate")]
        public string RateUpsWS_RateService_Url { get { return ((string)(this["RateUpsWS_RateService_Url"])); } }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://onlinetools.ups.com/webservices/Ship")]
        public string ShipUpsWS_ShipService_Url { get { return ((string)(this["ShipUpsWS_ShipService_Url"])); } }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://onlinetools.ups.com/webservices/Void")]
        public string VoidUpsWS_VoidService_Url { get { return ((string)(this["VoidUpsWS_VoidService_Url"])); } }
    }
}
