namespace ObmeTia {
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1026")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class PushResponse {
        
        private GCMResponse gcmresField;
        
        /// <remarks/>
        public GCMResponse gcmres {
            get {
                return this.gcmresField;
            }
            set {
                this.gcmresField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1026")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class GCMResponse {
        
        private string responseField;
        
        private string resultField;
        
        private int successField;
        
        private int failureField;
        
        private int canonical_idsField;
        
        private GCMResult[] resultsField;
        
        private myHttpStatus httpstatusField;
        
        private string pushquesField;
        
        private string pushstatusField;
        
        private string multicast_idField;
        
        /// <remarks/>
        public string response {
            get {
                return this.responseField;
            }
            set {
                this.responseField = value;
            }
        }
        
        /// <remarks/>
        public string result {
            get {
                return this.resultField;
            }
            set {
                this.resultField = value;
            }
        }
        
        /// <remarks/>
        public int success {
            get {
                return this.successField;
            }
            set {
                this.successField = value;
            }
        }
        
        /// <remarks/>
        public int failure {
            get {
                return this.failureField;
            }
            set {
                this.failureField = value;
            }
        }
        
        /// <remarks/>
        public int canonical_ids {
            get {
                return this.canonical_idsField;
            }
            set {
                this.canonical_idsField = value;
            }
        }
        
        /// <remarks/>
        public GCMResult[] results {
            get {
                return this.resultsField;
            }
            set {
                this.resultsField = value;
            }
        }
        
        /// <remarks/>
        public myHttpStatus httpstatus {
            get {
                return this.httpstatusField;
            }
            set {
                this.httpstatusField = value;
            }
        }
        
        /// <remarks/>
        public string pushques {
            get {
                return this.pushquesField;
            }
            set {
                this.pushquesField = value;
            }
        }
        
        /// <remarks/>
        public string pushstatus {
            get {
                return this.pushstatusField;
            }
            set {
                this.pushstatusField = value;
            }
        }
        
        /// <remarks/>
        public string multicast_id {
            get {
                return this.multicast_idField;
            }
            set {
                this.multicast_idField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1026")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class GCMResult {
        
        private string registration_idField;
        
        private string message_idField;
        
        private string errorField;
        
        /// <remarks/>
        public string registration_id {
            get {
                return this.registration_idField;
            }
            set {
                this.registration_idField = value;
            }
        }
        
        /// <remarks/>
        public string message_id {
            get {
                return this.message_idField;
            }
            set {
                this.message_idField = value;
            }
        }
        
        /// <remarks/>
        public string error {
            get {
                return this.errorField;
            }
            set {
                this.errorField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1026")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class FuelInfo2 {
        
        private string timeField;
        
        private string aFuelField;
        
        /// <remarks/>
        public string time {
            get {
                return this.timeField;
            }
            set {
                this.timeField = value;
            }
        }
        
        /// <remarks/>
        public string aFuel {
            get {
                return this.aFuelField;
            }
            set {
                this.aFuelField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1026")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class VoltInfo2 {
        
        private string timeField;
        
        private string aVoltField;
        
        /// <remarks/>
        public string time {
            get {
                return this.timeField;
            }
            set {
                this.timeField = value;
            }
        }
        
        /// <remarks/>
        public string aVolt {
            get {
                return this.aVoltField;
            }
            set {
                this.aVoltField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1026")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class RpmInfo2 {
        
        private string timeField;
        
        private string aRpmField;
        
        /// <remarks/>
        public string time {
            get {
                return this.timeField;
            }
            set {
                this.timeField = value;
            }
        }
        
        /// <remarks/>
        public string aRpm {
            get {
                return this.aRpmField;
            }
            set {
                this.aRpmField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1026")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class TempInfo2 {
        
        private string timeField;
        
        private string aTempField;
        
        /// <remarks/>
        public string time {
            get {
                return this.timeField;
            }
            set {
                this.timeField = value;
            }
        }
        
        /// <remarks/>
        public string aTemp {
            get {
                return this.aTempField;
            }
            set {
                this.aTempField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1026")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class MileInfo2 {
        
        private string timeField;
        
        private string aMileField;
        
        /// <remarks/>
        public string time {
            get {
                return this.timeField;
            }
            set {
                this.timeField = value;
            }
        }
        
        /// <remarks/>
        public string aMile {
            get {
                return this.aMileField;
            }
            set {
                this.aMileField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1026")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class SpeedInfo2 {
        
        private string timeField;
        
        private string aSpeedField;
        
        /// <remarks/>
        public string time {
            get {
                return this.timeField;
            }
            set {
                this.timeField = value;
            }
        }
        
        /// <remarks/>
        public string aSpeed {
            get {
                return this.aSpeedField;
            }
            set {
                this.aSpeedField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1026")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class TripInfo2 {
        
        private string eventcountField;
        
        private string mileagekmField;
        
        private string drivetimeField;
        
        private string idletimeField;
        
        private string speedmaxField;
        
        private string obd_speedmaxField;
        
        private string obd_rpmminField;
        
        private string obd_rpmmaxField;
        
        private string obd_voltminField;
        
        private string obd_voltmaxField;
        
        private string obd_tempminField;
        
        private string obd_tempmaxField;
        
        private string obd_mileagekmField;
        
        private string obd_fuelliterField;
        
        private string obd_literper100kmField;
        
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
        public string mileagekm {
            get {
                return this.mileagekmField;
            }
            set {
                this.mileagekmField = value;
            }
        }
        
        /// <remarks/>
        public string drivetime {
            get {
                return this.drivetimeField;
            }
            set {
                this.drivetimeField = value;
            }
        }
        
        /// <remarks/>
        public string idletime {
            get {
                return this.idletimeField;
            }
            set {
                this.idletimeField = value;
            }
        }
        
        /// <remarks/>
        public string speedmax {
            get {
                return this.speedmaxField;
            }
            set {
                this.speedmaxField = value;
            }
        }
        
        /// <remarks/>
        public string obd_speedmax {
            get {
                return this.obd_speedmaxField;
            }
            set {
                this.obd_speedmaxField = value;
            }
        }
        
        /// <remarks/>
        public string obd_rpmmin {
            get {
                return this.obd_rpmminField;
            }
            set {
                this.obd_rpmminField = value;
            }
        }
        
        /// <remarks/>
        public string obd_rpmmax {
            get {
                return this.obd_rpmmaxField;
            }
            set {
                this.obd_rpmmaxField = value;
            }
        }
        
        /// <remarks/>
        public string obd_voltmin {
            get {
                return this.obd_voltminField;
            }
            set {
                this.obd_voltminField = value;
            }
        }
        
        /// <remarks/>
        public string obd_voltmax {
            get {
                return this.obd_voltmaxField;
            }
            set {
                this.obd_voltmaxField = value;
            }
        }
        
        /// <remarks/>
        public string obd_tempmin {
            get {
                return this.obd_tempminField;
            }
            set {
                this.obd_tempminField = value;
            }
        }
        
        /// <remarks/>
        public string obd_tempmax {
            get {
                return this.obd_tempmaxField;
            }
            set {
                this.obd_tempmaxField = value;
            }
        }
        
        /// <remarks/>
        public string obd_mileagekm {
            get {
                return this.obd_mileagekmField;
            }
            set {
                this.obd_mileagekmField = value;
            }
        }
        
        /// <remarks/>
        public string obd_fuelliter {
            get {
                return this.obd_fuelliterField;
            }
            set {
                this.obd_fuelliterField = value;
            }
        }
        
        /// <remarks/>
        public string obd_literper100km {
            get {
                return this.obd_literper100kmField;
            }
            set {
                this.obd_literper100kmField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1026")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class TrackInfo2 {
        
        private int recindexField;
        
        private string unitidField;
        
        private string timeField;
        
        private string latitudeField;
        
        private string longitudeField;
        
        private string directionField;
        
        private string speedField;
        
        private string locationField;
        
        private string reportidField;
        
        private string tripnoField;
        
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
        public string unitid {
            get {
                return this.unitidField;
            }
            set {
                this.unitidField = value;
            }
        }
        
        /// <remarks/>
        public string time {
            get {
                return this.timeField;
            }
            set {
                this.timeField = value;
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
        public string longitude {
            get {
                return this.longitudeField;
            }
            set {
                this.longitudeField = value;
            }
        }
        
        /// <remarks/>
        public string direction {
            get {
                return this.directionField;
            }
            set {
                this.directionField = value;
            }
        }
        
        /// <remarks/>
        public string speed {
            get {
                return this.speedField;
            }
            set {
                this.speedField = value;
            }
        }
        
        /// <remarks/>
        public string location {
            get {
                return this.locationField;
            }
            set {
                this.locationField = value;
            }
        }
        
        /// <remarks/>
        public string reportid {
            get {
                return this.reportidField;
            }
            set {
                this.reportidField = value;
            }
        }
        
        /// <remarks/>
        public string tripno {
            get {
                return this.tripnoField;
            }
            set {
                this.tripnoField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1026")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class EventInfo2 {
        
        private int recindexField;
        
        private int poslogidField;
        
        private string unitidField;
        
        private string vehiclenameField;
        
        private string add2watchedField;
        
        private string posdatetimeField;
        
        private string latitudeField;
        
        private string longitudeField;
        
        private string directionField;
        
        private string resourceField;
        
        private string locationField;
        
        private string reportidField;
        
        private int messagereadField;
        
        private string satelliteField;
        
        private string batteryvoltField;
        
        private string mainpowervoltField;
        
        private string oBDERPMField;
        
        private string oBDECTField;
        
        private string oBDDTCField;
        
        private string gfindexField;
        
        private string gfnameField;
        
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
        public int poslogid {
            get {
                return this.poslogidField;
            }
            set {
                this.poslogidField = value;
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
        public string add2watched {
            get {
                return this.add2watchedField;
            }
            set {
                this.add2watchedField = value;
            }
        }
        
        /// <remarks/>
        public string posdatetime {
            get {
                return this.posdatetimeField;
            }
            set {
                this.posdatetimeField = value;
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
        public string longitude {
            get {
                return this.longitudeField;
            }
            set {
                this.longitudeField = value;
            }
        }
        
        /// <remarks/>
        public string direction {
            get {
                return this.directionField;
            }
            set {
                this.directionField = value;
            }
        }
        
        /// <remarks/>
        public string resource {
            get {
                return this.resourceField;
            }
            set {
                this.resourceField = value;
            }
        }
        
        /// <remarks/>
        public string location {
            get {
                return this.locationField;
            }
            set {
                this.locationField = value;
            }
        }
        
        /// <remarks/>
        public string reportid {
            get {
                return this.reportidField;
            }
            set {
                this.reportidField = value;
            }
        }
        
        /// <remarks/>
        public int messageread {
            get {
                return this.messagereadField;
            }
            set {
                this.messagereadField = value;
            }
        }
        
        /// <remarks/>
        public string satellite {
            get {
                return this.satelliteField;
            }
            set {
                this.satelliteField = value;
            }
        }
        
        /// <remarks/>
        public string batteryvolt {
            get {
                return this.batteryvoltField;
            }
            set {
                this.batteryvoltField = value;
            }
        }
        
        /// <remarks/>
        public string mainpowervolt {
            get {
                return this.mainpowervoltField;
            }
            set {
                this.mainpowervoltField = value;
            }
        }
        
        /// <remarks/>
        public string OBDERPM {
            get {
                return this.oBDERPMField;
            }
            set {
                this.oBDERPMField = value;
            }
        }
        
        /// <remarks/>
        public string OBDECT {
            get {
                return this.oBDECTField;
            }
            set {
                this.oBDECTField = value;
            }
        }
        
        /// <remarks/>
        public string OBDDTC {
            get {
                return this.oBDDTCField;
            }
            set {
                this.oBDDTCField = value;
            }
        }
        
        /// <remarks/>
        public string gfindex {
            get {
                return this.gfindexField;
            }
            set {
                this.gfindexField = value;
            }
        }
        
        /// <remarks/>
        public string gfname {
            get {
                return this.gfnameField;
            }
            set {
                this.gfnameField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1026")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class ub_TrackReport {
        
        private int recindexField;
        
        private string unitidField;
        
        private string timeField;
        
        private string longitudeField;
        
        private string latitudeField;
        
        private string reportidField;
        
        private string speedField;
        
        private string directionField;
        
        private string satelliteField;
        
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
        public string unitid {
            get {
                return this.unitidField;
            }
            set {
                this.unitidField = value;
            }
        }
        
        /// <remarks/>
        public string time {
            get {
                return this.timeField;
            }
            set {
                this.timeField = value;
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
        public string reportid {
            get {
                return this.reportidField;
            }
            set {
                this.reportidField = value;
            }
        }
        
        /// <remarks/>
        public string speed {
            get {
                return this.speedField;
            }
            set {
                this.speedField = value;
            }
        }
        
        /// <remarks/>
        public string direction {
            get {
                return this.directionField;
            }
            set {
                this.directionField = value;
            }
        }
        
        /// <remarks/>
        public string satellite {
            get {
                return this.satelliteField;
            }
            set {
                this.satelliteField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1026")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class UB_HistoryObject {
        
        private int succField;
        
        private ub_ErrorInfo errinfoField;
        
        private string servicekeyField;
        
        private int totalRecordsField;
        
        private int recordCountField;
        
        private ub_TrackReport[] trackReportField;
        
        private ub_UnitInfo[] vehicleListField;
        
        private EventInfo2[] eventListField;
        
        private TrackInfo2[] historyTrackField;
        
        private TripInfo2 tripSummaryField;
        
        private SpeedInfo2[] historySpeedField;
        
        private MileInfo2[] historyMileField;
        
        private TempInfo2[] historyTempField;
        
        private RpmInfo2[] historyRpmField;
        
        private VoltInfo2[] historyVoltField;
        
        private FuelInfo2[] historyFuelField;
        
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
        public ub_TrackReport[] trackReport {
            get {
                return this.trackReportField;
            }
            set {
                this.trackReportField = value;
            }
        }
        
        /// <remarks/>
        public ub_UnitInfo[] vehicleList {
            get {
                return this.vehicleListField;
            }
            set {
                this.vehicleListField = value;
            }
        }
        
        /// <remarks/>
        public EventInfo2[] eventList {
            get {
                return this.eventListField;
            }
            set {
                this.eventListField = value;
            }
        }
        
        /// <remarks/>
        public TrackInfo2[] historyTrack {
            get {
                return this.historyTrackField;
            }
            set {
                this.historyTrackField = value;
            }
        }
        
        /// <remarks/>
        public TripInfo2 tripSummary {
            get {
                return this.tripSummaryField;
            }
            set {
                this.tripSummaryField = value;
            }
        }
        
        /// <remarks/>
        public SpeedInfo2[] historySpeed {
            get {
                return this.historySpeedField;
            }
            set {
                this.historySpeedField = value;
            }
        }
        
        /// <remarks/>
        public MileInfo2[] historyMile {
            get {
                return this.historyMileField;
            }
            set {
                this.historyMileField = value;
            }
        }
        
        /// <remarks/>
        public TempInfo2[] historyTemp {
            get {
                return this.historyTempField;
            }
            set {
                this.historyTempField = value;
            }
        }
        
        /// <remarks/>
        public RpmInfo2[] historyRpm {
            get {
                return this.historyRpmField;
            }
            set {
                this.historyRpmField = value;
            }
        }
        
        /// <remarks/>
        public VoltInfo2[] historyVolt {
            get {
                return this.historyVoltField;
            }
            set {
                this.historyVoltField = value;
            }
        }
        
        /// <remarks/>
        public FuelInfo2[] historyFuel {
            get {
                return this.historyFuelField;
            }
            set {
                this.historyFuelField = value;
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
    public class ub_ErrorInfo {
        
        private string errcodeField;
        
        private string messageField;
        
        /// <remarks/>
        public string errcode {
            get {
                return this.errcodeField;
            }
            set {
                this.errcodeField = value;
            }
        }
        
        /// <remarks/>
        public string message {
            get {
                return this.messageField;
            }
            set {
                this.messageField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1026")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class ub_DeviceInfo {
        
        private string deviceidField;
        
        private string deviceimeiField;
        
        private string deviceserialnoField;
        
        private string devicemodelField;
        
        private string unitidField;
        
        private string devicetypeidField;
        
        private string devicetypeField;
        
        private string devicesimphoneField;
        
        private string frimwareField;
        
        private string notesField;
        
        /// <remarks/>
        public string deviceid {
            get {
                return this.deviceidField;
            }
            set {
                this.deviceidField = value;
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
        public string deviceserialno {
            get {
                return this.deviceserialnoField;
            }
            set {
                this.deviceserialnoField = value;
            }
        }
        
        /// <remarks/>
        public string devicemodel {
            get {
                return this.devicemodelField;
            }
            set {
                this.devicemodelField = value;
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
        public string devicetypeid {
            get {
                return this.devicetypeidField;
            }
            set {
                this.devicetypeidField = value;
            }
        }
        
        /// <remarks/>
        public string devicetype {
            get {
                return this.devicetypeField;
            }
            set {
                this.devicetypeField = value;
            }
        }
        
        /// <remarks/>
        public string devicesimphone {
            get {
                return this.devicesimphoneField;
            }
            set {
                this.devicesimphoneField = value;
            }
        }
        
        /// <remarks/>
        public string frimware {
            get {
                return this.frimwareField;
            }
            set {
                this.frimwareField = value;
            }
        }
        
        /// <remarks/>
        public string notes {
            get {
                return this.notesField;
            }
            set {
                this.notesField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1026")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class ub_ObjectInfo {
        
        private string objectidField;
        
        private string identifierField;
        
        private string nicknameField;
        
        private string vipphone1Field;
        
        private string vipphone2Field;
        
        private string uservipInheritField;
        
        private string iconfileField;
        
        private string objecttypeField;
        
        private string authcodeField;
        
        private ub_UserInfo ownerinfoField;
        
        private ub_DeviceInfo deviceinfoField;
        
        private string unreadcountField;
        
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
        public string identifier {
            get {
                return this.identifierField;
            }
            set {
                this.identifierField = value;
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
        public string uservipInherit {
            get {
                return this.uservipInheritField;
            }
            set {
                this.uservipInheritField = value;
            }
        }
        
        /// <remarks/>
        public string iconfile {
            get {
                return this.iconfileField;
            }
            set {
                this.iconfileField = value;
            }
        }
        
        /// <remarks/>
        public string objecttype {
            get {
                return this.objecttypeField;
            }
            set {
                this.objecttypeField = value;
            }
        }
        
        /// <remarks/>
        public string authcode {
            get {
                return this.authcodeField;
            }
            set {
                this.authcodeField = value;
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
        
        /// <remarks/>
        public ub_DeviceInfo deviceinfo {
            get {
                return this.deviceinfoField;
            }
            set {
                this.deviceinfoField = value;
            }
        }
        
        /// <remarks/>
        public string unreadcount {
            get {
                return this.unreadcountField;
            }
            set {
                this.unreadcountField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1026")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class ub_GroupInfo {
        
        private string groupidField;
        
        private string groupnameField;
        
        private ub_UserInfo ownerinfoField;
        
        private ub_ObjectInfo objectinfoField;
        
        /// <remarks/>
        public string groupid {
            get {
                return this.groupidField;
            }
            set {
                this.groupidField = value;
            }
        }
        
        /// <remarks/>
        public string groupname {
            get {
                return this.groupnameField;
            }
            set {
                this.groupnameField = value;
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
        
        /// <remarks/>
        public ub_ObjectInfo objectinfo {
            get {
                return this.objectinfoField;
            }
            set {
                this.objectinfoField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1026")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class UB_ManageObject {
        
        private int succField;
        
        private ub_ErrorInfo errinfoField;
        
        private int totalRecordsField;
        
        private int recordCountField;
        
        private ub_UserInfo userInfoField;
        
        private ub_GroupInfo groupInfoField;
        
        private ub_GuestInfo guestInfoField;
        
        private ub_ObjectInfo objectInfoField;
        
        private ub_DeviceInfo deviceInfoField;
        
        private ub_ZoneInfo zoneInfoField;
        
        private ub_ZoneGeomentry zoneGeometryField;
        
        private ub_UserActivation userActivationField;
        
        private ub_VerifiedInfo userVerifedInfoField;
        
        private ub_TrackRequest trackInfoField;
        
        private ub_ObjectInfo[] objectListField;
        
        private ub_ZoneInfo[] zoneInfoListField;
        
        private ub_ZoneGeomentry[] zoneGeometryListField;
        
        private ub_TrackRequest[] trackHistoryField;
        
        private ub_MaintenanceInfo[] maintenanceListField;
        
        private ub_MaintenanceInfo maintenanceInfoField;
        
        private string[] maintenancePlantsField;
        
        private ub_UnitInfo unitInfoField;
        
        private ub_CountryCode[] countrylistField;
        
        private ub_PushRegInfo pushreginfoField;
        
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
        public ub_UserInfo userInfo {
            get {
                return this.userInfoField;
            }
            set {
                this.userInfoField = value;
            }
        }
        
        /// <remarks/>
        public ub_GroupInfo groupInfo {
            get {
                return this.groupInfoField;
            }
            set {
                this.groupInfoField = value;
            }
        }
        
        /// <remarks/>
        public ub_GuestInfo guestInfo {
            get {
                return this.guestInfoField;
            }
            set {
                this.guestInfoField = value;
            }
        }
        
        /// <remarks/>
        public ub_ObjectInfo objectInfo {
            get {
                return this.objectInfoField;
            }
            set {
                this.objectInfoField = value;
            }
        }
        
        /// <remarks/>
        public ub_DeviceInfo deviceInfo {
            get {
                return this.deviceInfoField;
            }
            set {
                this.deviceInfoField = value;
            }
        }
        
        /// <remarks/>
        public ub_ZoneInfo zoneInfo {
            get {
                return this.zoneInfoField;
            }
            set {
                this.zoneInfoField = value;
            }
        }
        
        /// <remarks/>
        public ub_ZoneGeomentry zoneGeometry {
            get {
                return this.zoneGeometryField;
            }
            set {
                this.zoneGeometryField = value;
            }
        }
        
        /// <remarks/>
        public ub_UserActivation userActivation {
            get {
                return this.userActivationField;
            }
            set {
                this.userActivationField = value;
            }
        }
        
        /// <remarks/>
        public ub_VerifiedInfo userVerifedInfo {
            get {
                return this.userVerifedInfoField;
            }
            set {
                this.userVerifedInfoField = value;
            }
        }
        
        /// <remarks/>
        public ub_TrackRequest trackInfo {
            get {
                return this.trackInfoField;
            }
            set {
                this.trackInfoField = value;
            }
        }
        
        /// <remarks/>
        public ub_ObjectInfo[] objectList {
            get {
                return this.objectListField;
            }
            set {
                this.objectListField = value;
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
        public ub_TrackRequest[] trackHistory {
            get {
                return this.trackHistoryField;
            }
            set {
                this.trackHistoryField = value;
            }
        }
        
        /// <remarks/>
        public ub_MaintenanceInfo[] maintenanceList {
            get {
                return this.maintenanceListField;
            }
            set {
                this.maintenanceListField = value;
            }
        }
        
        /// <remarks/>
        public ub_MaintenanceInfo maintenanceInfo {
            get {
                return this.maintenanceInfoField;
            }
            set {
                this.maintenanceInfoField = value;
            }
        }
        
        /// <remarks/>
        public string[] maintenancePlants {
            get {
                return this.maintenancePlantsField;
            }
            set {
                this.maintenancePlantsField = value;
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
        
        /// <remarks/>
        public ub_CountryCode[] countrylist {
            get {
                return this.countrylistField;
            }
            set {
                this.countrylistField = value;
            }
        }
        
        /// <remarks/>
        public ub_PushRegInfo pushreginfo {
            get {
                return this.pushreginfoField;
            }
            set {
                this.pushreginfoField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1026")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class myHttpStatus {
        
        private int codeField;
        
        private string descriptionField;
        
        /// <remarks/>
        public int code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }
        
        /// <remarks/>
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
    }
}
