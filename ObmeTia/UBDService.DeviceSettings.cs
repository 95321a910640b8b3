/*
 * Wraps a set of remote SOAP operations that read and change device settings behind ordinary C#
 * methods, all returning or reporting a UB_SettingObject except the AT-command send, whose result
 * is handed to its event-args type unread. Most operations come in three shapes that share one
 * wire call: a blocking method that calls Invoke, a Begin/End pair that calls BeginInvoke and
 * EndInvoke, and an event-based Async method that calls InvokeAsync. The event shape works through
 * a per-operation SendOrPostCallback field, created on first use and reused afterwards, and a
 * private completion method that turns the raw InvokeCompletedEventArgs into a typed event-args
 * object. Every call passes its arguments as an object array whose order must match the parameter
 * order of the method whose name is given as the operation string.
 */
namespace ObmeTia {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    public partial class UBDService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public void UB_sendATCommandAsync(string servicekey, string unitid, string userid, string commandstr, string sendsave) {
            // Forwards with a null userState, so the completion event for this call carries no
            // caller token. Callers that start several of these at once and need to tell the
            // results apart should use the overload that takes userState.
            this.UB_sendATCommandAsync(servicekey, unitid, userid, commandstr, sendsave, null);
        }
        
        /// <remarks/>
        public void UB_sendATCommandAsync(string servicekey, string unitid, string userid, string commandstr, string sendsave, object userState) {
            // The callback is built once per proxy instance and then cached, so later calls reuse
            // the same delegate. It lets InvokeAsync post the completion back through the
            // synchronization context captured when the call starts, which is the UI thread in a
            // WinForms or WPF app.
            if ((this.UB_sendATCommandOperationCompleted == null)) {
                this.UB_sendATCommandOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUB_sendATCommandOperationCompleted);
            }
            // InvokeAsync returns at once and does not throw for a remote fault or transport
            // failure; such errors arrive later in the Error property of the completion arguments.
            // The five strings are sent in this exact order. Swapping two of them, for example
            // unitid and userid, still sends a valid request but with the values under the wrong
            // element names.
            this.InvokeAsync("UB_sendATCommand", new object[] {
                        servicekey,
                        unitid,
                        userid,
                        commandstr,
                        sendsave}, this.UB_sendATCommandOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs through the SendOrPostCallback when the asynchronous sendATCommand call finishes,
        /// on the context captured at the start of the call. The arg object is the
        /// InvokeCompletedEventArgs that the base class builds.
        /// </summary>
        private void OnUB_sendATCommandOperationCompleted(object arg) {
            // With no subscribers the finished result, including any error, is dropped without
            // notice, so handlers must be attached before the call is started.
            if ((this.UB_sendATCommandCompleted != null)) {
                // The cast holds because InvokeAsync always passes an InvokeCompletedEventArgs to
                // this callback.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are copied unchanged into the typed
                // arguments. If Error is set, reading the result through those arguments is
                // expected to throw instead of returning a value, which follows the standard
                // AsyncCompletedEventArgs contract.
                this.UB_sendATCommandCompleted(this, new UB_sendATCommandCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UB_getDefaultDeviceSettings", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UB_SettingObject UB_getDefaultDeviceSettings(string servicekey, string protoid, string unitid) {
            // Blocks the calling thread until the server replies or the proxy's Timeout elapses. A
            // SOAP fault surfaces here as a SoapException and a network failure as a WebException,
            // so callers on a UI thread should prefer the Begin or Async forms.
            object[] results = this.Invoke("UB_getDefaultDeviceSettings", new object[] {
                        servicekey,
                        protoid,
                        unitid});
            // Element 0 of the results array is the deserialized return value. It is null when the
            // response carries no result element, so callers must check for null before reading
            // fields. A type mismatch throws InvalidCastException here.
            return ((UB_SettingObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUB_getDefaultDeviceSettings(string servicekey, string protoid, string unitid, System.AsyncCallback callback, object asyncState) {
            // Starts the same request without blocking and returns the handle that must later be
            // passed to EndUB_getDefaultDeviceSettings. The callback, if given, runs on a worker
            // thread, not the caller's context.
            return this.BeginInvoke("UB_getDefaultDeviceSettings", new object[] {
                        servicekey,
                        protoid,
                        unitid}, callback, asyncState);
        }
        
        /// <remarks/>
        public UB_SettingObject EndUB_getDefaultDeviceSettings(System.IAsyncResult asyncResult) {
            // Waits if the request is still running. Any fault or transport error raised during
            // the call is thrown from here, not from the Begin method, and EndInvoke must receive
            // the handle from the matching Begin call.
            object[] results = this.EndInvoke(asyncResult);
            // As in the blocking form, element 0 holds the UB_SettingObject, which may be null.
            return ((UB_SettingObject)(results[0]));
        }
        
        /// <remarks/>
        public void UB_getDefaultDeviceSettingsAsync(string servicekey, string protoid, string unitid) {
            // Starts the call with no userState, so handlers cannot use UserState to tell this
            // call apart from others.
            this.UB_getDefaultDeviceSettingsAsync(servicekey, protoid, unitid, null);
        }
        
        /// <remarks/>
        public void UB_getDefaultDeviceSettingsAsync(string servicekey, string protoid, string unitid, object userState) {
            // The delegate is cached on first use in the same way as every Async method here.
            if ((this.UB_getDefaultDeviceSettingsOperationCompleted == null)) {
                this.UB_getDefaultDeviceSettingsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUB_getDefaultDeviceSettingsOperationCompleted);
            }
            // The three arguments go in the order servicekey, protoid, unitid; protoid is sent as
            // text and is not checked on this side.
            this.InvokeAsync("UB_getDefaultDeviceSettings", new object[] {
                        servicekey,
                        protoid,
                        unitid}, this.UB_getDefaultDeviceSettingsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for the asynchronous default-settings request, called once per
        /// finished, failed or cancelled call.
        /// </summary>
        private void OnUB_getDefaultDeviceSettingsOperationCompleted(object arg) {
            // With no handler attached, the returned settings object is discarded.
            if ((this.UB_getDefaultDeviceSettingsCompleted != null)) {
                // The base class always supplies InvokeCompletedEventArgs here.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed arguments receive Results as delivered, so the settings object stays
                // at index 0 for the event-args class to read.
                this.UB_getDefaultDeviceSettingsCompleted(this, new UB_getDefaultDeviceSettingsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UB_getDeviceSettings", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UB_SettingObject UB_getDeviceSettings(string servicekey, string unitid, string commandname, string key) {
            // Reads settings for one unit. Unlike the default-settings call, this one names no
            // protocol and instead sends commandname and key, in that order after unitid. A
            // blocking call that throws for faults and transport errors, like the other
            // synchronous methods.
            object[] results = this.Invoke("UB_getDeviceSettings", new object[] {
                        servicekey,
                        unitid,
                        commandname,
                        key});
            // Null when the server returns no element, so callers should check before use.
            return ((UB_SettingObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUB_getDeviceSettings(string servicekey, string unitid, string commandname, string key, System.AsyncCallback callback, object asyncState) {
            // Same four arguments as the blocking form. Keep the order in step with it, because
            // both name the same remote operation.
            return this.BeginInvoke("UB_getDeviceSettings", new object[] {
                        servicekey,
                        unitid,
                        commandname,
                        key}, callback, asyncState);
        }
        
        /// <remarks/>
        public UB_SettingObject EndUB_getDeviceSettings(System.IAsyncResult asyncResult) {
            // Must be given the handle from BeginUB_getDeviceSettings. Errors from the remote call
            // are thrown at this point.
            object[] results = this.EndInvoke(asyncResult);
            // Extracts the settings object from position 0 of the results.
            return ((UB_SettingObject)(results[0]));
        }
        
        /// <remarks/>
        public void UB_getDeviceSettingsAsync(string servicekey, string unitid, string commandname, string key) {
            // Passes a null userState; each completion then reports a null UserState.
            this.UB_getDeviceSettingsAsync(servicekey, unitid, commandname, key, null);
        }
        
        /// <remarks/>
        public void UB_getDeviceSettingsAsync(string servicekey, string unitid, string commandname, string key, object userState) {
            // Creates the completion delegate on the first asynchronous call only.
            if ((this.UB_getDeviceSettingsOperationCompleted == null)) {
                this.UB_getDeviceSettingsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUB_getDeviceSettingsOperationCompleted);
            }
            // Queued without blocking. commandname and key go in positions 2 and 3, matching the
            // blocking method's signature.
            this.InvokeAsync("UB_getDeviceSettings", new object[] {
                        servicekey,
                        unitid,
                        commandname,
                        key}, this.UB_getDeviceSettingsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs on the captured context once the asynchronous settings read ends.
        /// </summary>
        private void OnUB_getDeviceSettingsOperationCompleted(object arg) {
            // No subscribers means no notification; the result is not stored anywhere.
            if ((this.UB_getDeviceSettingsCompleted != null)) {
                // Casting is required because SendOrPostCallback only provides an object.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the raw results in the typed arguments that subscribers read.
                this.UB_getDeviceSettingsCompleted(this, new UB_getDeviceSettingsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UB_setPowerParameters", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UB_SettingObject UB_setPowerParameters(string servicekey, string proto, string unitid, string userid, string powerlowvolt, string powerlostvolt, string batterylowvolt) {
            // Sends seven strings, the most of any call here. The three voltage values travel as
            // text exactly as given, so a value such as "12" reaches the server as the characters
            // 12 with no parsing, range check or unit conversion on this side. Order matters: the
            // two power values come before batterylowvolt, and swapping them silently changes
            // which threshold is set.
            object[] results = this.Invoke("UB_setPowerParameters", new object[] {
                        servicekey,
                        proto,
                        unitid,
                        userid,
                        powerlowvolt,
                        powerlostvolt,
                        batterylowvolt});
            // The server's reply to the change comes back as a UB_SettingObject at index 0, or
            // null if none is sent.
            return ((UB_SettingObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUB_setPowerParameters(string servicekey, string proto, string unitid, string userid, string powerlowvolt, string powerlostvolt, string batterylowvolt, System.AsyncCallback callback, object asyncState) {
            // Same seven arguments in the same order as the blocking form, followed by the
            // callback and the caller's state object.
            return this.BeginInvoke("UB_setPowerParameters", new object[] {
                        servicekey,
                        proto,
                        unitid,
                        userid,
                        powerlowvolt,
                        powerlostvolt,
                        batterylowvolt}, callback, asyncState);
        }
        
        /// <remarks/>
        public UB_SettingObject EndUB_setPowerParameters(System.IAsyncResult asyncResult) {
            // Rethrows any fault from the remote call and returns the decoded results array.
            object[] results = this.EndInvoke(asyncResult);
            // Index 0 holds the reply object.
            return ((UB_SettingObject)(results[0]));
        }
        
        /// <remarks/>
        public void UB_setPowerParametersAsync(string servicekey, string proto, string unitid, string userid, string powerlowvolt, string powerlostvolt, string batterylowvolt) {
            // Forwards all seven values with a null userState.
            this.UB_setPowerParametersAsync(servicekey, proto, unitid, userid, powerlowvolt, powerlostvolt, batterylowvolt, null);
        }
        
        /// <remarks/>
        public void UB_setPowerParametersAsync(string servicekey, string proto, string unitid, string userid, string powerlowvolt, string powerlostvolt, string batterylowvolt, object userState) {
            // The first asynchronous power-parameter call creates the delegate; later calls reuse
            // it.
            if ((this.UB_setPowerParametersOperationCompleted == null)) {
                this.UB_setPowerParametersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUB_setPowerParametersOperationCompleted);
            }
            // The seven values are placed in the same order as the blocking call so that each is
            // serialized under the matching element name.
            this.InvokeAsync("UB_setPowerParameters", new object[] {
                        servicekey,
                        proto,
                        unitid,
                        userid,
                        powerlowvolt,
                        powerlostvolt,
                        batterylowvolt}, this.UB_setPowerParametersOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for asynchronous power-parameter updates.
        /// </summary>
        private void OnUB_setPowerParametersOperationCompleted(object arg) {
            // This handler tests and invokes the delegate field itself,
            // UB_setPowerNotifyCompletedField style naming aside, so the event's subscribers are
            // reached through that field.
            if ((this.UB_setPowerParametersCompleted != null)) {
                // The base class always hands an InvokeCompletedEventArgs to this callback.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raised on the captured context, so UI handlers can touch controls directly.
                this.UB_setPowerParametersCompleted(this, new UB_setPowerParametersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UB_setPowerNotify", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UB_SettingObject UB_setPowerNotify(string servicekey, string proto, string unitid, string userid, string option) {
            // Sends a single option string after the common servicekey, proto, unitid and userid
            // prefix shared by most setters here; the option text is passed through unchanged.
            object[] results = this.Invoke("UB_setPowerNotify", new object[] {
                        servicekey,
                        proto,
                        unitid,
                        userid,
                        option});
            // Returns the reply object at index 0, which may be null.
            return ((UB_SettingObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUB_setPowerNotify(string servicekey, string proto, string unitid, string userid, string option, System.AsyncCallback callback, object asyncState) {
            // Non-blocking form; the returned handle must be passed to EndUB_setPowerNotify
            // exactly once.
            return this.BeginInvoke("UB_setPowerNotify", new object[] {
                        servicekey,
                        proto,
                        unitid,
                        userid,
                        option}, callback, asyncState);
        }
        
        /// <remarks/>
        public UB_SettingObject EndUB_setPowerNotify(System.IAsyncResult asyncResult) {
            // Faults raised by the server are thrown here instead of from the Begin call.
            object[] results = this.EndInvoke(asyncResult);
            // Same extraction of the reply object as the blocking form.
            return ((UB_SettingObject)(results[0]));
        }
        
        /// <remarks/>
        public void UB_setPowerNotifyAsync(string servicekey, string proto, string unitid, string userid, string option) {
            // Forwards with userState set to null.
            this.UB_setPowerNotifyAsync(servicekey, proto, unitid, userid, option, null);
        }
        
        /// <remarks/>
        public void UB_setPowerNotifyAsync(string servicekey, string proto, string unitid, string userid, string option, object userState) {
            // Lazily creates the cached completion delegate for this operation.
            if ((this.UB_setPowerNotifyOperationCompleted == null)) {
                this.UB_setPowerNotifyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUB_setPowerNotifyOperationCompleted);
            }
            // The five strings follow the blocking method's parameter order.
            this.InvokeAsync("UB_setPowerNotify", new object[] {
                        servicekey,
                        proto,
                        unitid,
                        userid,
                        option}, this.UB_setPowerNotifyOperationCompleted, userState);
        }
        
        /// <summary>
        /// Handles completion of the asynchronous power-notify request.
        /// </summary>
        private void OnUB_setPowerNotifyOperationCompleted(object arg) {
            // The check and the invocation both read UB_setPowerNotifyCompletedField, so
            // subscribers attached to whatever that field holds are the ones notified.
            if ((this.UB_setPowerNotifyCompletedField != null)) {
                // Converts the untyped callback argument.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Builds the typed arguments from the raw results and raises them with this proxy
                // as sender.
                this.UB_setPowerNotifyCompletedField(this, new UB_setPowerNotifyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UB_setDriveNotify", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UB_SettingObject UB_setDriveNotify(string servicekey, string proto, string unitid, string userid, string option) {
            // Same argument shape as the power-notify call; only the operation name differs, so
            // the server tells the two apart by that name alone.
            object[] results = this.Invoke("UB_setDriveNotify", new object[] {
                        servicekey,
                        proto,
                        unitid,
                        userid,
                        option});
            // Reply object at index 0; null if the response had none.
            return ((UB_SettingObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUB_setDriveNotify(string servicekey, string proto, string unitid, string userid, string option, System.AsyncCallback callback, object asyncState) {
            // Begins the request without waiting; the callback runs when it ends.
            return this.BeginInvoke("UB_setDriveNotify", new object[] {
                        servicekey,
                        proto,
                        unitid,
                        userid,
                        option}, callback, asyncState);
        }
        
        /// <remarks/>
        public UB_SettingObject EndUB_setDriveNotify(System.IAsyncResult asyncResult) {
            // Throws any fault from the remote call.
            object[] results = this.EndInvoke(asyncResult);
            // Returns the deserialized reply object.
            return ((UB_SettingObject)(results[0]));
        }
        
        /// <remarks/>
        public void UB_setDriveNotifyAsync(string servicekey, string proto, string unitid, string userid, string option) {
            // No caller state is attached to this call.
            this.UB_setDriveNotifyAsync(servicekey, proto, unitid, userid, option, null);
        }
        
        /// <remarks/>
        public void UB_setDriveNotifyAsync(string servicekey, string proto, string unitid, string userid, string option, object userState) {
            // Creates the shared completion delegate once.
            if ((this.UB_setDriveNotifyOperationCompleted == null)) {
                this.UB_setDriveNotifyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUB_setDriveNotifyOperationCompleted);
            }
            // Argument order matches UB_setDriveNotify's signature.
            this.InvokeAsync("UB_setDriveNotify", new object[] {
                        servicekey,
                        proto,
                        unitid,
                        userid,
                        option}, this.UB_setDriveNotifyOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for asynchronous drive-notify calls.
        /// </summary>
        private void OnUB_setDriveNotifyOperationCompleted(object arg) {
            // If the field holds no delegate, the completion is ignored.
            if ((this.UB_setDriveNotifyCompletedField != null)) {
                // The arg is always an InvokeCompletedEventArgs from the base class.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes all four pieces of completion data into the typed arguments.
                this.UB_setDriveNotifyCompletedField(this, new UB_setDriveNotifyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UB_setImpactNotify", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UB_SettingObject UB_setImpactNotify(string servicekey, string proto, string unitid, string userid, string option) {
            // Same five-string request shape as the other notify setters.
            object[] results = this.Invoke("UB_setImpactNotify", new object[] {
                        servicekey,
                        proto,
                        unitid,
                        userid,
                        option});
            // Returns the reply at index 0.
            return ((UB_SettingObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUB_setImpactNotify(string servicekey, string proto, string unitid, string userid, string option, System.AsyncCallback callback, object asyncState) {
            // Returns the handle needed by EndUB_setImpactNotify.
            return this.BeginInvoke("UB_setImpactNotify", new object[] {
                        servicekey,
                        proto,
                        unitid,
                        userid,
                        option}, callback, asyncState);
        }
        
        /// <remarks/>
        public UB_SettingObject EndUB_setImpactNotify(System.IAsyncResult asyncResult) {
            // Waits for and unpacks the response, throwing on failure.
            object[] results = this.EndInvoke(asyncResult);
            // The cast fails with InvalidCastException if the reply is not a UB_SettingObject.
            return ((UB_SettingObject)(results[0]));
        }
        
        /// <remarks/>
        public void UB_setImpactNotifyAsync(string servicekey, string proto, string unitid, string userid, string option) {
            // Delegates to the userState overload with null.
            this.UB_setImpactNotifyAsync(servicekey, proto, unitid, userid, option, null);
        }
        
        /// <remarks/>
        public void UB_setImpactNotifyAsync(string servicekey, string proto, string unitid, string userid, string option, object userState) {
            // Cached delegate creation, done once per proxy instance.
            if ((this.UB_setImpactNotifyOperationCompleted == null)) {
                this.UB_setImpactNotifyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUB_setImpactNotifyOperationCompleted);
            }
            // Sent in signature order: servicekey, proto, unitid, userid, option.
            this.InvokeAsync("UB_setImpactNotify", new object[] {
                        servicekey,
                        proto,
                        unitid,
                        userid,
                        option}, this.UB_setImpactNotifyOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for asynchronous impact-notify calls.
        /// </summary>
        private void OnUB_setImpactNotifyOperationCompleted(object arg) {
            // No subscriber means the reply is dropped.
            if ((this.UB_setImpactNotifyCompletedField != null)) {
                // Unwraps the untyped callback argument.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raised with this proxy as the sender.
                this.UB_setImpactNotifyCompletedField(this, new UB_setImpactNotifyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UB_setImpactParameters", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UB_SettingObject UB_setImpactParameters(string servicekey, string proto, string unitid, string userid, string impthreshold) {
            // The threshold is a string sent verbatim in the last position; numeric meaning and
            // limits, if any, are decided by the server.
            object[] results = this.Invoke("UB_setImpactParameters", new object[] {
                        servicekey,
                        proto,
                        unitid,
                        userid,
                        impthreshold});
            // Reply object, or null when the server returns none.
            return ((UB_SettingObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUB_setImpactParameters(string servicekey, string proto, string unitid, string userid, string impthreshold, System.AsyncCallback callback, object asyncState) {
            // Starts the threshold update without blocking.
            return this.BeginInvoke("UB_setImpactParameters", new object[] {
                        servicekey,
                        proto,
                        unitid,
                        userid,
                        impthreshold}, callback, asyncState);
        }
        
        /// <remarks/>
        public UB_SettingObject EndUB_setImpactParameters(System.IAsyncResult asyncResult) {
            // Surfaces any remote error as an exception.
            object[] results = this.EndInvoke(asyncResult);
            // Index 0 carries the reply.
            return ((UB_SettingObject)(results[0]));
        }
        
        /// <remarks/>
        public void UB_setImpactParametersAsync(string servicekey, string proto, string unitid, string userid, string impthreshold) {
            // Passes null as the state token.
            this.UB_setImpactParametersAsync(servicekey, proto, unitid, userid, impthreshold, null);
        }

        /// <summary>
        /// Full event-based form of the impact-threshold update; the overload above forwards here.
        /// </summary>
        public void UB_setImpactParametersAsync(string servicekey, string proto, string unitid, string userid, string impthreshold, object userState) {
            // Delegate created on first use only.
            if ((this.UB_setImpactParametersOperationCompleted == null)) {
                this.UB_setImpactParametersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUB_setImpactParametersOperationCompleted);
            }
            // The threshold stays in the fifth position so it is serialized under its own element
            // name.
            this.InvokeAsync("UB_setImpactParameters", new object[] {
                        servicekey,
                        proto,
                        unitid,
                        userid,
                        impthreshold}, this.UB_setImpactParametersOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for asynchronous impact-threshold updates.
        /// </summary>
        private void OnUB_setImpactParametersOperationCompleted(object arg) {
            // Skips notification when the field is empty.
            if ((this.UB_setImpactParametersCompletedField != null)) {
                // The base class always provides this argument type.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps and raises the completion for subscribers.
                this.UB_setImpactParametersCompletedField(this, new UB_setImpactParametersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UB_setOBDRPM", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UB_SettingObject UB_setOBDRPM(string servicekey, string proto, string unitid, string userid, string threshold) {
            // The RPM threshold is sent as text in the fifth position and is not validated on this
            // side.
            object[] results = this.Invoke("UB_setOBDRPM", new object[] {
                        servicekey,
                        proto,
                        unitid,
                        userid,
                        threshold});
            // Returns the reply object from index 0.
            return ((UB_SettingObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUB_setOBDRPM(string servicekey, string proto, string unitid, string userid, string threshold, System.AsyncCallback callback, object asyncState) {
            // Begins the RPM threshold update asynchronously.
            return this.BeginInvoke("UB_setOBDRPM", new object[] {
                        servicekey,
                        proto,
                        unitid,
                        userid,
                        threshold}, callback, asyncState);
        }
        
        /// <remarks/>
        public UB_SettingObject EndUB_setOBDRPM(System.IAsyncResult asyncResult) {
            // Throws if the remote call failed.
            object[] results = this.EndInvoke(asyncResult);
            // Extracts the reply object.
            return ((UB_SettingObject)(results[0]));
        }
        
        /// <remarks/>
        public void UB_setOBDRPMAsync(string servicekey, string proto, string unitid, string userid, string threshold) {
            // Forwards with a null userState.
            this.UB_setOBDRPMAsync(servicekey, proto, unitid, userid, threshold, null);
        }
        
        /// <remarks/>
        public void UB_setOBDRPMAsync(string servicekey, string proto, string unitid, string userid, string threshold, object userState) {
            // One delegate per proxy, created lazily.
            if ((this.UB_setOBDRPMOperationCompleted == null)) {
                this.UB_setOBDRPMOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUB_setOBDRPMOperationCompleted);
            }
            // Same five-argument order as the blocking call.
            this.InvokeAsync("UB_setOBDRPM", new object[] {
                        servicekey,
                        proto,
                        unitid,
                        userid,
                        threshold}, this.UB_setOBDRPMOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for asynchronous RPM threshold updates.
        /// </summary>
        private void OnUB_setOBDRPMOperationCompleted(object arg) {
            // Unsubscribed completions are ignored.
            if ((this.UB_setOBDRPMCompletedField != null)) {
                // Casts the callback argument to its real type.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raised on the context captured at call time.
                this.UB_setOBDRPMCompletedField(this, new UB_setOBDRPMCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UB_setOBDECT", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UB_SettingObject UB_setOBDECT(string servicekey, string proto, string unitid, string userid, string threshold) {
            // Same request shape as UB_setOBDRPM; the operation name is what makes the server
            // treat the threshold differently.
            object[] results = this.Invoke("UB_setOBDECT", new object[] {
                        servicekey,
                        proto,
                        unitid,
                        userid,
                        threshold});
            // Reply object at index 0, possibly null.
            return ((UB_SettingObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUB_setOBDECT(string servicekey, string proto, string unitid, string userid, string threshold, System.AsyncCallback callback, object asyncState) {
            // Non-blocking start of the request.
            return this.BeginInvoke("UB_setOBDECT", new object[] {
                        servicekey,
                        proto,
                        unitid,
                        userid,
                        threshold}, callback, asyncState);
        }
        
        /// <remarks/>
        public UB_SettingObject EndUB_setOBDECT(System.IAsyncResult asyncResult) {
            // Completes the call and rethrows any fault.
            object[] results = this.EndInvoke(asyncResult);
            // Returns the decoded reply.
            return ((UB_SettingObject)(results[0]));
        }
        
        /// <remarks/>
        public void UB_setOBDECTAsync(string servicekey, string proto, string unitid, string userid, string threshold) {
            // No state token is attached.
            this.UB_setOBDECTAsync(servicekey, proto, unitid, userid, threshold, null);
        }
        
        /// <remarks/>
        public void UB_setOBDECTAsync(string servicekey, string proto, string unitid, string userid, string threshold, object userState) {
            // Lazily creates the completion delegate.
            if ((this.UB_setOBDECTOperationCompleted == null)) {
                this.UB_setOBDECTOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUB_setOBDECTOperationCompleted);
            }
            // Arguments in signature order.
            this.InvokeAsync("UB_setOBDECT", new object[] {
                        servicekey,
                        proto,
                        unitid,
                        userid,
                        threshold}, this.UB_setOBDECTOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for asynchronous calls of this operation.
        /// </summary>
        private void OnUB_setOBDECTOperationCompleted(object arg) {
            // Without a subscriber the result is lost.
            if ((this.UB_setOBDECTCompletedField != null)) {
                // Unwraps the base-class argument.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises the typed completion event.
                this.UB_setOBDECTCompletedField(this, new UB_setOBDECTCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UB_setOBDNotify", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UB_SettingObject UB_setOBDNotify(string servicekey, string proto, string unitid, string userid, string option) {
            // Sends an option string, as the other notify setters do, under its own operation
            // name.
            object[] results = this.Invoke("UB_setOBDNotify", new object[] {
                        servicekey,
                        proto,
                        unitid,
                        userid,
                        option});
            // Returns the reply object.
            return ((UB_SettingObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUB_setOBDNotify(string servicekey, string proto, string unitid, string userid, string option, System.AsyncCallback callback, object asyncState) {
            // Starts the request; End must be called with the returned handle.
            return this.BeginInvoke("UB_setOBDNotify", new object[] {
                        servicekey,
                        proto,
                        unitid,
                        userid,
                        option}, callback, asyncState);
        }
        
        /// <remarks/>
        public UB_SettingObject EndUB_setOBDNotify(System.IAsyncResult asyncResult) {
            // Any failure is thrown here.
            object[] results = this.EndInvoke(asyncResult);
            // Reply object from index 0.
            return ((UB_SettingObject)(results[0]));
        }
        
        /// <remarks/>
        public void UB_setOBDNotifyAsync(string servicekey, string proto, string unitid, string userid, string option) {
            // Passes null as userState.
            this.UB_setOBDNotifyAsync(servicekey, proto, unitid, userid, option, null);
        }
        
        /// <remarks/>
        public void UB_setOBDNotifyAsync(string servicekey, string proto, string unitid, string userid, string option, object userState) {
            // Creates the cached delegate on first use.
            if ((this.UB_setOBDNotifyOperationCompleted == null)) {
                this.UB_setOBDNotifyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUB_setOBDNotifyOperationCompleted);
            }
            // Same argument order as the blocking form.
            this.InvokeAsync("UB_setOBDNotify", new object[] {
                        servicekey,
                        proto,
                        unitid,
                        userid,
                        option}, this.UB_setOBDNotifyOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for asynchronous OBD-notify calls.
        /// </summary>
        private void OnUB_setOBDNotifyOperationCompleted(object arg) {
            // Does nothing when the field holds no delegate.
            if ((this.UB_setOBDNotifyCompletedField != null)) {
                // The argument is always InvokeCompletedEventArgs.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Delivers the completion to subscribers.
                this.UB_setOBDNotifyCompletedField(this, new UB_setOBDNotifyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UB_setPrimaryPhone", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UB_SettingObject UB_setPrimaryPhone(string servicekey, string proto, string unitid, string userid, string phone) {
            // The phone number is sent as the string given, with no formatting or validation on
            // this side.
            object[] results = this.Invoke("UB_setPrimaryPhone", new object[] {
                        servicekey,
                        proto,
                        unitid,
                        userid,
                        phone});
            // Returns the reply at index 0.
            return ((UB_SettingObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUB_setPrimaryPhone(string servicekey, string proto, string unitid, string userid, string phone, System.AsyncCallback callback, object asyncState) {
            // Asynchronous start with the same five arguments.
            return this.BeginInvoke("UB_setPrimaryPhone", new object[] {
                        servicekey,
                        proto,
                        unitid,
                        userid,
                        phone}, callback, asyncState);
        }
        
        /// <remarks/>
        public UB_SettingObject EndUB_setPrimaryPhone(System.IAsyncResult asyncResult) {
            // Throws any remote fault.
            object[] results = this.EndInvoke(asyncResult);
            // Extracts the reply object.
            return ((UB_SettingObject)(results[0]));
        }
        
        /// <remarks/>
        public void UB_setPrimaryPhoneAsync(string servicekey, string proto, string unitid, string userid, string phone) {
            // Forwards with a null state token.
            this.UB_setPrimaryPhoneAsync(servicekey, proto, unitid, userid, phone, null);
        }
        
        /// <remarks/>
        public void UB_setPrimaryPhoneAsync(string servicekey, string proto, string unitid, string userid, string phone, object userState) {
            // Delegate cached after the first call.
            if ((this.UB_setPrimaryPhoneOperationCompleted == null)) {
                this.UB_setPrimaryPhoneOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUB_setPrimaryPhoneOperationCompleted);
            }
            // The phone value stays last, matching the signature.
            this.InvokeAsync("UB_setPrimaryPhone", new object[] {
                        servicekey,
                        proto,
                        unitid,
                        userid,
                        phone}, this.UB_setPrimaryPhoneOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for asynchronous primary-phone updates.
        /// </summary>
        private void OnUB_setPrimaryPhoneOperationCompleted(object arg) {
            // The reply is dropped when nothing is subscribed.
            if ((this.UB_setPrimaryPhoneCompletedField != null)) {
                // Casts the untyped callback argument.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises the typed event on the captured context.
                this.UB_setPrimaryPhoneCompletedField(this, new UB_setPrimaryPhoneCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UB_setBackupPhone", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UB_SettingObject UB_setBackupPhone(string servicekey, string proto, string unitid, string userid, string phone) {
            // Blocking call with the same argument shape as the primary-phone setter; only the
            // operation name differs.
            object[] results = this.Invoke("UB_setBackupPhone", new object[] {
                        servicekey,
                        proto,
                        unitid,
                        userid,
                        phone});
            // Returns the reply object, which may be null.
            return ((UB_SettingObject)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UB_setSubordinatePhone", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UB_SettingObject UB_setSubordinatePhone(string servicekey, string proto, string unitid, string userid, string phone) {
            // Same five-argument shape as the primary and backup phone setters, sent under its own
            // operation name.
            object[] results = this.Invoke("UB_setSubordinatePhone", new object[] {
                        servicekey,
                        proto,
                        unitid,
                        userid,
                        phone});
            // Reply object at index 0.
            return ((UB_SettingObject)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UB_setGuestPhone", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UB_SettingObject UB_setGuestPhone(string servicekey, string proto, string unitid, string userid, string guestindex, string phone, string iclgp) {
            // The seven strings must stay in this order. guestindex is sent as text, so a value
            // such as "2" arrives as the characters 2 and any range check is left to the server.
            // It comes before phone, and iclgp is last.
            object[] results = this.Invoke("UB_setGuestPhone", new object[] {
                        servicekey,
                        proto,
                        unitid,
                        userid,
                        guestindex,
                        phone,
                        iclgp});
            // Returns the server's reply object from index 0, or null if none was sent.
            return ((UB_SettingObject)(results[0]));
        }
    }
}
