/*
 * Declares part of a SOAP client proxy, UBDService, which sends calls to a remote web service
 * through the SoapHttpClientProtocol base class. For each remote operation there are four ways to
 * call it: a blocking method, a Begin/End pair, and an event-based Async method whose result comes
 * back through a completed event. All of them pass the operation name and an object array of
 * arguments to the base class, which serializes the request and returns the reply as an object
 * array whose first element is the typed result. The event-based calls share two pieces of
 * per-instance state: a SendOrPostCallback field created on the first call and reused after that,
 * and a public completed event that receives the result. The first part of the class declares
 * completed events whose subscriptions are stored with compare-and-swap accessors, so handlers can
 * be added and removed from several threads.
 */
namespace ObmeTia {
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    using System.Web.Services;
    
    
    public partial class UBDService : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <summary>
        /// Holds the combined handler list for the event below. It is null while nothing is
        /// subscribed, and the accessors only ever replace it with a new delegate instance.
        /// </summary>
        private UB_setPowerNotifyCompletedEventHandler UB_setPowerNotifyCompletedField;
        
        /// <summary>
        /// These completed events use a lock-free add/remove instead of a lock. The accessor reads
        /// the current delegate, builds the combined delegate, and then publishes it only if the
        /// field still holds the value it read. If another thread changed the field in between,
        /// CompareExchange returns a different reference and the loop retries with the new value,
        /// so concurrent subscriptions are never lost.
        /// </summary>
        public event UB_setPowerNotifyCompletedEventHandler UB_setPowerNotifyCompleted {
            // Delegate.Combine treats a null first argument as empty and returns value on its own.
            // So the first subscriber turns the null field into a delegate with a single handler.
            add {
                UB_setPowerNotifyCompletedEventHandler original;
                // Each pass starts from a fresh snapshot, so a retry after a lost race combines
                // value into the newer list instead of the stale one.
                do {
                    // The snapshot is kept in a local because the same reference must be both the
                    // base of the new delegate and the comparand. Reading the field twice could
                    // let those two values differ.
                    original = this.UB_setPowerNotifyCompletedField;
                } while (!object.ReferenceEquals(System.Threading.Interlocked.CompareExchange(ref this.UB_setPowerNotifyCompletedField, (UB_setPowerNotifyCompletedEventHandler)System.Delegate.Combine(original, value), original), original));
            }
            // Delegate.Remove takes out the last occurrence of value's handler list. If value is
            // not subscribed, it returns original unchanged, the swap writes back the same
            // reference, and the loop ends after one pass.
            remove {
                // Example: with handlers A then B subscribed, removing A leaves a list holding
                // only B. Removing B after that sets the field back to null.
                UB_setPowerNotifyCompletedEventHandler original;
                do {
                    // Removal retries in the same way as add, so an unsubscribe that races with a
                    // subscribe cannot wipe out the other thread's change.
                    original = this.UB_setPowerNotifyCompletedField;
                } while (!object.ReferenceEquals(System.Threading.Interlocked.CompareExchange(ref this.UB_setPowerNotifyCompletedField, (UB_setPowerNotifyCompletedEventHandler)System.Delegate.Remove(original, value), original), original));
            }
        }
        
        /// <summary>
        /// Starts out null. Combine and Remove never change the delegate that a raiser has already
        /// read, so an in-flight invocation always sees a consistent list.
        /// </summary>
        private UB_setDriveNotifyCompletedEventHandler UB_setDriveNotifyCompletedField;
        
        /// <summary>
        /// This follows the same compare-and-swap subscription pattern as the event above, but uses
        /// UB_setDriveNotifyCompletedField.
        /// </summary>
        public event UB_setDriveNotifyCompletedEventHandler UB_setDriveNotifyCompleted {
            // Subscribing the same handler twice keeps both copies, because Combine does not
            // remove duplicates. That handler then runs twice per raise and needs two removals.
            add {
                UB_setDriveNotifyCompletedEventHandler original;
                do {
                    original = this.UB_setDriveNotifyCompletedField;
                } while (!object.ReferenceEquals(System.Threading.Interlocked.CompareExchange(ref this.UB_setDriveNotifyCompletedField, (UB_setDriveNotifyCompletedEventHandler)System.Delegate.Combine(original, value), original), original));
            }
            // A removal that races with another thread's add fails the reference check and runs
            // again against the list that now includes the added handler.
            remove {
                UB_setDriveNotifyCompletedEventHandler original;
                do {
                    original = this.UB_setDriveNotifyCompletedField;
                } while (!object.ReferenceEquals(System.Threading.Interlocked.CompareExchange(ref this.UB_setDriveNotifyCompletedField, (UB_setDriveNotifyCompletedEventHandler)System.Delegate.Remove(original, value), original), original));
            }
        }
        
