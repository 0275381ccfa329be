/*
 * Holds three read-only, application-scoped addresses that resolve like the other Settings parts,
 * taking the App.config value first and the DefaultSettingValue otherwise.
 */
namespace DrariLix.Properties
{
    // Service addresses used by the web-service clients.
    internal sealed partial class Settings
    {
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://clientes.sendex.mx/ws/api/")]
        public string Sendex_Url { get { return ((string)(this["Sendex_Url"])); } }

        /// <summary>
        /// A full token endpoint path rather than a base: the value already ends at 'token', unlike
        /// the Sendex and GeoNames bases, which end with '/'.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://api.estafeta.com/auth/oauth/v2/token")]
        public string EstafetaToken_Url { get { return ((string)(this["EstafetaToken_Url"])); } }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://api.geonames.org/")]
        public string GeoNames_Url { get { return ((string)(this["GeoNames_Url"])); } }
    }
}
