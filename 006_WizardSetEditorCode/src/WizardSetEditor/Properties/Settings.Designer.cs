using System.Diagnostics;
using System.Diagnostics.Contracts;


namespace WizardSetEditor.Properties {
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "8.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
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
        public string m_defaultMeasSetFolder {
            get {
                return ((string)(this["m_defaultMeasSetFolder"]));
            }
            set {
                this["m_defaultMeasSetFolder"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string m_defaultCableModelFolder {
            get {
                return ((string)(this["m_defaultCableModelFolder"]));
            }
            set {
                this["m_defaultCableModelFolder"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string m_defaultBitmapFolder {
            get {
                return ((string)(this["m_defaultBitmapFolder"]));
            }
            set {
                this["m_defaultBitmapFolder"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string m_instrumentSerials {
            get {
                return ((string)(this["m_instrumentSerials"]));
            }
            set {
                this["m_instrumentSerials"] = value;
            }
        }
    }
}
