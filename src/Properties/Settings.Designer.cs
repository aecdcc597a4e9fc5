namespace TelbeLio.Properties
{
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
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
        [global::System.Configuration.DefaultSettingValueAttribute("https://mirservicetest.sanita.finanze.it:443/TrasmissioneCertificatiWeb/services/I" +
            "nvioCertificato")]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        public string InvioCertificatoURL
        {
            get
            {
                return ((string)(this["InvioCertificatoURL"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://mirservicetest.sanita.finanze.it:443/TrasmissioneCertificatiWeb/services/A" +
            "nnullamentoCertificato")]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        public string AnnullamentoCertificatoURL
        {
            get
            {
                return ((string)(this["AnnullamentoCertificatoURL"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://mirservicetest.sanita.finanze.it:443/TrasmissioneCertificatiWeb/services/R" +
            "ettificaCertificato")]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        public string RettificaCertificatoURL
        {
            get
            {
                return ((string)(this["RettificaCertificatoURL"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://mirservicetest.sanita.finanze.it:443/TrasmissioneCertificatiWeb/services/I" +
            "nterrogazioneLavoratore")]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        public string InterrogazioneLavoratoreURL
        {
            get
            {
                return ((string)(this["InterrogazioneLavoratoreURL"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://mirservicetest.sanita.finanze.it:443/ListaEsentiRedditoWeb/services/ListaEsen" +
            "tiReddito")]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        public string ListaEsentiRedditoURL
        {
            get
            {
                return ((string)(this["ListaEsentiRedditoURL"]));
            }
        }
    }
}
