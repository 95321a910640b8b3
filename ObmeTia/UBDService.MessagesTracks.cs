/*
 * Extends the UBDService SOAP client with calls for object unread messages, object events and
 * messages, track reports and history, adding, cancelling and deleting tracks, user activation
 * checks, marking a message read, last vehicle info, last trip report and trip summary. Most
 * operations come in three forms that follow one path: a blocking method that packs its string
 * arguments into an object array and calls Invoke, a Begin/End pair over BeginInvoke and
 * EndInvoke, and Async overloads over InvokeAsync. The Begin, End and Async forms name the
 * operation only by a string, so the base class finds the SOAP metadata on the blocking method of
 * that name. Async results come back through a SendOrPostCallback field per operation, built on
 * first use, which wraps the base class's InvokeCompletedEventArgs in an operation-specific
 * argument object and raises the matching Completed member. Every response is read from element
 * zero of the returned array and cast to UB_HistoryObject or UB_ManageObject.
 */
namespace ObmeTia {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    public partial class UBDService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public void UB_getObjectUnreadMessagesAsync(string servicekey, string userid, string unitid, string days, string orderby, object userState) {
            // The callback delegate is created on the first async call of this operation and
            // stored, so later calls reuse that one instance instead of allocating a new delegate
            // each time.
            if ((this.UB_getObjectUnreadMessagesOperationCompleted == null)) {
                this.UB_getObjectUnreadMessagesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUB_getObjectUnreadMessagesOperationCompleted);
            }
            // Arguments go in the order servicekey, userid, unitid, days and orderby, which must
            // match the parameter order the service expects under the wrapped style. Days and
            // orderby travel as plain text and are not checked here. The userState comes back
            // unchanged in the completion arguments and is also the key CancelAsync on the base
            // class uses to find this call.
            this.InvokeAsync("UB_getObjectUnreadMessages", new object[] {
                        servicekey,
                        userid,
                        unitid,
                        days,
                        orderby}, this.UB_getObjectUnreadMessagesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when the InvokeAsync call finishes, with arg holding the base class's completion
        /// data for that call.
        /// </summary>
        private void OnUB_getObjectUnreadMessagesOperationCompleted(object arg) {
            // When UB_getObjectUnreadMessagesCompletedField is null the outcome of the call is dropped. That includes any error stored
            // in invokeArgs.Error, so a failed call passes unnoticed.
            if ((this.UB_getObjectUnreadMessagesCompletedField != null)) {
                // The cast holds because this method is only reached through the delegate passed
                // to InvokeAsync, and the base class supplies an InvokeCompletedEventArgs to that
                // delegate.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are forwarded in that order, so a
                // handler sees the error or cancel flag next to the result array and no exception
                // is thrown from this method.
                this.UB_getObjectUnreadMessagesCompletedField(this, new UB_getObjectUnreadMessagesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UB_getObjectEvents", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UB_HistoryObject UB_getObjectEvents(string servicekey, string userid, string unitid, string startdt, string enddt) {
            // Blocks until the response arrives. A SOAP fault or transport failure comes out of
            // Invoke as an exception, not as a return value. The five strings are sent by
            // position, so startdt and enddt reach the service exactly as given, with no date
            // parsing on this side.
            object[] results = this.Invoke("UB_getObjectEvents", new object[] {
                        servicekey,
                        userid,
                        unitid,
                        startdt,
                        enddt});
            // Invoke returns the response's return value at index 0. A null element passes through
            // the cast as null; an element of another type makes the cast throw
            // InvalidCastException.
            return ((UB_HistoryObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUB_getObjectEvents(string servicekey, string userid, string unitid, string startdt, string enddt, System.AsyncCallback callback, object asyncState) {
            // Starts the same exchange without blocking. The caller keeps the returned
            // IAsyncResult and must hand it to EndUB_getObjectEvents; callback and asyncState go
            // to the base class untouched.
            return this.BeginInvoke("UB_getObjectEvents", new object[] {
                        servicekey,
                        userid,
                        unitid,
                        startdt,
                        enddt}, callback, asyncState);
        }
        
        /// <remarks/>
        public UB_HistoryObject EndUB_getObjectEvents(System.IAsyncResult asyncResult) {
            // EndInvoke waits if the exchange is still running and rethrows any failure from it,
            // so errors of a Begin call show up here rather than in BeginUB_getObjectEvents.
            object[] results = this.EndInvoke(asyncResult);
            // Uses the same index-zero cast as the blocking form, so both paths yield the same
            // UB_HistoryObject.
            return ((UB_HistoryObject)(results[0]));
        }
        
        /// <remarks/>
        public void UB_getObjectEventsAsync(string servicekey, string userid, string unitid, string startdt, string enddt) {
            // Forwards with a null userState; for example UB_getObjectEventsAsync(k, u, n, s, e)
            // becomes InvokeAsync with those five strings and no state object to tell this call
            // apart.
            this.UB_getObjectEventsAsync(servicekey, userid, unitid, startdt, enddt, null);
        }
        
        /// <remarks/>
        public void UB_getObjectEventsAsync(string servicekey, string userid, string unitid, string startdt, string enddt, object userState) {
            // Creates the per-operation callback once; the second and later calls find the field
            // already set and share the first delegate.
            if ((this.UB_getObjectEventsOperationCompleted == null)) {
                this.UB_getObjectEventsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUB_getObjectEventsOperationCompleted);
            }
            // Returns at once. The outcome arrives later through
            // OnUB_getObjectEventsOperationCompleted, on the synchronization context that was
            // current when this method ran.
            this.InvokeAsync("UB_getObjectEvents", new object[] {
                        servicekey,
                        userid,
                        unitid,
                        startdt,
                        enddt}, this.UB_getObjectEventsOperationCompleted, userState);
        }
        
        /// <summary>
        /// This runs on the captured synchronization context. When UB_getObjectEventsCompleted is null the result and any
        /// error are dropped.
        /// </summary>
        private void OnUB_getObjectEventsOperationCompleted(object arg) {
            if ((this.UB_getObjectEventsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the base class's completion data in UB_getObjectEventsCompletedEventArgs,
                // keeping result array, error, cancel flag and userState together for the handler.
                this.UB_getObjectEventsCompleted(this, new UB_getObjectEventsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UB_getObjectMessages", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UB_HistoryObject UB_getObjectMessages(string servicekey, string userid, string unitid, string startdt, string enddt) {
            // Same five-argument shape as UB_getObjectEvents; only the operation name differs, and
            // that name string decides which service method runs, so swapping the two names sends
            // the other request.
            object[] results = this.Invoke("UB_getObjectMessages", new object[] {
                        servicekey,
                        userid,
                        unitid,
                        startdt,
                        enddt});
            // Takes the deserialized return value from index 0 and casts it to UB_HistoryObject,
            // the same result type the events call uses.
            return ((UB_HistoryObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUB_getObjectMessages(string servicekey, string userid, string unitid, string startdt, string enddt, System.AsyncCallback callback, object asyncState) {
            // The string must equal the blocking method's name, because the base class looks up
            // that method to find the SOAP action and parameter layout.
            return this.BeginInvoke("UB_getObjectMessages", new object[] {
                        servicekey,
                        userid,
                        unitid,
                        startdt,
                        enddt}, callback, asyncState);
        }
        
        /// <remarks/>
        public UB_HistoryObject EndUB_getObjectMessages(System.IAsyncResult asyncResult) {
            // Must receive the IAsyncResult from BeginUB_getObjectMessages; EndInvoke rethrows any
            // failure that happened during the exchange.
            object[] results = this.EndInvoke(asyncResult);
            // Casts element zero, mirroring the blocking method, so a null response element
            // returns null.
            return ((UB_HistoryObject)(results[0]));
        }
        
        /// <remarks/>
        public void UB_getObjectMessagesAsync(string servicekey, string userid, string unitid, string startdt, string enddt) {
            // Convenience overload that supplies a null userState and otherwise passes the
            // arguments through in the same order.
            this.UB_getObjectMessagesAsync(servicekey, userid, unitid, startdt, enddt, null);
        }
        
        /// <remarks/>
        public void UB_getObjectMessagesAsync(string servicekey, string userid, string unitid, string startdt, string enddt, object userState) {
            // Builds the completion delegate only when the field is still null, so one delegate
            // serves every async call of this operation.
            if ((this.UB_getObjectMessagesOperationCompleted == null)) {
                this.UB_getObjectMessagesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUB_getObjectMessagesOperationCompleted);
            }
            // The callback given here is what later raises UB_getObjectMessagesCompleted; the
            // caller's userState rides along so a handler can match a completion to its request.
            this.InvokeAsync("UB_getObjectMessages", new object[] {
                        servicekey,
                        userid,
                        unitid,
                        startdt,
                        enddt}, this.UB_getObjectMessagesOperationCompleted, userState);
        }
        
        /// <summary>
        /// When UB_getObjectMessagesCompleted is null the completion, including any error, is dropped.
        /// </summary>
        private void OnUB_getObjectMessagesOperationCompleted(object arg) {
            if ((this.UB_getObjectMessagesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Builds UB_getObjectMessagesCompletedEventArgs from the four values the base
                // class reported and raises the event with this client as sender.
                this.UB_getObjectMessagesCompleted(this, new UB_getObjectMessagesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UB_getTrackReport", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UB_HistoryObject UB_getTrackReport(string servicekey, string unitid, string startdt, string enddt) {
            // Sends four strings: unlike the object events and messages calls there is no userid,
            // so the arguments are servicekey, unitid, startdt and enddt in that order.
            object[] results = this.Invoke("UB_getTrackReport", new object[] {
                        servicekey,
                        unitid,
                        startdt,
                        enddt});
            // The report comes back as UB_HistoryObject, read from index 0 of the results array.
            return ((UB_HistoryObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUB_getTrackReport(string servicekey, string unitid, string startdt, string enddt, System.AsyncCallback callback, object asyncState) {
            // Same four arguments as the blocking call, plus the callback and state object the
            // caller gets back through the IAsyncResult.
            return this.BeginInvoke("UB_getTrackReport", new object[] {
                        servicekey,
                        unitid,
                        startdt,
                        enddt}, callback, asyncState);
        }
        
        /// <remarks/>
        public UB_HistoryObject EndUB_getTrackReport(System.IAsyncResult asyncResult) {
            // Pairs with BeginUB_getTrackReport; any exception from the exchange is raised here,
            // when EndInvoke is called.
            object[] results = this.EndInvoke(asyncResult);
            return ((UB_HistoryObject)(results[0]));
        }
        
        /// <remarks/>
        public void UB_getTrackReportAsync(string servicekey, string unitid, string startdt, string enddt) {
            // Forwards with userState set to null, for example UB_getTrackReportAsync(k, n, s, e)
            // sends k, n, s and e with no state object.
            this.UB_getTrackReportAsync(servicekey, unitid, startdt, enddt, null);
        }
        
        /// <remarks/>
        public void UB_getTrackReportAsync(string servicekey, string unitid, string startdt, string enddt, object userState) {
            // Lazily creates the shared completion callback for this operation the first time any
            // async track report is requested.
            if ((this.UB_getTrackReportOperationCompleted == null)) {
                this.UB_getTrackReportOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUB_getTrackReportOperationCompleted);
            }
            // Queues the request and returns; the result is delivered to
            // OnUB_getTrackReportOperationCompleted once the exchange ends.
            this.InvokeAsync("UB_getTrackReport", new object[] {
                        servicekey,
                        unitid,
                        startdt,
                        enddt}, this.UB_getTrackReportOperationCompleted, userState);
        }
        
        /// <summary>
        /// When UB_getTrackReportCompleted is null the completion is dropped.
        /// </summary>
        private void OnUB_getTrackReportOperationCompleted(object arg) {
            if ((this.UB_getTrackReportCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Copies result, error, cancel flag and userState into
                // UB_getTrackReportCompletedEventArgs before raising the event.
                this.UB_getTrackReportCompleted(this, new UB_getTrackReportCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UB_getTrackHistory", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UB_ManageObject UB_getTrackHistory(string servicekey, string unitid, string startdt, string enddt) {
            // Takes the same four arguments as UB_getTrackReport but names a different service
            // method, whose response is deserialized as a different type.
            object[] results = this.Invoke("UB_getTrackHistory", new object[] {
                        servicekey,
                        unitid,
                        startdt,
                        enddt});
            // Unlike the track report, the history result is cast to UB_ManageObject; a mismatch
            // between this cast and the deserialized type throws InvalidCastException.
            return ((UB_ManageObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUB_getTrackHistory(string servicekey, string unitid, string startdt, string enddt, System.AsyncCallback callback, object asyncState) {
            // Begins the history request asynchronously; the operation name string ties this call
            // to the blocking method's SOAP metadata.
            return this.BeginInvoke("UB_getTrackHistory", new object[] {
                        servicekey,
                        unitid,
                        startdt,
                        enddt}, callback, asyncState);
        }
        
        /// <remarks/>
        public UB_ManageObject EndUB_getTrackHistory(System.IAsyncResult asyncResult) {
            // Waits for and completes the call started by BeginUB_getTrackHistory, rethrowing any
            // failure.
            object[] results = this.EndInvoke(asyncResult);
            // Returns the same UB_ManageObject type as the blocking form.
            return ((UB_ManageObject)(results[0]));
        }
        
        /// <remarks/>
        public void UB_getTrackHistoryAsync(string servicekey, string unitid, string startdt, string enddt) {
            // Passes a null userState to the full overload.
            this.UB_getTrackHistoryAsync(servicekey, unitid, startdt, enddt, null);
        }
        
        /// <remarks/>
        public void UB_getTrackHistoryAsync(string servicekey, string unitid, string startdt, string enddt, object userState) {
            // Shares one callback delegate across all async track history calls, created here on
            // first use.
            if ((this.UB_getTrackHistoryOperationCompleted == null)) {
                this.UB_getTrackHistoryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUB_getTrackHistoryOperationCompleted);
            }
            // The completion is reported through OnUB_getTrackHistoryOperationCompleted, which
            // turns it into UB_getTrackHistoryCompletedEventArgs.
            this.InvokeAsync("UB_getTrackHistory", new object[] {
                        servicekey,
                        unitid,
                        startdt,
                        enddt}, this.UB_getTrackHistoryOperationCompleted, userState);
        }
        
        /// <summary>
        /// When UB_getTrackHistoryCompleted is null the completion is dropped.
        /// </summary>
        private void OnUB_getTrackHistoryOperationCompleted(object arg) {
            if ((this.UB_getTrackHistoryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises UB_getTrackHistoryCompleted with the four values the base class reported
                // for this call.
                this.UB_getTrackHistoryCompleted(this, new UB_getTrackHistoryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UB_addTrack", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UB_ManageObject UB_addTrack(string servicekey, string userid, string unitid, string startdt, string enddt, string interval, string jobid) {
            // Sends seven strings in the order servicekey, userid, unitid, startdt, enddt,
            // interval, jobid; interval and jobid are text like the rest and are passed through
            // without conversion or checks.
            object[] results = this.Invoke("UB_addTrack", new object[] {
                        servicekey,
                        userid,
                        unitid,
                        startdt,
                        enddt,
                        interval,
                        jobid});
            // The service's answer comes back as UB_ManageObject from index 0.
            return ((UB_ManageObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUB_addTrack(string servicekey, string userid, string unitid, string startdt, string enddt, string interval, string jobid, System.AsyncCallback callback, object asyncState) {
            // The seven arguments keep the same order as the blocking call, followed by the
            // callback and state object.
            return this.BeginInvoke("UB_addTrack", new object[] {
                        servicekey,
                        userid,
                        unitid,
                        startdt,
                        enddt,
                        interval,
                        jobid}, callback, asyncState);
        }
        
        /// <remarks/>
        public UB_ManageObject EndUB_addTrack(System.IAsyncResult asyncResult) {
            // Completes a BeginUB_addTrack call; errors raised during the exchange surface here.
            object[] results = this.EndInvoke(asyncResult);
            // Same cast as the blocking form, so both return UB_ManageObject.
            return ((UB_ManageObject)(results[0]));
        }
        
        /// <remarks/>
        public void UB_addTrackAsync(string servicekey, string userid, string unitid, string startdt, string enddt, string interval, string jobid) {
            // Forwards all seven arguments and a null userState.
            this.UB_addTrackAsync(servicekey, userid, unitid, startdt, enddt, interval, jobid, null);
        }
        
        /// <remarks/>
        public void UB_addTrackAsync(string servicekey, string userid, string unitid, string startdt, string enddt, string interval, string jobid, object userState) {
            // Creates the completion delegate on first use and keeps it for every later add-track
            // call.
            if ((this.UB_addTrackOperationCompleted == null)) {
                this.UB_addTrackOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUB_addTrackOperationCompleted);
            }
            // Starts the request and returns without waiting; the reply is delivered through
            // OnUB_addTrackOperationCompleted.
            this.InvokeAsync("UB_addTrack", new object[] {
                        servicekey,
                        userid,
                        unitid,
                        startdt,
                        enddt,
                        interval,
                        jobid}, this.UB_addTrackOperationCompleted, userState);
        }
        
        /// <summary>
        /// When UB_addTrackCompleted is null the completion is dropped.
        /// </summary>
        private void OnUB_addTrackOperationCompleted(object arg) {
            if ((this.UB_addTrackCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Builds UB_addTrackCompletedEventArgs from the base class's completion data and
                // raises UB_addTrackCompleted.
                this.UB_addTrackCompleted(this, new UB_addTrackCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UB_cancelTrack", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UB_ManageObject UB_cancelTrack(string servicekey, string userid, string unitid, string trackid) {
            // Takes servicekey, userid, unitid and trackid; UB_delTrack has exactly the same
            // argument list, so the operation name string alone decides whether a track is
            // cancelled or deleted.
            object[] results = this.Invoke("UB_cancelTrack", new object[] {
                        servicekey,
                        userid,
                        unitid,
                        trackid});
            // Casts element zero of the response to UB_ManageObject.
            return ((UB_ManageObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUB_cancelTrack(string servicekey, string userid, string unitid, string trackid, System.AsyncCallback callback, object asyncState) {
            // Begins the cancel request asynchronously with the same four arguments.
            return this.BeginInvoke("UB_cancelTrack", new object[] {
                        servicekey,
                        userid,
                        unitid,
                        trackid}, callback, asyncState);
        }
        
        /// <remarks/>
        public UB_ManageObject EndUB_cancelTrack(System.IAsyncResult asyncResult) {
            // Completes the call started by BeginUB_cancelTrack and rethrows any failure from it.
            object[] results = this.EndInvoke(asyncResult);
            return ((UB_ManageObject)(results[0]));
        }
        
        /// <remarks/>
        public void UB_cancelTrackAsync(string servicekey, string userid, string unitid, string trackid) {
            // Supplies a null userState for callers that do not need to tell concurrent cancel
            // requests apart.
            this.UB_cancelTrackAsync(servicekey, userid, unitid, trackid, null);
        }
        
        /// <remarks/>
        public void UB_cancelTrackAsync(string servicekey, string userid, string unitid, string trackid, object userState) {
            // Creates the cancel-track completion delegate once and reuses it afterwards.
            if ((this.UB_cancelTrackOperationCompleted == null)) {
                this.UB_cancelTrackOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUB_cancelTrackOperationCompleted);
            }
            // The cancel result arrives later through OnUB_cancelTrackOperationCompleted, carrying
            // back the userState passed here.
            this.InvokeAsync("UB_cancelTrack", new object[] {
                        servicekey,
                        userid,
                        unitid,
                        trackid}, this.UB_cancelTrackOperationCompleted, userState);
        }
        
        /// <summary>
        /// When UB_cancelTrackCompleted is null the completion is dropped.
        /// </summary>
        private void OnUB_cancelTrackOperationCompleted(object arg) {
            if ((this.UB_cancelTrackCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Forwards result, error, cancel flag and userState inside
                // UB_cancelTrackCompletedEventArgs.
                this.UB_cancelTrackCompleted(this, new UB_cancelTrackCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UB_delTrack", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UB_ManageObject UB_delTrack(string servicekey, string userid, string unitid, string trackid) {
            // Same four arguments as UB_cancelTrack, sent under the UB_delTrack operation name.
            object[] results = this.Invoke("UB_delTrack", new object[] {
                        servicekey,
                        userid,
                        unitid,
                        trackid});
            // The delete result is returned as UB_ManageObject from index 0.
            return ((UB_ManageObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUB_delTrack(string servicekey, string userid, string unitid, string trackid, System.AsyncCallback callback, object asyncState) {
            // Starts the delete request without blocking; pair it with EndUB_delTrack.
            return this.BeginInvoke("UB_delTrack", new object[] {
                        servicekey,
                        userid,
                        unitid,
                        trackid}, callback, asyncState);
        }
        
        /// <remarks/>
        public UB_ManageObject EndUB_delTrack(System.IAsyncResult asyncResult) {
            // Waits for the delete call to finish and rethrows any error from it.
            object[] results = this.EndInvoke(asyncResult);
            return ((UB_ManageObject)(results[0]));
        }
        
        /// <remarks/>
        public void UB_delTrackAsync(string servicekey, string userid, string unitid, string trackid) {
            // Passes a null userState to the full overload.
            this.UB_delTrackAsync(servicekey, userid, unitid, trackid, null);
        }
        
        /// <remarks/>
        public void UB_delTrackAsync(string servicekey, string userid, string unitid, string trackid, object userState) {
            // Creates the completion callback only on the first async delete call.
            if ((this.UB_delTrackOperationCompleted == null)) {
                this.UB_delTrackOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUB_delTrackOperationCompleted);
            }
            // Queues the delete request and returns immediately; the result comes through
            // OnUB_delTrackOperationCompleted.
            this.InvokeAsync("UB_delTrack", new object[] {
                        servicekey,
                        userid,
                        unitid,
                        trackid}, this.UB_delTrackOperationCompleted, userState);
        }
        
        /// <summary>
        /// When UB_delTrackCompleted is null the completion is dropped.
        /// </summary>
        private void OnUB_delTrackOperationCompleted(object arg) {
            if ((this.UB_delTrackCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises UB_delTrackCompleted with the four completion values wrapped in
                // UB_delTrackCompletedEventArgs.
                this.UB_delTrackCompleted(this, new UB_delTrackCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UB_checkUserActivation", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UB_ManageObject UB_checkUserActivation(string servicekey, string action, string username, string verificationcode) {
            // Unlike the track calls, this takes no userid or unitid; it sends servicekey, action,
            // username and verificationcode in that order, with no checks on their contents.
            object[] results = this.Invoke("UB_checkUserActivation", new object[] {
                        servicekey,
                        action,
                        username,
                        verificationcode});
            // Returns the service's UB_ManageObject read from index 0.
            return ((UB_ManageObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUB_checkUserActivation(string servicekey, string action, string username, string verificationcode, System.AsyncCallback callback, object asyncState) {
            // Asynchronous start of the activation check with the same four arguments.
            return this.BeginInvoke("UB_checkUserActivation", new object[] {
                        servicekey,
                        action,
                        username,
                        verificationcode}, callback, asyncState);
        }
        
        /// <remarks/>
        public UB_ManageObject EndUB_checkUserActivation(System.IAsyncResult asyncResult) {
            // Completes the activation check started by BeginUB_checkUserActivation, rethrowing
            // any failure.
            object[] results = this.EndInvoke(asyncResult);
            return ((UB_ManageObject)(results[0]));
        }
        
        /// <remarks/>
        public void UB_checkUserActivationAsync(string servicekey, string action, string username, string verificationcode) {
            // Forwards with a null userState.
            this.UB_checkUserActivationAsync(servicekey, action, username, verificationcode, null);
        }
        
        /// <remarks/>
        public void UB_checkUserActivationAsync(string servicekey, string action, string username, string verificationcode, object userState) {
            // Builds the activation completion delegate on first use.
            if ((this.UB_checkUserActivationOperationCompleted == null)) {
                this.UB_checkUserActivationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUB_checkUserActivationOperationCompleted);
            }
            // Returns at once; the result is reported through
            // OnUB_checkUserActivationOperationCompleted.
            this.InvokeAsync("UB_checkUserActivation", new object[] {
                        servicekey,
                        action,
                        username,
                        verificationcode}, this.UB_checkUserActivationOperationCompleted, userState);
        }
        
        /// <summary>
        /// When UB_checkUserActivationCompleted is null the completion is dropped.
        /// </summary>
        private void OnUB_checkUserActivationOperationCompleted(object arg) {
            if ((this.UB_checkUserActivationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the completion data in UB_checkUserActivationCompletedEventArgs and raises
                // the event.
                this.UB_checkUserActivationCompleted(this, new UB_checkUserActivationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UB_setMessageRead", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UB_HistoryObject UB_setMessageRead(string servicekey, string userid, string poslogid) {
            // Sends three strings, servicekey, userid and poslogid, and blocks for the reply.
            object[] results = this.Invoke("UB_setMessageRead", new object[] {
                        servicekey,
                        userid,
                        poslogid});
            // Although this call changes state on the service, its reply is cast to
            // UB_HistoryObject, like the other message calls, not to UB_ManageObject.
            return ((UB_HistoryObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUB_setMessageRead(string servicekey, string userid, string poslogid, System.AsyncCallback callback, object asyncState) {
            // Begins the mark-read request asynchronously with the same three arguments.
            return this.BeginInvoke("UB_setMessageRead", new object[] {
                        servicekey,
                        userid,
                        poslogid}, callback, asyncState);
        }
        
        /// <remarks/>
        public UB_HistoryObject EndUB_setMessageRead(System.IAsyncResult asyncResult) {
            // Completes BeginUB_setMessageRead and returns the UB_HistoryObject reply.
            object[] results = this.EndInvoke(asyncResult);
            return ((UB_HistoryObject)(results[0]));
        }
        
        /// <remarks/>
        public void UB_setMessageReadAsync(string servicekey, string userid, string poslogid) {
            // Supplies a null userState to the full overload.
            this.UB_setMessageReadAsync(servicekey, userid, poslogid, null);
        }
        
        /// <remarks/>
        public void UB_setMessageReadAsync(string servicekey, string userid, string poslogid, object userState) {
            // Creates the mark-read completion delegate once and shares it among later calls.
            if ((this.UB_setMessageReadOperationCompleted == null)) {
                this.UB_setMessageReadOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUB_setMessageReadOperationCompleted);
            }
            // The outcome is delivered through OnUB_setMessageReadOperationCompleted rather than
            // returned here.
            this.InvokeAsync("UB_setMessageRead", new object[] {
                        servicekey,
                        userid,
                        poslogid}, this.UB_setMessageReadOperationCompleted, userState);
        }
        
        /// <summary>
        /// When UB_setMessageReadCompleted is null the completion is dropped.
        /// </summary>
        private void OnUB_setMessageReadOperationCompleted(object arg) {
            if ((this.UB_setMessageReadCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises UB_setMessageReadCompleted with result, error, cancel flag and userState.
                this.UB_setMessageReadCompleted(this, new UB_setMessageReadCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UB_getLastVehicleInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UB_HistoryObject UB_getLastVehicleInfo(string servicekey, string unitid) {
            // The smallest request here: only servicekey and unitid, with no time range.
            object[] results = this.Invoke("UB_getLastVehicleInfo", new object[] {
                        servicekey,
                        unitid});
            // The reply is read from index 0 as UB_HistoryObject.
            return ((UB_HistoryObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUB_getLastVehicleInfo(string servicekey, string unitid, System.AsyncCallback callback, object asyncState) {
            // Starts the request without blocking; the two arguments are followed by callback and
            // state.
            return this.BeginInvoke("UB_getLastVehicleInfo", new object[] {
                        servicekey,
                        unitid}, callback, asyncState);
        }
        
        /// <remarks/>
        public UB_HistoryObject EndUB_getLastVehicleInfo(System.IAsyncResult asyncResult) {
            // Completes BeginUB_getLastVehicleInfo and rethrows any failure from the exchange.
            object[] results = this.EndInvoke(asyncResult);
            return ((UB_HistoryObject)(results[0]));
        }
        
        /// <remarks/>
        public void UB_getLastVehicleInfoAsync(string servicekey, string unitid) {
            // Forwards with a null userState.
            this.UB_getLastVehicleInfoAsync(servicekey, unitid, null);
        }
        
        /// <remarks/>
        public void UB_getLastVehicleInfoAsync(string servicekey, string unitid, object userState) {
            // Creates the completion delegate on the first async last-vehicle-info call.
            if ((this.UB_getLastVehicleInfoOperationCompleted == null)) {
                this.UB_getLastVehicleInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUB_getLastVehicleInfoOperationCompleted);
            }
            // Returns immediately; the result arrives through
            // OnUB_getLastVehicleInfoOperationCompleted.
            this.InvokeAsync("UB_getLastVehicleInfo", new object[] {
                        servicekey,
                        unitid}, this.UB_getLastVehicleInfoOperationCompleted, userState);
        }
        
        /// <summary>
        /// When UB_getLastVehicleInfoCompleted is null the completion is dropped.
        /// </summary>
        private void OnUB_getLastVehicleInfoOperationCompleted(object arg) {
            if ((this.UB_getLastVehicleInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the completion data in UB_getLastVehicleInfoCompletedEventArgs and raises
                // the event.
                this.UB_getLastVehicleInfoCompleted(this, new UB_getLastVehicleInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UB_getLastTripReport", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UB_HistoryObject UB_getLastTripReport(string servicekey, string unitid) {
            // Same two-argument shape as UB_getLastVehicleInfo; only the operation name differs.
            object[] results = this.Invoke("UB_getLastTripReport", new object[] {
                        servicekey,
                        unitid});
            // Returns the response element at index 0 as UB_HistoryObject.
            return ((UB_HistoryObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUB_getLastTripReport(string servicekey, string unitid, System.AsyncCallback callback, object asyncState) {
            // Begins the last trip report request asynchronously.
            return this.BeginInvoke("UB_getLastTripReport", new object[] {
                        servicekey,
                        unitid}, callback, asyncState);
        }
        
        /// <remarks/>
        public UB_HistoryObject EndUB_getLastTripReport(System.IAsyncResult asyncResult) {
            // Completes the call and casts its result the same way as the blocking form.
            object[] results = this.EndInvoke(asyncResult);
            return ((UB_HistoryObject)(results[0]));
        }
        
        /// <remarks/>
        public void UB_getLastTripReportAsync(string servicekey, string unitid) {
            // Passes a null userState to the full overload.
            this.UB_getLastTripReportAsync(servicekey, unitid, null);
        }
        
        /// <remarks/>
        public void UB_getLastTripReportAsync(string servicekey, string unitid, object userState) {
            // Creates the last-trip-report completion delegate on first use.
            if ((this.UB_getLastTripReportOperationCompleted == null)) {
                this.UB_getLastTripReportOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUB_getLastTripReportOperationCompleted);
            }
            // The reply is handed to OnUB_getLastTripReportOperationCompleted when the exchange
            // ends.
            this.InvokeAsync("UB_getLastTripReport", new object[] {
                        servicekey,
                        unitid}, this.UB_getLastTripReportOperationCompleted, userState);
        }
        
        /// <summary>
        /// When UB_getLastTripReportCompleted is null the completion is dropped.
        /// </summary>
        private void OnUB_getLastTripReportOperationCompleted(object arg) {
            if ((this.UB_getLastTripReportCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises UB_getLastTripReportCompleted with the four completion values.
                this.UB_getLastTripReportCompleted(this, new UB_getLastTripReportCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UB_getTripSummary", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UB_HistoryObject UB_getTripSummary(string servicekey, string unitid, string startdt, string enddt) {
            // Same argument order as UB_getTrackReport: servicekey, unitid, startdt and enddt,
            // with the dates passed as text.
            object[] results = this.Invoke("UB_getTripSummary", new object[] {
                        servicekey,
                        unitid,
                        startdt,
                        enddt});
            // The summary comes back as UB_HistoryObject read from index 0.
            return ((UB_HistoryObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUB_getTripSummary(string servicekey, string unitid, string startdt, string enddt, System.AsyncCallback callback, object asyncState) {
            // Starts the summary request without blocking; pair it with EndUB_getTripSummary.
            return this.BeginInvoke("UB_getTripSummary", new object[] {
                        servicekey,
                        unitid,
                        startdt,
                        enddt}, callback, asyncState);
        }
        
        /// <remarks/>
        public UB_HistoryObject EndUB_getTripSummary(System.IAsyncResult asyncResult) {
            // Waits for the summary call to finish and rethrows any failure from it.
            object[] results = this.EndInvoke(asyncResult);
            return ((UB_HistoryObject)(results[0]));
        }
        
        /// <remarks/>
        public void UB_getTripSummaryAsync(string servicekey, string unitid, string startdt, string enddt) {
            // Forwards with a null userState, for example UB_getTripSummaryAsync(k, n, s, e) sends
            // those four strings and no state object.
            this.UB_getTripSummaryAsync(servicekey, unitid, startdt, enddt, null);
        }
        
        /// <remarks/>
        public void UB_getTripSummaryAsync(string servicekey, string unitid, string startdt, string enddt, object userState) {
            // Creates the summary completion delegate once for all later async calls.
            if ((this.UB_getTripSummaryOperationCompleted == null)) {
                this.UB_getTripSummaryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUB_getTripSummaryOperationCompleted);
            }
            // Returns at once; the summary is delivered through
            // OnUB_getTripSummaryOperationCompleted.
            this.InvokeAsync("UB_getTripSummary", new object[] {
                        servicekey,
                        unitid,
                        startdt,
                        enddt}, this.UB_getTripSummaryOperationCompleted, userState);
        }
        
        /// <summary>
        /// When UB_getTripSummaryCompleted is null the completion is dropped.
        /// </summary>
        private void OnUB_getTripSummaryOperationCompleted(object arg) {
            if ((this.UB_getTripSummaryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Builds UB_getTripSummaryCompletedEventArgs from the base class's completion data
                // and raises the event with this client as sender.
                this.UB_getTripSummaryCompleted(this, new UB_getTripSummaryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
