namespace GeoTagMapping.Properties
{
    using System;
    using System.Configuration;
    

    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "8.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public Settings()
        {
        }

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-60")]
        public double GoodColorValue
        {
            get
            {
                return ((double)(this["GoodColorValue"]));
            }
            set
            {
                this["GoodColorValue"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-70")]
        public double AvgColorValue
        {
            get
            {
                return ((double)(this["AvgColorValue"]));
            }
            set
            {
                this["AvgColorValue"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-80")]
        public double BadColorValue
        {
            get
            {
                return ((double)(this["BadColorValue"]));
            }
            set
            {
                this["BadColorValue"] = value;
            }
        }

        private void SettingChangingEventHandler(object sender, global::System.Configuration.SettingChangingEventArgs e)
        {
        }

        private void SettingsSavingEventHandler(object sender, global::System.ComponentModel.CancelEventArgs e)
        {
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Green")]
        public GeoTagMapping.Code.Model.ColorType.Enum GoodColor
        {
            get
            {
                return ((GeoTagMapping.Code.Model.ColorType.Enum)(this["GoodColor"]));
            }
            set
            {
                this["GoodColor"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Yellow")]
        public GeoTagMapping.Code.Model.ColorType.Enum AvgColor
        {
            get
            {
                return ((GeoTagMapping.Code.Model.ColorType.Enum)(this["AvgColor"]));
            }
            set
            {
                this["AvgColor"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Red")]
        public GeoTagMapping.Code.Model.ColorType.Enum BadColor
        {
            get
            {
                return ((GeoTagMapping.Code.Model.ColorType.Enum)(this["BadColor"]));
            }
            set
            {
                this["BadColor"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("20")]
        public double MaxZoomDistance
        {
            get
            {
                return ((double)(this["MaxZoomDistance"]));
            }
            set
            {
                this["MaxZoomDistance"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Worst")]
        public GeoTagMapping.Code.Model.ValueIndicatorType.Enum DefaultIndicator
        {
            get
            {
                return ((GeoTagMapping.Code.Model.ValueIndicatorType.Enum)(this["DefaultIndicator"]));
            }
            set
            {
                this["DefaultIndicator"] = value;
            }
        }
    }
}