        /// <summary>
        /// Starts as null and is replaced as a whole on each subscription change; it is never
        /// modified in place.
        /// </summary>
        private UB_setImpactNotifyCompletedEventHandler UB_setImpactNotifyCompletedField;
        
        /// <summary>
        /// This follows the same compare-and-swap subscription pattern, but uses UB_setImpactNotifyCompletedField.
        /// </summary>
        public event UB_setImpactNotifyCompletedEventHandler UB_setImpactNotifyCompleted {
            // Example race: two threads both read a list holding only A, one adding B and one
            // adding C. The first swap succeeds and the other sees a changed reference, then
            // rereads and combines onto that result, giving a list with all three handlers.
            add {
                UB_setImpactNotifyCompletedEventHandler original;
                do {
                    original = this.UB_setImpactNotifyCompletedField;
                } while (!object.ReferenceEquals(System.Threading.Interlocked.CompareExchange(ref this.UB_setImpactNotifyCompletedField, (UB_setImpactNotifyCompletedEventHandler)System.Delegate.Combine(original, value), original), original));
            }
            // Removing a null value leaves the list unchanged, so the swap succeeds at once.
            remove {
                UB_setImpactNotifyCompletedEventHandler original;
                do {
                    original = this.UB_setImpactNotifyCompletedField;
                } while (!object.ReferenceEquals(System.Threading.Interlocked.CompareExchange(ref this.UB_setImpactNotifyCompletedField, (UB_setImpactNotifyCompletedEventHandler)System.Delegate.Remove(original, value), original), original));
            }
        }
        
        /// <summary>
        /// Null until the first handler is added through the accessor below.
        /// </summary>
        private UB_setImpactParametersCompletedEventHandler UB_setImpactParametersCompletedField;
        
        /// <summary>
        /// This follows the same compare-and-swap subscription pattern, but uses UB_setImpactParametersCompletedField.
        /// </summary>
        public event UB_setImpactParametersCompletedEventHandler UB_setImpactParametersCompleted {
            // The cast is needed because Delegate.Combine returns the base Delegate type, while
            // the field is typed as the specific handler delegate.
            add {
                UB_setImpactParametersCompletedEventHandler original;
                do {
                    original = this.UB_setImpactParametersCompletedField;
                } while (!object.ReferenceEquals(System.Threading.Interlocked.CompareExchange(ref this.UB_setImpactParametersCompletedField, (UB_setImpactParametersCompletedEventHandler)System.Delegate.Combine(original, value), original), original));
            }
            // Delegate.Remove also returns the base Delegate type. The cast cannot fail here
            // because both operands share this handler type.
            remove {
                UB_setImpactParametersCompletedEventHandler original;
                do {
                    original = this.UB_setImpactParametersCompletedField;
                } while (!object.ReferenceEquals(System.Threading.Interlocked.CompareExchange(ref this.UB_setImpactParametersCompletedField, (UB_setImpactParametersCompletedEventHandler)System.Delegate.Remove(original, value), original), original));
            }
        }
        
        /// <summary>
        /// Backing store for the event below; null means no subscribers.
        /// </summary>
        private UB_setOBDRPMCompletedEventHandler UB_setOBDRPMCompletedField;
        
        /// <summary>
        /// This follows the same compare-and-swap subscription pattern, but uses UB_setOBDRPMCompletedField.
        /// </summary>
        public event UB_setOBDRPMCompletedEventHandler UB_setOBDRPMCompleted {
            // Adding a null value makes Combine return the original list, so the swap writes back
            // the same reference and the loop ends.
            add {
                UB_setOBDRPMCompletedEventHandler original;
                do {
                    original = this.UB_setOBDRPMCompletedField;
                } while (!object.ReferenceEquals(System.Threading.Interlocked.CompareExchange(ref this.UB_setOBDRPMCompletedField, (UB_setOBDRPMCompletedEventHandler)System.Delegate.Combine(original, value), original), original));
            }
            // After the last handler is removed, the field returns to null, the same state as
            // before any subscription.
            remove {
                UB_setOBDRPMCompletedEventHandler original;
                do {
                    original = this.UB_setOBDRPMCompletedField;
                } while (!object.ReferenceEquals(System.Threading.Interlocked.CompareExchange(ref this.UB_setOBDRPMCompletedField, (UB_setOBDRPMCompletedEventHandler)System.Delegate.Remove(original, value), original), original));
            }
        }
        
        /// <summary>
        /// Null until a handler is added; each change publishes a new delegate built from a
        /// snapshot.
        /// </summary>
        private UB_setOBDECTCompletedEventHandler UB_setOBDECTCompletedField;
        
