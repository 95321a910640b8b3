/*
 * Wraps a set of remote SOAP operations, which take a service key plus unit, zone, user and job
 * identifiers, as client methods on the proxy class. Each operation can be called in up to three
 * ways, and every way sends the same positional argument array under the same operation name: a
 * blocking call through Invoke, a Begin/End pair through BeginInvoke and EndInvoke, or an
 * event-based Async call through InvokeAsync. The event-based path caches one SendOrPostCallback
 * per operation in a field, created on first use. That callback turns the InvokeCompletedEventArgs
 * into an operation-specific args object and raises the matching completed event only when a
 * handler is attached. Every synchronous and End method returns element 0 of the result array,
 * cast to the declared result type.
 */
namespace ObmeTia {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;

    public partial class UBDService : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <remarks/>
        public void UB_addObjectAsGuestAsync(string servicekey, string userid, string authcode, string alias, object userState) {
            // The completion delegate is built only on the first asynchronous call and then kept
            // in the field, so later calls of this operation on the same proxy reuse one delegate
            // instead of allocating a new one each time.
            if ((this.UB_addObjectAsGuestOperationCompleted == null)) {
                this.UB_addObjectAsGuestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUB_addObjectAsGuestOperationCompleted);
            }
            // InvokeAsync returns at once. When the request finishes, the cached callback receives
            // the results, any error, the cancelled flag and the userState given here, so a caller
            // that starts several calls can tell their completions apart. The four values are
            // serialized by position, so their order must match the remote operation's parameter
            // order.
            this.InvokeAsync("UB_addObjectAsGuest", new object[] {
                        servicekey,
                        userid,
                        authcode,
                        alias}, this.UB_addObjectAsGuestOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion callback for the guest-object call. In the event-based pattern it runs
        /// through the synchronization context that was current when the call started, so in a UI
        /// application the handler runs on the UI thread. If no handler is attached, the outcome is
        /// dropped silently, including any error.
        /// </summary>
        private void OnUB_addObjectAsGuestOperationCompleted(object arg) {
            if ((this.UB_addObjectAsGuestCompletedField != null)) {
                // The argument is the InvokeCompletedEventArgs that InvokeAsync hands to its
                // callback; the cast is needed because SendOrPostCallback only passes an object.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Repackaging copies Results, Error, Cancelled and UserState unchanged into the
                // typed args, with this proxy as sender, so a handler sees exactly what the base
                // class reported.
                this.UB_addObjectAsGuestCompletedField(this, new UB_addObjectAsGuestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UB_getUnitZones", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UB_SettingObject UB_getUnitZones(string servicekey, string unitid) {
            // Invoke blocks until the response arrives. It finds the operation by this method name
            // and serializes the array in order as the wrapped request elements, so renaming the
            // C# method without changing the string, or the reverse, breaks the lookup. A SOAP
            // fault surfaces here as an exception, not as a return value.
            object[] results = this.Invoke("UB_getUnitZones", new object[] {
                        servicekey,
                        unitid});
            // Element 0 holds the operation's single return value, already deserialized as
            // UB_SettingObject. A null element casts to null, and an element of another type
            // throws InvalidCastException.
            return ((UB_SettingObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUB_getUnitZones(string servicekey, string unitid, System.AsyncCallback callback, object asyncState) {
            // Begin form of the same request: it returns an IAsyncResult immediately, and the
            // optional callback fires when the response is ready, with asyncState carried on that
            // result. Hand the returned object to EndUB_getUnitZones to collect the value.
            return this.BeginInvoke("UB_getUnitZones", new object[] {
                        servicekey,
                        unitid}, callback, asyncState);
        }
        
        /// <remarks/>
        public UB_SettingObject EndUB_getUnitZones(System.IAsyncResult asyncResult) {
            // EndInvoke waits if the request is still running, then yields the results or rethrows
            // the error the request raised. It must receive the IAsyncResult from the matching
            // Begin call.
            object[] results = this.EndInvoke(asyncResult);
            return ((UB_SettingObject)(results[0]));
        }
        
        /// <remarks/>
        public void UB_getUnitZonesAsync(string servicekey, string unitid) {
            // Convenience overload that forwards with a null userState, so the completion args
            // carry no caller token to distinguish overlapping calls.
            this.UB_getUnitZonesAsync(servicekey, unitid, null);
        }
        
        /// <remarks/>
        public void UB_getUnitZonesAsync(string servicekey, string unitid, object userState) {
            // Same one-time creation of the completion delegate as for the other operations. This
            // field is shared by every event-based call of this operation on this proxy instance.
            if ((this.UB_getUnitZonesOperationCompleted == null)) {
                this.UB_getUnitZonesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUB_getUnitZonesOperationCompleted);
            }
            // The two arguments go out as servicekey then unitid, and userState comes back
            // unchanged in the completion args.
            this.InvokeAsync("UB_getUnitZones", new object[] {
                        servicekey,
                        unitid}, this.UB_getUnitZonesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises the unit-zones completed event. On success the Results array passed along holds
        /// the UB_SettingObject at index 0; on failure Error is set instead.
        /// </summary>
        private void OnUB_getUnitZonesOperationCompleted(object arg) {
            if ((this.UB_getUnitZonesCompletedField != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UB_getUnitZonesCompletedField(this, new UB_getUnitZonesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UB_getZoneInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UB_SettingObject UB_getZoneInfo(string servicekey, string unitid, string zoneid) {
            // Three identifiers go out in the order servicekey, unitid, zoneid. Because all of
            // them are strings, swapping two still compiles but sends the wrong values to the
            // server.
            object[] results = this.Invoke("UB_getZoneInfo", new object[] {
                        servicekey,
                        unitid,
                        zoneid});
            // Zone details come back as UB_SettingObject, the same result type as the unit-wide
            // zone list.
            return ((UB_SettingObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUB_getZoneInfo(string servicekey, string unitid, string zoneid, System.AsyncCallback callback, object asyncState) {
            // Begin form with the same three-value array; the callback and asyncState pass
            // straight through to BeginInvoke.
            return this.BeginInvoke("UB_getZoneInfo", new object[] {
                        servicekey,
                        unitid,
                        zoneid}, callback, asyncState);
        }
        
        /// <remarks/>
        public UB_SettingObject EndUB_getZoneInfo(System.IAsyncResult asyncResult) {
            // Blocks until the zone-info request completes and rethrows any failure it recorded.
            object[] results = this.EndInvoke(asyncResult);
            return ((UB_SettingObject)(results[0]));
        }
        
        /// <remarks/>
        public void UB_getZoneInfoAsync(string servicekey, string unitid, string zoneid) {
            // Forwards to the userState overload with null.
            this.UB_getZoneInfoAsync(servicekey, unitid, zoneid, null);
        }
        
        /// <remarks/>
        public void UB_getZoneInfoAsync(string servicekey, string unitid, string zoneid, object userState) {
            // Lazily creates and caches the zone-info completion delegate on the first event-based
            // call.
            if ((this.UB_getZoneInfoOperationCompleted == null)) {
                this.UB_getZoneInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUB_getZoneInfoOperationCompleted);
            }
            // Argument order must stay servicekey, unitid, zoneid to match the remote operation's
            // parameters.
            this.InvokeAsync("UB_getZoneInfo", new object[] {
                        servicekey,
                        unitid,
                        zoneid}, this.UB_getZoneInfoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Only a subscribed handler learns of the outcome; with no handler, an error from this
        /// call goes unnoticed.
        /// </summary>
        private void OnUB_getZoneInfoOperationCompleted(object arg) {
            if ((this.UB_getZoneInfoCompletedField != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UB_getZoneInfoCompletedField(this, new UB_getZoneInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UB_getZoneGeometry", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UB_ManageObject UB_getZoneGeometry(string servicekey, string unitid, string zoneid) {
            // Sends the same three identifiers as the zone-info call, in the same order.
            object[] results = this.Invoke("UB_getZoneGeometry", new object[] {
                        servicekey,
                        unitid,
                        zoneid});
            // Unlike UB_getZoneInfo, this operation's result is deserialized as UB_ManageObject,
            // so the two zone reads do not return the same type and callers cannot treat their
            // results alike.
            return ((UB_ManageObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUB_getZoneGeometry(string servicekey, string unitid, string zoneid, System.AsyncCallback callback, object asyncState) {
            // Begin form for the geometry request; the pair must be finished with
            // EndUB_getZoneGeometry.
            return this.BeginInvoke("UB_getZoneGeometry", new object[] {
                        servicekey,
                        unitid,
                        zoneid}, callback, asyncState);
        }
        
        /// <remarks/>
        public UB_ManageObject EndUB_getZoneGeometry(System.IAsyncResult asyncResult) {
            // The cast must be to UB_ManageObject here as well, matching the synchronous form.
            object[] results = this.EndInvoke(asyncResult);
            return ((UB_ManageObject)(results[0]));
        }
        
        /// <remarks/>
        public void UB_getZoneGeometryAsync(string servicekey, string unitid, string zoneid) {
            // Null userState overload.
            this.UB_getZoneGeometryAsync(servicekey, unitid, zoneid, null);
        }
        
        /// <remarks/>
        public void UB_getZoneGeometryAsync(string servicekey, string unitid, string zoneid, object userState) {
            // Caches the geometry completion delegate on first use.
            if ((this.UB_getZoneGeometryOperationCompleted == null)) {
                this.UB_getZoneGeometryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUB_getZoneGeometryOperationCompleted);
            }
            this.InvokeAsync("UB_getZoneGeometry", new object[] {
                        servicekey,
                        unitid,
                        zoneid}, this.UB_getZoneGeometryOperationCompleted, userState);
        }
        
        /// <summary>
        /// Converts the base args into UB_getZoneGeometryCompletedEventArgs and raises the event
        /// only if a handler is attached.
        /// </summary>
        private void OnUB_getZoneGeometryOperationCompleted(object arg) {
            if ((this.UB_getZoneGeometryCompletedField != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UB_getZoneGeometryCompletedField(this, new UB_getZoneGeometryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UB_addUnitCircleZone", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UB_ManageObject UB_addUnitCircleZone(string servicekey, string userid, string unitid, string zoneid, string zonename, string reportmode, string latitude, string longitude, string radius) {
            // Nine string values form the request, in this order. Latitude, longitude and radius
            // travel exactly as the caller formatted them: nothing here parses, range-checks or
            // normalizes them, so "52.1" and "52,1" reach the server as two different texts. The
            // caller supplies zoneid along with the name and report mode.
            object[] results = this.Invoke("UB_addUnitCircleZone", new object[] {
                        servicekey,
                        userid,
                        unitid,
                        zoneid,
                        zonename,
                        reportmode,
                        latitude,
                        longitude,
                        radius});
            // The outcome of creating the circle zone comes back as UB_ManageObject, while a SOAP
            // fault throws from Invoke instead.
            return ((UB_ManageObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUB_addUnitCircleZone(string servicekey, string userid, string unitid, string zoneid, string zonename, string reportmode, string latitude, string longitude, string radius, System.AsyncCallback callback, object asyncState) {
            // Begin form with the same nine values in the same order; any reordering must be made
            // in all three argument arrays for this operation.
            return this.BeginInvoke("UB_addUnitCircleZone", new object[] {
                        servicekey,
                        userid,
                        unitid,
                        zoneid,
                        zonename,
                        reportmode,
                        latitude,
                        longitude,
                        radius}, callback, asyncState);
        }
        
        /// <remarks/>
        public UB_ManageObject EndUB_addUnitCircleZone(System.IAsyncResult asyncResult) {
            // Collects the circle-zone result, or rethrows the failure, for the IAsyncResult
            // returned by the Begin call.
            object[] results = this.EndInvoke(asyncResult);
            return ((UB_ManageObject)(results[0]));
        }
        
        /// <remarks/>
        public void UB_addUnitCircleZoneAsync(string servicekey, string userid, string unitid, string zoneid, string zonename, string reportmode, string latitude, string longitude, string radius) {
            // Passes all nine parameters through unchanged, with a null userState.
            this.UB_addUnitCircleZoneAsync(servicekey, userid, unitid, zoneid, zonename, reportmode, latitude, longitude, radius, null);
        }
        
        /// <remarks/>
        public void UB_addUnitCircleZoneAsync(string servicekey, string userid, string unitid, string zoneid, string zonename, string reportmode, string latitude, string longitude, string radius, object userState) {
            // Creates the circle-zone completion delegate once and reuses it afterward.
            if ((this.UB_addUnitCircleZoneOperationCompleted == null)) {
                this.UB_addUnitCircleZoneOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUB_addUnitCircleZoneOperationCompleted);
            }
            // This array must keep the same order as the synchronous and Begin forms, because the
            // server maps values by position, not by the C# parameter names.
            this.InvokeAsync("UB_addUnitCircleZone", new object[] {
                        servicekey,
                        userid,
                        unitid,
                        zoneid,
                        zonename,
                        reportmode,
                        latitude,
                        longitude,
                        radius}, this.UB_addUnitCircleZoneOperationCompleted, userState);
        }
        
        /// <summary>
        /// Delivers the circle-zone outcome to the subscribed handler, if any.
        /// </summary>
        private void OnUB_addUnitCircleZoneOperationCompleted(object arg) {
            if ((this.UB_addUnitCircleZoneCompletedField != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UB_addUnitCircleZoneCompletedField(this, new UB_addUnitCircleZoneCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UB_delUnitZone", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UB_ManageObject UB_delUnitZone(string servicekey, string unitid, string zoneid) {
            // Deletes by the unit and zone pair. The result comes back as UB_ManageObject, and a
            // SOAP fault throws from Invoke.
            object[] results = this.Invoke("UB_delUnitZone", new object[] {
                        servicekey,
                        unitid,
                        zoneid});
            return ((UB_ManageObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUB_delUnitZone(string servicekey, string unitid, string zoneid, System.AsyncCallback callback, object asyncState) {
            // Begin form of the deletion, finished with EndUB_delUnitZone.
            return this.BeginInvoke("UB_delUnitZone", new object[] {
                        servicekey,
                        unitid,
                        zoneid}, callback, asyncState);
        }
        
        /// <remarks/>
        public UB_ManageObject EndUB_delUnitZone(System.IAsyncResult asyncResult) {
            // EndInvoke rethrows here any error raised while the deletion request ran.
            object[] results = this.EndInvoke(asyncResult);
            return ((UB_ManageObject)(results[0]));
        }
        
        /// <remarks/>
        public void UB_delUnitZoneAsync(string servicekey, string unitid, string zoneid) {
            // Null userState overload.
            this.UB_delUnitZoneAsync(servicekey, unitid, zoneid, null);
        }
        
        /// <remarks/>
        public void UB_delUnitZoneAsync(string servicekey, string unitid, string zoneid, object userState) {
            // Lazily creates the deletion completion delegate.
            if ((this.UB_delUnitZoneOperationCompleted == null)) {
                this.UB_delUnitZoneOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUB_delUnitZoneOperationCompleted);
            }
            this.InvokeAsync("UB_delUnitZone", new object[] {
                        servicekey,
                        unitid,
                        zoneid}, this.UB_delUnitZoneOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises the deletion completed event only when it has a subscriber.
        /// </summary>
        private void OnUB_delUnitZoneOperationCompleted(object arg) {
            if ((this.UB_delUnitZoneCompletedField != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UB_delUnitZoneCompletedField(this, new UB_delUnitZoneCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UB_addUnitPolyZone", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UB_ManageObject UB_addUnitPolyZone(string servicekey, string userid, string unitid, string zoneid, string zonename, string reportmode, string npoints, string geostring) {
            // npoints and geostring are sent independently: this method does not check that the
            // count in npoints matches the points encoded in geostring, so "4" paired with a
            // three-point string is passed on as is. Both, like the other values, are plain
            // strings.
            object[] results = this.Invoke("UB_addUnitPolyZone", new object[] {
                        servicekey,
                        userid,
                        unitid,
                        zoneid,
                        zonename,
                        reportmode,
                        npoints,
                        geostring});
            // Polygon-zone creation returns UB_ManageObject, the same result type as circle-zone
            // creation.
            return ((UB_ManageObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUB_addUnitPolyZone(string servicekey, string userid, string unitid, string zoneid, string zonename, string reportmode, string npoints, string geostring, System.AsyncCallback callback, object asyncState) {
            // Begin form with the same eight values in the same order.
            return this.BeginInvoke("UB_addUnitPolyZone", new object[] {
                        servicekey,
                        userid,
                        unitid,
                        zoneid,
                        zonename,
                        reportmode,
                        npoints,
                        geostring}, callback, asyncState);
        }
        
        /// <remarks/>
        public UB_ManageObject EndUB_addUnitPolyZone(System.IAsyncResult asyncResult) {
            // Collects the polygon-zone result for the matching IAsyncResult.
            object[] results = this.EndInvoke(asyncResult);
            return ((UB_ManageObject)(results[0]));
        }
        
        /// <remarks/>
        public void UB_addUnitPolyZoneAsync(string servicekey, string userid, string unitid, string zoneid, string zonename, string reportmode, string npoints, string geostring) {
            // Forwards the eight parameters with a null userState.
            this.UB_addUnitPolyZoneAsync(servicekey, userid, unitid, zoneid, zonename, reportmode, npoints, geostring, null);
        }
        
        /// <remarks/>
        public void UB_addUnitPolyZoneAsync(string servicekey, string userid, string unitid, string zoneid, string zonename, string reportmode, string npoints, string geostring, object userState) {
            // Creates the polygon-zone completion delegate once per proxy.
            if ((this.UB_addUnitPolyZoneOperationCompleted == null)) {
                this.UB_addUnitPolyZoneOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUB_addUnitPolyZoneOperationCompleted);
            }
            // Eight values plus the cached callback; userState returns untouched in the completion
            // args.
            this.InvokeAsync("UB_addUnitPolyZone", new object[] {
                        servicekey,
                        userid,
                        unitid,
                        zoneid,
                        zonename,
                        reportmode,
                        npoints,
                        geostring}, this.UB_addUnitPolyZoneOperationCompleted, userState);
        }
        
        /// <summary>
        /// Converts and raises the polygon-zone completion only when a handler is attached.
        /// </summary>
        private void OnUB_addUnitPolyZoneOperationCompleted(object arg) {
            if ((this.UB_addUnitPolyZoneCompletedField != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UB_addUnitPolyZoneCompletedField(this, new UB_addUnitPolyZoneCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UB_setUnitZoneReport", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UB_ManageObject UB_setUnitZoneReport(string servicekey, string unitid, string zoneid, string reportmode) {
            // Changes a zone's report mode on its own. Unlike the zone-creation calls, which also
            // carry reportmode, this call sends no userid, only servicekey, unitid, zoneid and
            // reportmode in that order.
            object[] results = this.Invoke("UB_setUnitZoneReport", new object[] {
                        servicekey,
                        unitid,
                        zoneid,
                        reportmode});
            // The update's outcome comes back as UB_ManageObject.
            return ((UB_ManageObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUB_setUnitZoneReport(string servicekey, string unitid, string zoneid, string reportmode, System.AsyncCallback callback, object asyncState) {
            // Begin form of the report-mode update.
            return this.BeginInvoke("UB_setUnitZoneReport", new object[] {
                        servicekey,
                        unitid,
                        zoneid,
                        reportmode}, callback, asyncState);
        }
        
        /// <remarks/>
        public UB_ManageObject EndUB_setUnitZoneReport(System.IAsyncResult asyncResult) {
            // Rethrows any error from the update request and otherwise returns its result.
            object[] results = this.EndInvoke(asyncResult);
            return ((UB_ManageObject)(results[0]));
        }
        
        /// <remarks/>
        public void UB_setUnitZoneReportAsync(string servicekey, string unitid, string zoneid, string reportmode) {
            // Null userState overload.
            this.UB_setUnitZoneReportAsync(servicekey, unitid, zoneid, reportmode, null);
        }
        
        /// <remarks/>
        public void UB_setUnitZoneReportAsync(string servicekey, string unitid, string zoneid, string reportmode, object userState) {
            // Caches the report-mode completion delegate on first use.
            if ((this.UB_setUnitZoneReportOperationCompleted == null)) {
                this.UB_setUnitZoneReportOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUB_setUnitZoneReportOperationCompleted);
            }
            this.InvokeAsync("UB_setUnitZoneReport", new object[] {
                        servicekey,
                        unitid,
                        zoneid,
                        reportmode}, this.UB_setUnitZoneReportOperationCompleted, userState);
        }
        
        /// <summary>
        /// Report-mode completion; without a handler, the result is discarded.
        /// </summary>
        private void OnUB_setUnitZoneReportOperationCompleted(object arg) {
            if ((this.UB_setUnitZoneReportCompletedField != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UB_setUnitZoneReportCompletedField(this, new UB_setUnitZoneReportCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UB_uploadUnitZones", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UB_SettingObject UB_uploadUnitZones(string servicekey, string unitid, string userid) {
            // Argument order here is servicekey, unitid, userid, the reverse of the
            // userid-before-unitid order used by the zone-creation calls. When editing, matching
            // the positions matters more than matching the names.
            object[] results = this.Invoke("UB_uploadUnitZones", new object[] {
                        servicekey,
                        unitid,
                        userid});
            // The upload request's reply is deserialized as UB_SettingObject.
            return ((UB_SettingObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUB_uploadUnitZones(string servicekey, string unitid, string userid, System.AsyncCallback callback, object asyncState) {
            // Begin form keeps the same unitid-before-userid order as the synchronous call.
            return this.BeginInvoke("UB_uploadUnitZones", new object[] {
                        servicekey,
                        unitid,
                        userid}, callback, asyncState);
        }
        
        /// <remarks/>
        public UB_SettingObject EndUB_uploadUnitZones(System.IAsyncResult asyncResult) {
            // Finishes the upload request started by BeginUB_uploadUnitZones.
            object[] results = this.EndInvoke(asyncResult);
            return ((UB_SettingObject)(results[0]));
        }
        
        /// <remarks/>
        public void UB_uploadUnitZonesAsync(string servicekey, string unitid, string userid) {
            // Null userState overload.
            this.UB_uploadUnitZonesAsync(servicekey, unitid, userid, null);
        }
        
        /// <remarks/>
        public void UB_uploadUnitZonesAsync(string servicekey, string unitid, string userid, object userState) {
            // Creates the upload completion delegate once.
            if ((this.UB_uploadUnitZonesOperationCompleted == null)) {
                this.UB_uploadUnitZonesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUB_uploadUnitZonesOperationCompleted);
            }
            this.InvokeAsync("UB_uploadUnitZones", new object[] {
                        servicekey,
                        unitid,
                        userid}, this.UB_uploadUnitZonesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises the upload completed event when a handler is attached.
        /// </summary>
        private void OnUB_uploadUnitZonesOperationCompleted(object arg) {
            if ((this.UB_uploadUnitZonesCompletedField != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UB_uploadUnitZonesCompletedField(this, new UB_uploadUnitZonesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UB_cancelUploadJob", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UB_SettingObject UB_cancelUploadJob(string servicekey, string unitid, string userid, string jobname) {
            // Sends servicekey, unitid, userid and then jobname as the fourth value; the job is
            // selected by the name passed in.
            object[] results = this.Invoke("UB_cancelUploadJob", new object[] {
                        servicekey,
                        unitid,
                        userid,
                        jobname});
            // The cancellation reply is a UB_SettingObject.
            return ((UB_SettingObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUB_cancelUploadJob(string servicekey, string unitid, string userid, string jobname, System.AsyncCallback callback, object asyncState) {
            // Begin form with the same four values.
            return this.BeginInvoke("UB_cancelUploadJob", new object[] {
                        servicekey,
                        unitid,
                        userid,
                        jobname}, callback, asyncState);
        }
        
        /// <remarks/>
        public UB_SettingObject EndUB_cancelUploadJob(System.IAsyncResult asyncResult) {
            // Collects the job-cancel result or rethrows its error.
            object[] results = this.EndInvoke(asyncResult);
            return ((UB_SettingObject)(results[0]));
        }
        
        /// <remarks/>
        public void UB_cancelUploadJobAsync(string servicekey, string unitid, string userid, string jobname) {
            // Null userState overload.
            this.UB_cancelUploadJobAsync(servicekey, unitid, userid, jobname, null);
        }
        
        /// <remarks/>
        public void UB_cancelUploadJobAsync(string servicekey, string unitid, string userid, string jobname, object userState) {
            // Caches the job-cancel completion delegate.
            if ((this.UB_cancelUploadJobOperationCompleted == null)) {
                this.UB_cancelUploadJobOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUB_cancelUploadJobOperationCompleted);
            }
            this.InvokeAsync("UB_cancelUploadJob", new object[] {
                        servicekey,
                        unitid,
                        userid,
                        jobname}, this.UB_cancelUploadJobOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises the job-cancel completed event only for subscribers.
        /// </summary>
        private void OnUB_cancelUploadJobOperationCompleted(object arg) {
            if ((this.UB_cancelUploadJobCompletedField != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UB_cancelUploadJobCompletedField(this, new UB_cancelUploadJobCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UB_cancelGFUploadJob", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UB_SettingObject UB_cancelGFUploadJob(string servicekey, string unitid, string userid) {
            // Takes no job name: only servicekey, unitid and userid, in the same order as the
            // upload call.
            object[] results = this.Invoke("UB_cancelGFUploadJob", new object[] {
                        servicekey,
                        unitid,
                        userid});
            // Reply deserialized as UB_SettingObject.
            return ((UB_SettingObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUB_cancelGFUploadJob(string servicekey, string unitid, string userid, System.AsyncCallback callback, object asyncState) {
            // Begin form of this three-value cancellation.
            return this.BeginInvoke("UB_cancelGFUploadJob", new object[] {
                        servicekey,
                        unitid,
                        userid}, callback, asyncState);
        }
        
        /// <remarks/>
        public UB_SettingObject EndUB_cancelGFUploadJob(System.IAsyncResult asyncResult) {
            // Finishes the cancellation started by the matching Begin call.
            object[] results = this.EndInvoke(asyncResult);
            return ((UB_SettingObject)(results[0]));
        }
        
        /// <remarks/>
        public void UB_cancelGFUploadJobAsync(string servicekey, string unitid, string userid) {
            // Null userState overload.
            this.UB_cancelGFUploadJobAsync(servicekey, unitid, userid, null);
        }
        
        /// <remarks/>
        public void UB_cancelGFUploadJobAsync(string servicekey, string unitid, string userid, object userState) {
            // Creates this cancellation's completion delegate once.
            if ((this.UB_cancelGFUploadJobOperationCompleted == null)) {
                this.UB_cancelGFUploadJobOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUB_cancelGFUploadJobOperationCompleted);
            }
            this.InvokeAsync("UB_cancelGFUploadJob", new object[] {
                        servicekey,
                        unitid,
                        userid}, this.UB_cancelGFUploadJobOperationCompleted, userState);
        }
        
        /// <summary>
        /// Converts and raises this cancellation's completion when it has a handler.
        /// </summary>
        private void OnUB_cancelGFUploadJobOperationCompleted(object arg) {
            if ((this.UB_cancelGFUploadJobCompletedField != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UB_cancelGFUploadJobCompletedField(this, new UB_cancelGFUploadJobCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UB_addUserActivation", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UB_ManageObject UB_addUserActivation(string servicekey, string userid) {
            // Only two values, servicekey and userid, are sent; no unit is involved.
            object[] results = this.Invoke("UB_addUserActivation", new object[] {
                        servicekey,
                        userid});
            // The activation result comes back as UB_ManageObject.
            return ((UB_ManageObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUB_addUserActivation(string servicekey, string userid, System.AsyncCallback callback, object asyncState) {
            // Begin form with the two-value array.
            return this.BeginInvoke("UB_addUserActivation", new object[] {
                        servicekey,
                        userid}, callback, asyncState);
        }
        
        /// <remarks/>
        public UB_ManageObject EndUB_addUserActivation(System.IAsyncResult asyncResult) {
            // Collects the activation result or rethrows the request's failure.
            object[] results = this.EndInvoke(asyncResult);
            return ((UB_ManageObject)(results[0]));
        }
        
        /// <remarks/>
        public void UB_addUserActivationAsync(string servicekey, string userid) {
            // Null userState overload.
            this.UB_addUserActivationAsync(servicekey, userid, null);
        }
        
        /// <remarks/>
        public void UB_addUserActivationAsync(string servicekey, string userid, object userState) {
            // Caches the activation completion delegate.
            if ((this.UB_addUserActivationOperationCompleted == null)) {
                this.UB_addUserActivationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUB_addUserActivationOperationCompleted);
            }
            this.InvokeAsync("UB_addUserActivation", new object[] {
                        servicekey,
                        userid}, this.UB_addUserActivationOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises the activation completed event only when it has a subscriber.
        /// </summary>
        private void OnUB_addUserActivationOperationCompleted(object arg) {
            if ((this.UB_addUserActivationCompletedField != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UB_addUserActivationCompletedField(this, new UB_addUserActivationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UB_getObjectUnreadMessages", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UB_HistoryObject UB_getObjectUnreadMessages(string servicekey, string userid, string unitid, string days, string orderby) {
            // days and orderby are sent as the given text: a day count such as "7" is not
            // converted or checked here, and the sort choice is passed on untouched. The five
            // values go out in the order servicekey, userid, unitid, days, orderby.
            object[] results = this.Invoke("UB_getObjectUnreadMessages", new object[] {
                        servicekey,
                        userid,
                        unitid,
                        days,
                        orderby});
            // The result is deserialized as UB_HistoryObject, a different result type from every
            // other operation in this class.
            return ((UB_HistoryObject)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUB_getObjectUnreadMessages(string servicekey, string userid, string unitid, string days, string orderby, System.AsyncCallback callback, object asyncState) {
            // Begin form with the same five values.
            return this.BeginInvoke("UB_getObjectUnreadMessages", new object[] {
                        servicekey,
                        userid,
                        unitid,
                        days,
                        orderby}, callback, asyncState);
        }
        
        /// <remarks/>
        public UB_HistoryObject EndUB_getObjectUnreadMessages(System.IAsyncResult asyncResult) {
            // Finishes the unread-messages request and returns its UB_HistoryObject.
            object[] results = this.EndInvoke(asyncResult);
            return ((UB_HistoryObject)(results[0]));
        }
        
        /// <remarks/>
        public void UB_getObjectUnreadMessagesAsync(string servicekey, string userid, string unitid, string days, string orderby) {
            // Forwards all five parameters with a null userState to the overload that takes a
            // userState.
            this.UB_getObjectUnreadMessagesAsync(servicekey, userid, unitid, days, orderby, null);
        }
    }
}
