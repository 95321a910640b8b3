/*
 * Holds the completion-event plumbing for the UBDService SOAP client: twenty-six events, each
 * backed by a private delegate field that its add and remove accessors update through delegate
 * combination. Subscribers attach through the public events. Because the accessors are written
 * out, an event cannot be raised by its own name, so any part of this partial class that signals a
 * completion must read the matching field, test it for null and invoke it. The fields belong to
 * each instance, so handlers attached to one client object never hear calls made through another.
 */
namespace ObmeTia {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    public partial class UBDService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <summary>
        /// Starts as null and goes back to null once its last handler is removed, so it is null
        /// whenever nobody is subscribed.
        /// </summary>
        private UB_updUserPasswordCompletedEventHandler UB_updUserPasswordCompletedField;
        
        /// <summary>
        /// These explicit accessors replace the compiler-generated ones, so the event's only
        /// storage is the field above.
        /// </summary>
        public event UB_updUserPasswordCompletedEventHandler UB_updUserPasswordCompleted {
            // Delegates are immutable, so += builds a new invocation list and stores it, and a
            // copy a raiser has already taken stays unchanged. Adding a null handler leaves the
            // field as it was.
            add { this.UB_updUserPasswordCompletedField += value; }
            // Removes the last matching occurrence. Removing a handler that was never added
            // changes nothing and throws no error.
            remove { this.UB_updUserPasswordCompletedField -= value; }
        }
        
        /// <summary>
        /// Adding the same handler twice makes it run twice each time the event is raised. For
        /// example, adding A, then B, then A gives the list A, B, A, and one removal of A leaves A,
        /// B.
        /// </summary>
        private UB_delUserInfoCompletedEventHandler UB_delUserInfoCompletedField;
        
        /// <summary>
        /// Handlers run in the order they were added. An exception thrown by one handler stops the
        /// handlers after it from running for that raise.
        /// </summary>
        public event UB_delUserInfoCompletedEventHandler UB_delUserInfoCompleted {
            add { this.UB_delUserInfoCompletedField += value; }
            remove { this.UB_delUserInfoCompletedField -= value; }
        }
        
        private UB_getObjectInfoCompletedEventHandler UB_getObjectInfoCompletedField;
        
        public event UB_getObjectInfoCompletedEventHandler UB_getObjectInfoCompleted {
            add { this.UB_getObjectInfoCompletedField += value; }
            remove { this.UB_getObjectInfoCompletedField -= value; }
        }
        
        /// <summary>
        /// Like every field here, this one is private, so outside code can only subscribe and
        /// unsubscribe and can never invoke or clear the list.
        /// </summary>
        private UB_regUBProductCompletedEventHandler UB_regUBProductCompletedField;
        
        public event UB_regUBProductCompletedEventHandler UB_regUBProductCompleted {
            add { this.UB_regUBProductCompletedField += value; }
            remove { this.UB_regUBProductCompletedField -= value; }
        }
        
        private UB_getDeviceInfoCompletedEventHandler UB_getDeviceInfoCompletedField;
        
        public event UB_getDeviceInfoCompletedEventHandler UB_getDeviceInfoCompleted {
            add { this.UB_getDeviceInfoCompletedField += value; }
            remove { this.UB_getDeviceInfoCompletedField -= value; }
        }
        
        /// <summary>
        /// A removal can set this field to null between a read and a call, so a raiser needs one
        /// local copy for both its null test and its invocation.
        /// </summary>
        private UB_getUserMajorGroupCompletedEventHandler UB_getUserMajorGroupCompletedField;
        
        public event UB_getUserMajorGroupCompletedEventHandler UB_getUserMajorGroupCompleted {
            add { this.UB_getUserMajorGroupCompletedField += value; }
            remove { this.UB_getUserMajorGroupCompletedField -= value; }
        }
        
        private UB_getUserGuestCompletedEventHandler UB_getUserGuestCompletedField;
        
