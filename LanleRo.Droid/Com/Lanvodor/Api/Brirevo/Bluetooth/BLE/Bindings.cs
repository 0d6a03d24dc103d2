/*
 * Exposes three Java classes to managed code as Java.Lang.Object subclasses: a scanning helper and
 * an advertising proxy, both obtained from static factories that take an Android Context, and a
 * beacon data holder whose values are byte arrays. Each managed call looks up its Java method by a
 * "name.signature" key in the class's shared static JniPeerMembers. It packs the arguments into a
 * stack-allocated JNI argument array and invokes the method. For the opposite direction, each
 * overridable method has a static n_ callback and a lazily built delegate named in its Register
 * attribute, so Java calls on a managed subclass reach the C# override. Byte arrays are copied
 * across the boundary in both directions around each call, so changes made on either side are seen
 * by the caller.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Text;
using Android.Runtime;
using Android.Content;
using Java.Interop;
using Com.Lanvodor.Api.Brirevo;

namespace Com.Lanvodor.Api.Brirevo.Bluetooth.BLE {
    /// <summary>
    /// Register ties this type to the named Java class. DoNotGenerateAcw means no Java wrapper
    /// class is produced for this type itself, because the Java class already exists.
    /// </summary>
    [Register("com/lanvodor/api/brirevo/bluetooth/BLE/ScanDeviceForBluetoothHelper", DoNotGenerateAcw = true)]
    public class ScanDeviceForBluetoothHelper : Java.Lang.Object
    {
        /// <summary>
        /// Caches the JNI class reference and the method IDs found by the "name.signature" keys
        /// used below; every Java call in this class goes through it.
        /// </summary>
        private static readonly JniPeerMembers _members = new XAPeerMembers("com/lanvodor/api/brirevo/bluetooth/BLE/ScanDeviceForBluetoothHelper", typeof(ScanDeviceForBluetoothHelper));

        /// <summary>
        /// Delegate for Java-to-managed calls of cancel. GetCancelHandler builds it on first
        /// request, and it is then held in this static for the lifetime of the type.
        /// </summary>
        private static Delegate cb_cancel;

        /// <summary>
        /// Raw JNI handle of the Java class, read from the cached peer members.
        /// </summary>
        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType report this class's JNI handle and managed type to the
        /// Java.Lang.Object base, which uses them to tell this type's own instances apart from
        /// managed subclasses.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// The runtime uses this constructor to wrap a Java object that already exists; transfer
        /// says whether the wrapper takes over the given reference.
        /// </summary>
        protected ScanDeviceForBluetoothHelper(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Named in the Register attribute on Cancel. The runtime calls it when it registers native
        /// methods for a Java class that backs a managed subclass, so that Java calls to cancel
        /// land in n_Cancel.
        /// </summary>
        private static Delegate GetCancelHandler()
        {
            if (cb_cancel == null)
                cb_cancel = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_V(n_Cancel));
            return cb_cancel;
        }

        /// <summary>
        /// Entry point from Java. It finds or creates the managed wrapper with DoNotTransfer,
        /// because the reference belongs to the JNI call, then calls the virtual Cancel so that a
        /// managed override runs.
        /// </summary>
        private static void n_Cancel(IntPtr jnienv, IntPtr native__this)
        {
            ScanDeviceForBluetoothHelper helper = Java.Lang.Object.GetObject<ScanDeviceForBluetoothHelper>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            helper.Cancel();
        }

        [Register("cancel", "()V", "GetCancelHandler")]
        public virtual unsafe void Cancel()
        {
            // When the instance is a managed subclass, this call targets this class's Java method
            // non-virtually. An override that calls base.Cancel() therefore reaches the Java code
            // instead of coming back through n_Cancel.
            _members.InstanceMethods.InvokeVirtualVoidMethod("cancel.()V", this, null);
        }

        /// <summary>
        /// Static factory on the Java side. A null context is sent as a null reference, and whether
        /// each call returns the same instance is decided by the Java code.
        /// </summary>
        [Register("getSingle", "(Landroid/content/Context;)Lcom/lanvodor/api/brirevo/bluetooth/BLE/ScanDeviceForBluetoothHelper;", "")]
        public static unsafe ScanDeviceForBluetoothHelper GetSingle(Context p0)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : p0.Handle);
                JniObjectReference result = _members.StaticMethods.InvokeObjectMethod("getSingle.(Landroid/content/Context;)Lcom/lanvodor/api/brirevo/bluetooth/BLE/ScanDeviceForBluetoothHelper;", args);
                // TransferLocalRef hands the returned local reference to the wrapper, which then
                // frees it; a zero handle yields null.
                return Java.Lang.Object.GetObject<ScanDeviceForBluetoothHelper>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Keeps the context wrapper alive until the Java call has returned, so its handle
                // is not released while Java may still use it.
                GC.KeepAlive(p0);
            }
        }
    }
}

namespace Com.Lanvodor.Api.Brirevo.Bluetooth.BLE.Beacon {
    /// <summary>
    /// Java data class whose major, minor and uid values are set and read as byte arrays.
    /// </summary>
    [Register("com/lanvodor/api/brirevo/bluetooth/BLE/beacon/BeaconData", DoNotGenerateAcw = true)]
    public class BeaconData : Java.Lang.Object
    {
        private static readonly JniPeerMembers _members = new XAPeerMembers("com/lanvodor/api/brirevo/bluetooth/BLE/beacon/BeaconData", typeof(BeaconData));

        /// <summary>
        /// One lazily built callback delegate for each overridable method, each filled by its
        /// matching Get...Handler method below.
        /// </summary>
        private static Delegate cb_getHexString_arrayB;
        private static Delegate cb_getMajorData;
        private static Delegate cb_getMinorData;
        private static Delegate cb_getUidData;
        private static Delegate cb_setMajorData_arrayB;
        private static Delegate cb_setMinorData_arrayB;
        private static Delegate cb_setUidData_arrayB;

        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        protected BeaconData(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Public constructor that creates a new Java object for this wrapper.
        /// </summary>
        [Register(".ctor", "()V", "")]
        public unsafe BeaconData() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A handle is already set when Java created the object and the runtime is building its
            // managed peer, so no second Java instance is made in that case.
            if (Handle != IntPtr.Zero)
                return;
            // Passing GetType() lets a managed subclass have its own Java class allocated. The
            // Java constructor has not run yet at this point.
            JniObjectReference reference = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
            // The handle must be attached before FinishCreateInstance, which runs the Java ()V
            // constructor on this object.
            SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("()V", this, null);
        }

        private static Delegate GetGetHexString_arrayBHandler()
        {
            if (cb_getHexString_arrayB == null)
                cb_getHexString_arrayB = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_L(n_GetHexString_arrayB));
            return cb_getHexString_arrayB;
        }

        /// <summary>
        /// Java-to-managed path for getHexString. It copies the Java byte array into a new managed
        /// array, calls the virtual method, and returns the resulting string as a new Java string
        /// local reference.
        /// </summary>
        private static IntPtr n_GetHexString_arrayB(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            BeaconData data = Java.Lang.Object.GetObject<BeaconData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            byte[] bytes = (byte[])JNIEnv.GetArray(native_p0, JniHandleOwnership.DoNotTransfer, typeof(byte));
            IntPtr result = JNIEnv.NewString(data.GetHexString(bytes));
            // Writes back any change the managed method made to the array so the Java caller sees
            // it; a null array has nothing to copy.
            if (bytes != null)
                JNIEnv.CopyArray(bytes, native_p0);
            return result;
        }

        /// <summary>
        /// Copies p0 into a new Java array, calls getHexString, and converts the returned Java
        /// string; the text itself comes from the Java method.
        /// </summary>
        [Register("getHexString", "([B)Ljava/lang/String;", "GetGetHexString_arrayBHandler")]
        public virtual unsafe string GetHexString(byte[] p0)
        {
            IntPtr nativeArray = JNIEnv.NewArray(p0);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(nativeArray);
                JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod("getHexString.([B)Ljava/lang/String;", this, args);
                // Converting with TransferLocalRef also frees the local reference to the result
                // string.
                return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Copies the Java array back into p0 so that changes made by the Java method reach
                // the caller, then frees the local reference. For a null p0 there is no array to
                // copy or free.
                if (p0 != null)
                {
                    JNIEnv.CopyArray(nativeArray, p0);
                    JNIEnv.DeleteLocalRef(nativeArray);
                }
                GC.KeepAlive(p0);
            }
        }

        private static Delegate GetGetMajorDataHandler()
        {
            if (cb_getMajorData == null)
                cb_getMajorData = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetMajorData));
            return cb_getMajorData;
        }

        /// <summary>
        /// Returns the override's result to the Java caller as a new Java byte array local
        /// reference.
        /// </summary>
        private static IntPtr n_GetMajorData(IntPtr jnienv, IntPtr native__this)
        {
            BeaconData data = Java.Lang.Object.GetObject<BeaconData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewArray(data.GetMajorData());
        }

        /// <summary>
        /// Reads the major value from Java as a byte array.
        /// </summary>
        [Register("getMajorData", "()[B", "GetGetMajorDataHandler")]
        public virtual unsafe byte[] GetMajorData()
        {
            JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod("getMajorData.()[B", this, null);
            // Builds a new managed copy of the Java array, so later changes to it do not reach the
            // Java object unless they are passed back through SetMajorData.
            return (byte[])JNIEnv.GetArray(result.Handle, JniHandleOwnership.TransferLocalRef, typeof(byte));
        }

        private static Delegate GetGetMinorDataHandler()
        {
            if (cb_getMinorData == null)
                cb_getMinorData = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetMinorData));
            return cb_getMinorData;
        }

        private static IntPtr n_GetMinorData(IntPtr jnienv, IntPtr native__this)
        {
            BeaconData data = Java.Lang.Object.GetObject<BeaconData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewArray(data.GetMinorData());
        }

        /// <summary>
        /// Same pattern as GetMajorData, for the minor value.
        /// </summary>
        [Register("getMinorData", "()[B", "GetGetMinorDataHandler")]
        public virtual unsafe byte[] GetMinorData()
        {
            JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod("getMinorData.()[B", this, null);
            return (byte[])JNIEnv.GetArray(result.Handle, JniHandleOwnership.TransferLocalRef, typeof(byte));
        }

        private static Delegate GetGetUidDataHandler()
        {
            if (cb_getUidData == null)
                cb_getUidData = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetUidData));
            return cb_getUidData;
        }

        private static IntPtr n_GetUidData(IntPtr jnienv, IntPtr native__this)
        {
            BeaconData data = Java.Lang.Object.GetObject<BeaconData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewArray(data.GetUidData());
        }

        /// <summary>
        /// Same pattern as GetMajorData, for the uid value.
        /// </summary>
        [Register("getUidData", "()[B", "GetGetUidDataHandler")]
        public virtual unsafe byte[] GetUidData()
        {
            JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod("getUidData.()[B", this, null);
            return (byte[])JNIEnv.GetArray(result.Handle, JniHandleOwnership.TransferLocalRef, typeof(byte));
        }

        private static Delegate GetSetMajorData_arrayBHandler()
        {
            if (cb_setMajorData_arrayB == null)
                cb_setMajorData_arrayB = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetMajorData_arrayB));
            return cb_setMajorData_arrayB;
        }

        /// <summary>
        /// Java-to-managed path for setMajorData. It copies the incoming array, passes it to the
        /// override, and copies it back afterwards so that any change the override made is visible
        /// to Java.
        /// </summary>
        private static void n_SetMajorData_arrayB(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            BeaconData data = Java.Lang.Object.GetObject<BeaconData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            byte[] bytes = (byte[])JNIEnv.GetArray(native_p0, JniHandleOwnership.DoNotTransfer, typeof(byte));
            data.SetMajorData(bytes);
            if (bytes != null)
                JNIEnv.CopyArray(bytes, native_p0);
        }

        /// <summary>
        /// Sends a Java copy of p0 to setMajorData. After the call, p0 and the Java array are
        /// separate, so later edits to p0 do not reach the Java object.
        /// </summary>
        [Register("setMajorData", "([B)V", "GetSetMajorData_arrayBHandler")]
        public virtual unsafe void SetMajorData(byte[] p0)
        {
            IntPtr nativeArray = JNIEnv.NewArray(p0);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(nativeArray);
                _members.InstanceMethods.InvokeVirtualVoidMethod("setMajorData.([B)V", this, args);
            }
            finally
            {
                if (p0 != null)
                {
                    // Reflects any change the Java setter made to the array back into p0, then
                    // frees the local reference.
                    JNIEnv.CopyArray(nativeArray, p0);
                    JNIEnv.DeleteLocalRef(nativeArray);
                }
                GC.KeepAlive(p0);
            }
        }

        private static Delegate GetSetMinorData_arrayBHandler()
        {
            if (cb_setMinorData_arrayB == null)
                cb_setMinorData_arrayB = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetMinorData_arrayB));
            return cb_setMinorData_arrayB;
        }

        /// <summary>
        /// Same forwarding and copy-back as n_SetMajorData, for the minor value.
        /// </summary>
        private static void n_SetMinorData_arrayB(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            BeaconData data = Java.Lang.Object.GetObject<BeaconData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            byte[] bytes = (byte[])JNIEnv.GetArray(native_p0, JniHandleOwnership.DoNotTransfer, typeof(byte));
            data.SetMinorData(bytes);
            if (bytes != null)
                JNIEnv.CopyArray(bytes, native_p0);
        }

        /// <summary>
        /// Same copy-in and copy-back as SetMajorData, for setMinorData.
        /// </summary>
        [Register("setMinorData", "([B)V", "GetSetMinorData_arrayBHandler")]
        public virtual unsafe void SetMinorData(byte[] p0)
        {
            IntPtr nativeArray = JNIEnv.NewArray(p0);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(nativeArray);
                _members.InstanceMethods.InvokeVirtualVoidMethod("setMinorData.([B)V", this, args);
            }
            finally
            {
                if (p0 != null)
                {
                    JNIEnv.CopyArray(nativeArray, p0);
                    JNIEnv.DeleteLocalRef(nativeArray);
                }
                GC.KeepAlive(p0);
            }
        }

        private static Delegate GetSetUidData_arrayBHandler()
        {
            if (cb_setUidData_arrayB == null)
                cb_setUidData_arrayB = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetUidData_arrayB));
            return cb_setUidData_arrayB;
        }

        /// <summary>
        /// Same forwarding and copy-back as n_SetMajorData, for the uid value.
        /// </summary>
        private static void n_SetUidData_arrayB(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            BeaconData data = Java.Lang.Object.GetObject<BeaconData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            byte[] bytes = (byte[])JNIEnv.GetArray(native_p0, JniHandleOwnership.DoNotTransfer, typeof(byte));
            data.SetUidData(bytes);
            if (bytes != null)
                JNIEnv.CopyArray(bytes, native_p0);
        }

        /// <summary>
        /// Same copy-in and copy-back as SetMajorData, for setUidData.
        /// </summary>
        [Register("setUidData", "([B)V", "GetSetUidData_arrayBHandler")]
        public virtual unsafe void SetUidData(byte[] p0)
        {
            IntPtr nativeArray = JNIEnv.NewArray(p0);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(nativeArray);
                _members.InstanceMethods.InvokeVirtualVoidMethod("setUidData.([B)V", this, args);
            }
            finally
            {
                if (p0 != null)
                {
                    JNIEnv.CopyArray(nativeArray, p0);
                    JNIEnv.DeleteLocalRef(nativeArray);
                }
                GC.KeepAlive(p0);
            }
        }
    }
}

namespace Com.Lanvodor.Api.Brirevo.Bluetooth.BLE.Beacon {
    /// <summary>
    /// Java advertising proxy, reached through the static GetINSTANCE factory. Advertising is
    /// started with a config and a callback and stopped with a callback.
    /// </summary>
    [Register("com/lanvodor/api/brirevo/bluetooth/BLE/beacon/BeaconProxy", DoNotGenerateAcw = true)]
    public class BeaconProxy : Java.Lang.Object
    {
        private static readonly JniPeerMembers _members = new XAPeerMembers("com/lanvodor/api/brirevo/bluetooth/BLE/beacon/BeaconProxy", typeof(BeaconProxy));

        private static Delegate cb_startAdvertising;
        private static Delegate cb_stopAdvertising;

        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        protected BeaconProxy(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Same marshalling as GetSingle: a null context becomes a null reference, the wrapper owns
        /// the returned local reference, and a zero handle gives null.
        /// </summary>
        [Register("getINSTANCE", "(Landroid/content/Context;)Lcom/lanvodor/api/brirevo/bluetooth/BLE/beacon/BeaconProxy;", "")]
        public static unsafe BeaconProxy GetINSTANCE(Context p0)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : p0.Handle);
                JniObjectReference result = _members.StaticMethods.InvokeObjectMethod("getINSTANCE.(Landroid/content/Context;)Lcom/lanvodor/api/brirevo/bluetooth/BLE/beacon/BeaconProxy;", args);
                return Java.Lang.Object.GetObject<BeaconProxy>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                GC.KeepAlive(p0);
            }
        }

        /// <summary>
        /// Builds the delegate once, on first request, so Java calls to startAdvertising on a
        /// managed subclass reach n_StartAdvertising.
        /// </summary>
        private static Delegate GetStartAdvertising_Lcom_lanvodor_api_brirevo_BrireVoOpenDoorConfig_Lcom_lanvodor_api_brirevo_BrireVoAdvCallback_Handler()
        {
            if (cb_startAdvertising == null)
                cb_startAdvertising = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLL_V(n_StartAdvertising));
            return cb_startAdvertising;
        }

        /// <summary>
        /// Wraps the Java object, config and callback without taking ownership of their references,
        /// then forwards to the virtual StartAdvertising so that an override receives managed
        /// peers.
        /// </summary>
        private static void n_StartAdvertising(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            BeaconProxy proxy = Java.Lang.Object.GetObject<BeaconProxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            BrireVoOpenDoorConfig config = Java.Lang.Object.GetObject<BrireVoOpenDoorConfig>(native_p0, JniHandleOwnership.DoNotTransfer);
            ILLingAdvCallback callback = Java.Lang.Object.GetObject<ILLingAdvCallback>(native_p1, JniHandleOwnership.DoNotTransfer);
            proxy.StartAdvertising(config, callback);
        }

        [Register("startAdvertising", "(Lcom/lanvodor/api/brirevo/BrireVoOpenDoorConfig;Lcom/lanvodor/api/brirevo/BrireVoAdvCallback;)V", "GetStartAdvertising_Lcom_lanvodor_api_brirevo_BrireVoOpenDoorConfig_Lcom_lanvodor_api_brirevo_BrireVoAdvCallback_Handler")]
        public virtual unsafe void StartAdvertising(BrireVoOpenDoorConfig p0, ILLingAdvCallback p1)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : p0.Handle);
                // The interface value is cast to Java.Lang.Object to get its handle. A p1 that is
                // not a Java.Lang.Object therefore throws InvalidCastException here before Java is
                // called.
                args[1] = new JniArgumentValue(p1 == null ? IntPtr.Zero : ((Java.Lang.Object)p1).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod("startAdvertising.(Lcom/lanvodor/api/brirevo/BrireVoOpenDoorConfig;Lcom/lanvodor/api/brirevo/BrireVoAdvCallback;)V", this, args);
            }
            finally
            {
                // Both arguments stay alive until Java returns, since only their raw handles were
                // passed.
                GC.KeepAlive(p0);
                GC.KeepAlive(p1);
            }
        }

        private static Delegate GetStopAdvertising_Lcom_lanvodor_api_brirevo_BrireVoAdvCallback_Handler()
        {
            if (cb_stopAdvertising == null)
                cb_stopAdvertising = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_StopAdvertising));
            return cb_stopAdvertising;
        }

        /// <summary>
        /// Wraps the Java object and callback and forwards to the virtual StopAdvertising so that a
        /// managed override runs.
        /// </summary>
        private static void n_StopAdvertising(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            BeaconProxy proxy = Java.Lang.Object.GetObject<BeaconProxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            ILLingAdvCallback callback = Java.Lang.Object.GetObject<ILLingAdvCallback>(native_p0, JniHandleOwnership.DoNotTransfer);
            proxy.StopAdvertising(callback);
        }

        /// <summary>
        /// Passes the callback to stopAdvertising. A null callback is sent as a null reference, and
        /// which advertising stops is decided on the Java side.
        /// </summary>
        [Register("stopAdvertising", "(Lcom/lanvodor/api/brirevo/BrireVoAdvCallback;)V", "GetStopAdvertising_Lcom_lanvodor_api_brirevo_BrireVoAdvCallback_Handler")]
        public virtual unsafe void StopAdvertising(ILLingAdvCallback p0)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                // The same cast rule as in StartAdvertising applies: the callback must be a
                // Java.Lang.Object to supply a handle.
                args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : ((Java.Lang.Object)p0).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod("stopAdvertising.(Lcom/lanvodor/api/brirevo/BrireVoAdvCallback;)V", this, args);
            }
            finally
            {
                GC.KeepAlive(p0);
            }
        }
    }
}
