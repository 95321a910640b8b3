namespace ObmeTia {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    public partial class UBDService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        private UB_updUserPasswordCompletedEventHandler r;
        
        /// <summary>
        /// Each completion event uses explicit add/remove accessors that combine or remove the
        /// handler on its own private backing delegate, so adding or removing one handler never
        /// touches another event's subscribers.
        /// </summary>
        public event UB_updUserPasswordCompletedEventHandler UB_updUserPasswordCompleted {
            // Adding the same handler twice makes it run twice on completion; each removal takes
            // off only one copy.
            add { this.r += value; }
            // Removing a handler that was never added leaves the delegate unchanged and throws
            // nothing.
            remove { this.r -= value; }
        }
        
        private UB_delUserInfoCompletedEventHandler s;
        
        /// <summary>
        /// The backing fields are separate from one another, so matching each event to its own
        /// field is what keeps one operation's completion from reaching another operation's
        /// listeners.
        /// </summary>
        public event UB_delUserInfoCompletedEventHandler UB_delUserInfoCompleted {
            add { this.s += value; }
            remove { this.s -= value; }
        }
        
        private UB_getObjectInfoCompletedEventHandler t;
        
        public event UB_getObjectInfoCompletedEventHandler UB_getObjectInfoCompleted {
            add { this.t += value; }
            remove { this.t -= value; }
        }
        
        private UB_regUBProductCompletedEventHandler u;
        
        public event UB_regUBProductCompletedEventHandler UB_regUBProductCompleted {
            add { this.u += value; }
            remove { this.u -= value; }
        }
        
        private UB_getDeviceInfoCompletedEventHandler v;
        
        public event UB_getDeviceInfoCompletedEventHandler UB_getDeviceInfoCompleted {
            add { this.v += value; }
            remove { this.v -= value; }
        }
        
        private UB_getUserMajorGroupCompletedEventHandler w;
        
        public event UB_getUserMajorGroupCompletedEventHandler UB_getUserMajorGroupCompleted {
            add { this.w += value; }
            remove { this.w -= value; }
        }
        
        private UB_getUserGuestCompletedEventHandler x;
        
        /// <summary>
        /// Guest access has its own completion events, apart from the owner ones, so owner and
        /// guest callers can subscribe separately.
        /// </summary>
        public event UB_getUserGuestCompletedEventHandler UB_getUserGuestCompleted {
            add { this.x += value; }
            remove { this.x -= value; }
        }
        
        private UB_getUserGroupObjectCompletedEventHandler y;
        
        public event UB_getUserGroupObjectCompletedEventHandler UB_getUserGroupObjectCompleted {
            add { this.y += value; }
            remove { this.y -= value; }
        }
        
        private UB_delObjectAsOwnerCompletedEventHandler z;
        
        public event UB_delObjectAsOwnerCompletedEventHandler UB_delObjectAsOwnerCompleted {
            add { this.z += value; }
            remove { this.z -= value; }
        }
        
        private UB_delObjectAsGuestCompletedEventHandler aa;
        
        public event UB_delObjectAsGuestCompletedEventHandler UB_delObjectAsGuestCompleted {
            add { this.aa += value; }
            remove { this.aa -= value; }
        }
        
        private UB_addObjectAsOwnerCompletedEventHandler ab;
        
        public event UB_addObjectAsOwnerCompletedEventHandler UB_addObjectAsOwnerCompleted {
            add { this.ab += value; }
            remove { this.ab -= value; }
        }
        
        private UB_setObjectAuthCodeCompletedEventHandler ac;
        
        public event UB_setObjectAuthCodeCompletedEventHandler UB_setObjectAuthCodeCompleted {
            add { this.ac += value; }
            remove { this.ac -= value; }
        }
        
        private UB_updObjectInfoCompletedEventHandler ad;
        
        public event UB_updObjectInfoCompletedEventHandler UB_updObjectInfoCompleted {
            add { this.ad += value; }
            remove { this.ad -= value; }
        }
        
        private UB_addObjectAsGuestCompletedEventHandler ae;
        
        public event UB_addObjectAsGuestCompletedEventHandler UB_addObjectAsGuestCompleted {
            add { this.ae += value; }
            remove { this.ae -= value; }
        }
        
        private UB_getUnitZonesCompletedEventHandler af;
        
        /// <summary>
        /// Geofence zone events follow the same pattern: one event and one backing delegate for
        /// each zone operation.
        /// </summary>
        public event UB_getUnitZonesCompletedEventHandler UB_getUnitZonesCompleted {
            add { this.af += value; }
            remove { this.af -= value; }
        }
        
        private UB_getZoneInfoCompletedEventHandler ag;
        
        public event UB_getZoneInfoCompletedEventHandler UB_getZoneInfoCompleted {
            add { this.ag += value; }
            remove { this.ag -= value; }
        }
        
        private UB_getZoneGeometryCompletedEventHandler ah;
        
        public event UB_getZoneGeometryCompletedEventHandler UB_getZoneGeometryCompleted {
            add { this.ah += value; }
            remove { this.ah -= value; }
        }
        
        private UB_addUnitCircleZoneCompletedEventHandler ai;
        
        public event UB_addUnitCircleZoneCompletedEventHandler UB_addUnitCircleZoneCompleted {
            add { this.ai += value; }
            remove { this.ai -= value; }
        }
        
        private UB_delUnitZoneCompletedEventHandler aj;
        
        public event UB_delUnitZoneCompletedEventHandler UB_delUnitZoneCompleted {
            add { this.aj += value; }
            remove { this.aj -= value; }
        }
        
        private UB_addUnitPolyZoneCompletedEventHandler ak;
        
        public event UB_addUnitPolyZoneCompletedEventHandler UB_addUnitPolyZoneCompleted {
            add { this.ak += value; }
            remove { this.ak -= value; }
        }
        
        private UB_setUnitZoneReportCompletedEventHandler al;
        
        public event UB_setUnitZoneReportCompletedEventHandler UB_setUnitZoneReportCompleted {
            add { this.al += value; }
            remove { this.al -= value; }
        }
        
        private UB_uploadUnitZonesCompletedEventHandler am;
        
        /// <summary>
        /// Upload job completions are signalled apart from the cancel events below, so a listener
        /// for one does not hear the other.
        /// </summary>
        public event UB_uploadUnitZonesCompletedEventHandler UB_uploadUnitZonesCompleted {
            add { this.am += value; }
            remove { this.am -= value; }
        }
        
        private UB_cancelUploadJobCompletedEventHandler an;
        
        public event UB_cancelUploadJobCompletedEventHandler UB_cancelUploadJobCompleted {
            add { this.an += value; }
            remove { this.an -= value; }
        }
        
        private UB_cancelGFUploadJobCompletedEventHandler ao;
        
        /// <summary>
        /// The geofence cancel event has its own backing delegate, separate from the general upload
        /// cancel event above.
        /// </summary>
        public event UB_cancelGFUploadJobCompletedEventHandler UB_cancelGFUploadJobCompleted {
            add { this.ao += value; }
            remove { this.ao -= value; }
        }
        
        private UB_addUserActivationCompletedEventHandler ap;
        
        public event UB_addUserActivationCompletedEventHandler UB_addUserActivationCompleted {
            add { this.ap += value; }
            remove { this.ap -= value; }
        }
        
        private UB_getObjectUnreadMessagesCompletedEventHandler aq;
        
        /// <summary>
        /// The pattern is the same for every event here, so a new operation needs its own event and
        /// its own backing field.
        /// </summary>
        public event UB_getObjectUnreadMessagesCompletedEventHandler UB_getObjectUnreadMessagesCompleted {
            add { this.aq += value; }
            remove { this.aq -= value; }
        }
    }
}