        public event UB_getUserGuestCompletedEventHandler UB_getUserGuestCompleted {
            add { this.UB_getUserGuestCompletedField += value; }
            remove { this.UB_getUserGuestCompletedField -= value; }
        }
        
        private UB_getUserGroupObjectCompletedEventHandler UB_getUserGroupObjectCompletedField;
        
        public event UB_getUserGroupObjectCompletedEventHandler UB_getUserGroupObjectCompleted {
            add { this.UB_getUserGroupObjectCompletedField += value; }
            remove { this.UB_getUserGroupObjectCompletedField -= value; }
        }
        
        /// <summary>
        /// The owner and guest variants below each keep their own field, so subscribing to one
        /// never delivers another's completions.
        /// </summary>
        private UB_delObjectAsOwnerCompletedEventHandler UB_delObjectAsOwnerCompletedField;
        
        public event UB_delObjectAsOwnerCompletedEventHandler UB_delObjectAsOwnerCompleted {
            add { this.UB_delObjectAsOwnerCompletedField += value; }
            remove { this.UB_delObjectAsOwnerCompletedField -= value; }
        }
        
        private UB_delObjectAsGuestCompletedEventHandler UB_delObjectAsGuestCompletedField;
        
        public event UB_delObjectAsGuestCompletedEventHandler UB_delObjectAsGuestCompleted {
            add { this.UB_delObjectAsGuestCompletedField += value; }
            remove { this.UB_delObjectAsGuestCompletedField -= value; }
        }
        
        private UB_addObjectAsOwnerCompletedEventHandler UB_addObjectAsOwnerCompletedField;
        
        public event UB_addObjectAsOwnerCompletedEventHandler UB_addObjectAsOwnerCompleted {
            add { this.UB_addObjectAsOwnerCompletedField += value; }
            remove { this.UB_addObjectAsOwnerCompletedField -= value; }
        }
        
        private UB_setObjectAuthCodeCompletedEventHandler UB_setObjectAuthCodeCompletedField;
        
        public event UB_setObjectAuthCodeCompletedEventHandler UB_setObjectAuthCodeCompleted {
            add { this.UB_setObjectAuthCodeCompletedField += value; }
            remove { this.UB_setObjectAuthCodeCompletedField -= value; }
        }
        
        private UB_updObjectInfoCompletedEventHandler UB_updObjectInfoCompletedField;
        
        public event UB_updObjectInfoCompletedEventHandler UB_updObjectInfoCompleted {
            add { this.UB_updObjectInfoCompletedField += value; }
            remove { this.UB_updObjectInfoCompletedField -= value; }
        }
        
        private UB_addObjectAsGuestCompletedEventHandler UB_addObjectAsGuestCompletedField;
        
        public event UB_addObjectAsGuestCompletedEventHandler UB_addObjectAsGuestCompleted {
            add { this.UB_addObjectAsGuestCompletedField += value; }
            remove { this.UB_addObjectAsGuestCompletedField -= value; }
        }
        
        private UB_getUnitZonesCompletedEventHandler UB_getUnitZonesCompletedField;
        
        public event UB_getUnitZonesCompletedEventHandler UB_getUnitZonesCompleted {
            add { this.UB_getUnitZonesCompletedField += value; }
            remove { this.UB_getUnitZonesCompletedField -= value; }
        }
        
        private UB_getZoneInfoCompletedEventHandler UB_getZoneInfoCompletedField;
        
        public event UB_getZoneInfoCompletedEventHandler UB_getZoneInfoCompleted {
            add { this.UB_getZoneInfoCompletedField += value; }
            remove { this.UB_getZoneInfoCompletedField -= value; }
        }
        
        private UB_getZoneGeometryCompletedEventHandler UB_getZoneGeometryCompletedField;
        
        public event UB_getZoneGeometryCompletedEventHandler UB_getZoneGeometryCompleted {
            add { this.UB_getZoneGeometryCompletedField += value; }
            remove { this.UB_getZoneGeometryCompletedField -= value; }
        }
        
