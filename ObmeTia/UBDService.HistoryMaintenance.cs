/*
 * Sends SOAP requests for several remote operations: a unit's history track, adding, updating,
 * deleting and reading maintenance plan and execution records, and testing or commanding a device.
 * The proxy rests on SoapHttpClientProtocol, and each operation has up to four entry points: a
 * blocking call through Invoke, a Begin/End pair through BeginInvoke and EndInvoke, and
 * event-based Async overloads. The event-based calls finish through a lazily created
 * SendOrPostCallback, which leads to a private handler that raises the matching Completed event.
 * Every entry point of an operation passes the same operation-name string, which the base class
 * uses to find the attributed blocking method and its SOAP metadata. Every argument is sent as a
 * string, and every reply is read from element zero of the result array.
 */
namespace ObmeTia {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    public partial class UBDService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UB_getHistoryTrack", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UB_HistoryObject UB_getHistoryTrack(string servicekey, string unitid, string startdt, string enddt) {
            // Blocks the calling thread until the response arrives or the request fails. Invoke
            // finds the attributed method named by the string and serializes the four values in
            // array order as the wrapped request elements. It throws on a transport error or SOAP
            // fault instead of returning. Because all four are strings, swapping two in this array
            // still compiles but sends each value under the wrong element. The dates go out
            // exactly as the caller formats them.
            object[] results = this.Invoke("UB_getHistoryTrack", new object[] {
                        servicekey,
                        unitid,
                        startdt,
                        enddt});
            // The reply is the first element of the deserialized results. The cast throws
            // InvalidCastException if that element has another type, while a null element comes
            // back as null, so check the value before using it.
            return ((UB_HistoryObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUB_getHistoryTrack(string servicekey, string unitid, string startdt, string enddt, System.AsyncCallback callback, object asyncState) {
            // Starts the same request without blocking and returns the IAsyncResult that must
            // later go to EndUB_getHistoryTrack. The callback, if given, runs when the reply is
            // ready, and asyncState is carried on the IAsyncResult. The string still names the
            // blocking method, because its attribute supplies the SOAP action and namespaces for
            // this path too.
            return this.BeginInvoke("UB_getHistoryTrack", new object[] {
                        servicekey,
                        unitid,
                        startdt,
                        enddt}, callback, asyncState);
        }
        
        /// <remarks/>
        public UB_HistoryObject EndUB_getHistoryTrack(System.IAsyncResult asyncResult) {
            // EndInvoke waits if the call is still running and rethrows any failure from the
            // request here. Errors from the Begin path therefore surface only when this method is
            // called.
            object[] results = this.EndInvoke(asyncResult);
            // Extracts the reply exactly as the blocking call does: element zero cast to
            // UB_HistoryObject.
            return ((UB_HistoryObject)(results[0]));
        }
        
        /// <remarks/>
        public void UB_getHistoryTrackAsync(string servicekey, string unitid, string startdt, string enddt) {
            // Passes a null user state, so the completion handler cannot tell overlapping history
            // calls apart by UserState.
            this.UB_getHistoryTrackAsync(servicekey, unitid, startdt, enddt, null);
        }
        
        /// <remarks/>
        public void UB_getHistoryTrackAsync(string servicekey, string unitid, string startdt, string enddt, object userState) {
            // The completion delegate is created on first use and stored in a field, so later
            // event-based calls of this operation reuse the same instance.
            if ((this.UB_getHistoryTrackOperationCompleted == null)) {
                // InvokeAsync posts this delegate through the synchronization context captured
                // when the call starts. Under a UI context, the handler and the event therefore
                // run on that context's thread.
                this.UB_getHistoryTrackOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUB_getHistoryTrackOperationCompleted);
            }
            // Returns at once, and the reply or error arrives later through the delegate. The base
            // class tracks pending calls by userState, so a non-null state object must not be
            // shared by two calls still outstanding on this proxy instance.
            this.InvokeAsync("UB_getHistoryTrack", new object[] {
                        servicekey,
                        unitid,
                        startdt,
                        enddt}, this.UB_getHistoryTrackOperationCompleted, userState);
        }
        
        /// <summary>
        /// Turns the general completion callback into this operation's typed event.
        /// </summary>
        private void OnUB_getHistoryTrackOperationCompleted(object arg) {
            // When UB_getHistoryTrackCompleted is null the completion result, including any Error, is dropped without
            // notice. It must be set before the call finishes for the result to be seen.
            if ((this.UB_getHistoryTrackCompleted != null)) {
                // The framework delivers the completion data as InvokeCompletedEventArgs, so the
                // cast exposes Results, Error, Cancelled and UserState.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Hands the whole Results array, Error, Cancelled and UserState to the typed event
                // args unchanged. This handler does not cast the reply itself.
                this.UB_getHistoryTrackCompleted(this, new UB_getHistoryTrackCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UB_addMaintenancePlan", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UB_ManageObject UB_addMaintenancePlan(string servicekey, string objectid, string userid, string maintjob, string plantype, string planmileage, string plandatefrom, string plandate, string reminddays, string remindmileage) {
            // Sends ten strings in this order: servicekey, objectid, userid, maintjob, plantype,
            // planmileage, plandatefrom, plandate, reminddays, remindmileage. Since all are
            // strings, moving one here or in the signature gives no compile error yet puts values
            // under the wrong request elements. For example, swapping reminddays and remindmileage
            // would send a day count as a mileage. The numbers and dates reach the service as
            // text, exactly as passed.
            object[] results = this.Invoke("UB_addMaintenancePlan", new object[] {
                        servicekey,
                        objectid,
                        userid,
                        maintjob,
                        plantype,
                        planmileage,
                        plandatefrom,
                        plandate,
                        reminddays,
                        remindmileage});
            // A SOAP fault throws before this line. Otherwise element zero is cast to
            // UB_ManageObject, the reply type shared by every maintenance add, update, delete and
            // lookup call in this class.
            return ((UB_ManageObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUB_addMaintenancePlan(string servicekey, string objectid, string userid, string maintjob, string plantype, string planmileage, string plandatefrom, string plandate, string reminddays, string remindmileage, System.AsyncCallback callback, object asyncState) {
            // Starts the same ten-value request asynchronously. When a parameter is added or
            // moved, this array and the ones in the blocking and event-based paths must be changed
            // identically.
            return this.BeginInvoke("UB_addMaintenancePlan", new object[] {
                        servicekey,
                        objectid,
                        userid,
                        maintjob,
                        plantype,
                        planmileage,
                        plandatefrom,
                        plandate,
                        reminddays,
                        remindmileage}, callback, asyncState);
        }
        
        /// <remarks/>
        public UB_ManageObject EndUB_addMaintenancePlan(System.IAsyncResult asyncResult) {
            // Must receive the IAsyncResult returned by BeginUB_addMaintenancePlan. It blocks
            // until that call completes and rethrows any failure it hit.
            object[] results = this.EndInvoke(asyncResult);
            // Extracts element zero as UB_ManageObject, the same as the blocking path.
            return ((UB_ManageObject)(results[0]));
        }
        
        /// <remarks/>
        public void UB_addMaintenancePlanAsync(string servicekey, string objectid, string userid, string maintjob, string plantype, string planmileage, string plandatefrom, string plandate, string reminddays, string remindmileage) {
            // Uses a null user state, and the result arrives only through
            // UB_addMaintenancePlanCompleted.
            this.UB_addMaintenancePlanAsync(servicekey, objectid, userid, maintjob, plantype, planmileage, plandatefrom, plandate, reminddays, remindmileage, null);
        }
        
        /// <remarks/>
        public void UB_addMaintenancePlanAsync(string servicekey, string objectid, string userid, string maintjob, string plantype, string planmileage, string plandatefrom, string plandate, string reminddays, string remindmileage, object userState) {
            // The field stays null until the first event-based add, then holds one delegate that
            // later adds reuse.
            if ((this.UB_addMaintenancePlanOperationCompleted == null)) {
                // Binding to OnUB_addMaintenancePlanOperationCompleted routes this operation's
                // completions to its own event, apart from the other operations' events.
                this.UB_addMaintenancePlanOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUB_addMaintenancePlanOperationCompleted);
            }
            // Queues the request and returns immediately. userState comes back unchanged as
            // UserState in the completion event, which lets a caller with several adds outstanding
            // tell them apart.
            this.InvokeAsync("UB_addMaintenancePlan", new object[] {
                        servicekey,
                        objectid,
                        userid,
                        maintjob,
                        plantype,
                        planmileage,
                        plandatefrom,
                        plandate,
                        reminddays,
                        remindmileage}, this.UB_addMaintenancePlanOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs once for each event-based add that completes, fails or is cancelled. Calls made
        /// through the Begin/End pair deliver their completion to their own callback instead.
        /// </summary>
        private void OnUB_addMaintenancePlanOperationCompleted(object arg) {
            // When UB_addMaintenancePlanCompleted is null the outcome of the add, including any Error, is discarded.
            if ((this.UB_addMaintenancePlanCompleted != null)) {
                // Reads the completion data the framework supplies for this callback.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // A failure is reported here rather than thrown, so subscribers must check Error
                // and Cancelled before using the reply.
                this.UB_addMaintenancePlanCompleted(this, new UB_addMaintenancePlanCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UB_addMaintenanceExecute", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UB_ManageObject UB_addMaintenanceExecute(string servicekey, string objectid, string userid, string maintjob, string exemileage, string exedate, string exenote, string execost, string execurrency, string exeplant) {
            // Sends ten strings in this order: servicekey, objectid, userid, maintjob, exemileage,
            // exedate, exenote, execost, execurrency, exeplant. Cost and currency are separate
            // strings, and this proxy does no parsing. For example, a cost written as "12,50"
            // reaches the service unchanged.
            object[] results = this.Invoke("UB_addMaintenanceExecute", new object[] {
                        servicekey,
                        objectid,
                        userid,
                        maintjob,
                        exemileage,
                        exedate,
                        exenote,
                        execost,
                        execurrency,
                        exeplant});
            // Returns element zero as UB_ManageObject. If the call failed, Invoke has already
            // thrown.
            return ((UB_ManageObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUB_addMaintenanceExecute(string servicekey, string objectid, string userid, string maintjob, string exemileage, string exedate, string exenote, string execost, string execurrency, string exeplant, System.AsyncCallback callback, object asyncState) {
            // Begins the same ten-value request. The callback and asyncState follow the
            // IAsyncResult pattern, and the event-based path does not use them.
            return this.BeginInvoke("UB_addMaintenanceExecute", new object[] {
                        servicekey,
                        objectid,
                        userid,
                        maintjob,
                        exemileage,
                        exedate,
                        exenote,
                        execost,
                        execurrency,
                        exeplant}, callback, asyncState);
        }
        
        /// <remarks/>
        public UB_ManageObject EndUB_addMaintenanceExecute(System.IAsyncResult asyncResult) {
            // Waits for the call started by BeginUB_addMaintenanceExecute and rethrows any error
            // it hit.
            object[] results = this.EndInvoke(asyncResult);
            // The cast matches the blocking method's return type, so both paths yield the same
            // kind of object.
            return ((UB_ManageObject)(results[0]));
        }
        
        /// <remarks/>
        public void UB_addMaintenanceExecuteAsync(string servicekey, string objectid, string userid, string maintjob, string exemileage, string exedate, string exenote, string execost, string execurrency, string exeplant) {
            // Forwards to the full overload with a null user state.
            this.UB_addMaintenanceExecuteAsync(servicekey, objectid, userid, maintjob, exemileage, exedate, exenote, execost, execurrency, exeplant, null);
        }
        
        /// <remarks/>
        public void UB_addMaintenanceExecuteAsync(string servicekey, string objectid, string userid, string maintjob, string exemileage, string exedate, string exenote, string execost, string execurrency, string exeplant, object userState) {
            // Builds the completion delegate only on the first event-based call of this operation
            // on this instance.
            if ((this.UB_addMaintenanceExecuteOperationCompleted == null)) {
                // Targets the handler that raises UB_addMaintenanceExecuteCompleted.
                this.UB_addMaintenanceExecuteOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUB_addMaintenanceExecuteOperationCompleted);
            }
            // Returns before the service replies. Completion reaches the handler below through the
            // cached delegate, with the same ten-value order as the blocking call.
            this.InvokeAsync("UB_addMaintenanceExecute", new object[] {
                        servicekey,
                        objectid,
                        userid,
                        maintjob,
                        exemileage,
                        exedate,
                        exenote,
                        execost,
                        execurrency,
                        exeplant}, this.UB_addMaintenanceExecuteOperationCompleted, userState);
        }
        
        /// <summary>
        /// Turns the general completion into UB_addMaintenanceExecuteCompleted.
        /// </summary>
        private void OnUB_addMaintenanceExecuteOperationCompleted(object arg) {
            // When UB_addMaintenanceExecuteCompleted is null the outcome, including any Error, is discarded.
            if ((this.UB_addMaintenanceExecuteCompleted != null)) {
                // The completion data for this operation comes as InvokeCompletedEventArgs.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Subscribers get the raw Results array together with Error, Cancelled and the
                // caller's UserState.
                this.UB_addMaintenanceExecuteCompleted(this, new UB_addMaintenanceExecuteCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UB_updMaintenancePlan", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UB_ManageObject UB_updMaintenancePlan(string servicekey, string objectid, string userid, string pkmaintid, string maintjob, string plantype, string planmileage, string plandatefrom, string plandate, string reminddays, string remindmileage) {
            // Takes eleven strings: the add-plan list with pkmaintid inserted after userid, so the
            // update names an existing record by pkmaintid. An argument list copied from the add
            // call would shift every later value by one element. For example, maintjob would be
            // sent as pkmaintid and remindmileage would be left out.
            object[] results = this.Invoke("UB_updMaintenancePlan", new object[] {
                        servicekey,
                        objectid,
                        userid,
                        pkmaintid,
                        maintjob,
                        plantype,
                        planmileage,
                        plandatefrom,
                        plandate,
                        reminddays,
                        remindmileage});
            // A successful update returns element zero as UB_ManageObject, the same type the add
            // call returns.
            return ((UB_ManageObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUB_updMaintenancePlan(string servicekey, string objectid, string userid, string pkmaintid, string maintjob, string plantype, string planmileage, string plandatefrom, string plandate, string reminddays, string remindmileage, System.AsyncCallback callback, object asyncState) {
            // The asynchronous start needs the same eleven values in the same order, with
            // pkmaintid fourth.
            return this.BeginInvoke("UB_updMaintenancePlan", new object[] {
                        servicekey,
                        objectid,
                        userid,
                        pkmaintid,
                        maintjob,
                        plantype,
                        planmileage,
                        plandatefrom,
                        plandate,
                        reminddays,
                        remindmileage}, callback, asyncState);
        }
        
        /// <remarks/>
        public UB_ManageObject EndUB_updMaintenancePlan(System.IAsyncResult asyncResult) {
            // Waits for the matching BeginUB_updMaintenancePlan call and rethrows its failure.
            object[] results = this.EndInvoke(asyncResult);
            // Reads element zero as in the blocking update.
            return ((UB_ManageObject)(results[0]));
        }
        
        /// <remarks/>
        public void UB_updMaintenancePlanAsync(string servicekey, string objectid, string userid, string pkmaintid, string maintjob, string plantype, string planmileage, string plandatefrom, string plandate, string reminddays, string remindmileage) {
            // Passes null user state, so overlapping updates can be told apart only by what the
            // caller tracks separately.
            this.UB_updMaintenancePlanAsync(servicekey, objectid, userid, pkmaintid, maintjob, plantype, planmileage, plandatefrom, plandate, reminddays, remindmileage, null);
        }
        
        /// <remarks/>
        public void UB_updMaintenancePlanAsync(string servicekey, string objectid, string userid, string pkmaintid, string maintjob, string plantype, string planmileage, string plandatefrom, string plandate, string reminddays, string remindmileage, object userState) {
            // The delegate is created once per instance, then reused.
            if ((this.UB_updMaintenancePlanOperationCompleted == null)) {
                // Points completions of this operation at its own handler.
                this.UB_updMaintenancePlanOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUB_updMaintenancePlanOperationCompleted);
            }
            // Returns immediately. A non-null userState must be unique among this instance's
            // outstanding calls.
            this.InvokeAsync("UB_updMaintenancePlan", new object[] {
                        servicekey,
                        objectid,
                        userid,
                        pkmaintid,
                        maintjob,
                        plantype,
                        planmileage,
                        plandatefrom,
                        plandate,
                        reminddays,
                        remindmileage}, this.UB_updMaintenancePlanOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises UB_updMaintenancePlanCompleted for each finished event-based update.
        /// </summary>
        private void OnUB_updMaintenancePlanOperationCompleted(object arg) {
            // When UB_updMaintenancePlanCompleted is null the outcome, including any Error, is discarded.
            if ((this.UB_updMaintenancePlanCompleted != null)) {
                // Casts the completion data supplied by the framework.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes Results, Error, Cancelled and UserState on unchanged, so a failed update
                // appears only as Error in the event.
                this.UB_updMaintenancePlanCompleted(this, new UB_updMaintenancePlanCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UB_updMaintenanceExecute", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UB_ManageObject UB_updMaintenanceExecute(string servicekey, string objectid, string userid, string pkmaintid, string maintjob, string exemileage, string exedate, string exenote, string execost, string execurrency, string exeplant) {
            // Eleven strings: the add-execute list with pkmaintid after userid. As with the plan
            // update, the position of pkmaintid is what separates this request from an add.
            // Misplacing it would send, for example, maintjob as the record key.
            object[] results = this.Invoke("UB_updMaintenanceExecute", new object[] {
                        servicekey,
                        objectid,
                        userid,
                        pkmaintid,
                        maintjob,
                        exemileage,
                        exedate,
                        exenote,
                        execost,
                        execurrency,
                        exeplant});
            // Element zero, cast to UB_ManageObject, is the reply.
            return ((UB_ManageObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUB_updMaintenanceExecute(string servicekey, string objectid, string userid, string pkmaintid, string maintjob, string exemileage, string exedate, string exenote, string execost, string execurrency, string exeplant, System.AsyncCallback callback, object asyncState) {
            // Begins the eleven-value update. Its array must mirror the blocking call exactly.
            return this.BeginInvoke("UB_updMaintenanceExecute", new object[] {
                        servicekey,
                        objectid,
                        userid,
                        pkmaintid,
                        maintjob,
                        exemileage,
                        exedate,
                        exenote,
                        execost,
                        execurrency,
                        exeplant}, callback, asyncState);
        }
        
        /// <remarks/>
        public UB_ManageObject EndUB_updMaintenanceExecute(System.IAsyncResult asyncResult) {
            // Blocks until the update finishes and rethrows any fault.
            object[] results = this.EndInvoke(asyncResult);
            // Same cast as the blocking path.
            return ((UB_ManageObject)(results[0]));
        }
        
        /// <remarks/>
        public void UB_updMaintenanceExecuteAsync(string servicekey, string objectid, string userid, string pkmaintid, string maintjob, string exemileage, string exedate, string exenote, string execost, string execurrency, string exeplant) {
            // Overload with null user state.
            this.UB_updMaintenanceExecuteAsync(servicekey, objectid, userid, pkmaintid, maintjob, exemileage, exedate, exenote, execost, execurrency, exeplant, null);
        }
        
        /// <remarks/>
        public void UB_updMaintenanceExecuteAsync(string servicekey, string objectid, string userid, string pkmaintid, string maintjob, string exemileage, string exedate, string exenote, string execost, string execurrency, string exeplant, object userState) {
            // The completion delegate is cached here after the first event-based update of an
            // execution.
            if ((this.UB_updMaintenanceExecuteOperationCompleted == null)) {
                // Binds the callback to this operation's handler.
                this.UB_updMaintenanceExecuteOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUB_updMaintenanceExecuteOperationCompleted);
            }
            // Queues the request, and the result comes back through
            // UB_updMaintenanceExecuteCompleted.
            this.InvokeAsync("UB_updMaintenanceExecute", new object[] {
                        servicekey,
                        objectid,
                        userid,
                        pkmaintid,
                        maintjob,
                        exemileage,
                        exedate,
                        exenote,
                        execost,
                        execurrency,
                        exeplant}, this.UB_updMaintenanceExecuteOperationCompleted, userState);
        }
        
        /// <summary>
        /// Bridges the completion to the typed event for execution updates.
        /// </summary>
        private void OnUB_updMaintenanceExecuteOperationCompleted(object arg) {
            // When UB_updMaintenanceExecuteCompleted is null the outcome, including any Error, is discarded.
            if ((this.UB_updMaintenanceExecuteCompleted != null)) {
                // Reads the framework's completion data.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raised on the context captured when the call began.
                this.UB_updMaintenanceExecuteCompleted(this, new UB_updMaintenanceExecuteCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UB_delMaintenance", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UB_ManageObject UB_delMaintenance(string servicekey, string objectid, string userid, string pkmaintid) {
            // Sends only servicekey, objectid, userid and pkmaintid. pkmaintid is the one value
            // that picks the record, and no plan or execution fields go with it.
            object[] results = this.Invoke("UB_delMaintenance", new object[] {
                        servicekey,
                        objectid,
                        userid,
                        pkmaintid});
            // A fault from the service throws in Invoke. Otherwise the reply is element zero as
            // UB_ManageObject.
            return ((UB_ManageObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUB_delMaintenance(string servicekey, string objectid, string userid, string pkmaintid, System.AsyncCallback callback, object asyncState) {
            // Begins the same four-value request.
            return this.BeginInvoke("UB_delMaintenance", new object[] {
                        servicekey,
                        objectid,
                        userid,
                        pkmaintid}, callback, asyncState);
        }
        
        /// <remarks/>
        public UB_ManageObject EndUB_delMaintenance(System.IAsyncResult asyncResult) {
            // Waits for the delete begun by BeginUB_delMaintenance and rethrows any error.
            object[] results = this.EndInvoke(asyncResult);
            // Reads the reply as in the blocking path.
            return ((UB_ManageObject)(results[0]));
        }
        
        /// <remarks/>
        public void UB_delMaintenanceAsync(string servicekey, string objectid, string userid, string pkmaintid) {
            // Null user state, so overlapping deletes cannot be told apart by UserState.
            this.UB_delMaintenanceAsync(servicekey, objectid, userid, pkmaintid, null);
        }
        
        /// <remarks/>
        public void UB_delMaintenanceAsync(string servicekey, string objectid, string userid, string pkmaintid, object userState) {
            // Creates the delegate on the first event-based delete only.
            if ((this.UB_delMaintenanceOperationCompleted == null)) {
                // Routes delete completions to their own handler.
                this.UB_delMaintenanceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUB_delMaintenanceOperationCompleted);
            }
            // Returns at once, and the outcome comes through UB_delMaintenanceCompleted.
            this.InvokeAsync("UB_delMaintenance", new object[] {
                        servicekey,
                        objectid,
                        userid,
                        pkmaintid}, this.UB_delMaintenanceOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises UB_delMaintenanceCompleted when an event-based delete finishes.
        /// </summary>
        private void OnUB_delMaintenanceOperationCompleted(object arg) {
            // When UB_delMaintenanceCompleted is null the outcome of the delete, including any Error, is discarded.
            if ((this.UB_delMaintenanceCompleted != null)) {
                // Casts the completion data supplied by the framework.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error, Cancelled and UserState pass through, so subscribers must check them.
                this.UB_delMaintenanceCompleted(this, new UB_delMaintenanceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UB_getMaintenanceHistory", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UB_ManageObject UB_getMaintenanceHistory(string servicekey, string objectid, string userid) {
            // Sends three strings: servicekey, objectid and userid. No record key or date range
            // goes with them, unlike the history track call, which sends startdt and enddt.
            object[] results = this.Invoke("UB_getMaintenanceHistory", new object[] {
                        servicekey,
                        objectid,
                        userid});
            // The whole reply is one UB_ManageObject taken from element zero.
            return ((UB_ManageObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUB_getMaintenanceHistory(string servicekey, string objectid, string userid, System.AsyncCallback callback, object asyncState) {
            // Begins the three-value request.
            return this.BeginInvoke("UB_getMaintenanceHistory", new object[] {
                        servicekey,
                        objectid,
                        userid}, callback, asyncState);
        }
        
        /// <remarks/>
        public UB_ManageObject EndUB_getMaintenanceHistory(System.IAsyncResult asyncResult) {
            // Waits for the matching Begin call and rethrows its failure.
            object[] results = this.EndInvoke(asyncResult);
            // Same extraction as the blocking call.
            return ((UB_ManageObject)(results[0]));
        }
        
        /// <remarks/>
        public void UB_getMaintenanceHistoryAsync(string servicekey, string objectid, string userid) {
            // Forwards with a null user state.
            this.UB_getMaintenanceHistoryAsync(servicekey, objectid, userid, null);
        }
        
        /// <remarks/>
        public void UB_getMaintenanceHistoryAsync(string servicekey, string objectid, string userid, object userState) {
            // The delegate is built once, on the first event-based call.
            if ((this.UB_getMaintenanceHistoryOperationCompleted == null)) {
                // Ties this operation's completions to its handler.
                this.UB_getMaintenanceHistoryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUB_getMaintenanceHistoryOperationCompleted);
            }
            // Returns immediately, and the result arrives via UB_getMaintenanceHistoryCompleted.
            this.InvokeAsync("UB_getMaintenanceHistory", new object[] {
                        servicekey,
                        objectid,
                        userid}, this.UB_getMaintenanceHistoryOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises the typed event for history lookups.
        /// </summary>
        private void OnUB_getMaintenanceHistoryOperationCompleted(object arg) {
            // When UB_getMaintenanceHistoryCompleted is null the result, including any Error, is discarded.
            if ((this.UB_getMaintenanceHistoryCompleted != null)) {
                // Reads the completion data.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The raw Results array goes to the event args, uncast.
                this.UB_getMaintenanceHistoryCompleted(this, new UB_getMaintenanceHistoryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UB_getMaintenanceInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UB_ManageObject UB_getMaintenanceInfo(string servicekey, string objectid, string userid, string pkmaintid) {
            // Sends the same four strings, in the same order, as the delete call. Only the
            // operation name separates this lookup from a delete, so a copied block must have that
            // string changed in all four entry points.
            object[] results = this.Invoke("UB_getMaintenanceInfo", new object[] {
                        servicekey,
                        objectid,
                        userid,
                        pkmaintid});
            // Returns element zero as UB_ManageObject.
            return ((UB_ManageObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUB_getMaintenanceInfo(string servicekey, string objectid, string userid, string pkmaintid, System.AsyncCallback callback, object asyncState) {
            // Begins the four-value lookup.
            return this.BeginInvoke("UB_getMaintenanceInfo", new object[] {
                        servicekey,
                        objectid,
                        userid,
                        pkmaintid}, callback, asyncState);
        }
        
        /// <remarks/>
        public UB_ManageObject EndUB_getMaintenanceInfo(System.IAsyncResult asyncResult) {
            // Waits for the lookup begun by BeginUB_getMaintenanceInfo and rethrows any error.
            object[] results = this.EndInvoke(asyncResult);
            // Same cast as the blocking lookup.
            return ((UB_ManageObject)(results[0]));
        }
        
        /// <remarks/>
        public void UB_getMaintenanceInfoAsync(string servicekey, string objectid, string userid, string pkmaintid) {
            // Null user state overload.
            this.UB_getMaintenanceInfoAsync(servicekey, objectid, userid, pkmaintid, null);
        }
        
        /// <remarks/>
        public void UB_getMaintenanceInfoAsync(string servicekey, string objectid, string userid, string pkmaintid, object userState) {
            // The delegate is cached after the first event-based lookup.
            if ((this.UB_getMaintenanceInfoOperationCompleted == null)) {
                // Binds this operation's completions to its handler.
                this.UB_getMaintenanceInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUB_getMaintenanceInfoOperationCompleted);
            }
            // Queues the lookup, and the reply comes via UB_getMaintenanceInfoCompleted.
            this.InvokeAsync("UB_getMaintenanceInfo", new object[] {
                        servicekey,
                        objectid,
                        userid,
                        pkmaintid}, this.UB_getMaintenanceInfoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises the typed event for record lookups.
        /// </summary>
        private void OnUB_getMaintenanceInfoOperationCompleted(object arg) {
            // When UB_getMaintenanceInfoCompleted is null the result, including any Error, is discarded.
            if ((this.UB_getMaintenanceInfoCompleted != null)) {
                // Casts the framework's completion data.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Subscribers receive Results with Error, Cancelled and UserState.
                this.UB_getMaintenanceInfoCompleted(this, new UB_getMaintenanceInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UB_getMaintenancePlants", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UB_ManageObject UB_getMaintenancePlants(string servicekey, string objectid, string userid) {
            // Three strings, servicekey, objectid and userid, the same shape as the history
            // request but under a different operation name.
            object[] results = this.Invoke("UB_getMaintenancePlants", new object[] {
                        servicekey,
                        objectid,
                        userid});
            // Element zero as UB_ManageObject.
            return ((UB_ManageObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUB_getMaintenancePlants(string servicekey, string objectid, string userid, System.AsyncCallback callback, object asyncState) {
            // Begins the three-value request.
            return this.BeginInvoke("UB_getMaintenancePlants", new object[] {
                        servicekey,
                        objectid,
                        userid}, callback, asyncState);
        }
        
        /// <remarks/>
        public UB_ManageObject EndUB_getMaintenancePlants(System.IAsyncResult asyncResult) {
            // Waits for the matching Begin call and rethrows its failure.
            object[] results = this.EndInvoke(asyncResult);
            // Reads the reply as in the blocking path.
            return ((UB_ManageObject)(results[0]));
        }
        
        /// <remarks/>
        public void UB_getMaintenancePlantsAsync(string servicekey, string objectid, string userid) {
            // Forwards with null user state.
            this.UB_getMaintenancePlantsAsync(servicekey, objectid, userid, null);
        }
        
        /// <remarks/>
        public void UB_getMaintenancePlantsAsync(string servicekey, string objectid, string userid, object userState) {
            // One delegate per instance, created on first use.
            if ((this.UB_getMaintenancePlantsOperationCompleted == null)) {
                // Routes completions to this operation's handler.
                this.UB_getMaintenancePlantsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUB_getMaintenancePlantsOperationCompleted);
            }
            // Returns at once, and the result arrives through UB_getMaintenancePlantsCompleted.
            this.InvokeAsync("UB_getMaintenancePlants", new object[] {
                        servicekey,
                        objectid,
                        userid}, this.UB_getMaintenancePlantsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises the typed event for this operation.
        /// </summary>
        private void OnUB_getMaintenancePlantsOperationCompleted(object arg) {
            // When UB_getMaintenancePlantsCompleted is null the result, including any Error, is discarded.
            if ((this.UB_getMaintenancePlantsCompleted != null)) {
                // Reads the completion data.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes the completion values through without casting the reply.
                this.UB_getMaintenancePlantsCompleted(this, new UB_getMaintenancePlantsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UB_tryDeviceConnection", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UB_SettingObject UB_tryDeviceConnection(string servicekey, string proto, string unitid, string userid) {
            // Sends servicekey, proto, unitid and userid, with proto in second place, whereas the
            // other unit calls here put unitid right after servicekey. The reply type is
            // UB_SettingObject rather than UB_ManageObject.
            object[] results = this.Invoke("UB_tryDeviceConnection", new object[] {
                        servicekey,
                        proto,
                        unitid,
                        userid});
            // A reply of another type makes this cast throw InvalidCastException.
            return ((UB_SettingObject)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginUB_tryDeviceConnection(string servicekey, string proto, string unitid, string userid, System.AsyncCallback callback, object asyncState) {
            // Begins the four-value request, in the same order as the blocking call.
            return this.BeginInvoke("UB_tryDeviceConnection", new object[] {
                        servicekey,
                        proto,
                        unitid,
                        userid}, callback, asyncState);
        }

        /// <remarks/>
        public UB_SettingObject EndUB_tryDeviceConnection(System.IAsyncResult asyncResult) {
            // Blocks until the request completes and rethrows any fault.
            object[] results = this.EndInvoke(asyncResult);
            // Casts element zero to UB_SettingObject, matching the blocking call.
            return ((UB_SettingObject)(results[0]));
        }

        /// <remarks/>
        public void UB_tryDeviceConnectionAsync(string servicekey, string proto, string unitid, string userid) {
            // Forwards with null user state.
            this.UB_tryDeviceConnectionAsync(servicekey, proto, unitid, userid, null);
        }

        /// <remarks/>
        public void UB_tryDeviceConnectionAsync(string servicekey, string proto, string unitid, string userid, object userState) {
            // Builds the delegate once, on the first event-based attempt.
            if ((this.UB_tryDeviceConnectionOperationCompleted == null)) {
                // Binds this operation's completions to its handler.
                this.UB_tryDeviceConnectionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUB_tryDeviceConnectionOperationCompleted);
            }
            // Returns immediately, and the outcome arrives via UB_tryDeviceConnectionCompleted on
            // the captured context.
            this.InvokeAsync("UB_tryDeviceConnection", new object[] {
                        servicekey,
                        proto,
                        unitid,
                        userid}, this.UB_tryDeviceConnectionOperationCompleted, userState);
        }

        /// <summary>
        /// Raises the typed event for this operation.
        /// </summary>
        private void OnUB_tryDeviceConnectionOperationCompleted(object arg) {
            // When UB_tryDeviceConnectionCompleted is null the result, including any Error, is discarded.
            if ((this.UB_tryDeviceConnectionCompleted != null)) {
                // Reads the completion data supplied by the framework.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Subscribers must check Error and Cancelled before using Results.
                this.UB_tryDeviceConnectionCompleted(this, new UB_tryDeviceConnectionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UB_sendATCommand", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UB_SettingObject UB_sendATCommand(string servicekey, string unitid, string userid, string commandstr, string sendsave) {
            // Sends five strings: servicekey, unitid, userid, commandstr and sendsave. commandstr
            // travels as element text in the SOAP body, where XmlSerializer escapes characters
            // such as < and &, so callers pass it unescaped.
            object[] results = this.Invoke("UB_sendATCommand", new object[] {
                        servicekey,
                        unitid,
                        userid,
                        commandstr,
                        sendsave});
            // Element zero cast to UB_SettingObject, the same reply type as the connection test.
            return ((UB_SettingObject)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginUB_sendATCommand(string servicekey, string unitid, string userid, string commandstr, string sendsave, System.AsyncCallback callback, object asyncState) {
            // Begins the same five-value request, and the reply must be collected with
            // EndUB_sendATCommand.
            return this.BeginInvoke("UB_sendATCommand", new object[] {
                        servicekey,
                        unitid,
                        userid,
                        commandstr,
                        sendsave}, callback, asyncState);
        }

        /// <remarks/>
        public UB_SettingObject EndUB_sendATCommand(System.IAsyncResult asyncResult) {
            // Waits for the command request begun above and rethrows any transport error or SOAP
            // fault.
            object[] results = this.EndInvoke(asyncResult);
            // Reads the reply as in the blocking path.
            return ((UB_SettingObject)(results[0]));
        }
    }
}
