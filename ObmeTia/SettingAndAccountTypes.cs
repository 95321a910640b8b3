namespace ObmeTia {
    using System.Xml.Serialization;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1026")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class ub_UnitInfo {
        
        private int recindexField;
        
        private string lastposlogidField;
        
        private string unitidField;
        
        private string vehiclenameField;
        
        private string vehiclestateField;
        
        private string hasobdField;
        
        private string lastaccstateField;
        
        private string eventcountField;
        
        private string lastposdatetimeField;
        
        private string lastlocationField;
        
        private string lastlatitudeField;
        
        private string lastlongitudeField;
        
        private string lastdirectionField;
        
        private string lastresourceField;
        
        private string ifonlineField;
        
        private string timezoneField;
        
        private string lastcarbatteryField;
        
        private string lastdevbatteryField;
        
        private string lastsatelliteField;
        
        /// <remarks/>
        public int recindex {
            get {
                return this.recindexField;
            }
            set {
                this.recindexField = value;
            }
        }
        
        /// <remarks/>
        public string lastposlogid {
            get {
                return this.lastposlogidField;
            }
            set {
                this.lastposlogidField = value;
            }
        }
        
        /// <remarks/>
        public string unitid {
            get {
                return this.unitidField;
            }
            set {
                this.unitidField = value;
            }
        }
        
        /// <remarks/>
        public string vehiclename {
            get {
                return this.vehiclenameField;
            }
            set {
                this.vehiclenameField = value;
            }
        }
        
        /// <remarks/>
        public string vehiclestate {
            get {
                return this.vehiclestateField;
            }
            set {
                this.vehiclestateField = value;
            }
        }
        
        /// <remarks/>
        public string hasobd {
            get {
                return this.hasobdField;
            }
            set {
                this.hasobdField = value;
            }
        }
        
        /// <remarks/>
        public string lastaccstate {
            get {
                return this.lastaccstateField;
            }
            set {
                this.lastaccstateField = value;
            }
        }
        
        /// <remarks/>
        public string eventcount {
            get {
                return this.eventcountField;
            }
            set {
                this.eventcountField = value;
            }
        }
        
        /// <remarks/>
        public string lastposdatetime {
            get {
                return this.lastposdatetimeField;
            }
            set {
                this.lastposdatetimeField = value;
            }
        }
        
        /// <remarks/>
        public string lastlocation {
            get {
                return this.lastlocationField;
            }
            set {
                this.lastlocationField = value;
            }
        }
        
        /// <remarks/>
        public string lastlatitude {
            get {
                return this.lastlatitudeField;
            }
            set {
                this.lastlatitudeField = value;
            }
        }
        
        /// <remarks/>
        public string lastlongitude {
            get {
                return this.lastlongitudeField;
            }
            set {
                this.lastlongitudeField = value;
            }
        }
        
        /// <remarks/>
        public string lastdirection {
            get {
                return this.lastdirectionField;
            }
            set {
                this.lastdirectionField = value;
            }
        }
        
        /// <remarks/>
        public string lastresource {
            get {
                return this.lastresourceField;
            }
            set {
                this.lastresourceField = value;
            }
        }
        
        /// <remarks/>
        public string ifonline {
            get {
                return this.ifonlineField;
            }
            set {
                this.ifonlineField = value;
            }
        }
        
        /// <remarks/>
        public string timezone {
            get {
                return this.timezoneField;
            }
            set {
                this.timezoneField = value;
            }
        }
        
        /// <remarks/>
        public string lastcarbattery {
            get {
                return this.lastcarbatteryField;
            }
            set {
                this.lastcarbatteryField = value;
            }
        }
        
        /// <remarks/>
        public string lastdevbattery {
            get {
                return this.lastdevbatteryField;
            }
            set {
                this.lastdevbatteryField = value;
            }
        }
        
        /// <remarks/>
        public string lastsatellite {
            get {
                return this.lastsatelliteField;
            }
            set {
                this.lastsatelliteField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1026")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class ub_CommandSetting {
        private string unitidField;

        private string protoidField;

        private string commandnameField;

        private string commandkeyField;

        private string par1Field;

        private string par2Field;

        private string par3Field;

        private string par4Field;

        private string par5Field;

        private string par6Field;

        private string par7Field;

        private string par8Field;

        private string par9Field;

        private string par10Field;

        private string cmdstatusField;

        private string cmditemidField;

        /// <remarks/>
        public string unitid {
            get {
                return this.unitidField;
            }
            set {
                this.unitidField = value;
            }
        }

        /// <remarks/>
        public string protoid {
            get {
                return this.protoidField;
            }
            set {
                this.protoidField = value;
            }
        }

        /// <remarks/>
        public string commandname {
            get {
                return this.commandnameField;
            }
            set {
                this.commandnameField = value;
            }
        }

        /// <remarks/>
        public string commandkey {
            get {
                return this.commandkeyField;
            }
            set {
                this.commandkeyField = value;
            }
        }

        /// <remarks/>
        public string par1 {
            get {
                return this.par1Field;
            }
            set {
                this.par1Field = value;
            }
        }

        /// <remarks/>
        public string par2 {
            get {
                return this.par2Field;
            }
            set {
                this.par2Field = value;
            }
        }

        /// <remarks/>
        public string par3 {
            get {
                return this.par3Field;
            }
            set {
                this.par3Field = value;
            }
        }

        /// <remarks/>
        public string par4 {
            get {
                return this.par4Field;
            }
            set {
                this.par4Field = value;
            }
        }

        /// <remarks/>
        public string par5 {
            get {
                return this.par5Field;
            }
            set {
                this.par5Field = value;
            }
        }

        /// <remarks/>
        public string par6 {
            get {
                return this.par6Field;
            }
            set {
                this.par6Field = value;
            }
        }

        /// <remarks/>
        public string par7 {
            get {
                return this.par7Field;
            }
            set {
                this.par7Field = value;
            }
        }

        /// <remarks/>
        public string par8 {
            get {
                return this.par8Field;
            }
            set {
                this.par8Field = value;
            }
        }

        /// <remarks/>
        public string par9 {
            get {
                return this.par9Field;
            }
            set {
                this.par9Field = value;
            }
        }

        /// <remarks/>
        public string par10 {
            get {
                return this.par10Field;
            }
            set {
                this.par10Field = value;
            }
        }

        /// <remarks/>
        public string cmdstatus {
            get {
                return this.cmdstatusField;
            }
            set {
                this.cmdstatusField = value;
            }
        }

        /// <remarks/>
        public string cmditemid {
            get {
                return this.cmditemidField;
            }
            set {
                this.cmditemidField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1026")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class ub_DeviceSettings {
        
        private ub_CommandSetting powerParameterField;
        
        private ub_CommandSetting powerNotifyField;
        
        private ub_CommandSetting impactParameterField;
        
        private ub_CommandSetting impactNotifyField;
        
        private ub_CommandSetting driveNotifyField;
        
        private ub_CommandSetting oBDParameterRPMField;
        
        private ub_CommandSetting oBDParameterECTField;
        
        private ub_CommandSetting oBDNotifyField;
        
        private ub_CommandSetting ownerPhoneField;
        
        private ub_CommandSetting backupPhoneField;
        
        private ub_CommandSetting subordinatePhoneField;
        
        private ub_CommandSetting[] guestsField;
        
        private ub_CommandSetting guestsCFGField;
        
        /// <remarks/>
        public ub_CommandSetting PowerParameter {
            get {
                return this.powerParameterField;
            }
            set {
                this.powerParameterField = value;
            }
        }
        
        /// <remarks/>
        public ub_CommandSetting PowerNotify {
            get {
                return this.powerNotifyField;
            }
            set {
                this.powerNotifyField = value;
            }
        }
        
        /// <remarks/>
        public ub_CommandSetting ImpactParameter {
            get {
                return this.impactParameterField;
            }
            set {
                this.impactParameterField = value;
            }
        }
        
        /// <remarks/>
        public ub_CommandSetting ImpactNotify {
            get {
                return this.impactNotifyField;
            }
            set {
                this.impactNotifyField = value;
            }
        }
        
        /// <remarks/>
        public ub_CommandSetting DriveNotify {
            get {
                return this.driveNotifyField;
            }
            set {
                this.driveNotifyField = value;
            }
        }
        
        /// <remarks/>
        public ub_CommandSetting OBDParameterRPM {
            get {
                return this.oBDParameterRPMField;
            }
            set {
                this.oBDParameterRPMField = value;
            }
        }
        
        /// <remarks/>
        public ub_CommandSetting OBDParameterECT {
            get {
                return this.oBDParameterECTField;
            }
            set {
                this.oBDParameterECTField = value;
            }
        }
        
        /// <remarks/>
        public ub_CommandSetting OBDNotify {
            get {
                return this.oBDNotifyField;
            }
            set {
                this.oBDNotifyField = value;
            }
        }
        
        /// <remarks/>
        public ub_CommandSetting OwnerPhone {
            get {
                return this.ownerPhoneField;
            }
            set {
                this.ownerPhoneField = value;
            }
        }
        
        /// <remarks/>
        public ub_CommandSetting BackupPhone {
            get {
                return this.backupPhoneField;
            }
            set {
                this.backupPhoneField = value;
            }
        }
        
        /// <remarks/>
        public ub_CommandSetting SubordinatePhone {
            get {
                return this.subordinatePhoneField;
            }
            set {
                this.subordinatePhoneField = value;
            }
        }
        
        /// <remarks/>
        public ub_CommandSetting[] Guests {
            get {
                return this.guestsField;
            }
            set {
                this.guestsField = value;
            }
        }
        
        /// <remarks/>
        public ub_CommandSetting GuestsCFG {
            get {
                return this.guestsCFGField;
            }
            set {
                this.guestsCFGField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1026")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class ub_CommandItem {
        
        private string commandidField;
        
        private string commandseqField;
        
        private string commandnameField;
        
        private string contentField;
        
        private string tempoutidField;
        
        private string historyoutidField;
        
        private string utc_createField;
        
        private string utc_sendField;
        
        private string utc_expiredField;
        
        private string utc_closeField;
        
        private string successField;
        
        private string statusField;
        
        /// <remarks/>
        public string commandid {
            get {
                return this.commandidField;
            }
            set {
                this.commandidField = value;
            }
        }
        
        /// <remarks/>
        public string commandseq {
            get {
                return this.commandseqField;
            }
            set {
                this.commandseqField = value;
            }
        }
        
        /// <remarks/>
        public string commandname {
            get {
                return this.commandnameField;
            }
            set {
                this.commandnameField = value;
            }
        }
        
        /// <remarks/>
        public string content {
            get {
                return this.contentField;
            }
            set {
                this.contentField = value;
            }
        }
        
        /// <remarks/>
        public string tempoutid {
            get {
                return this.tempoutidField;
            }
            set {
                this.tempoutidField = value;
            }
        }
        
        /// <remarks/>
        public string historyoutid {
            get {
                return this.historyoutidField;
            }
            set {
                this.historyoutidField = value;
            }
        }
        
        /// <remarks/>
        public string utc_create {
            get {
                return this.utc_createField;
            }
            set {
                this.utc_createField = value;
            }
        }
        
        /// <remarks/>
        public string utc_send {
            get {
                return this.utc_sendField;
            }
            set {
                this.utc_sendField = value;
            }
        }
        
        /// <remarks/>
        public string utc_expired {
            get {
                return this.utc_expiredField;
            }
            set {
                this.utc_expiredField = value;
            }
        }
        
        /// <remarks/>
        public string utc_close {
            get {
                return this.utc_closeField;
            }
            set {
                this.utc_closeField = value;
            }
        }
        
        /// <remarks/>
        public string success {
            get {
                return this.successField;
            }
            set {
                this.successField = value;
            }
        }
        
        /// <remarks/>
        public string status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1026")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class ub_CommandJob {
        
        private string unitidField;
        
        private string useridField;
        
        private string jobidField;
        
        private string jobnameField;
        
        private string jobsuccessField;
        
        private string jobstatusField;
        
        private string utc_createField;
        
        private string utc_expiredField;
        
        private string utc_closeField;
        
        private string sendchannelField;
        
        private string commandcountField;
        
        private string commandexecutedField;
        
        private ub_CommandItem[] commanditemsField;
        
        /// <remarks/>
        public string unitid {
            get {
                return this.unitidField;
            }
            set {
                this.unitidField = value;
            }
        }
        
        /// <remarks/>
        public string userid {
            get {
                return this.useridField;
            }
            set {
                this.useridField = value;
            }
        }
        
        /// <remarks/>
        public string jobid {
            get {
                return this.jobidField;
            }
            set {
                this.jobidField = value;
            }
        }
        
        /// <remarks/>
        public string jobname {
            get {
                return this.jobnameField;
            }
            set {
                this.jobnameField = value;
            }
        }
        
        /// <remarks/>
        public string jobsuccess {
            get {
                return this.jobsuccessField;
            }
            set {
                this.jobsuccessField = value;
            }
        }
        
        /// <remarks/>
        public string jobstatus {
            get {
                return this.jobstatusField;
            }
            set {
                this.jobstatusField = value;
            }
        }
        
        /// <remarks/>
        public string utc_create {
            get {
                return this.utc_createField;
            }
            set {
                this.utc_createField = value;
            }
        }
        
        /// <remarks/>
        public string utc_expired {
            get {
                return this.utc_expiredField;
            }
            set {
                this.utc_expiredField = value;
            }
        }
        
        /// <remarks/>
        public string utc_close {
            get {
                return this.utc_closeField;
            }
            set {
                this.utc_closeField = value;
            }
        }
        
        /// <remarks/>
        public string sendchannel {
            get {
                return this.sendchannelField;
            }
            set {
                this.sendchannelField = value;
            }
        }
        
        /// <remarks/>
        public string commandcount {
            get {
                return this.commandcountField;
            }
            set {
                this.commandcountField = value;
            }
        }
        
        /// <remarks/>
        public string commandexecuted {
            get {
                return this.commandexecutedField;
            }
            set {
                this.commandexecutedField = value;
            }
        }
        
        /// <remarks/>
        public ub_CommandItem[] commanditems {
            get {
                return this.commanditemsField;
            }
            set {
                this.commanditemsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1026")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class UB_SettingObject {
        
        private int succField;
        
        private ub_ErrorInfo errinfoField;
        
        private string servicekeyField;
        
        private int totalRecordsField;
        
        private int recordCountField;
        
        private ub_CommandJob commandJobInfoField;
        
        private ub_CommandJob[] commandJobListField;
        
        private ub_DeviceSettings deviceSettingsField;
        
        private ub_DeviceSettings deviceDefSettingsField;
        
        private ub_DeviceSettings deviceWorkingSettingsField;
        
        private ub_ZoneInfo[] zoneInfoListField;
        
        private ub_ZoneGeomentry[] zoneGeometryListField;
        
        private ub_UnitInfo unitInfoField;
        
        /// <remarks/>
        public int succ {
            get {
                return this.succField;
            }
            set {
                this.succField = value;
            }
        }
        
        /// <remarks/>
        public ub_ErrorInfo errinfo {
            get {
                return this.errinfoField;
            }
            set {
                this.errinfoField = value;
            }
        }
        
        /// <remarks/>
        public string servicekey {
            get {
                return this.servicekeyField;
            }
            set {
                this.servicekeyField = value;
            }
        }
        
        /// <remarks/>
        public int totalRecords {
            get {
                return this.totalRecordsField;
            }
            set {
                this.totalRecordsField = value;
            }
        }
        
        /// <remarks/>
        public int recordCount {
            get {
                return this.recordCountField;
            }
            set {
                this.recordCountField = value;
            }
        }
        
        /// <remarks/>
        public ub_CommandJob commandJobInfo {
            get {
                return this.commandJobInfoField;
            }
            set {
                this.commandJobInfoField = value;
            }
        }
        
        /// <remarks/>
        public ub_CommandJob[] commandJobList {
            get {
                return this.commandJobListField;
            }
            set {
                this.commandJobListField = value;
            }
        }
        
        /// <remarks/>
        public ub_DeviceSettings deviceSettings {
            get {
                return this.deviceSettingsField;
            }
            set {
                this.deviceSettingsField = value;
            }
        }
        
        /// <remarks/>
        public ub_DeviceSettings deviceDefSettings {
            get {
                return this.deviceDefSettingsField;
            }
            set {
                this.deviceDefSettingsField = value;
            }
        }
        
        /// <remarks/>
        public ub_DeviceSettings deviceWorkingSettings {
            get {
                return this.deviceWorkingSettingsField;
            }
            set {
                this.deviceWorkingSettingsField = value;
            }
        }
        
        /// <remarks/>
        public ub_ZoneInfo[] zoneInfoList {
            get {
                return this.zoneInfoListField;
            }
            set {
                this.zoneInfoListField = value;
            }
        }
        
        /// <remarks/>
        public ub_ZoneGeomentry[] zoneGeometryList {
            get {
                return this.zoneGeometryListField;
            }
            set {
                this.zoneGeometryListField = value;
            }
        }
        
        /// <remarks/>
        public ub_UnitInfo UnitInfo {
            get {
                return this.unitInfoField;
            }
            set {
                this.unitInfoField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1026")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class ub_ZoneInfo {
        
        private string zoneinfoidField;
        
        private string unitidField;
        
        private string zoneidField;
        
        private string zonetypeField;
        
        private string zonenameField;
        
        private string reportmodeField;
        
        private string utcupdateField;
        
        private string utcgeouploadField;
        
        private string utcmodeuploadField;
        
        private string geouploadField;
        
        private string modeuploadField;
        
        /// <remarks/>
        public string zoneinfoid {
            get {
                return this.zoneinfoidField;
            }
            set {
                this.zoneinfoidField = value;
            }
        }
        
        /// <remarks/>
        public string unitid {
            get {
                return this.unitidField;
            }
            set {
                this.unitidField = value;
            }
        }
        
        /// <remarks/>
        public string zoneid {
            get {
                return this.zoneidField;
            }
            set {
                this.zoneidField = value;
            }
        }
        
        /// <remarks/>
        public string zonetype {
            get {
                return this.zonetypeField;
            }
            set {
                this.zonetypeField = value;
            }
        }
        
        /// <remarks/>
        public string zonename {
            get {
                return this.zonenameField;
            }
            set {
                this.zonenameField = value;
            }
        }
        
        /// <remarks/>
        public string reportmode {
            get {
                return this.reportmodeField;
            }
            set {
                this.reportmodeField = value;
            }
        }
        
        /// <remarks/>
        public string utcupdate {
            get {
                return this.utcupdateField;
            }
            set {
                this.utcupdateField = value;
            }
        }
        
        /// <remarks/>
        public string utcgeoupload {
            get {
                return this.utcgeouploadField;
            }
            set {
                this.utcgeouploadField = value;
            }
        }
        
        /// <remarks/>
        public string utcmodeupload {
            get {
                return this.utcmodeuploadField;
            }
            set {
                this.utcmodeuploadField = value;
            }
        }
        
        /// <remarks/>
        public string geoupload {
            get {
                return this.geouploadField;
            }
            set {
                this.geouploadField = value;
            }
        }
        
        /// <remarks/>
        public string modeupload {
            get {
                return this.modeuploadField;
            }
            set {
                this.modeuploadField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1026")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class ub_ZoneGeomentry {
        
        private string zonegeoidField;
        
        private string unitidField;
        
        private string zoneidField;
        
        private string serialidField;
        
        private string longitudeField;
        
        private string latitudeField;
        
        private string radiusField;
        
        private string toleranceField;
        
        /// <remarks/>
        public string zonegeoid {
            get {
                return this.zonegeoidField;
            }
            set {
                this.zonegeoidField = value;
            }
        }
        
        /// <remarks/>
        public string unitid {
            get {
                return this.unitidField;
            }
            set {
                this.unitidField = value;
            }
        }
        
        /// <remarks/>
        public string zoneid {
            get {
                return this.zoneidField;
            }
            set {
                this.zoneidField = value;
            }
        }
        
        /// <remarks/>
        public string serialid {
            get {
                return this.serialidField;
            }
            set {
                this.serialidField = value;
            }
        }
        
        /// <remarks/>
        public string longitude {
            get {
                return this.longitudeField;
            }
            set {
                this.longitudeField = value;
            }
        }
        
        /// <remarks/>
        public string latitude {
            get {
                return this.latitudeField;
            }
            set {
                this.latitudeField = value;
            }
        }
        
        /// <remarks/>
        public string radius {
            get {
                return this.radiusField;
            }
            set {
                this.radiusField = value;
            }
        }
        
        /// <remarks/>
        public string tolerance {
            get {
                return this.toleranceField;
            }
            set {
                this.toleranceField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1026")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class ub_PushRegInfo {
        
        private string pkpushidField;
        
        private string useridField;
        
        private string devuuidField;
        
        private string servicetypeField;
        
        private string senderidField;
        
        private string regidField;
        
        private string localeField;
        
        private string enabledField;
        
        /// <remarks/>
        public string pkpushid {
            get {
                return this.pkpushidField;
            }
            set {
                this.pkpushidField = value;
            }
        }
        
        /// <remarks/>
        public string userid {
            get {
                return this.useridField;
            }
            set {
                this.useridField = value;
            }
        }
        
        /// <remarks/>
        public string devuuid {
            get {
                return this.devuuidField;
            }
            set {
                this.devuuidField = value;
            }
        }
        
        /// <remarks/>
        public string servicetype {
            get {
                return this.servicetypeField;
            }
            set {
                this.servicetypeField = value;
            }
        }
        
        /// <remarks/>
        public string senderid {
            get {
                return this.senderidField;
            }
            set {
                this.senderidField = value;
            }
        }
        
        /// <remarks/>
        public string regid {
            get {
                return this.regidField;
            }
            set {
                this.regidField = value;
            }
        }
        
        /// <remarks/>
        public string locale {
            get {
                return this.localeField;
            }
            set {
                this.localeField = value;
            }
        }
        
        /// <remarks/>
        public string enabled {
            get {
                return this.enabledField;
            }
            set {
                this.enabledField = value;
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1026")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class ub_CountryCode {
        
        private string codeField;
        
        private string nameField;
        
        private string useField;

        /// <remarks/>
        public string code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }

        /// <remarks/>
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }

        /// <remarks/>
        public string use {
            get {
                return this.useField;
            }
            set {
                this.useField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1026")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class ub_MaintenanceInfo {
        
        private string pkmaintidField;
        
        private string useridField;
        
        private string objectidField;
        
        private string maintjobField;
        
        private string plantypeField;
        
        private string plandaysField;
        
        private string planmileageField;
        
        private string plandateField;
        
        private string plandatefromField;
        
        private string reminddaysField;
        
        private string remindmileageField;
        
        private string executedateField;
        
        private string executmileageField;
        
        private string executenotesField;
        
        private string executeplantField;
        
        private string executecostField;
        
        private string executecostcurrencyField;
        
        /// <remarks/>
        public string pkmaintid {
            get {
                return this.pkmaintidField;
            }
            set {
                this.pkmaintidField = value;
            }
        }
        
        /// <remarks/>
        public string userid {
            get {
                return this.useridField;
            }
            set {
                this.useridField = value;
            }
        }
        
        /// <remarks/>
        public string objectid {
            get {
                return this.objectidField;
            }
            set {
                this.objectidField = value;
            }
        }
        
        /// <remarks/>
        public string maintjob {
            get {
                return this.maintjobField;
            }
            set {
                this.maintjobField = value;
            }
        }
        
        /// <remarks/>
        public string plantype {
            get {
                return this.plantypeField;
            }
            set {
                this.plantypeField = value;
            }
        }
        
        /// <remarks/>
        public string plandays {
            get {
                return this.plandaysField;
            }
            set {
                this.plandaysField = value;
            }
        }
        
        /// <remarks/>
        public string planmileage {
            get {
                return this.planmileageField;
            }
            set {
                this.planmileageField = value;
            }
        }
        
        /// <remarks/>
        public string plandate {
            get {
                return this.plandateField;
            }
            set {
                this.plandateField = value;
            }
        }
        
        /// <remarks/>
        public string plandatefrom {
            get {
                return this.plandatefromField;
            }
            set {
                this.plandatefromField = value;
            }
        }
        
        /// <remarks/>
        public string reminddays {
            get {
                return this.reminddaysField;
            }
            set {
                this.reminddaysField = value;
            }
        }
        
        /// <remarks/>
        public string remindmileage {
            get {
                return this.remindmileageField;
            }
            set {
                this.remindmileageField = value;
            }
        }
        
        /// <remarks/>
        public string executedate {
            get {
                return this.executedateField;
            }
            set {
                this.executedateField = value;
            }
        }
        
        /// <remarks/>
        public string executmileage {
            get {
                return this.executmileageField;
            }
            set {
                this.executmileageField = value;
            }
        }
        
        /// <remarks/>
        public string executenotes {
            get {
                return this.executenotesField;
            }
            set {
                this.executenotesField = value;
            }
        }
        
        /// <remarks/>
        public string executeplant {
            get {
                return this.executeplantField;
            }
            set {
                this.executeplantField = value;
            }
        }
        
        /// <remarks/>
        public string executecost {
            get {
                return this.executecostField;
            }
            set {
                this.executecostField = value;
            }
        }
        
        /// <remarks/>
        public string executecostcurrency {
            get {
                return this.executecostcurrencyField;
            }
            set {
                this.executecostcurrencyField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1026")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class ub_TrackRequest {

        private string trackidField;

        private string unitidField;

        private string useridField;

        private string starttimeField;

        private string endtimeField;

        private string intervalField;

        private string activeField;

        private string jobidField;

        private string trackminutesField;

        private string track2nowField;

        /// <remarks/>
        public string trackid {
            get {
                return this.trackidField;
            }
            set {
                this.trackidField = value;
            }
        }

        /// <remarks/>
        public string unitid {
            get {
                return this.unitidField;
            }
            set {
                this.unitidField = value;
            }
        }

        /// <remarks/>
        public string userid {
            get {
                return this.useridField;
            }
            set {
                this.useridField = value;
            }
        }

        /// <remarks/>
        public string starttime {
            get {
                return this.starttimeField;
            }
            set {
                this.starttimeField = value;
            }
        }

        /// <remarks/>
        public string endtime {
            get {
                return this.endtimeField;
            }
            set {
                this.endtimeField = value;
            }
        }

        /// <remarks/>
        public string interval {
            get {
                return this.intervalField;
            }
            set {
                this.intervalField = value;
            }
        }

        /// <remarks/>
        public string active {
            get {
                return this.activeField;
            }
            set {
                this.activeField = value;
            }
        }

        /// <remarks/>
        public string jobid {
            get {
                return this.jobidField;
            }
            set {
                this.jobidField = value;
            }
        }

        /// <remarks/>
        public string trackminutes {
            get {
                return this.trackminutesField;
            }
            set {
                this.trackminutesField = value;
            }
        }

        /// <remarks/>
        public string track2now {
            get {
                return this.track2nowField;
            }
            set {
                this.track2nowField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1026")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class ub_VerifiedInfo {
        private string useridField;

        private string emailverifyField;

        private string useraccountField;

        private string usernameField;

        /// <remarks/>
        public string userid {
            get {
                return this.useridField;
            }
            set {
                this.useridField = value;
            }
        }

        /// <remarks/>
        public string emailverify {
            get {
                return this.emailverifyField;
            }
            set {
                this.emailverifyField = value;
            }
        }

        /// <remarks/>
        public string useraccount {
            get {
                return this.useraccountField;
            }
            set {
                this.useraccountField = value;
            }
        }

        /// <remarks/>
        public string username {
            get {
                return this.usernameField;
            }
            set {
                this.usernameField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1026")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class ub_UserActivation {
        
        private string useridField;
        
        private string activekeyField;
        
        private string activationcodeField;
        
        /// <remarks/>
        public string userid {
            get {
                return this.useridField;
            }
            set {
                this.useridField = value;
            }
        }
        
        /// <remarks/>
        public string activekey {
            get {
                return this.activekeyField;
            }
            set {
                this.activekeyField = value;
            }
        }
        
        /// <remarks/>
        public string activationcode {
            get {
                return this.activationcodeField;
            }
            set {
                this.activationcodeField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1026")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class ub_GuestInfo {
        
        private int recindexField;
        
        private string guestidField;
        
        private string guestnameField;
        
        private string sharecodeField;
        
        private string dateexpireField;
        
        private ub_UserInfo ownerinfoField;
        
        /// <remarks/>
        public int recindex {
            get {
                return this.recindexField;
            }
            set {
                this.recindexField = value;
            }
        }
        
        /// <remarks/>
        public string guestid {
            get {
                return this.guestidField;
            }
            set {
                this.guestidField = value;
            }
        }
        
        /// <remarks/>
        public string guestname {
            get {
                return this.guestnameField;
            }
            set {
                this.guestnameField = value;
            }
        }
        
        /// <remarks/>
        public string sharecode {
            get {
                return this.sharecodeField;
            }
            set {
                this.sharecodeField = value;
            }
        }
        
        /// <remarks/>
        public string dateexpire {
            get {
                return this.dateexpireField;
            }
            set {
                this.dateexpireField = value;
            }
        }
        
        /// <remarks/>
        public ub_UserInfo ownerinfo {
            get {
                return this.ownerinfoField;
            }
            set {
                this.ownerinfoField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1026")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class ub_UserInfo {
        
        private string useridField;
        
        private string loginnameField;
        
        private string nicknameField;
        
        private string useremailField;
        
        private string rescueemailField;
        
        private string usertimezoneField;
        
        private string vipphone1Field;
        
        private string vipphone2Field;
        
        private string pwdhelpField;
        
        private string sharecodeField;
        
        private string deviceimeiField;
        
        private string devicesnoField;
        
        private string isexpiredField;
        
        private string notifyregidField;
        
        /// <remarks/>
        public string userid {
            get {
                return this.useridField;
            }
            set {
                this.useridField = value;
            }
        }
        
        /// <remarks/>
        public string loginname {
            get {
                return this.loginnameField;
            }
            set {
                this.loginnameField = value;
            }
        }
        
        /// <remarks/>
        public string nickname {
            get {
                return this.nicknameField;
            }
            set {
                this.nicknameField = value;
            }
        }
        
        /// <remarks/>
        public string useremail {
            get {
                return this.useremailField;
            }
            set {
                this.useremailField = value;
            }
        }
        
        /// <remarks/>
        public string rescueemail {
            get {
                return this.rescueemailField;
            }
            set {
                this.rescueemailField = value;
            }
        }
        
        /// <remarks/>
        public string usertimezone {
            get {
                return this.usertimezoneField;
            }
            set {
                this.usertimezoneField = value;
            }
        }
        
        /// <remarks/>
        public string vipphone1 {
            get {
                return this.vipphone1Field;
            }
            set {
                this.vipphone1Field = value;
            }
        }
        
        /// <remarks/>
        public string vipphone2 {
            get {
                return this.vipphone2Field;
            }
            set {
                this.vipphone2Field = value;
            }
        }
        
        /// <remarks/>
        public string pwdhelp {
            get {
                return this.pwdhelpField;
            }
            set {
                this.pwdhelpField = value;
            }
        }
        
        /// <remarks/>
        public string sharecode {
            get {
                return this.sharecodeField;
            }
            set {
                this.sharecodeField = value;
            }
        }
        
        /// <remarks/>
        public string deviceimei {
            get {
                return this.deviceimeiField;
            }
            set {
                this.deviceimeiField = value;
            }
        }
        
        /// <remarks/>
        public string devicesno {
            get {
                return this.devicesnoField;
            }
            set {
                this.devicesnoField = value;
            }
        }
        
        /// <remarks/>
        public string isexpired {
            get {
                return this.isexpiredField;
            }
            set {
                this.isexpiredField = value;
            }
        }
        
        /// <remarks/>
        public string notifyregid {
            get {
                return this.notifyregidField;
            }
            set {
                this.notifyregidField = value;
            }
        }
    }
}
