namespace Report.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "12.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string m_currentFolder {
            get {
                return ((string)(this["m_currentFolder"]));
            }
            set {
                this["m_currentFolder"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string m_currentReportFolder {
            get {
                return ((string)(this["m_currentReportFolder"]));
            }
            set {
                this["m_currentReportFolder"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool m_showHeader {
            get {
                return ((bool)(this["m_showHeader"]));
            }
            set {
                this["m_showHeader"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool m_showSettings {
            get {
                return ((bool)(this["m_showSettings"]));
            }
            set {
                this["m_showSettings"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool m_showMarkers {
            get {
                return ((bool)(this["m_showMarkers"]));
            }
            set {
                this["m_showMarkers"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool m_openAfterSave {
            get {
                return ((bool)(this["m_openAfterSave"]));
            }
            set {
                this["m_openAfterSave"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool m_formatPdf {
            get {
                return ((bool)(this["m_formatPdf"]));
            }
            set {
                this["m_formatPdf"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool m_formatHtml {
            get {
                return ((bool)(this["m_formatHtml"]));
            }
            set {
                this["m_formatHtml"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool m_formatRtf {
            get {
                return ((bool)(this["m_formatRtf"]));
            }
            set {
                this["m_formatRtf"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("\"\"")]
        public string m_Language {
            get {
                return ((string)(this["m_Language"]));
            }
            set {
                this["m_Language"] = value;
            }
        }

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool m_showResults {
			get {
				return ((bool)(this["m_showResults"]));
			}
			set {
				this["m_showResults"] = value;
			}
		}
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool m_showCompanyLogo {
            get {
                return ((bool)(this["m_showCompanyLogo"]));
            }
            set {
                this["m_showCompanyLogo"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("\"\"")]
        public string m_CompanyLogoFileName {
            get {
                return ((string)(this["m_CompanyLogoFileName"]));
            }
            set {
                this["m_CompanyLogoFileName"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("\"\"")]
        public string m_FooterLogoFileName {
            get {
                return ((string)(this["m_FooterLogoFileName"]));
            }
            set {
                this["m_FooterLogoFileName"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1")]
        public int m_showFooterLogo {
            get {
                return ((int)(this["m_showFooterLogo"]));
            }
            set {
                this["m_showFooterLogo"] = value;
            }
        }
    }
}
