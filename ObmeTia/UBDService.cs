namespace ObmeTia {
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="UBDServiceSoap", Namespace="http://tempuri.org/")]
    public partial class UBDService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback PushNotificationTestOperationCompleted;
        
        private System.Threading.SendOrPostCallback UB_setPushNotifyReadOperationCompleted;
        
        private System.Threading.SendOrPostCallback UB_setPushNotifyClientOperationCompleted;
        
        private System.Threading.SendOrPostCallback UB_addExtraCountryCodeOperationCompleted;
        
        private System.Threading.SendOrPostCallback UB_getExtraCountryCodeOperationCompleted;
        
        private System.Threading.SendOrPostCallback UB_userLoginOperationCompleted;
        
        private System.Threading.SendOrPostCallback UB_getUserInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback UB_getUserIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback UB_addUserAsOwnerOperationCompleted;
        
        private System.Threading.SendOrPostCallback UB_addUserAsNormalOperationCompleted;
        
        private System.Threading.SendOrPostCallback UB_addUserAsGuestOperationCompleted;
        
        private System.Threading.SendOrPostCallback UB_updUserInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback UB_updUserInfo2OperationCompleted;
        
        private System.Threading.SendOrPostCallback UB_updUserEmailOperationCompleted;
        
        private System.Threading.SendOrPostCallback UB_updUserRegShareCodeOperationCompleted;
        
        private System.Threading.SendOrPostCallback UB_updUserRegDeviceOperationCompleted;
        
        private System.Threading.SendOrPostCallback UB_updUserPasswordOperationCompleted;
        
        private System.Threading.SendOrPostCallback UB_delUserInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback UB_getObjectInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback UB_regUBProductOperationCompleted;
        
        private System.Threading.SendOrPostCallback UB_getDeviceInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback UB_getUserMajorGroupOperationCompleted;
        
        private System.Threading.SendOrPostCallback UB_getUserGuestOperationCompleted;
        
        private System.Threading.SendOrPostCallback UB_getUserGroupObjectOperationCompleted;
        
        private System.Threading.SendOrPostCallback UB_delObjectAsOwnerOperationCompleted;
        
        private System.Threading.SendOrPostCallback UB_delObjectAsGuestOperationCompleted;
        
        private System.Threading.SendOrPostCallback UB_addObjectAsOwnerOperationCompleted;
        
        private System.Threading.SendOrPostCallback UB_setObjectAuthCodeOperationCompleted;
        
        private System.Threading.SendOrPostCallback UB_updObjectInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback UB_addObjectAsGuestOperationCompleted;
        
        private System.Threading.SendOrPostCallback UB_getUnitZonesOperationCompleted;
        
        private System.Threading.SendOrPostCallback UB_getZoneInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback UB_getZoneGeometryOperationCompleted;
        
        private System.Threading.SendOrPostCallback UB_addUnitCircleZoneOperationCompleted;
        
        private System.Threading.SendOrPostCallback UB_delUnitZoneOperationCompleted;
        
        private System.Threading.SendOrPostCallback UB_addUnitPolyZoneOperationCompleted;
        
        private System.Threading.SendOrPostCallback UB_setUnitZoneReportOperationCompleted;
        
        private System.Threading.SendOrPostCallback UB_uploadUnitZonesOperationCompleted;
        
        private System.Threading.SendOrPostCallback UB_cancelUploadJobOperationCompleted;
        
        private System.Threading.SendOrPostCallback UB_cancelGFUploadJobOperationCompleted;
        
        private System.Threading.SendOrPostCallback UB_addUserActivationOperationCompleted;
        
        private System.Threading.SendOrPostCallback UB_getObjectUnreadMessagesOperationCompleted;
        
        private System.Threading.SendOrPostCallback UB_getObjectEventsOperationCompleted;
        
        private System.Threading.SendOrPostCallback UB_getObjectMessagesOperationCompleted;
        
        private System.Threading.SendOrPostCallback UB_getTrackReportOperationCompleted;
        
        private System.Threading.SendOrPostCallback UB_getTrackHistoryOperationCompleted;
        
        private System.Threading.SendOrPostCallback UB_addTrackOperationCompleted;
        
        private System.Threading.SendOrPostCallback UB_cancelTrackOperationCompleted;
        
        private System.Threading.SendOrPostCallback UB_delTrackOperationCompleted;
        
        private System.Threading.SendOrPostCallback UB_checkUserActivationOperationCompleted;
        
        private System.Threading.SendOrPostCallback UB_setMessageReadOperationCompleted;
        
        private System.Threading.SendOrPostCallback UB_getLastVehicleInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback UB_getLastTripReportOperationCompleted;
        
        private System.Threading.SendOrPostCallback UB_getTripSummaryOperationCompleted;
        
        private System.Threading.SendOrPostCallback UB_getHistoryTrackOperationCompleted;
        
        private System.Threading.SendOrPostCallback UB_addMaintenancePlanOperationCompleted;
        
        private System.Threading.SendOrPostCallback UB_addMaintenanceExecuteOperationCompleted;
        
        private System.Threading.SendOrPostCallback UB_updMaintenancePlanOperationCompleted;
        
        private System.Threading.SendOrPostCallback UB_updMaintenanceExecuteOperationCompleted;
        
        private System.Threading.SendOrPostCallback UB_delMaintenanceOperationCompleted;
        
        private System.Threading.SendOrPostCallback UB_getMaintenanceHistoryOperationCompleted;
        
        private System.Threading.SendOrPostCallback UB_getMaintenanceInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback UB_getMaintenancePlantsOperationCompleted;
        
        private System.Threading.SendOrPostCallback UB_tryDeviceConnectionOperationCompleted;
        
        private System.Threading.SendOrPostCallback UB_sendATCommandOperationCompleted;
        
        private System.Threading.SendOrPostCallback UB_getDefaultDeviceSettingsOperationCompleted;
        
        private System.Threading.SendOrPostCallback UB_getDeviceSettingsOperationCompleted;
        
        private System.Threading.SendOrPostCallback UB_setPowerParametersOperationCompleted;
        
        private System.Threading.SendOrPostCallback UB_setPowerNotifyOperationCompleted;
        
        private System.Threading.SendOrPostCallback UB_setDriveNotifyOperationCompleted;
        
        private System.Threading.SendOrPostCallback UB_setImpactNotifyOperationCompleted;
        
        private System.Threading.SendOrPostCallback UB_setImpactParametersOperationCompleted;
        
        private System.Threading.SendOrPostCallback UB_setOBDRPMOperationCompleted;
        
        private System.Threading.SendOrPostCallback UB_setOBDECTOperationCompleted;
        
        private System.Threading.SendOrPostCallback UB_setOBDNotifyOperationCompleted;
        
        private System.Threading.SendOrPostCallback UB_setPrimaryPhoneOperationCompleted;
        
        private System.Threading.SendOrPostCallback UB_setBackupPhoneOperationCompleted;
        
        private System.Threading.SendOrPostCallback UB_setSubordinatePhoneOperationCompleted;
        
        private System.Threading.SendOrPostCallback UB_setGuestPhoneOperationCompleted;
        
        /// <remarks/>
        public UBDService() {
            string urlSetting = System.Configuration.ConfigurationManager.AppSettings["ObmeTia.UBDService"];
            if ((urlSetting != null)) {
                this.Url = urlSetting;
            }
            else {
                this.Url = "http://localhost:2679/FenviLioWebService/UBDService.asmx";
            }
        }

        /// <remarks/>
        public event PushNotificationTestCompletedEventHandler PushNotificationTestCompleted;
        
        /// <remarks/>
        public event UB_setPushNotifyReadCompletedEventHandler UB_setPushNotifyReadCompleted;
        
        /// <remarks/>
        public event UB_setPushNotifyClientCompletedEventHandler UB_setPushNotifyClientCompleted;
        
        /// <remarks/>
        public event UB_addExtraCountryCodeCompletedEventHandler UB_addExtraCountryCodeCompleted;
        
        /// <remarks/>
        public event UB_getExtraCountryCodeCompletedEventHandler UB_getExtraCountryCodeCompleted;
        
        /// <remarks/>
        public event UB_userLoginCompletedEventHandler UB_userLoginCompleted;
        
        /// <remarks/>
        public event UB_getUserInfoCompletedEventHandler UB_getUserInfoCompleted;
        
        /// <remarks/>
        public event UB_getUserIDCompletedEventHandler UB_getUserIDCompleted;
        
        /// <remarks/>
        public event UB_addUserAsOwnerCompletedEventHandler UB_addUserAsOwnerCompleted;
        
        /// <remarks/>
        public event UB_addUserAsNormalCompletedEventHandler UB_addUserAsNormalCompleted;
        
        /// <remarks/>
        public event UB_addUserAsGuestCompletedEventHandler UB_addUserAsGuestCompleted;
        
        /// <remarks/>
        public event UB_updUserInfoCompletedEventHandler UB_updUserInfoCompleted;
        
        /// <remarks/>
        public event UB_updUserInfo2CompletedEventHandler UB_updUserInfo2Completed;
        
        /// <remarks/>
        public event UB_updUserEmailCompletedEventHandler UB_updUserEmailCompleted;
        
        /// <remarks/>
        public event UB_updUserRegShareCodeCompletedEventHandler UB_updUserRegShareCodeCompleted;
        
        /// <remarks/>
        public event UB_updUserRegDeviceCompletedEventHandler UB_updUserRegDeviceCompleted;
    }
}