        /// <summary>
        /// The circle-zone and poly-zone events have separate lists, so a handler must be attached
        /// to each one it should receive.
        /// </summary>
        private UB_addUnitCircleZoneCompletedEventHandler UB_addUnitCircleZoneCompletedField;
        
        public event UB_addUnitCircleZoneCompletedEventHandler UB_addUnitCircleZoneCompleted {
            add { this.UB_addUnitCircleZoneCompletedField += value; }
            remove { this.UB_addUnitCircleZoneCompletedField -= value; }
        }
        
        private UB_delUnitZoneCompletedEventHandler UB_delUnitZoneCompletedField;
        
        public event UB_delUnitZoneCompletedEventHandler UB_delUnitZoneCompleted {
            add { this.UB_delUnitZoneCompletedField += value; }
            remove { this.UB_delUnitZoneCompletedField -= value; }
        }
        
        private UB_addUnitPolyZoneCompletedEventHandler UB_addUnitPolyZoneCompletedField;
        
        public event UB_addUnitPolyZoneCompletedEventHandler UB_addUnitPolyZoneCompleted {
            add { this.UB_addUnitPolyZoneCompletedField += value; }
            remove { this.UB_addUnitPolyZoneCompletedField -= value; }
        }
        
        private UB_setUnitZoneReportCompletedEventHandler UB_setUnitZoneReportCompletedField;
        
        public event UB_setUnitZoneReportCompletedEventHandler UB_setUnitZoneReportCompleted {
            add { this.UB_setUnitZoneReportCompletedField += value; }
            remove { this.UB_setUnitZoneReportCompletedField -= value; }
        }
        
        private UB_uploadUnitZonesCompletedEventHandler UB_uploadUnitZonesCompletedField;
        
        public event UB_uploadUnitZonesCompletedEventHandler UB_uploadUnitZonesCompleted {
            add { this.UB_uploadUnitZonesCompletedField += value; }
            remove { this.UB_uploadUnitZonesCompletedField -= value; }
        }
        
        /// <summary>
        /// The two cancel events share a shape but keep separate fields. Removing a handler from
        /// one leaves it attached to the other.
        /// </summary>
        private UB_cancelUploadJobCompletedEventHandler UB_cancelUploadJobCompletedField;
        
        public event UB_cancelUploadJobCompletedEventHandler UB_cancelUploadJobCompleted {
            add { this.UB_cancelUploadJobCompletedField += value; }
            remove { this.UB_cancelUploadJobCompletedField -= value; }
        }
        
        private UB_cancelGFUploadJobCompletedEventHandler UB_cancelGFUploadJobCompletedField;
        
        public event UB_cancelGFUploadJobCompletedEventHandler UB_cancelGFUploadJobCompleted {
            add { this.UB_cancelGFUploadJobCompletedField += value; }
            remove { this.UB_cancelGFUploadJobCompletedField -= value; }
        }
        
        private UB_addUserActivationCompletedEventHandler UB_addUserActivationCompletedField;
        
        /// <summary>
        /// Removing every handler sets the field back to null, and the next add then starts a fresh
        /// list with a single entry.
        /// </summary>
        public event UB_addUserActivationCompletedEventHandler UB_addUserActivationCompleted {
            add { this.UB_addUserActivationCompletedField += value; }
            remove { this.UB_addUserActivationCompletedField -= value; }
        }
        
        /// <summary>
        /// Last of the fields. A new completion event added to this part needs the same
        /// field-plus-accessors pattern so that code raising it can reach its list.
        /// </summary>
        private UB_getObjectUnreadMessagesCompletedEventHandler UB_getObjectUnreadMessagesCompletedField;
        
        public event UB_getObjectUnreadMessagesCompletedEventHandler UB_getObjectUnreadMessagesCompleted {
            add { this.UB_getObjectUnreadMessagesCompletedField += value; }
            remove { this.UB_getObjectUnreadMessagesCompletedField -= value; }
        }
    }
}
