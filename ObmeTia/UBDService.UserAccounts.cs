/*
 * Client-side proxy calls for a remote SOAP service's user-account operations. Each call sends a
 * service key and some identifying or profile strings, and gets back a UB_ManageObject. Every
 * operation can be reached in three ways: a blocking call through Invoke, a Begin/End pair on the
 * IAsyncResult pattern, and an event-based Async call that reports through a Completed event. All
 * three paths use the base class's serialization, so the name string passed in must equal the
 * attributed C# method name, and the object array must follow that method's parameter order. The
 * event path keeps one lazily created SendOrPostCallback per operation in an instance field and
 * reuses it.
 */
namespace ObmeTia {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    public partial class UBDService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// The attribute sets the SOAPAction value and the XML namespace for request and response.
        /// With Literal use and Wrapped style, the four arguments travel as child elements of one
        /// wrapper element named after the operation, in declared order and without SOAP encoding.
        /// These values go into every request, so they must match the service's contract.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UB_getUserID", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UB_ManageObject UB_getUserID(string servicekey, string userid, string loginname, string email) {
            // Invoke finds this method's metadata by the name given, so renaming the method
            // without changing the string breaks the call. It then serializes the array in
            // parameter order and blocks until the reply arrives. A SOAP fault arrives as a
            // SoapException and a transport failure as a WebException; in either case nothing is
            // returned.
            object[] results = this.Invoke("UB_getUserID", new object[] {
                        servicekey,
                        userid,
                        loginname,
                        email});
            // The return value sits at index 0 of the result array, and any out parameters would
            // follow it; this operation declares none. A null element passes through the cast as
            // null, so a caller can receive null rather than an object.
            return ((UB_ManageObject)(results[0]));
        }
        
        /// <summary>
        /// Sends the same request without blocking and returns at once. The callback fires when the
        /// reply arrives, not necessarily on the caller's thread, and asyncState travels inside the
        /// returned IAsyncResult.
        /// </summary>
        public System.IAsyncResult BeginUB_getUserID(string servicekey, string userid, string loginname, string email, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UB_getUserID", new object[] {
                        servicekey,
                        userid,
                        loginname,
                        email}, callback, asyncState);
        }
        
        /// <summary>
        /// Must receive the IAsyncResult returned by the matching BeginUB_getUserID. It blocks
        /// until that call finishes and rethrows any fault or transport error, so errors on the
        /// Begin path show up here rather than at Begin.
        /// </summary>
        public UB_ManageObject EndUB_getUserID(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((UB_ManageObject)(results[0]));
        }
        
        /// <summary>
        /// Passes a null userState; the completion event then carries no token that would tell
        /// overlapping calls apart.
        /// </summary>
        public void UB_getUserIDAsync(string servicekey, string userid, string loginname, string email) {
            this.UB_getUserIDAsync(servicekey, userid, loginname, email, null);
        }
        
        public void UB_getUserIDAsync(string servicekey, string userid, string loginname, string email, object userState) {
            // The delegate is built on the first event-style call only and kept in the field, so
            // every later call reuses the same instance that routes completion to
            // OnUB_getUserIDOperationCompleted.
            if ((this.UB_getUserIDOperationCompleted == null)) {
                this.UB_getUserIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUB_getUserIDOperationCompleted);
            }
            // InvokeAsync returns immediately and captures the caller's synchronization context,
            // so the completion callback later runs there, for example on a UI thread. userState
            // comes back unchanged in the event arguments and is the token CancelAsync accepts.
            this.InvokeAsync("UB_getUserID", new object[] {
                        servicekey,
                        userid,
                        loginname,
                        email}, this.UB_getUserIDOperationCompleted, userState);
        }
        
        /// <summary>
        /// Called by the base class when the event-style call ends, whether it succeeded, failed or
        /// was cancelled; arg is the InvokeCompletedEventArgs that the base class built.
        /// </summary>
        private void OnUB_getUserIDOperationCompleted(object arg) {
            // With no subscriber attached, the completion, including any error, is dropped without
            // notice, so handlers must be attached before the reply arrives.
            if ((this.UB_getUserIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are copied into operation-specific
                // arguments. When Error is set or Cancelled is true the results carry no usable
                // value, so a handler checks those two first.
                this.UB_getUserIDCompleted(this, new UB_getUserIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same binding as the other operations, but this wrapper element carries ten child
        /// elements. Beyond the account fields, the last two are deviceimei and devicesno.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UB_addUserAsOwner", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UB_ManageObject UB_addUserAsOwner(string servicekey, string loginname, string password, string nickname, string useremail, string vipphone1, string vipphone2, string usertimezone, string deviceimei, string devicesno) {
            // The ten values must stay in exactly this order. A literal wrapped body is read by
            // element position and name, so swapping, for example, vipphone1 and vipphone2 here
            // would send each value under the other's element.
            object[] results = this.Invoke("UB_addUserAsOwner", new object[] {
                        servicekey,
                        loginname,
                        password,
                        nickname,
                        useremail,
                        vipphone1,
                        vipphone2,
                        usertimezone,
                        deviceimei,
                        devicesno});
            // Takes index 0 as the UB_ManageObject. Faults never reach this line because Invoke
            // throws first.
            return ((UB_ManageObject)(results[0]));
        }
        
        /// <summary>
        /// Same ten arguments followed by callback and asyncState. The returned IAsyncResult is the
        /// only handle that EndUB_addUserAsOwner accepts.
        /// </summary>
        public System.IAsyncResult BeginUB_addUserAsOwner(string servicekey, string loginname, string password, string nickname, string useremail, string vipphone1, string vipphone2, string usertimezone, string deviceimei, string devicesno, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UB_addUserAsOwner", new object[] {
                        servicekey,
                        loginname,
                        password,
                        nickname,
                        useremail,
                        vipphone1,
                        vipphone2,
                        usertimezone,
                        deviceimei,
                        devicesno}, callback, asyncState);
        }
        
        /// <summary>
        /// Blocks until the matching Begin call ends; exceptions raised during the exchange surface
        /// here.
        /// </summary>
        public UB_ManageObject EndUB_addUserAsOwner(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((UB_ManageObject)(results[0]));
        }
        
        /// <summary>
        /// Forwards all ten values and adds a null userState.
        /// </summary>
        public void UB_addUserAsOwnerAsync(string servicekey, string loginname, string password, string nickname, string useremail, string vipphone1, string vipphone2, string usertimezone, string deviceimei, string devicesno) {
            this.UB_addUserAsOwnerAsync(servicekey, loginname, password, nickname, useremail, vipphone1, vipphone2, usertimezone, deviceimei, devicesno, null);
        }
        
        public void UB_addUserAsOwnerAsync(string servicekey, string loginname, string password, string nickname, string useremail, string vipphone1, string vipphone2, string usertimezone, string deviceimei, string devicesno, object userState) {
            // The delegate for this operation is created only once per proxy instance. It is
            // separate from the other operations' delegates, so completions are never routed to
            // the wrong handler.
            if ((this.UB_addUserAsOwnerOperationCompleted == null)) {
                this.UB_addUserAsOwnerOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUB_addUserAsOwnerOperationCompleted);
            }
            // Starts the call without blocking. The array order mirrors the synchronous method so
            // the same request body is produced, and the stored delegate receives the result on
            // the captured context.
            this.InvokeAsync("UB_addUserAsOwner", new object[] {
                        servicekey,
                        loginname,
                        password,
                        nickname,
                        useremail,
                        vipphone1,
                        vipphone2,
                        usertimezone,
                        deviceimei,
                        devicesno}, this.UB_addUserAsOwnerOperationCompleted, userState);
        }
        
        /// <summary>
        /// Receives the base class's completion arguments for this operation only.
        /// </summary>
        private void OnUB_addUserAsOwnerOperationCompleted(object arg) {
            // Nothing is raised when no handler is attached, so an error on this call goes
            // unnoticed in that case.
            if ((this.UB_addUserAsOwnerCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the raw completion values in the operation's own event-argument type
                // before raising UB_addUserAsOwnerCompleted with this proxy as sender.
                this.UB_addUserAsOwnerCompleted(this, new UB_addUserAsOwnerCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The wrapper element carries eight child elements: the same account fields as
        /// UB_addUserAsOwner, without the two device values.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UB_addUserAsNormal", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UB_ManageObject UB_addUserAsNormal(string servicekey, string loginname, string password, string nickname, string useremail, string vipphone1, string vipphone2, string usertimezone) {
            // Eight values in declared order, from servicekey through usertimezone; Invoke blocks
            // and throws on any fault or transport error.
            object[] results = this.Invoke("UB_addUserAsNormal", new object[] {
                        servicekey,
                        loginname,
                        password,
                        nickname,
                        useremail,
                        vipphone1,
                        vipphone2,
                        usertimezone});
            // Returns the first and only result as a UB_ManageObject, or null if the reply element
            // was empty.
            return ((UB_ManageObject)(results[0]));
        }
        
        /// <summary>
        /// Starts the eight-argument request; keep the returned IAsyncResult for
        /// EndUB_addUserAsNormal.
        /// </summary>
        public System.IAsyncResult BeginUB_addUserAsNormal(string servicekey, string loginname, string password, string nickname, string useremail, string vipphone1, string vipphone2, string usertimezone, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UB_addUserAsNormal", new object[] {
                        servicekey,
                        loginname,
                        password,
                        nickname,
                        useremail,
                        vipphone1,
                        vipphone2,
                        usertimezone}, callback, asyncState);
        }
        
        /// <summary>
        /// Waits for the pending call tied to asyncResult and rethrows any error recorded while it
        /// ran.
        /// </summary>
        public UB_ManageObject EndUB_addUserAsNormal(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((UB_ManageObject)(results[0]));
        }
        
        /// <summary>
        /// Overload with a null userState, suited to a single outstanding call.
        /// </summary>
        public void UB_addUserAsNormalAsync(string servicekey, string loginname, string password, string nickname, string useremail, string vipphone1, string vipphone2, string usertimezone) {
            this.UB_addUserAsNormalAsync(servicekey, loginname, password, nickname, useremail, vipphone1, vipphone2, usertimezone, null);
        }
        
        public void UB_addUserAsNormalAsync(string servicekey, string loginname, string password, string nickname, string useremail, string vipphone1, string vipphone2, string usertimezone, object userState) {
            // Lazily creates the completion delegate on first use and keeps it for all later calls
            // on this instance.
            if ((this.UB_addUserAsNormalOperationCompleted == null)) {
                this.UB_addUserAsNormalOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUB_addUserAsNormalOperationCompleted);
            }
            // Returns at once; the outcome arrives through OnUB_addUserAsNormalOperationCompleted
            // on the caller's captured context.
            this.InvokeAsync("UB_addUserAsNormal", new object[] {
                        servicekey,
                        loginname,
                        password,
                        nickname,
                        useremail,
                        vipphone1,
                        vipphone2,
                        usertimezone}, this.UB_addUserAsNormalOperationCompleted, userState);
        }
        
        private void OnUB_addUserAsNormalOperationCompleted(object arg) {
            // Skips raising the event when nothing is subscribed, which discards the result and
            // any error.
            if ((this.UB_addUserAsNormalCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises UB_addUserAsNormalCompleted, passing the caller's userState back so the
                // handler can match the reply to its request.
                this.UB_addUserAsNormalCompleted(this, new UB_addUserAsNormalCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Ten child elements again, but this set differs from UB_addUserAsOwner: userid comes
        /// second and sharecode last, in place of the two device values.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UB_addUserAsGuest", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UB_ManageObject UB_addUserAsGuest(string servicekey, string userid, string loginname, string password, string nickname, string useremail, string vipphone1, string vipphone2, string usertimezone, string sharecode) {
            // The order here is servicekey, userid, loginname, then the profile fields and
            // sharecode. It must match the declared parameters because Invoke serializes by
            // position.
            object[] results = this.Invoke("UB_addUserAsGuest", new object[] {
                        servicekey,
                        userid,
                        loginname,
                        password,
                        nickname,
                        useremail,
                        vipphone1,
                        vipphone2,
                        usertimezone,
                        sharecode});
            // Index 0 holds the deserialized UB_ManageObject; no other results are expected.
            return ((UB_ManageObject)(results[0]));
        }
        
        /// <summary>
        /// Asynchronous start with the ten guest arguments, followed by callback and asyncState.
        /// </summary>
        public System.IAsyncResult BeginUB_addUserAsGuest(string servicekey, string userid, string loginname, string password, string nickname, string useremail, string vipphone1, string vipphone2, string usertimezone, string sharecode, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UB_addUserAsGuest", new object[] {
                        servicekey,
                        userid,
                        loginname,
                        password,
                        nickname,
                        useremail,
                        vipphone1,
                        vipphone2,
                        usertimezone,
                        sharecode}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the Begin call; calling it with an IAsyncResult from another operation does
        /// not yield this operation's result.
        /// </summary>
        public UB_ManageObject EndUB_addUserAsGuest(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((UB_ManageObject)(results[0]));
        }
        
        /// <summary>
        /// Supplies a null userState and delegates to the full overload.
        /// </summary>
        public void UB_addUserAsGuestAsync(string servicekey, string userid, string loginname, string password, string nickname, string useremail, string vipphone1, string vipphone2, string usertimezone, string sharecode) {
            this.UB_addUserAsGuestAsync(servicekey, userid, loginname, password, nickname, useremail, vipphone1, vipphone2, usertimezone, sharecode, null);
        }
        
        public void UB_addUserAsGuestAsync(string servicekey, string userid, string loginname, string password, string nickname, string useremail, string vipphone1, string vipphone2, string usertimezone, string sharecode, object userState) {
            // One delegate per operation, built on first use, so repeated guest registrations
            // allocate it only once.
            if ((this.UB_addUserAsGuestOperationCompleted == null)) {
                this.UB_addUserAsGuestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUB_addUserAsGuestOperationCompleted);
            }
            // Queues the request on the captured context; the delegate stored just above is what
            // the base class calls on completion.
            this.InvokeAsync("UB_addUserAsGuest", new object[] {
                        servicekey,
                        userid,
                        loginname,
                        password,
                        nickname,
                        useremail,
                        vipphone1,
                        vipphone2,
                        usertimezone,
                        sharecode}, this.UB_addUserAsGuestOperationCompleted, userState);
        }
        
        private void OnUB_addUserAsGuestOperationCompleted(object arg) {
            // A missing subscriber means the completion is discarded.
            if ((this.UB_addUserAsGuestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Forwards the base class's results, error, cancellation flag and user state as
                // UB_addUserAsGuestCompletedEventArgs.
                this.UB_addUserAsGuestCompleted(this, new UB_addUserAsGuestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Seven child elements. Compared with UB_updUserInfo2, password and useremail are absent
        /// from this request.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UB_updUserInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UB_ManageObject UB_updUserInfo(string servicekey, string userid, string loginname, string nickname, string vipphone1, string vipphone2, string usertimezone) {
            // The values are sent in this order: servicekey, userid, loginname, nickname,
            // vipphone1, vipphone2, usertimezone.
            object[] results = this.Invoke("UB_updUserInfo", new object[] {
                        servicekey,
                        userid,
                        loginname,
                        nickname,
                        vipphone1,
                        vipphone2,
                        usertimezone});
            // Casts the single returned object; a null element yields a null UB_ManageObject.
            return ((UB_ManageObject)(results[0]));
        }
        
        /// <summary>
        /// Non-blocking form of the seven-field update; the callback is invoked once the reply or
        /// an error is in.
        /// </summary>
        public System.IAsyncResult BeginUB_updUserInfo(string servicekey, string userid, string loginname, string nickname, string vipphone1, string vipphone2, string usertimezone, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UB_updUserInfo", new object[] {
                        servicekey,
                        userid,
                        loginname,
                        nickname,
                        vipphone1,
                        vipphone2,
                        usertimezone}, callback, asyncState);
        }
        
        /// <summary>
        /// Pairs with BeginUB_updUserInfo and surfaces any fault that occurred during the exchange.
        /// </summary>
        public UB_ManageObject EndUB_updUserInfo(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((UB_ManageObject)(results[0]));
        }
        
        /// <summary>
        /// Null userState variant of the event-based update.
        /// </summary>
        public void UB_updUserInfoAsync(string servicekey, string userid, string loginname, string nickname, string vipphone1, string vipphone2, string usertimezone) {
            this.UB_updUserInfoAsync(servicekey, userid, loginname, nickname, vipphone1, vipphone2, usertimezone, null);
        }
        
        public void UB_updUserInfoAsync(string servicekey, string userid, string loginname, string nickname, string vipphone1, string vipphone2, string usertimezone, object userState) {
            // Creates the completion delegate only if this proxy has not yet made an event-style
            // call to this operation.
            if ((this.UB_updUserInfoOperationCompleted == null)) {
                this.UB_updUserInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUB_updUserInfoOperationCompleted);
            }
            // Same seven values and order as the synchronous form; completion is posted back
            // through the stored delegate.
            this.InvokeAsync("UB_updUserInfo", new object[] {
                        servicekey,
                        userid,
                        loginname,
                        nickname,
                        vipphone1,
                        vipphone2,
                        usertimezone}, this.UB_updUserInfoOperationCompleted, userState);
        }
        
        private void OnUB_updUserInfoOperationCompleted(object arg) {
            // Does nothing unless a handler is attached to UB_updUserInfoCompleted.
            if ((this.UB_updUserInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Builds the update's own event arguments from the raw completion data and raises
                // the event with this proxy as sender.
                this.UB_updUserInfoCompleted(this, new UB_updUserInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Nine child elements: the seven of UB_updUserInfo plus password after loginname and
        /// useremail after nickname.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UB_updUserInfo2", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UB_ManageObject UB_updUserInfo2(string servicekey, string userid, string loginname, string password, string nickname, string useremail, string vipphone1, string vipphone2, string usertimezone) {
            // Position matters: password is fourth and useremail sixth, matching the declared
            // parameters rather than the shorter update's layout.
            object[] results = this.Invoke("UB_updUserInfo2", new object[] {
                        servicekey,
                        userid,
                        loginname,
                        password,
                        nickname,
                        useremail,
                        vipphone1,
                        vipphone2,
                        usertimezone});
            // Takes the UB_ManageObject from index 0.
            return ((UB_ManageObject)(results[0]));
        }
        
        /// <summary>
        /// Starts the nine-field update and returns the handle that EndUB_updUserInfo2 requires.
        /// </summary>
        public System.IAsyncResult BeginUB_updUserInfo2(string servicekey, string userid, string loginname, string password, string nickname, string useremail, string vipphone1, string vipphone2, string usertimezone, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UB_updUserInfo2", new object[] {
                        servicekey,
                        userid,
                        loginname,
                        password,
                        nickname,
                        useremail,
                        vipphone1,
                        vipphone2,
                        usertimezone}, callback, asyncState);
        }
        
        /// <summary>
        /// Blocks for the matching call and rethrows its error, if any.
        /// </summary>
        public UB_ManageObject EndUB_updUserInfo2(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((UB_ManageObject)(results[0]));
        }
        
        /// <summary>
        /// Passes null as userState.
        /// </summary>
        public void UB_updUserInfo2Async(string servicekey, string userid, string loginname, string password, string nickname, string useremail, string vipphone1, string vipphone2, string usertimezone) {
            this.UB_updUserInfo2Async(servicekey, userid, loginname, password, nickname, useremail, vipphone1, vipphone2, usertimezone, null);
        }
        
        public void UB_updUserInfo2Async(string servicekey, string userid, string loginname, string password, string nickname, string useremail, string vipphone1, string vipphone2, string usertimezone, object userState) {
            // Builds the completion delegate once and keeps it in this operation's own field.
            if ((this.UB_updUserInfo2OperationCompleted == null)) {
                this.UB_updUserInfo2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnUB_updUserInfo2OperationCompleted);
            }
            // Sends the nine values in declared order without blocking the caller.
            this.InvokeAsync("UB_updUserInfo2", new object[] {
                        servicekey,
                        userid,
                        loginname,
                        password,
                        nickname,
                        useremail,
                        vipphone1,
                        vipphone2,
                        usertimezone}, this.UB_updUserInfo2OperationCompleted, userState);
        }
        
        private void OnUB_updUserInfo2OperationCompleted(object arg) {
            // Completion is dropped when no handler is subscribed.
            if ((this.UB_updUserInfo2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises UB_updUserInfo2Completed with the copied results, error, cancellation
                // state and user token.
                this.UB_updUserInfo2Completed(this, new UB_updUserInfo2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Four child elements; useremail is the only field changed beyond the identifying values.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UB_updUserEmail", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UB_ManageObject UB_updUserEmail(string servicekey, string userid, string loginname, string useremail) {
            // servicekey, userid and loginname come first, as in the other update calls, and
            // useremail last.
            object[] results = this.Invoke("UB_updUserEmail", new object[] {
                        servicekey,
                        userid,
                        loginname,
                        useremail});
            // Returns the reply object, or null if the reply element was empty.
            return ((UB_ManageObject)(results[0]));
        }
        
        /// <summary>
        /// Non-blocking e-mail update; asyncState rides along in the IAsyncResult.
        /// </summary>
        public System.IAsyncResult BeginUB_updUserEmail(string servicekey, string userid, string loginname, string useremail, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UB_updUserEmail", new object[] {
                        servicekey,
                        userid,
                        loginname,
                        useremail}, callback, asyncState);
        }
        
        /// <summary>
        /// Ends the pending e-mail update and rethrows any failure.
        /// </summary>
        public UB_ManageObject EndUB_updUserEmail(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((UB_ManageObject)(results[0]));
        }
        
        /// <summary>
        /// Null userState overload.
        /// </summary>
        public void UB_updUserEmailAsync(string servicekey, string userid, string loginname, string useremail) {
            this.UB_updUserEmailAsync(servicekey, userid, loginname, useremail, null);
        }
        
        public void UB_updUserEmailAsync(string servicekey, string userid, string loginname, string useremail, object userState) {
            // Lazily creates this operation's completion delegate.
            if ((this.UB_updUserEmailOperationCompleted == null)) {
                this.UB_updUserEmailOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUB_updUserEmailOperationCompleted);
            }
            // Returns immediately; the reply is delivered through
            // OnUB_updUserEmailOperationCompleted.
            this.InvokeAsync("UB_updUserEmail", new object[] {
                        servicekey,
                        userid,
                        loginname,
                        useremail}, this.UB_updUserEmailOperationCompleted, userState);
        }
        
        private void OnUB_updUserEmailOperationCompleted(object arg) {
            // Nothing is raised when no handler is attached.
            if ((this.UB_updUserEmailCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Forwards the completion values as UB_updUserEmailCompletedEventArgs.
                this.UB_updUserEmailCompleted(this, new UB_updUserEmailCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Four child elements, with sharecode in the last position; the first three match the
        /// other update calls.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UB_updUserRegShareCode", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UB_ManageObject UB_updUserRegShareCode(string servicekey, string userid, string loginname, string sharecode) {
            // Blocks until the service replies; faults arrive as exceptions rather than as a
            // returned object.
            object[] results = this.Invoke("UB_updUserRegShareCode", new object[] {
                        servicekey,
                        userid,
                        loginname,
                        sharecode});
            // Index 0 holds the single result.
            return ((UB_ManageObject)(results[0]));
        }
        
        /// <summary>
        /// Starts the share-code update and returns the handle for EndUB_updUserRegShareCode.
        /// </summary>
        public System.IAsyncResult BeginUB_updUserRegShareCode(string servicekey, string userid, string loginname, string sharecode, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UB_updUserRegShareCode", new object[] {
                        servicekey,
                        userid,
                        loginname,
                        sharecode}, callback, asyncState);
        }
        
        /// <summary>
        /// Collects the result of the matching Begin call, rethrowing any error.
        /// </summary>
        public UB_ManageObject EndUB_updUserRegShareCode(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((UB_ManageObject)(results[0]));
        }
        
        /// <summary>
        /// Passes a null userState to the full overload.
        /// </summary>
        public void UB_updUserRegShareCodeAsync(string servicekey, string userid, string loginname, string sharecode) {
            this.UB_updUserRegShareCodeAsync(servicekey, userid, loginname, sharecode, null);
        }
        
        public void UB_updUserRegShareCodeAsync(string servicekey, string userid, string loginname, string sharecode, object userState) {
            // The delegate is created once and reused for later share-code calls on this instance.
            if ((this.UB_updUserRegShareCodeOperationCompleted == null)) {
                this.UB_updUserRegShareCodeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUB_updUserRegShareCodeOperationCompleted);
            }
            // Queues the request; completion comes back on the captured context.
            this.InvokeAsync("UB_updUserRegShareCode", new object[] {
                        servicekey,
                        userid,
                        loginname,
                        sharecode}, this.UB_updUserRegShareCodeOperationCompleted, userState);
        }
        
        private void OnUB_updUserRegShareCodeOperationCompleted(object arg) {
            // The result is discarded when UB_updUserRegShareCodeCompleted has no handler.
            if ((this.UB_updUserRegShareCodeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps and raises the completion for this operation only.
                this.UB_updUserRegShareCodeCompleted(this, new UB_updUserRegShareCodeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Five child elements: the identifying values, then deviceimei and devicesno, the same two
        /// device fields UB_addUserAsOwner sends.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UB_updUserRegDevice", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UB_ManageObject UB_updUserRegDevice(string servicekey, string userid, string loginname, string deviceimei, string devicesno) {
            // deviceimei must precede devicesno, matching the declared parameter order.
            object[] results = this.Invoke("UB_updUserRegDevice", new object[] {
                        servicekey,
                        userid,
                        loginname,
                        deviceimei,
                        devicesno});
            // Returns the single deserialized result.
            return ((UB_ManageObject)(results[0]));
        }
        
        /// <summary>
        /// Non-blocking device update with callback and asyncState last.
        /// </summary>
        public System.IAsyncResult BeginUB_updUserRegDevice(string servicekey, string userid, string loginname, string deviceimei, string devicesno, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UB_updUserRegDevice", new object[] {
                        servicekey,
                        userid,
                        loginname,
                        deviceimei,
                        devicesno}, callback, asyncState);
        }
        
        /// <summary>
        /// Ends the device update and rethrows any fault.
        /// </summary>
        public UB_ManageObject EndUB_updUserRegDevice(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((UB_ManageObject)(results[0]));
        }
        
        /// <summary>
        /// Null userState overload.
        /// </summary>
        public void UB_updUserRegDeviceAsync(string servicekey, string userid, string loginname, string deviceimei, string devicesno) {
            this.UB_updUserRegDeviceAsync(servicekey, userid, loginname, deviceimei, devicesno, null);
        }
        
        public void UB_updUserRegDeviceAsync(string servicekey, string userid, string loginname, string deviceimei, string devicesno, object userState) {
            // Creates the device update's completion delegate on first use only.
            if ((this.UB_updUserRegDeviceOperationCompleted == null)) {
                this.UB_updUserRegDeviceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUB_updUserRegDeviceOperationCompleted);
            }
            // Sends the five values without blocking; the stored delegate receives the outcome.
            this.InvokeAsync("UB_updUserRegDevice", new object[] {
                        servicekey,
                        userid,
                        loginname,
                        deviceimei,
                        devicesno}, this.UB_updUserRegDeviceOperationCompleted, userState);
        }
        
        private void OnUB_updUserRegDeviceOperationCompleted(object arg) {
            // Unlike the other handlers, this one reads a delegate named
            // UB_updUserPasswordCompletedField, not a …Completed member; nothing is raised when it
            // is null.
            if ((this.UB_updUserRegDeviceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises UB_updUserRegDeviceCompleted with the copied completion data.
                this.UB_updUserRegDeviceCompleted(this, new UB_updUserRegDeviceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Five child elements: the identifying values followed by password and newpassword, in
        /// that order.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UB_updUserPassword", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UB_ManageObject UB_updUserPassword(string servicekey, string userid, string loginname, string password, string newpassword) {
            // password precedes newpassword; swapping them in this array would send each value
            // under the other's element.
            object[] results = this.Invoke("UB_updUserPassword", new object[] {
                        servicekey,
                        userid,
                        loginname,
                        password,
                        newpassword});
            // Takes the UB_ManageObject from index 0.
            return ((UB_ManageObject)(results[0]));
        }
        
        /// <summary>
        /// Starts the password change and returns the handle for EndUB_updUserPassword.
        /// </summary>
        public System.IAsyncResult BeginUB_updUserPassword(string servicekey, string userid, string loginname, string password, string newpassword, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UB_updUserPassword", new object[] {
                        servicekey,
                        userid,
                        loginname,
                        password,
                        newpassword}, callback, asyncState);
        }
        
        /// <summary>
        /// Blocks for the matching call and rethrows its error.
        /// </summary>
        public UB_ManageObject EndUB_updUserPassword(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((UB_ManageObject)(results[0]));
        }
        
        /// <summary>
        /// Null userState overload.
        /// </summary>
        public void UB_updUserPasswordAsync(string servicekey, string userid, string loginname, string password, string newpassword) {
            this.UB_updUserPasswordAsync(servicekey, userid, loginname, password, newpassword, null);
        }
        
        public void UB_updUserPasswordAsync(string servicekey, string userid, string loginname, string password, string newpassword, object userState) {
            // Lazily builds this operation's completion delegate and keeps it.
            if ((this.UB_updUserPasswordOperationCompleted == null)) {
                this.UB_updUserPasswordOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUB_updUserPasswordOperationCompleted);
            }
            // Returns at once; completion is routed to OnUB_updUserPasswordOperationCompleted.
            this.InvokeAsync("UB_updUserPassword", new object[] {
                        servicekey,
                        userid,
                        loginname,
                        password,
                        newpassword}, this.UB_updUserPasswordOperationCompleted, userState);
        }
        
        private void OnUB_updUserPasswordOperationCompleted(object arg) {
            // This handler reads the delegate held in UB_updUserPasswordCompletedField rather than
            // a member named like the other operations' events; nothing is raised when it is null.
            if ((this.UB_updUserPasswordCompletedField != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Invokes that delegate with this proxy as sender and the operation's own event
                // arguments.
                this.UB_updUserPasswordCompletedField(this, new UB_updUserPasswordCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Five child elements, and this wrapper names its fourth one oldpassword rather than
        /// password; newpassword is last.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UB_delUserInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UB_ManageObject UB_delUserInfo(string servicekey, string userid, string loginname, string oldpassword, string newpassword) {
            // Order is servicekey, userid, loginname, oldpassword, newpassword, matching the
            // declared parameters.
            object[] results = this.Invoke("UB_delUserInfo", new object[] {
                        servicekey,
                        userid,
                        loginname,
                        oldpassword,
                        newpassword});
            // Returns the reply object, or null if the reply element was empty.
            return ((UB_ManageObject)(results[0]));
        }
        
        /// <summary>
        /// Non-blocking form; keep the returned IAsyncResult for EndUB_delUserInfo.
        /// </summary>
        public System.IAsyncResult BeginUB_delUserInfo(string servicekey, string userid, string loginname, string oldpassword, string newpassword, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UB_delUserInfo", new object[] {
                        servicekey,
                        userid,
                        loginname,
                        oldpassword,
                        newpassword}, callback, asyncState);
        }
        
        /// <summary>
        /// Waits for the matching call and rethrows any fault or transport error.
        /// </summary>
        public UB_ManageObject EndUB_delUserInfo(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((UB_ManageObject)(results[0]));
        }
        
        /// <summary>
        /// Supplies a null userState.
        /// </summary>
        public void UB_delUserInfoAsync(string servicekey, string userid, string loginname, string oldpassword, string newpassword) {
            this.UB_delUserInfoAsync(servicekey, userid, loginname, oldpassword, newpassword, null);
        }
        
        public void UB_delUserInfoAsync(string servicekey, string userid, string loginname, string oldpassword, string newpassword, object userState) {
            // Creates the completion delegate only on the first event-style call for this
            // operation.
            if ((this.UB_delUserInfoOperationCompleted == null)) {
                this.UB_delUserInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUB_delUserInfoOperationCompleted);
            }
            // Queues the five values and returns at once; the stored delegate is what the base
            // class calls when the reply or an error arrives.
            this.InvokeAsync("UB_delUserInfo", new object[] {
                        servicekey,
                        userid,
                        loginname,
                        oldpassword,
                        newpassword}, this.UB_delUserInfoOperationCompleted, userState);
        }
    }
}
