namespace ZenleRex.Properties
{

    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "17.3.0.0")]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase
    {

        public Settings()
        {
            // The property reads the service address under its hidden name: that name stands for the same setting.
            Properties.Add(new global::System.Configuration.SettingsProperty(Properties[nameof(ZenleRex_SVCNAB2BImpotNet_ServicesContrib)]) { Name = A.KE.K(530322) });
        }
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost:8086/SVCNAB2BImpotNet/ServicesContrib.svc")]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        public string ZenleRex_SVCNAB2BImpotNet_ServicesContrib
        {
            get
            {
                return ((string)(this[A.KE.K(530322)]));
            }
        }

        // The NETFILE service AG sends to (this machine).
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost:8087/netfile/")]
        public string NetfileUrl
        {
            get
            {
                return ((string)(this["NetfileUrl"]));
            }
        }

        // Revenu Québec's tax-file service CX downloads from (this machine).
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost:8088/ObtenirDonnFiscalesCitGP")]
        public string TaxFileUrl
        {
            get
            {
                return ((string)(this["TaxFileUrl"]));
            }
        }
    }
}