        /// <summary>
        /// This follows the same compare-and-swap subscription pattern, but uses UB_setOBDECTCompletedField.
        /// </summary>
        public event UB_setOBDECTCompletedEventHandler UB_setOBDECTCompleted {
            // The loop has no lock and no bound on retries. A pass fails only when another thread
            // has replaced the field since the snapshot, so each failure means some other update
            // succeeded.
            add {
                UB_setOBDECTCompletedEventHandler original;
                do {
                    original = this.UB_setOBDECTCompletedField;
                } while (!object.ReferenceEquals(System.Threading.Interlocked.CompareExchange(ref this.UB_setOBDECTCompletedField, (UB_setOBDECTCompletedEventHandler)System.Delegate.Combine(original, value), original), original));
            }
            // Only the reference is compared, so a list that another thread rebuilt with the same
            // handlers still counts as changed and causes a retry.
            remove {
                UB_setOBDECTCompletedEventHandler original;
                do {
                    original = this.UB_setOBDECTCompletedField;
                } while (!object.ReferenceEquals(System.Threading.Interlocked.CompareExchange(ref this.UB_setOBDECTCompletedField, (UB_setOBDECTCompletedEventHandler)System.Delegate.Remove(original, value), original), original));
            }
        }
        
        /// <summary>
        /// Null while nothing is subscribed; replaced as a whole through compare-and-swap.
        /// </summary>
        private UB_setOBDNotifyCompletedEventHandler UB_setOBDNotifyCompletedField;
        
        /// <summary>
        /// This follows the same compare-and-swap subscription pattern, but uses UB_setOBDNotifyCompletedField.
        /// </summary>
        public event UB_setOBDNotifyCompletedEventHandler UB_setOBDNotifyCompleted {
            // Handlers run in the order they were combined, so earlier subscribers are called
            // first when the event is raised.
            add {
                UB_setOBDNotifyCompletedEventHandler original;
                do {
                    original = this.UB_setOBDNotifyCompletedField;
                } while (!object.ReferenceEquals(System.Threading.Interlocked.CompareExchange(ref this.UB_setOBDNotifyCompletedField, (UB_setOBDNotifyCompletedEventHandler)System.Delegate.Combine(original, value), original), original));
            }
            // Because Remove works on the last occurrence, removing a handler subscribed twice
            // leaves its earlier copy in place.
            remove {
                UB_setOBDNotifyCompletedEventHandler original;
                do {
                    original = this.UB_setOBDNotifyCompletedField;
                } while (!object.ReferenceEquals(System.Threading.Interlocked.CompareExchange(ref this.UB_setOBDNotifyCompletedField, (UB_setOBDNotifyCompletedEventHandler)System.Delegate.Remove(original, value), original), original));
            }
        }
        
        /// <summary>
        /// Backing store for the event below, updated only by its add and remove accessors.
        /// </summary>
        private UB_setPrimaryPhoneCompletedEventHandler UB_setPrimaryPhoneCompletedField;
        
        /// <summary>
        /// This follows the same compare-and-swap subscription pattern, but uses UB_setPrimaryPhoneCompletedField.
        /// </summary>
        public event UB_setPrimaryPhoneCompletedEventHandler UB_setPrimaryPhoneCompleted {
            // The combined delegate is built before the swap. If the swap fails, that delegate is
            // discarded and a new one is built on the next pass.
            add {
                UB_setPrimaryPhoneCompletedEventHandler original;
                do {
                    original = this.UB_setPrimaryPhoneCompletedField;
                } while (!object.ReferenceEquals(System.Threading.Interlocked.CompareExchange(ref this.UB_setPrimaryPhoneCompletedField, (UB_setPrimaryPhoneCompletedEventHandler)System.Delegate.Combine(original, value), original), original));
            }
            // A handler list passed as value is removed only if it appears as a contiguous run in
            // the current list; otherwise nothing changes.
            remove {
                UB_setPrimaryPhoneCompletedEventHandler original;
                do {
                    original = this.UB_setPrimaryPhoneCompletedField;
                } while (!object.ReferenceEquals(System.Threading.Interlocked.CompareExchange(ref this.UB_setPrimaryPhoneCompletedField, (UB_setPrimaryPhoneCompletedEventHandler)System.Delegate.Remove(original, value), original), original));
            }
        }
        
        /// <summary>
        /// Null until the first subscription is added.
        /// </summary>
        private UB_setBackupPhoneCompletedEventHandler UB_setBackupPhoneCompletedField;
        
