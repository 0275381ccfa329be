namespace DrariLix.Properties
{
    // Application settings (App.config, section applicationSettings/DrariLix.Properties.Settings).
    // Each property's DefaultSettingValue is the address the code names; App.config may point it elsewhere.
    [global::System.Configuration.SettingsProvider(typeof(global::System.Configuration.LocalFileSettingsProvider))]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get { return defaultInstance; }
        }
    }
}
