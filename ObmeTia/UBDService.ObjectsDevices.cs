/*
 * Sends typed SOAP requests to a remote web service and returns each reply as a UB_ManageObject.
 * Operations come in up to four forms: a blocking call through Invoke, a Begin/End pair on the
 * IAsyncResult pattern, and event-based Async overloads that route through InvokeAsync. Each
 * event-based path lazily creates a SendOrPostCallback in a per-operation field and reuses it
 * afterward. When the reply arrives, the matching On...Completed method wraps the
 * InvokeCompletedEventArgs in an operation-specific args type and raises the completed event if a
 * handler is attached. Request arguments travel in an object array whose order must match the web
 * method's parameters.
 */
namespace ObmeTia {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    public partial class UBDService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        private void OnUB_delUserInfoOperationCompleted(object arg) {
            // When UB_delUserInfoCompletedField is null, the completion is dropped, including any Error or Cancelled state it
            // carries. A failed call started through the Async overloads then goes unreported.
            if ((this.UB_delUserInfoCompletedField != null)) {
                // The cast relies on arg being the InvokeCompletedEventArgs that InvokeAsync hands
                // to its completion callback; any other object would throw InvalidCastException
                // before the event is raised.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are copied into the operation-specific
                // args unchanged, so subscribers decide between success, failure and cancellation
                // themselves.
                this.UB_delUserInfoCompletedField(this, new UB_delUserInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UB_getObjectInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UB_ManageObject UB_getObjectInfo(string servicekey, string objectid, string unitid, string authcode) {
            // The string passed to Invoke must equal this C# method's name, because the protocol
            // looks up the method and its SoapDocumentMethod attribute by that name. Invoke then
            // builds a wrapped literal SOAP body whose element names come from the parameter
            // names, and blocks until the reply arrives. A SOAP fault is thrown as SoapException
            // and a network failure as WebException, so nothing is returned in those cases.
            object[] results = this.Invoke("UB_getObjectInfo", new object[] {
                        servicekey,
                        objectid,
                        unitid,
                        authcode});
            // results[0] is the reply's return value. A null passes through the cast unchanged,
            // while an object of another type throws InvalidCastException, so callers should test
            // the result for null.
            return ((UB_ManageObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUB_getObjectInfo(string servicekey, string objectid, string unitid, string authcode, System.AsyncCallback callback, object asyncState) {
            // Starts the same request without blocking. The returned IAsyncResult must be passed
            // to EndUB_getObjectInfo, callback runs when the reply is in, and asyncState comes
            // back as IAsyncResult.AsyncState.
            return this.BeginInvoke("UB_getObjectInfo", new object[] {
                        servicekey,
                        objectid,
                        unitid,
                        authcode}, callback, asyncState);
        }
        
        /// <remarks/>
        public UB_ManageObject EndUB_getObjectInfo(System.IAsyncResult asyncResult) {
            // EndInvoke blocks if the request is still running and rethrows any fault or transport
            // error raised by the call, so errors from BeginUB_getObjectInfo surface only at this
            // point.
            object[] results = this.EndInvoke(asyncResult);
            // Unpacks the return value exactly as the blocking overload does, so both paths yield
            // the same UB_ManageObject for the same reply.
            return ((UB_ManageObject)(results[0]));
        }
        
        /// <remarks/>
        public void UB_getObjectInfoAsync(string servicekey, string objectid, string unitid, string authcode) {
            // Forwards with a null userState, so handlers of the completed event cannot tell
            // overlapping calls apart by UserState; use the overload that takes userState when
            // several calls may be pending.
            this.UB_getObjectInfoAsync(servicekey, objectid, unitid, authcode, null);
        }
        
        /// <remarks/>
        public void UB_getObjectInfoAsync(string servicekey, string objectid, string unitid, string authcode, object userState) {
            // The callback delegate is built on first use and stored, so later calls on this
            // client reuse the same SendOrPostCallback.
            if ((this.UB_getObjectInfoOperationCompleted == null)) {
                this.UB_getObjectInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUB_getObjectInfoOperationCompleted);
            }
            // InvokeAsync returns at once and later posts the completion to
            // UB_getObjectInfoOperationCompleted through the synchronization context current at
            // this call, so in a UI application the handler runs on that UI thread.
            this.InvokeAsync("UB_getObjectInfo", new object[] {
                        servicekey,
                        objectid,
                        unitid,
                        authcode}, this.UB_getObjectInfoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when the posted completion arrives and converts the generic
        /// InvokeCompletedEventArgs into UB_getObjectInfoCompletedEventArgs before raising the
        /// event.
        /// </summary>
        private void OnUB_getObjectInfoOperationCompleted(object arg) {
            // With no subscriber the completion is dropped, and a failed call leaves no trace.
            if ((this.UB_getObjectInfoCompletedField != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The event is raised with this client as sender, so one handler shared by several
                // clients can tell them apart.
                this.UB_getObjectInfoCompletedField(this, new UB_getObjectInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UB_regUBProduct", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UB_ManageObject UB_regUBProduct(string servicekey, string devtype, string devimei, string devserialno, string firmware, string hasbattery, string protoid, string notes) {
            // The array is matched to the web method's parameters by position, so the eight
            // strings must stay in this order. Swapping devimei and devserialno here would send
            // each value under the other's element with no error from the client.
            object[] results = this.Invoke("UB_regUBProduct", new object[] {
                        servicekey,
                        devtype,
                        devimei,
                        devserialno,
                        firmware,
                        hasbattery,
                        protoid,
                        notes});
            // The outcome of the request comes back only through the returned UB_ManageObject, and
            // the cast adds no check on its content.
            return ((UB_ManageObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUB_regUBProduct(string servicekey, string devtype, string devimei, string devserialno, string firmware, string hasbattery, string protoid, string notes, System.AsyncCallback callback, object asyncState) {
            // Mirrors UB_regUBProduct argument for argument; callback and asyncState are extra and
            // are not sent to the server.
            return this.BeginInvoke("UB_regUBProduct", new object[] {
                        servicekey,
                        devtype,
                        devimei,
                        devserialno,
                        firmware,
                        hasbattery,
                        protoid,
                        notes}, callback, asyncState);
        }
        
        /// <remarks/>
        public UB_ManageObject EndUB_regUBProduct(System.IAsyncResult asyncResult) {
            // Any exception raised during the request is rethrown here by EndInvoke.
            object[] results = this.EndInvoke(asyncResult);
            // Same single-value unpacking as the blocking UB_regUBProduct.
            return ((UB_ManageObject)(results[0]));
        }
        
        /// <remarks/>
        public void UB_regUBProductAsync(string servicekey, string devtype, string devimei, string devserialno, string firmware, string hasbattery, string protoid, string notes) {
            // Delegates to the nine-argument overload with a null userState, keeping a single code
            // path for starting the request.
            this.UB_regUBProductAsync(servicekey, devtype, devimei, devserialno, firmware, hasbattery, protoid, notes, null);
        }
        
        /// <remarks/>
        public void UB_regUBProductAsync(string servicekey, string devtype, string devimei, string devserialno, string firmware, string hasbattery, string protoid, string notes, object userState) {
            // Because of lazy creation, UB_regUBProductOperationCompleted exists only after the
            // first event-based call. The Begin/End and blocking paths never touch it.
            if ((this.UB_regUBProductOperationCompleted == null)) {
                this.UB_regUBProductOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUB_regUBProductOperationCompleted);
            }
            // The completion delegate and userState travel with the request, and userState is
            // returned unchanged on the completed event's args.
            this.InvokeAsync("UB_regUBProduct", new object[] {
                        servicekey,
                        devtype,
                        devimei,
                        devserialno,
                        firmware,
                        hasbattery,
                        protoid,
                        notes}, this.UB_regUBProductOperationCompleted, userState);
        }
        
        /// <summary>
        /// Converts the posted InvokeCompletedEventArgs into UB_regUBProductCompletedEventArgs and
        /// raises the event on the posting context.
        /// </summary>
        private void OnUB_regUBProductOperationCompleted(object arg) {
            // When UB_regUBProductCompletedField is null, results and errors from this call are dropped.
            if ((this.UB_regUBProductCompletedField != null)) {
                // The cast depends on InvokeAsync delivering an InvokeCompletedEventArgs as arg.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Cancelled is passed through as well, so a handler should check it and Error
                // before reading the result.
                this.UB_regUBProductCompletedField(this, new UB_regUBProductCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UB_getDeviceInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UB_ManageObject UB_getDeviceInfo(string servicekey, string pkdeviceid, string deviceimei, string devicesno) {
            // pkdeviceid, deviceimei and devicesno are all sent whatever their values, including
            // null or empty strings, and the client does not pick among them.
            object[] results = this.Invoke("UB_getDeviceInfo", new object[] {
                        servicekey,
                        pkdeviceid,
                        deviceimei,
                        devicesno});
            // As with the other calls, a null return value is passed through.
            return ((UB_ManageObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUB_getDeviceInfo(string servicekey, string pkdeviceid, string deviceimei, string devicesno, System.AsyncCallback callback, object asyncState) {
            // The request starts immediately. The caller must keep the IAsyncResult to call
            // EndUB_getDeviceInfo, or the reply and any error are never collected.
            return this.BeginInvoke("UB_getDeviceInfo", new object[] {
                        servicekey,
                        pkdeviceid,
                        deviceimei,
                        devicesno}, callback, asyncState);
        }
        
        /// <remarks/>
        public UB_ManageObject EndUB_getDeviceInfo(System.IAsyncResult asyncResult) {
            // Blocks on asyncResult's completion if needed, then rethrows a failure from the
            // request.
            object[] results = this.EndInvoke(asyncResult);
            return ((UB_ManageObject)(results[0]));
        }
        
        /// <remarks/>
        public void UB_getDeviceInfoAsync(string servicekey, string pkdeviceid, string deviceimei, string devicesno) {
            // A null userState here makes UserState null in the completed event's args.
            this.UB_getDeviceInfoAsync(servicekey, pkdeviceid, deviceimei, devicesno, null);
        }
        
        /// <remarks/>
        public void UB_getDeviceInfoAsync(string servicekey, string pkdeviceid, string deviceimei, string devicesno, object userState) {
            // The same delegate instance is cached in UB_getDeviceInfoOperationCompleted, so
            // repeated calls do not allocate a new callback.
            if ((this.UB_getDeviceInfoOperationCompleted == null)) {
                this.UB_getDeviceInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUB_getDeviceInfoOperationCompleted);
            }
            // Queues the request; the completion later reaches
            // OnUB_getDeviceInfoOperationCompleted through the cached delegate.
            this.InvokeAsync("UB_getDeviceInfo", new object[] {
                        servicekey,
                        pkdeviceid,
                        deviceimei,
                        devicesno}, this.UB_getDeviceInfoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Turns the posted completion into UB_getDeviceInfoCompletedEventArgs for subscribers.
        /// </summary>
        private void OnUB_getDeviceInfoOperationCompleted(object arg) {
            // A missing subscriber silently discards both the result and any error.
            if ((this.UB_getDeviceInfoCompletedField != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The four values are forwarded as received, and nothing is logged or retried
                // here.
                this.UB_getDeviceInfoCompletedField(this, new UB_getDeviceInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UB_getUserMajorGroup", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UB_ManageObject UB_getUserMajorGroup(string servicekey, string userid) {
            // Only servicekey and userid are sent, both as plain strings in the order the web
            // method declares them.
            object[] results = this.Invoke("UB_getUserMajorGroup", new object[] {
                        servicekey,
                        userid});
            // The reply is unpacked into a UB_ManageObject like every other call in this client.
            return ((UB_ManageObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUB_getUserMajorGroup(string servicekey, string userid, System.AsyncCallback callback, object asyncState) {
            // Non-blocking variant. The callback may run on a thread-pool thread, so it must not
            // touch UI objects directly.
            return this.BeginInvoke("UB_getUserMajorGroup", new object[] {
                        servicekey,
                        userid}, callback, asyncState);
        }
        
        /// <remarks/>
        public UB_ManageObject EndUB_getUserMajorGroup(System.IAsyncResult asyncResult) {
            // Rethrows any fault from the request before the result is unpacked.
            object[] results = this.EndInvoke(asyncResult);
            return ((UB_ManageObject)(results[0]));
        }
        
        /// <remarks/>
        public void UB_getUserMajorGroupAsync(string servicekey, string userid) {
            // Forwards with a null userState to the three-argument overload.
            this.UB_getUserMajorGroupAsync(servicekey, userid, null);
        }
        
        /// <remarks/>
        public void UB_getUserMajorGroupAsync(string servicekey, string userid, object userState) {
            // The first event-based call creates the delegate; later calls find it non-null and
            // skip this block.
            if ((this.UB_getUserMajorGroupOperationCompleted == null)) {
                this.UB_getUserMajorGroupOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUB_getUserMajorGroupOperationCompleted);
            }
            // InvokeAsync posts the completion to the context captured here, not the one current
            // when the reply arrives.
            this.InvokeAsync("UB_getUserMajorGroup", new object[] {
                        servicekey,
                        userid}, this.UB_getUserMajorGroupOperationCompleted, userState);
        }
        
        /// <summary>
        /// Maps the posted InvokeCompletedEventArgs onto UB_getUserMajorGroupCompletedEventArgs.
        /// </summary>
        private void OnUB_getUserMajorGroupOperationCompleted(object arg) {
            // When UB_getUserMajorGroupCompletedField is null, the result and any error are dropped.
            if ((this.UB_getUserMajorGroupCompletedField != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Sender is this client instance. UserState is the object supplied to
                // UB_getUserMajorGroupAsync, or null when the two-argument overload was used.
                this.UB_getUserMajorGroupCompletedField(this, new UB_getUserMajorGroupCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UB_getUserGuest", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UB_ManageObject UB_getUserGuest(string servicekey, string userid) {
            // Same shape as UB_getUserMajorGroup, with two strings in and one UB_ManageObject out;
            // only the method name and SOAP action differ.
            object[] results = this.Invoke("UB_getUserGuest", new object[] {
                        servicekey,
                        userid});
            // A null return value is passed through rather than turned into an error.
            return ((UB_ManageObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUB_getUserGuest(string servicekey, string userid, System.AsyncCallback callback, object asyncState) {
            // asyncState is kept locally with the IAsyncResult and is not sent to the server.
            return this.BeginInvoke("UB_getUserGuest", new object[] {
                        servicekey,
                        userid}, callback, asyncState);
        }
        
        /// <remarks/>
        public UB_ManageObject EndUB_getUserGuest(System.IAsyncResult asyncResult) {
            // Call once per BeginUB_getUserGuest to collect the result and any error.
            object[] results = this.EndInvoke(asyncResult);
            return ((UB_ManageObject)(results[0]));
        }
        
        /// <remarks/>
        public void UB_getUserGuestAsync(string servicekey, string userid) {
            // Forwards with a null userState, so the UserState seen by handlers is null.
            this.UB_getUserGuestAsync(servicekey, userid, null);
        }
        
        /// <remarks/>
        public void UB_getUserGuestAsync(string servicekey, string userid, object userState) {
            // Caches the callback so the delegate is normally created once per client instance.
            if ((this.UB_getUserGuestOperationCompleted == null)) {
                this.UB_getUserGuestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUB_getUserGuestOperationCompleted);
            }
            // The completion arrives later in OnUB_getUserGuestOperationCompleted; this call
            // itself returns without a result.
            this.InvokeAsync("UB_getUserGuest", new object[] {
                        servicekey,
                        userid}, this.UB_getUserGuestOperationCompleted, userState);
        }
        
        /// <summary>
        /// Converts the posted completion into UB_getUserGuestCompletedEventArgs for the event.
        /// </summary>
        private void OnUB_getUserGuestOperationCompleted(object arg) {
            // When UB_getUserGuestCompletedField is null, the completion is discarded.
            if ((this.UB_getUserGuestCompletedField != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error and Cancelled are forwarded so handlers can tell a failed call from a
                // reply.
                this.UB_getUserGuestCompletedField(this, new UB_getUserGuestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UB_getUserGroupObject", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UB_ManageObject UB_getUserGroupObject(string servicekey, string userid, string groupid) {
            // userid and groupid are both sent, and their order in the array must match the web
            // method's declared parameters.
            object[] results = this.Invoke("UB_getUserGroupObject", new object[] {
                        servicekey,
                        userid,
                        groupid});
            // Unpacks the single return value; no out parameters are declared, so results has no
            // further entries to read.
            return ((UB_ManageObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUB_getUserGroupObject(string servicekey, string userid, string groupid, System.AsyncCallback callback, object asyncState) {
            // Starts the request without blocking and returns the handle needed by
            // EndUB_getUserGroupObject.
            return this.BeginInvoke("UB_getUserGroupObject", new object[] {
                        servicekey,
                        userid,
                        groupid}, callback, asyncState);
        }
        
        /// <remarks/>
        public UB_ManageObject EndUB_getUserGroupObject(System.IAsyncResult asyncResult) {
            // Waits for completion if needed and rethrows any request error.
            object[] results = this.EndInvoke(asyncResult);
            return ((UB_ManageObject)(results[0]));
        }
        
        /// <remarks/>
        public void UB_getUserGroupObjectAsync(string servicekey, string userid, string groupid) {
            // Forwards with a null userState, so concurrent requests cannot be told apart in the
            // handler.
            this.UB_getUserGroupObjectAsync(servicekey, userid, groupid, null);
        }
        
        /// <remarks/>
        public void UB_getUserGroupObjectAsync(string servicekey, string userid, string groupid, object userState) {
            // Creates and caches the completion delegate on the first event-based call.
            if ((this.UB_getUserGroupObjectOperationCompleted == null)) {
                this.UB_getUserGroupObjectOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUB_getUserGroupObjectOperationCompleted);
            }
            // The three request values, the cached delegate and userState go to InvokeAsync, which
            // returns before the reply.
            this.InvokeAsync("UB_getUserGroupObject", new object[] {
                        servicekey,
                        userid,
                        groupid}, this.UB_getUserGroupObjectOperationCompleted, userState);
        }
        
        /// <summary>
        /// Converts the posted completion into UB_getUserGroupObjectCompletedEventArgs and raises
        /// the event.
        /// </summary>
        private void OnUB_getUserGroupObjectOperationCompleted(object arg) {
            // With no subscriber, the result and any error are discarded.
            if ((this.UB_getUserGroupObjectCompletedField != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UB_getUserGroupObjectCompletedField(this, new UB_getUserGroupObjectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UB_delObjectAsOwner", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UB_ManageObject UB_delObjectAsOwner(string servicekey, string objectid, string userid) {
            // objectid and userid are sent unchecked. The client learns the outcome only from the
            // returned UB_ManageObject or an exception.
            object[] results = this.Invoke("UB_delObjectAsOwner", new object[] {
                        servicekey,
                        objectid,
                        userid});
            // When no exception is thrown, the returned object is the only sign of the outcome.
            return ((UB_ManageObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUB_delObjectAsOwner(string servicekey, string objectid, string userid, System.AsyncCallback callback, object asyncState) {
            // Starts the request without blocking; keep the IAsyncResult for
            // EndUB_delObjectAsOwner.
            return this.BeginInvoke("UB_delObjectAsOwner", new object[] {
                        servicekey,
                        objectid,
                        userid}, callback, asyncState);
        }
        
        /// <remarks/>
        public UB_ManageObject EndUB_delObjectAsOwner(System.IAsyncResult asyncResult) {
            // A fault raised by the server surfaces here, not at BeginUB_delObjectAsOwner.
            object[] results = this.EndInvoke(asyncResult);
            return ((UB_ManageObject)(results[0]));
        }
        
        /// <remarks/>
        public void UB_delObjectAsOwnerAsync(string servicekey, string objectid, string userid) {
            // Forwards with a null userState to the four-argument overload.
            this.UB_delObjectAsOwnerAsync(servicekey, objectid, userid, null);
        }
        
        /// <remarks/>
        public void UB_delObjectAsOwnerAsync(string servicekey, string objectid, string userid, object userState) {
            // Lazily creates the cached completion delegate.
            if ((this.UB_delObjectAsOwnerOperationCompleted == null)) {
                this.UB_delObjectAsOwnerOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUB_delObjectAsOwnerOperationCompleted);
            }
            // Returns immediately; the outcome is delivered later to
            // OnUB_delObjectAsOwnerOperationCompleted.
            this.InvokeAsync("UB_delObjectAsOwner", new object[] {
                        servicekey,
                        objectid,
                        userid}, this.UB_delObjectAsOwnerOperationCompleted, userState);
        }
        
        /// <summary>
        /// Converts the posted completion into UB_delObjectAsOwnerCompletedEventArgs.
        /// </summary>
        private void OnUB_delObjectAsOwnerOperationCompleted(object arg) {
            // When UB_delObjectAsOwnerCompletedField is null, success or failure of the removal is not reported.
            if ((this.UB_delObjectAsOwnerCompletedField != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Cancelled and Error are forwarded unchanged, and a handler must check them
                // before treating the call as done.
                this.UB_delObjectAsOwnerCompletedField(this, new UB_delObjectAsOwnerCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UB_delObjectAsGuest", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UB_ManageObject UB_delObjectAsGuest(string servicekey, string objectid, string userid) {
            // Shares the argument list of UB_delObjectAsOwner but targets its own SOAP action. The
            // attribute above, not the arguments, decides which server operation runs.
            object[] results = this.Invoke("UB_delObjectAsGuest", new object[] {
                        servicekey,
                        objectid,
                        userid});
            // Unpacks the single return value, and a null passes through.
            return ((UB_ManageObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUB_delObjectAsGuest(string servicekey, string objectid, string userid, System.AsyncCallback callback, object asyncState) {
            // asyncState is returned through IAsyncResult.AsyncState and is never sent.
            return this.BeginInvoke("UB_delObjectAsGuest", new object[] {
                        servicekey,
                        objectid,
                        userid}, callback, asyncState);
        }
        
        /// <remarks/>
        public UB_ManageObject EndUB_delObjectAsGuest(System.IAsyncResult asyncResult) {
            // Collects the result and rethrows any request error.
            object[] results = this.EndInvoke(asyncResult);
            return ((UB_ManageObject)(results[0]));
        }
        
        /// <remarks/>
        public void UB_delObjectAsGuestAsync(string servicekey, string objectid, string userid) {
            // Forwards with a null userState.
            this.UB_delObjectAsGuestAsync(servicekey, objectid, userid, null);
        }
        
        /// <remarks/>
        public void UB_delObjectAsGuestAsync(string servicekey, string objectid, string userid, object userState) {
            // Builds the completion delegate once and reuses it afterward.
            if ((this.UB_delObjectAsGuestOperationCompleted == null)) {
                this.UB_delObjectAsGuestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUB_delObjectAsGuestOperationCompleted);
            }
            // The completion later reaches OnUB_delObjectAsGuestOperationCompleted through the
            // posting context.
            this.InvokeAsync("UB_delObjectAsGuest", new object[] {
                        servicekey,
                        objectid,
                        userid}, this.UB_delObjectAsGuestOperationCompleted, userState);
        }
        
        /// <summary>
        /// Converts the posted completion into UB_delObjectAsGuestCompletedEventArgs.
        /// </summary>
        private void OnUB_delObjectAsGuestOperationCompleted(object arg) {
            // Without a subscriber, the result and any error are discarded.
            if ((this.UB_delObjectAsGuestCompletedField != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UB_delObjectAsGuestCompletedField(this, new UB_delObjectAsGuestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UB_addObjectAsOwner", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UB_ManageObject UB_addObjectAsOwner(string servicekey, string identifier, string nickname, string userid, string deviceimei, string devicesno, string iconname, string objecttype, string unitphone) {
            // Nine strings go out in this exact order. identifier, nickname, iconname, objecttype
            // and unitphone reappear in UB_updObjectInfo, where objectid takes the place of the
            // device fields and userid moves ahead.
            object[] results = this.Invoke("UB_addObjectAsOwner", new object[] {
                        servicekey,
                        identifier,
                        nickname,
                        userid,
                        deviceimei,
                        devicesno,
                        iconname,
                        objecttype,
                        unitphone});
            // Returns whatever UB_ManageObject the reply holds, and null passes through.
            return ((UB_ManageObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUB_addObjectAsOwner(string servicekey, string identifier, string nickname, string userid, string deviceimei, string devicesno, string iconname, string objecttype, string unitphone, System.AsyncCallback callback, object asyncState) {
            // Non-blocking start; keep the IAsyncResult for EndUB_addObjectAsOwner.
            return this.BeginInvoke("UB_addObjectAsOwner", new object[] {
                        servicekey,
                        identifier,
                        nickname,
                        userid,
                        deviceimei,
                        devicesno,
                        iconname,
                        objecttype,
                        unitphone}, callback, asyncState);
        }
        
        /// <remarks/>
        public UB_ManageObject EndUB_addObjectAsOwner(System.IAsyncResult asyncResult) {
            // Rethrows any error from the request.
            object[] results = this.EndInvoke(asyncResult);
            return ((UB_ManageObject)(results[0]));
        }
        
        /// <remarks/>
        public void UB_addObjectAsOwnerAsync(string servicekey, string identifier, string nickname, string userid, string deviceimei, string devicesno, string iconname, string objecttype, string unitphone) {
            // Forwards with a null userState to the ten-argument overload.
            this.UB_addObjectAsOwnerAsync(servicekey, identifier, nickname, userid, deviceimei, devicesno, iconname, objecttype, unitphone, null);
        }
        
        /// <remarks/>
        public void UB_addObjectAsOwnerAsync(string servicekey, string identifier, string nickname, string userid, string deviceimei, string devicesno, string iconname, string objecttype, string unitphone, object userState) {
            // Creates the completion delegate on first use only.
            if ((this.UB_addObjectAsOwnerOperationCompleted == null)) {
                this.UB_addObjectAsOwnerOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUB_addObjectAsOwnerOperationCompleted);
            }
            // The nine values, the cached delegate and userState go to InvokeAsync, which returns
            // before the reply.
            this.InvokeAsync("UB_addObjectAsOwner", new object[] {
                        servicekey,
                        identifier,
                        nickname,
                        userid,
                        deviceimei,
                        devicesno,
                        iconname,
                        objecttype,
                        unitphone}, this.UB_addObjectAsOwnerOperationCompleted, userState);
        }
        
        /// <summary>
        /// Converts the posted completion into UB_addObjectAsOwnerCompletedEventArgs.
        /// </summary>
        private void OnUB_addObjectAsOwnerOperationCompleted(object arg) {
            // When UB_addObjectAsOwnerCompletedField is null, the result is dropped.
            if ((this.UB_addObjectAsOwnerCompletedField != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Sender is this client, and the args carry Error, Cancelled and UserState
                // alongside the results.
                this.UB_addObjectAsOwnerCompletedField(this, new UB_addObjectAsOwnerCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UB_setObjectAuthCode", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UB_ManageObject UB_setObjectAuthCode(string servicekey, string userid, string objectid) {
            // The order here is userid then objectid, the reverse of UB_delObjectAsOwner; the
            // array follows this method's own parameter order.
            object[] results = this.Invoke("UB_setObjectAuthCode", new object[] {
                        servicekey,
                        userid,
                        objectid});
            // The reply's return value is unpacked and cast as in the other calls.
            return ((UB_ManageObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUB_setObjectAuthCode(string servicekey, string userid, string objectid, System.AsyncCallback callback, object asyncState) {
            // Keeps userid before objectid, matching the blocking overload.
            return this.BeginInvoke("UB_setObjectAuthCode", new object[] {
                        servicekey,
                        userid,
                        objectid}, callback, asyncState);
        }
        
        /// <remarks/>
        public UB_ManageObject EndUB_setObjectAuthCode(System.IAsyncResult asyncResult) {
            // Rethrows any request error before unpacking.
            object[] results = this.EndInvoke(asyncResult);
            return ((UB_ManageObject)(results[0]));
        }
        
        /// <remarks/>
        public void UB_setObjectAuthCodeAsync(string servicekey, string userid, string objectid) {
            // Forwards with a null userState.
            this.UB_setObjectAuthCodeAsync(servicekey, userid, objectid, null);
        }
        
        /// <remarks/>
        public void UB_setObjectAuthCodeAsync(string servicekey, string userid, string objectid, object userState) {
            // Lazily builds and caches the completion delegate.
            if ((this.UB_setObjectAuthCodeOperationCompleted == null)) {
                this.UB_setObjectAuthCodeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUB_setObjectAuthCodeOperationCompleted);
            }
            // Returns before the reply, and the result arrives through
            // OnUB_setObjectAuthCodeOperationCompleted.
            this.InvokeAsync("UB_setObjectAuthCode", new object[] {
                        servicekey,
                        userid,
                        objectid}, this.UB_setObjectAuthCodeOperationCompleted, userState);
        }
        
        /// <summary>
        /// Converts the posted completion into UB_setObjectAuthCodeCompletedEventArgs.
        /// </summary>
        private void OnUB_setObjectAuthCodeOperationCompleted(object arg) {
            // With no subscriber, the outcome is discarded.
            if ((this.UB_setObjectAuthCodeCompletedField != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UB_setObjectAuthCodeCompletedField(this, new UB_setObjectAuthCodeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UB_updObjectInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UB_ManageObject UB_updObjectInfo(string servicekey, string userid, string objectid, string identifier, string nickname, string iconname, string objecttype, string unitphone) {
            // Eight strings are sent in this order, all as given. Unlike UB_addObjectAsOwner,
            // there are no deviceimei or devicesno values.
            object[] results = this.Invoke("UB_updObjectInfo", new object[] {
                        servicekey,
                        userid,
                        objectid,
                        identifier,
                        nickname,
                        iconname,
                        objecttype,
                        unitphone});
            // Unpacks and casts the single return value.
            return ((UB_ManageObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUB_updObjectInfo(string servicekey, string userid, string objectid, string identifier, string nickname, string iconname, string objecttype, string unitphone, System.AsyncCallback callback, object asyncState) {
            // Non-blocking start with the same argument order as UB_updObjectInfo.
            return this.BeginInvoke("UB_updObjectInfo", new object[] {
                        servicekey,
                        userid,
                        objectid,
                        identifier,
                        nickname,
                        iconname,
                        objecttype,
                        unitphone}, callback, asyncState);
        }
        
        /// <remarks/>
        public UB_ManageObject EndUB_updObjectInfo(System.IAsyncResult asyncResult) {
            // Rethrows any error raised by the request.
            object[] results = this.EndInvoke(asyncResult);
            return ((UB_ManageObject)(results[0]));
        }
        
        /// <remarks/>
        public void UB_updObjectInfoAsync(string servicekey, string userid, string objectid, string identifier, string nickname, string iconname, string objecttype, string unitphone) {
            // Forwards with a null userState.
            this.UB_updObjectInfoAsync(servicekey, userid, objectid, identifier, nickname, iconname, objecttype, unitphone, null);
        }
        
        /// <remarks/>
        public void UB_updObjectInfoAsync(string servicekey, string userid, string objectid, string identifier, string nickname, string iconname, string objecttype, string unitphone, object userState) {
            // Creates the completion delegate only while it is still null.
            if ((this.UB_updObjectInfoOperationCompleted == null)) {
                this.UB_updObjectInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUB_updObjectInfoOperationCompleted);
            }
            // The completion later reaches OnUB_updObjectInfoOperationCompleted through the
            // captured context.
            this.InvokeAsync("UB_updObjectInfo", new object[] {
                        servicekey,
                        userid,
                        objectid,
                        identifier,
                        nickname,
                        iconname,
                        objecttype,
                        unitphone}, this.UB_updObjectInfoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Converts the posted completion into UB_updObjectInfoCompletedEventArgs.
        /// </summary>
        private void OnUB_updObjectInfoOperationCompleted(object arg) {
            // When UB_updObjectInfoCompletedField is null, the result is dropped.
            if ((this.UB_updObjectInfoCompletedField != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error, Cancelled and UserState are passed on unchanged.
                this.UB_updObjectInfoCompletedField(this, new UB_updObjectInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UB_addObjectAsGuest", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UB_ManageObject UB_addObjectAsGuest(string servicekey, string userid, string authcode, string alias) {
            // Takes authcode and alias instead of an object id, and the four strings go in this
            // order.
            object[] results = this.Invoke("UB_addObjectAsGuest", new object[] {
                        servicekey,
                        userid,
                        authcode,
                        alias});
            // Unpacks and casts the single return value, and null passes through.
            return ((UB_ManageObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUB_addObjectAsGuest(string servicekey, string userid, string authcode, string alias, System.AsyncCallback callback, object asyncState) {
            // Non-blocking start; keep the IAsyncResult for EndUB_addObjectAsGuest.
            return this.BeginInvoke("UB_addObjectAsGuest", new object[] {
                        servicekey,
                        userid,
                        authcode,
                        alias}, callback, asyncState);
        }
        
        /// <remarks/>
        public UB_ManageObject EndUB_addObjectAsGuest(System.IAsyncResult asyncResult) {
            // Rethrows any error from the request before unpacking.
            object[] results = this.EndInvoke(asyncResult);
            return ((UB_ManageObject)(results[0]));
        }
        
        /// <remarks/>
        public void UB_addObjectAsGuestAsync(string servicekey, string userid, string authcode, string alias) {
            // Forwards with a null userState to the overload that takes one, so handlers see
            // UserState as null.
            this.UB_addObjectAsGuestAsync(servicekey, userid, authcode, alias, null);
        }
    }
}
