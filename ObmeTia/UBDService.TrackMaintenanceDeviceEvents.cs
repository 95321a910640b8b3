/*
 * Declares public events on a SOAP-over-HTTP client proxy class derived from
 * SoapHttpClientProtocol, one event per UB_ operation name, each typed by its own handler
 * delegate. These declarations add no logic or other state; they give callers points to attach
 * handlers with += and detach them with -=.
 */
namespace ObmeTia {
    using System.Web.Services;
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;
    using System.Web.Services.Protocols;

    public partial class UBDService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// As a field-like event, its backing delegate stays null until the first handler is added,
        /// so any code that raises it must check for null first. The compiler-generated add and
        /// remove accessors keep concurrent subscriptions consistent.
        /// </summary>
        public event UB_getObjectEventsCompletedEventHandler UB_getObjectEventsCompleted;

        public event UB_getObjectMessagesCompletedEventHandler UB_getObjectMessagesCompleted;

        public event UB_getTrackReportCompletedEventHandler UB_getTrackReportCompleted;

        public event UB_getTrackHistoryCompletedEventHandler UB_getTrackHistoryCompleted;

        public event UB_addTrackCompletedEventHandler UB_addTrackCompleted;

        public event UB_cancelTrackCompletedEventHandler UB_cancelTrackCompleted;

        public event UB_delTrackCompletedEventHandler UB_delTrackCompleted;

        public event UB_checkUserActivationCompletedEventHandler UB_checkUserActivationCompleted;

        public event UB_setMessageReadCompletedEventHandler UB_setMessageReadCompleted;

        public event UB_getLastVehicleInfoCompletedEventHandler UB_getLastVehicleInfoCompleted;

        public event UB_getLastTripReportCompletedEventHandler UB_getLastTripReportCompleted;

        public event UB_getTripSummaryCompletedEventHandler UB_getTripSummaryCompleted;

        public event UB_getHistoryTrackCompletedEventHandler UB_getHistoryTrackCompleted;

        /// <summary>
        /// The same rules hold for every event here: adding one handler twice means it runs twice
        /// per raise, and each -= removes a single instance.
        /// </summary>
        public event UB_addMaintenancePlanCompletedEventHandler UB_addMaintenancePlanCompleted;

        public event UB_addMaintenanceExecuteCompletedEventHandler UB_addMaintenanceExecuteCompleted;

        public event UB_updMaintenancePlanCompletedEventHandler UB_updMaintenancePlanCompleted;

        public event UB_updMaintenanceExecuteCompletedEventHandler UB_updMaintenanceExecuteCompleted;

        public event UB_delMaintenanceCompletedEventHandler UB_delMaintenanceCompleted;

        public event UB_getMaintenanceHistoryCompletedEventHandler UB_getMaintenanceHistoryCompleted;

        public event UB_getMaintenanceInfoCompletedEventHandler UB_getMaintenanceInfoCompleted;

        public event UB_getMaintenancePlantsCompletedEventHandler UB_getMaintenancePlantsCompleted;

        public event UB_tryDeviceConnectionCompletedEventHandler UB_tryDeviceConnectionCompleted;

        public event UB_sendATCommandCompletedEventHandler UB_sendATCommandCompleted;

        public event UB_getDefaultDeviceSettingsCompletedEventHandler UB_getDefaultDeviceSettingsCompleted;

        public event UB_getDeviceSettingsCompletedEventHandler UB_getDeviceSettingsCompleted;

        /// <summary>
        /// Each event keeps its own handler list, so a handler attached here is not invoked when
        /// another event on the same proxy is raised.
        /// </summary>
        public event UB_setPowerParametersCompletedEventHandler UB_setPowerParametersCompleted;
    }
}
