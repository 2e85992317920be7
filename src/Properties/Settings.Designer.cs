namespace TanaKanri2014.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string Kyoyu_IP {
            get {
                return ((string)(this["Kyoyu_IP"]));
            }
            set {
                this["Kyoyu_IP"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Kyoyu_FOLDER {
            get {
                return ((string)(this["Kyoyu_FOLDER"]));
            }
            set {
                this["Kyoyu_FOLDER"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string Kyoyu_USER {
            get {
                return ((string)(this["Kyoyu_USER"]));
            }
            set {
                this["Kyoyu_USER"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Kyoyu_PASS {
            get {
                return ((string)(this["Kyoyu_PASS"]));
            }
            set {
                this["Kyoyu_PASS"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string KyoyuStr {
            get {
                return ((string)(this["KyoyuStr"]));
            }
            set {
                this["KyoyuStr"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Kyoyu_DRIVE {
            get {
                return ((string)(this["Kyoyu_DRIVE"]));
            }
            set {
                this["Kyoyu_DRIVE"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("30")]
        public string NK {
            get {
                return ((string)(this["NK"]));
            }
            set {
                this["NK"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("ON")]
        public string TM {
            get {
                return ((string)(this["TM"]));
            }
            set {
                this["TM"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.ConnectionString)]
        [global::System.Configuration.DefaultSettingValueAttribute("Data Source=|DataDirectory|\\TanaKanriDB.sdf")]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        public string TanaKanriDBConnectionString {
            get {
                return ((string)(this["TanaKanriDBConnectionString"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string App_Data {
            get {
                return ((string)(this["App_Data"]));
            }
            set {
                this["App_Data"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string WindowsState {
            get {
                return ((string)(this["WindowsState"]));
            }
            set {
                this["WindowsState"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string Receipt_Printer {
            get {
                return ((string)(this["Receipt_Printer"]));
            }
            set {
                this["Receipt_Printer"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Paper_Width {
            get {
                return ((string)(this["Paper_Width"]));
            }
            set {
                this["Paper_Width"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("50")]
        public string kajyou_percent {
            get {
                return ((string)(this["kajyou_percent"]));
            }
            set {
                this["kajyou_percent"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("30")]
        public string tairyu_nissu {
            get {
                return ((string)(this["tairyu_nissu"]));
            }
            set {
                this["tairyu_nissu"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string qr_code_print_naiyou {
            get {
                return ((string)(this["qr_code_print_naiyou"]));
            }
            set {
                this["qr_code_print_naiyou"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string barcode_print_naiyou {
            get {
                return ((string)(this["barcode_print_naiyou"]));
            }
            set {
                this["barcode_print_naiyou"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string barcode_print_jyunjyo {
            get {
                return ((string)(this["barcode_print_jyunjyo"]));
            }
            set {
                this["barcode_print_jyunjyo"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Data Source=|DataDirectory|\\tanakanri.db")]
        public string TanaKanriDBConnectionString2 {
            get {
                return ((string)(this["TanaKanriDBConnectionString2"]));
            }
            set {
                this["TanaKanriDBConnectionString2"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string App_Data2 {
            get {
                return ((string)(this["App_Data2"]));
            }
            set {
                this["App_Data2"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Data Source=|DataDirectory|\\up_tanakanri.db")]
        public string TanaKanriDBConnectionString3 {
            get {
                return ((string)(this["TanaKanriDBConnectionString3"]));
            }
            set {
                this["TanaKanriDBConnectionString3"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string App_Data3 {
            get {
                return ((string)(this["App_Data3"]));
            }
            set {
                this["App_Data3"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("/")]
        public string Kyoyu_SD_Card_Hozonsaki {
            get {
                return ((string)(this["Kyoyu_SD_Card_Hozonsaki"]));
            }
            set {
                this["Kyoyu_SD_Card_Hozonsaki"] = value;
            }
        }
    }
}