        /// <summary>
        /// This follows the same compare-and-swap subscription pattern, but uses UB_setBackupPhoneCompletedField.
        /// </summary>
        public event UB_setBackupPhoneCompletedEventHandler UB_setBackupPhoneCompleted {
            // Same add loop as the other events: snapshot, combine, publish only if the field
            // still holds the snapshot.
            add {
                UB_setBackupPhoneCompletedEventHandler original;
                do {
                    original = this.UB_setBackupPhoneCompletedField;
                } while (!object.ReferenceEquals(System.Threading.Interlocked.CompareExchange(ref this.UB_setBackupPhoneCompletedField, (UB_setBackupPhoneCompletedEventHandler)System.Delegate.Combine(original, value), original), original));
            }
            // Same remove loop: snapshot, remove, publish only if unchanged, otherwise retry.
            remove {
                UB_setBackupPhoneCompletedEventHandler original;
                do {
                    original = this.UB_setBackupPhoneCompletedField;
                } while (!object.ReferenceEquals(System.Threading.Interlocked.CompareExchange(ref this.UB_setBackupPhoneCompletedField, (UB_setBackupPhoneCompletedEventHandler)System.Delegate.Remove(original, value), original), original));
            }
        }
        
        /// <summary>
        /// Backing store for the event below; null while there are no subscribers.
        /// </summary>
        private UB_setSubordinatePhoneCompletedEventHandler UB_setSubordinatePhoneCompletedField;
        
        /// <summary>
        /// This follows the same compare-and-swap subscription pattern, but uses UB_setSubordinatePhoneCompletedField.
        /// </summary>
        public event UB_setSubordinatePhoneCompletedEventHandler UB_setSubordinatePhoneCompleted {
            // Subscription on one thread and unsubscription on another can run together without
            // losing either change, because each one retries until its swap succeeds.
            add {
                UB_setSubordinatePhoneCompletedEventHandler original;
                do {
                    original = this.UB_setSubordinatePhoneCompletedField;
                } while (!object.ReferenceEquals(System.Threading.Interlocked.CompareExchange(ref this.UB_setSubordinatePhoneCompletedField, (UB_setSubordinatePhoneCompletedEventHandler)System.Delegate.Combine(original, value), original), original));
            }
            // Removing a handler that was never added is harmless and returns after a single pass.
            remove {
                UB_setSubordinatePhoneCompletedEventHandler original;
                do {
                    original = this.UB_setSubordinatePhoneCompletedField;
                } while (!object.ReferenceEquals(System.Threading.Interlocked.CompareExchange(ref this.UB_setSubordinatePhoneCompletedField, (UB_setSubordinatePhoneCompletedEventHandler)System.Delegate.Remove(original, value), original), original));
            }
        }
        
        /// <summary>
        /// Null until a handler is added through the accessor below.
        /// </summary>
        private UB_setGuestPhoneCompletedEventHandler UB_setGuestPhoneCompletedField;
        
        /// <summary>
        /// This follows the same compare-and-swap subscription pattern, but uses UB_setGuestPhoneCompletedField.
        /// </summary>
        public event UB_setGuestPhoneCompletedEventHandler UB_setGuestPhoneCompleted {
            // The handler type is the specific delegate for this event, so only handlers with its
            // signature can be combined into this field.
            add {
                UB_setGuestPhoneCompletedEventHandler original;
                do {
                    original = this.UB_setGuestPhoneCompletedField;
                } while (!object.ReferenceEquals(System.Threading.Interlocked.CompareExchange(ref this.UB_setGuestPhoneCompletedField, (UB_setGuestPhoneCompletedEventHandler)System.Delegate.Combine(original, value), original), original));
            }
            // When the last handler is removed, the field returns to null, which is the state that
            // raisers check for.
            remove {
                UB_setGuestPhoneCompletedEventHandler original;
                do {
                    original = this.UB_setGuestPhoneCompletedField;
                } while (!object.ReferenceEquals(System.Threading.Interlocked.CompareExchange(ref this.UB_setGuestPhoneCompletedField, (UB_setGuestPhoneCompletedEventHandler)System.Delegate.Remove(original, value), original), original));
            }
        }

