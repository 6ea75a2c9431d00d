namespace PrisaTix.Properties {
    
    
    /// <summary>
    ///   User settings of the main window and the repair and label dialogs; Save() writes them to
    ///   the user's user.config, a new instance reads them back.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        /// <summary>
        ///   Every value is set again before saving: Mono writes a value still at its default as empty.
        /// </summary>
        public override void Save() {
            foreach (global::System.Configuration.SettingsPropertyValue value in this.PropertyValues) {
                value.PropertyValue = value.PropertyValue;
            }
            base.Save();
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LogFileName {
            get { return ((string)(this["LogFileName"])); }
            set { this["LogFileName"] = value; }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("4")]
        public int PrinterType {
            get { return ((int)(this["PrinterType"])); }
            set { this["PrinterType"] = value; }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ComPort {
            get { return ((string)(this["ComPort"])); }
            set { this["ComPort"] = value; }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("9600")]
        public string Baudrate {
            get { return ((string)(this["Baudrate"])); }
            set { this["Baudrate"] = value; }
        }
        
        /// <summary>
        ///   Folder the repair documents are written to; it must end with a path separator. Empty
        ///   writes them into the current folder.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string RepairFileFolder {
            get { return ((string)(this["RepairFileFolder"])); }
            set { this["RepairFileFolder"] = value; }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Reparaturauftrag.odt")]
        public string RepairTemplate {
            get { return ((string)(this["RepairTemplate"])); }
            set { this["RepairTemplate"] = value; }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("soffice")]
        public string OpenOfficeExec {
            get { return ((string)(this["OpenOfficeExec"])); }
            set { this["OpenOfficeExec"] = value; }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("DYMO LabelWriter 450 DUO Tape")]
        public string LabelPrinterName {
            get { return ((string)(this["LabelPrinterName"])); }
            set { this["LabelPrinterName"] = value; }
        }
    }
}
