using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;

namespace XM500_Configurator.Properties {
    [GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    internal sealed class Settings : ApplicationSettingsBase {
        public static Settings Default { get { return defaultInstance; } } 
        private static Settings defaultInstance = (Settings)SettingsBase.Synchronized(new Settings());

        public Settings() {
            this.SettingsSaving += this.SettingsSavingEventHandler;
        }

        private void SettingChangingEventHandler(object sender, SettingChangingEventArgs e) {
        }

        private void SettingsSavingEventHandler(object sender, CancelEventArgs e) {
            // Mono writes a setting that still holds its default as an empty value, which reads
            // back as "" for a string; setting each one again has it written with its value.
            foreach (SettingsProperty property in this.Properties) {
                this[property.Name] = this[property.Name];
            }
        }

        [DefaultSettingValue("False")]
        [DebuggerNonUserCode]
        [UserScopedSetting]
        public bool b_ScreenUserSet {
            get { return (bool)this["b_ScreenUserSet"]; }
            set { this["b_ScreenUserSet"] = value; }
        }

        [DefaultSettingValue("0")]
        [DebuggerNonUserCode]
        [UserScopedSetting]
        public int s32_Width {
            get { return (int)this["s32_Width"]; }
            set { this["s32_Width"] = value; }
        }

        [DefaultSettingValue("0")]
        [DebuggerNonUserCode]
        [UserScopedSetting]
        public int s32_Height {
            get { return (int)this["s32_Height"]; }
            set { this["s32_Height"] = value; }
        }

        [DefaultSettingValue("0, 0")]
        [DebuggerNonUserCode]
        [UserScopedSetting]
        public Point s32_Location {
            get { return (Point)this["s32_Location"]; }
            set { this["s32_Location"] = value; }
        }

        [DefaultSettingValue("")]
        [DebuggerNonUserCode]
        [UserScopedSetting]
        public string s_QuieryAnswer {
            get { return (string)this["s_QuieryAnswer"]; }
            set { this["s_QuieryAnswer"] = value; }
        }

        [DefaultSettingValue("COM1")]
        [DebuggerNonUserCode]
        [UserScopedSetting]
        public string s_Com {
            get { return (string)this["s_Com"]; }
            set { this["s_Com"] = value; }
        }

        [DefaultSettingValue("N81")]
        [DebuggerNonUserCode]
        [UserScopedSetting]
        public string s_Parity {
            get { return (string)this["s_Parity"]; }
            set { this["s_Parity"] = value; }
        }

        [DefaultSettingValue("9600")]
        [DebuggerNonUserCode]
        [UserScopedSetting]
        public int s32_Baud {
            get { return (int)this["s32_Baud"]; }
            set { this["s32_Baud"] = value; }
        }

        [DefaultSettingValue("True")]
        [DebuggerNonUserCode]
        [UserScopedSetting]
        public bool b_turbo {
            get { return (bool)this["b_turbo"]; }
            set { this["b_turbo"] = value; }
        }

        [DefaultSettingValue("False")]
        [DebuggerNonUserCode]
        [UserScopedSetting]
        public bool b_eng_mode {
            get { return (bool)this["b_eng_mode"]; }
            set { this["b_eng_mode"] = value; }
        }

        [DefaultSettingValue("False")]
        [DebuggerNonUserCode]
        [UserScopedSetting]
        public bool b_show_more_anlg {
            get { return (bool)this["b_show_more_anlg"]; }
            set { this["b_show_more_anlg"] = value; }
        }

        [DefaultSettingValue("False")]
        [DebuggerNonUserCode]
        [UserScopedSetting]
        public bool b_cfg_enabled {
            get { return (bool)this["b_cfg_enabled"]; }
            set { this["b_cfg_enabled"] = value; }
        }

        [DefaultSettingValue("False")]
        [DebuggerNonUserCode]
        [UserScopedSetting]
        public bool b_ignore_user_box {
            get { return (bool)this["b_ignore_user_box"]; }
            set { this["b_ignore_user_box"] = value; }
        }

        [DefaultSettingValue("False")]
        [DebuggerNonUserCode]
        [UserScopedSetting]
        public bool b_show_src_addr_tip {
            get { return (bool)this["b_show_src_addr_tip"]; }
            set { this["b_show_src_addr_tip"] = value; }
        }
    }
}