        /// <summary>
        /// Literal use with the Wrapped parameter style serializes the arguments as child elements
        /// of one wrapper element named after the operation. The action string and both namespaces
        /// must match the service contract exactly, or the server will not recognize the request.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/PushNotificationTest", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PushResponse PushNotificationTest(string servicekey, int democase, string poslogid, string pushques) {
            // Invoke looks up this method's attributes by the name passed in and maps the array to
            // the parameters by position. The array order must therefore match the parameter list.
            // The call blocks until the reply arrives and raises the base class's exception on a
            // SOAP fault or transport error.
            object[] results = this.Invoke("PushNotificationTest", new object[] {
                        servicekey,
                        democase,
                        poslogid,
                        pushques});
            // Element 0 of the results is the deserialized return value. The cast holds because
            // the base class builds it from this method's declared return type.
            return ((PushResponse)(results[0]));
        }
        
        /// <summary>
        /// Returns at once without waiting. The callback is called when the reply arrives, and
        /// asyncState is carried through to the IAsyncResult for the caller's use.
        /// </summary>
        public System.IAsyncResult BeginPushNotificationTest(string servicekey, int democase, string poslogid, string pushques, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("PushNotificationTest", new object[] {
                        servicekey,
                        democase,
                        poslogid,
                        pushques}, callback, asyncState);
        }
        
        /// <summary>
        /// Must receive the IAsyncResult from the matching Begin call. It blocks until the call
        /// finishes and raises here any error that occurred during the call.
        /// </summary>
        public PushResponse EndPushNotificationTest(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((PushResponse)(results[0]));
        }
        
        /// <summary>
        /// Convenience overload that passes a null userState. The completed event then sees null in
        /// its UserState.
        /// </summary>
        public void PushNotificationTestAsync(string servicekey, int democase, string poslogid, string pushques) {
            this.PushNotificationTestAsync(servicekey, democase, poslogid, pushques, null);
        }
        
        /// <summary>
        /// Lets the caller pass userState to tell apart results of several outstanding calls, since
        /// they all arrive through the same completed event.
        /// </summary>
        public void PushNotificationTestAsync(string servicekey, int democase, string poslogid, string pushques, object userState) {
            // The callback delegate is created only once per instance and reused for every later
            // Async call of this operation.
            if ((this.PushNotificationTestOperationCompleted == null)) {
                this.PushNotificationTestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPushNotificationTestOperationCompleted);
            }
            // InvokeAsync returns at once. On completion it calls the callback with an
            // InvokeCompletedEventArgs, posted through the synchronization context that was
            // current when this method was called, so a UI caller gets the event on its own
            // thread.
            this.InvokeAsync("PushNotificationTest", new object[] {
                        servicekey,
                        democase,
                        poslogid,
                        pushques}, this.PushNotificationTestOperationCompleted, userState);
        }
        
        /// <summary>
        /// When nothing is subscribed to PushNotificationTestCompleted, the result is dropped and any
        /// error from the call goes unreported.
        /// </summary>
        private void OnPushNotificationTestOperationCompleted(object arg) {
            // A subscriber added after the call started still receives the result, because the
            // check runs only at completion time.
            if ((this.PushNotificationTestCompleted != null)) {
                // The cast holds because the only argument InvokeAsync passes to this callback is
                // an InvokeCompletedEventArgs.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error and Cancelled are passed through unchanged. A handler should check them
                // before reading the result, because reading the result when the call failed
                // raises the stored error.
                this.PushNotificationTestCompleted(this, new PushNotificationTestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same Literal and Wrapped binding as the other operations, with its own action string
        /// that must match the server.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UB_setPushNotifyRead", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UB_ManageObject UB_setPushNotifyRead(string servicekey, string userid, string unitid, string positionlogid) {
            // The four strings are sent as elements in this order, and the blocking call returns
            // only after the server replies.
            object[] results = this.Invoke("UB_setPushNotifyRead", new object[] {
                        servicekey,
                        userid,
                        unitid,
                        positionlogid});
            // The first element of the results is the reply, typed as UB_ManageObject. This is the
            // same return type as every other operation below.
            return ((UB_ManageObject)(results[0]));
        }
        
        /// <summary>
        /// Starts the request and returns right away. The result must be collected by passing the
        /// returned IAsyncResult to EndUB_setPushNotifyRead.
        /// </summary>
        public System.IAsyncResult BeginUB_setPushNotifyRead(string servicekey, string userid, string unitid, string positionlogid, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UB_setPushNotifyRead", new object[] {
                        servicekey,
                        userid,
                        unitid,
                        positionlogid}, callback, asyncState);
        }
        
        /// <summary>
        /// Waits if the call is still running, then either returns the typed reply or raises the
        /// call's error.
        /// </summary>
        public UB_ManageObject EndUB_setPushNotifyRead(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((UB_ManageObject)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState, so results from several overlapping calls cannot be told
        /// apart by state.
        /// </summary>
        public void UB_setPushNotifyReadAsync(string servicekey, string userid, string unitid, string positionlogid) {
            this.UB_setPushNotifyReadAsync(servicekey, userid, unitid, positionlogid, null);
        }
        
        /// <summary>
        /// Overload that takes userState for telling overlapping calls apart in the completed
        /// event.
        /// </summary>
        public void UB_setPushNotifyReadAsync(string servicekey, string userid, string unitid, string positionlogid, object userState) {
            // Lazy, reused creation of the callback for this operation, so repeated calls do not
            // allocate a new delegate each time.
            if ((this.UB_setPushNotifyReadOperationCompleted == null)) {
                this.UB_setPushNotifyReadOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUB_setPushNotifyReadOperationCompleted);
            }
            // Sends the four strings in the order listed. The completion is routed to
            // OnUB_setPushNotifyReadOperationCompleted through the stored callback.
            this.InvokeAsync("UB_setPushNotifyRead", new object[] {
                        servicekey,
                        userid,
                        unitid,
                        positionlogid}, this.UB_setPushNotifyReadOperationCompleted, userState);
        }
        
        /// <summary>
        /// The result is raised only if UB_setPushNotifyReadCompleted has a subscriber. Otherwise it
        /// is silently dropped.
        /// </summary>
        private void OnUB_setPushNotifyReadOperationCompleted(object arg) {
            // The event is checked only when the reply arrives, not when the call starts.
            if ((this.UB_setPushNotifyReadCompleted != null)) {
                // Unpacks the base class's completion arguments, which carry the result array,
                // error, cancellation flag and user state.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed event args keep the raw result array. The reply is read from it, with
                // Error and Cancelled checked first.
                this.UB_setPushNotifyReadCompleted(this, new UB_setPushNotifyReadCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// This is the widest call in this part of the class. All nine parameters are strings,
        /// including enable, so any conversion of flags or ids to text is left to the caller.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UB_setPushNotifyClient", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UB_ManageObject UB_setPushNotifyClient(string servicekey, string servicetype, string senderid, string devphone, string devuuid, string regid, string userid, string locale, string enable) {
            // The nine values are mapped by position, so inserting or reordering a parameter means
            // changing the method signature and this array together.
            object[] results = this.Invoke("UB_setPushNotifyClient", new object[] {
                        servicekey,
                        servicetype,
                        senderid,
                        devphone,
                        devuuid,
                        regid,
                        userid,
                        locale,
                        enable});
            // The reply is deserialized into UB_ManageObject and taken from element 0 of the
            // results.
            return ((UB_ManageObject)(results[0]));
        }
        
        /// <summary>
        /// Takes the same nine values plus the callback and state. Begin and End must be called on
        /// the same proxy instance.
        /// </summary>
        public System.IAsyncResult BeginUB_setPushNotifyClient(string servicekey, string servicetype, string senderid, string devphone, string devuuid, string regid, string userid, string locale, string enable, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UB_setPushNotifyClient", new object[] {
                        servicekey,
                        servicetype,
                        senderid,
                        devphone,
                        devuuid,
                        regid,
                        userid,
                        locale,
                        enable}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes a call started by BeginUB_setPushNotifyClient, blocking if needed, and raises
        /// any error from the call.
        /// </summary>
        public UB_ManageObject EndUB_setPushNotifyClient(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((UB_ManageObject)(results[0]));
        }
        
        /// <summary>
        /// Delegates to the overload below with a null userState.
        /// </summary>
        public void UB_setPushNotifyClientAsync(string servicekey, string servicetype, string senderid, string devphone, string devuuid, string regid, string userid, string locale, string enable) {
            this.UB_setPushNotifyClientAsync(servicekey, servicetype, senderid, devphone, devuuid, regid, userid, locale, enable, null);
        }
        
        /// <summary>
        /// Event-based form of the call, with the reply delivered through
        /// UB_setPushNotifyClientCompleted.
        /// </summary>
        public void UB_setPushNotifyClientAsync(string servicekey, string servicetype, string senderid, string devphone, string devuuid, string regid, string userid, string locale, string enable, object userState) {
            // The callback field is set on the first call and kept for the life of the instance.
            if ((this.UB_setPushNotifyClientOperationCompleted == null)) {
                this.UB_setPushNotifyClientOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUB_setPushNotifyClientOperationCompleted);
            }
            // The argument order here must match the blocking and Begin versions, since all three
            // send to the same operation.
            this.InvokeAsync("UB_setPushNotifyClient", new object[] {
                        servicekey,
                        servicetype,
                        senderid,
                        devphone,
                        devuuid,
                        regid,
                        userid,
                        locale,
                        enable}, this.UB_setPushNotifyClientOperationCompleted, userState);
        }
        
        /// <summary>
        /// The result is raised only if UB_setPushNotifyClientCompleted has a subscriber.
        /// </summary>
        private void OnUB_setPushNotifyClientOperationCompleted(object arg) {
            // Without a subscriber the reply and any error are dropped.
            if ((this.UB_setPushNotifyClientCompleted != null)) {
                // The cast holds because InvokeAsync always hands this callback an
                // InvokeCompletedEventArgs.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes the results, error, cancellation flag and user state on unchanged to the
                // typed event args.
                this.UB_setPushNotifyClientCompleted(this, new UB_setPushNotifyClientCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Action string and namespaces for this operation must match the server exactly, as for
        /// the other operations.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UB_addExtraCountryCode", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UB_ManageObject UB_addExtraCountryCode(string servicekey, string code, string name, string userid, string lang) {
            // Sends the five strings by position and blocks until the reply or a fault arrives.
            object[] results = this.Invoke("UB_addExtraCountryCode", new object[] {
                        servicekey,
                        code,
                        name,
                        userid,
                        lang});
            // The returned UB_ManageObject comes from element 0 of the results.
            return ((UB_ManageObject)(results[0]));
        }
        
        /// <summary>
        /// Asynchronous start of the same request, to be finished with EndUB_addExtraCountryCode.
        /// </summary>
        public System.IAsyncResult BeginUB_addExtraCountryCode(string servicekey, string code, string name, string userid, string lang, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UB_addExtraCountryCode", new object[] {
                        servicekey,
                        code,
                        name,
                        userid,
                        lang}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the typed reply, or raises the error the call ended with.
        /// </summary>
        public UB_ManageObject EndUB_addExtraCountryCode(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((UB_ManageObject)(results[0]));
        }
        
        /// <summary>
        /// Overload with a null userState.
        /// </summary>
        public void UB_addExtraCountryCodeAsync(string servicekey, string code, string name, string userid, string lang) {
            this.UB_addExtraCountryCodeAsync(servicekey, code, name, userid, lang, null);
        }
        
        /// <summary>
        /// Completion is reported through UB_addExtraCountryCodeCompleted, with userState passed
        /// back unchanged.
        /// </summary>
        public void UB_addExtraCountryCodeAsync(string servicekey, string code, string name, string userid, string lang, object userState) {
            // The callback is created once and reused on later calls.
            if ((this.UB_addExtraCountryCodeOperationCompleted == null)) {
                this.UB_addExtraCountryCodeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUB_addExtraCountryCodeOperationCompleted);
            }
            // The five arguments go in the same order as in the blocking form.
            this.InvokeAsync("UB_addExtraCountryCode", new object[] {
                        servicekey,
                        code,
                        name,
                        userid,
                        lang}, this.UB_addExtraCountryCodeOperationCompleted, userState);
        }
        
        /// <summary>
        /// The result is raised only if UB_addExtraCountryCodeCompleted has a subscriber.
        /// </summary>
        private void OnUB_addExtraCountryCodeOperationCompleted(object arg) {
            // The check runs on completion, so handlers attached after the call started are still
            // called.
            if ((this.UB_addExtraCountryCodeCompleted != null)) {
                // Unpacks the generic completion data from the base class.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Builds the operation-specific event args from the generic ones and raises the
                // event with this proxy as sender.
                this.UB_addExtraCountryCodeCompleted(this, new UB_addExtraCountryCodeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The Wrapped style puts the three parameters inside one element named after the
        /// operation.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UB_getExtraCountryCode", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UB_ManageObject UB_getExtraCountryCode(string servicekey, string userid, string lang) {
            // Sends servicekey, userid and lang in that order and waits for the reply.
            object[] results = this.Invoke("UB_getExtraCountryCode", new object[] {
                        servicekey,
                        userid,
                        lang});
            // The reply object is the first and only element read from the results.
            return ((UB_ManageObject)(results[0]));
        }
        
        /// <summary>
        /// Non-blocking start, paired with EndUB_getExtraCountryCode.
        /// </summary>
        public System.IAsyncResult BeginUB_getExtraCountryCode(string servicekey, string userid, string lang, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UB_getExtraCountryCode", new object[] {
                        servicekey,
                        userid,
                        lang}, callback, asyncState);
        }
        
        /// <summary>
        /// Blocks until the call is done, then returns the reply or raises its error.
        /// </summary>
        public UB_ManageObject EndUB_getExtraCountryCode(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((UB_ManageObject)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void UB_getExtraCountryCodeAsync(string servicekey, string userid, string lang) {
            this.UB_getExtraCountryCodeAsync(servicekey, userid, lang, null);
        }
        
        /// <summary>
        /// Event-based form, reported through UB_getExtraCountryCodeCompleted.
        /// </summary>
        public void UB_getExtraCountryCodeAsync(string servicekey, string userid, string lang, object userState) {
            // Creates the callback only on the first call.
            if ((this.UB_getExtraCountryCodeOperationCompleted == null)) {
                this.UB_getExtraCountryCodeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUB_getExtraCountryCodeOperationCompleted);
            }
            // Same argument order as the blocking form.
            this.InvokeAsync("UB_getExtraCountryCode", new object[] {
                        servicekey,
                        userid,
                        lang}, this.UB_getExtraCountryCodeOperationCompleted, userState);
        }
        
        /// <summary>
        /// The result is raised only if UB_getExtraCountryCodeCompleted has a subscriber.
        /// </summary>
        private void OnUB_getExtraCountryCodeOperationCompleted(object arg) {
            // The reply is dropped if nothing is subscribed.
            if ((this.UB_getExtraCountryCodeCompleted != null)) {
                // Casts the callback argument back to the completion data that InvokeAsync
                // provides.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises the typed event, with error and cancellation passed through for the
                // handler to check.
                this.UB_getExtraCountryCodeCompleted(this, new UB_getExtraCountryCodeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Binding for the login operation. Its action string must match the server, as for the
        /// others.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UB_userLogin", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UB_ManageObject UB_userLogin(string servicekey, string loginname, string password) {
            // The login name and password are sent as plain string parameters in the SOAP body,
            // after servicekey.
            object[] results = this.Invoke("UB_userLogin", new object[] {
                        servicekey,
                        loginname,
                        password});
            // The reply comes back as the same UB_ManageObject type used by every operation in
            // this part of the class.
            return ((UB_ManageObject)(results[0]));
        }
        
        /// <summary>
        /// Non-blocking login start, to be finished with EndUB_userLogin.
        /// </summary>
        public System.IAsyncResult BeginUB_userLogin(string servicekey, string loginname, string password, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UB_userLogin", new object[] {
                        servicekey,
                        loginname,
                        password}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the login reply, or raises the error from the call.
        /// </summary>
        public UB_ManageObject EndUB_userLogin(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((UB_ManageObject)(results[0]));
        }
        
        /// <summary>
        /// Overload with a null userState.
        /// </summary>
        public void UB_userLoginAsync(string servicekey, string loginname, string password) {
            this.UB_userLoginAsync(servicekey, loginname, password, null);
        }
        
        /// <summary>
        /// Login in event-based form, with the reply raised through UB_userLoginCompleted.
        /// </summary>
        public void UB_userLoginAsync(string servicekey, string loginname, string password, object userState) {
            // The callback is built once per instance.
            if ((this.UB_userLoginOperationCompleted == null)) {
                this.UB_userLoginOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUB_userLoginOperationCompleted);
            }
            // Sends the three strings by position, in the same order as the blocking call.
            this.InvokeAsync("UB_userLogin", new object[] {
                        servicekey,
                        loginname,
                        password}, this.UB_userLoginOperationCompleted, userState);
        }
        
        /// <summary>
        /// The result is raised only if UB_userLoginCompleted has a subscriber.
        /// </summary>
        private void OnUB_userLoginOperationCompleted(object arg) {
            // If no handler is attached when the reply arrives, the login result is discarded.
            if ((this.UB_userLoginCompleted != null)) {
                // Unpacks the completion data passed to the callback.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises the typed login event, with the error and cancellation state available to
                // the handler.
                this.UB_userLoginCompleted(this, new UB_userLoginCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Binding for the user info lookup, with its own action string.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UB_getUserInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UB_ManageObject UB_getUserInfo(string servicekey, string userid, string loginname) {
            // Sends servicekey, userid and loginname by position and blocks until the server
            // answers.
            object[] results = this.Invoke("UB_getUserInfo", new object[] {
                        servicekey,
                        userid,
                        loginname});
            // Element 0 of the results is the UB_ManageObject reply.
            return ((UB_ManageObject)(results[0]));
        }
        
        /// <summary>
        /// Starts the lookup without blocking, to be finished with EndUB_getUserInfo.
        /// </summary>
        public System.IAsyncResult BeginUB_getUserInfo(string servicekey, string userid, string loginname, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UB_getUserInfo", new object[] {
                        servicekey,
                        userid,
                        loginname}, callback, asyncState);
        }
        
        /// <summary>
        /// Blocks until done and returns the reply, or raises the call's error.
        /// </summary>
        public UB_ManageObject EndUB_getUserInfo(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((UB_ManageObject)(results[0]));
        }
        
        /// <summary>
        /// Overload with a null userState.
        /// </summary>
        public void UB_getUserInfoAsync(string servicekey, string userid, string loginname) {
            this.UB_getUserInfoAsync(servicekey, userid, loginname, null);
        }
        
        /// <summary>
        /// Event-based lookup, reported through UB_getUserInfoCompleted.
        /// </summary>
        public void UB_getUserInfoAsync(string servicekey, string userid, string loginname, object userState) {
            // Creates the callback on first use and reuses it after that.
            if ((this.UB_getUserInfoOperationCompleted == null)) {
                this.UB_getUserInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUB_getUserInfoOperationCompleted);
            }
            // Same argument order as the blocking and Begin forms.
            this.InvokeAsync("UB_getUserInfo", new object[] {
                        servicekey,
                        userid,
                        loginname}, this.UB_getUserInfoOperationCompleted, userState);
        }
        
        /// <summary>
        /// The result is raised only if UB_getUserInfoCompleted has a subscriber.
        /// </summary>
        private void OnUB_getUserInfoOperationCompleted(object arg) {
            // The result reaches callers only if UB_getUserInfoCompleted has a handler at
            // completion time.
            if ((this.UB_getUserInfoCompleted != null)) {
                // The cast holds because the argument always comes from InvokeAsync.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises the typed event with the raw results, error, cancellation flag and user
                // state.
                this.UB_getUserInfoCompleted(this, new UB_getUserInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
