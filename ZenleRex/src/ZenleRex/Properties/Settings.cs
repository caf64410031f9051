using System.Configuration;

namespace ZenleRex.Properties
{
    /// <summary>
    /// Where the tax-data download reaches its services: each address is a setting under the hidden name TX reads it by
    /// (its GS.R id), pointing at this machine unless the config says otherwise.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        public static Settings Default { get; } = (Settings)Synchronized(new Settings());

        public Settings()
        {
            Add(82305, "http://localhost:8731/tdd/");
            Add(82449, "http://localhost:8731/noa/");
            Add(228066, "http://localhost:8732/");
            Add(87319, "localhost");
            Add(78810, "localhost");
            Add(78853, "localhost");
        }

        private void Add(int id, string address)
        {
            Properties.Add(new SettingsProperty(Properties[nameof(Address)]) { Name = A.GS.R(id), DefaultValue = address });
        }

        /// <summary>The pattern the addresses above are made from.</summary>
        [ApplicationScopedSetting, DefaultSettingValue("localhost")]
        public string Address => (string)this[nameof(Address)];
    }
}
