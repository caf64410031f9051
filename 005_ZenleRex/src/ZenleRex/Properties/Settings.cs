using System.Configuration;

namespace ZenleRex.Properties
{
    /// <summary>
    /// Where the tax-data download reaches its services: this machine, unless the config says otherwise.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        public static Settings Default { get; } = (Settings)Synchronized(new Settings());

        [ApplicationScopedSetting, DefaultSettingValue("http://localhost:8731/tdd/")]
        public string TaxDataServiceUri => (string)this["TaxDataServiceUri"];

        [ApplicationScopedSetting, DefaultSettingValue("http://localhost:8731/noa/")]
        public string NoaServiceUri => (string)this["NoaServiceUri"];

        /// <summary>Prefix the redirect listener takes.</summary>
        [ApplicationScopedSetting, DefaultSettingValue("http://localhost:8732/")]
        public string RedirectPrefix => (string)this["RedirectPrefix"];

        [ApplicationScopedSetting, DefaultSettingValue("localhost")]
        public string TimeServer => (string)this["TimeServer"];
    }
}
