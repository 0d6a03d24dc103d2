/*
 * Exposes a Java Bluetooth LE class to managed code through JNI. Each method and property looks up
 * a Java field or method by its signature string in the shared _members table and invokes it,
 * turning arguments into JNI handles and wrapping returned handles as managed peers. Calls also
 * run the other way: each virtual member has a Get...Handler that builds and caches a delegate to
 * a static n_ method, which Java calls when a managed subclass overrides that member. An instance
 * comes from the Context constructor or from GetINSTANCE; IsPaused and IsScanning read and replace
 * Java static fields that do not belong to any one instance.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Com.Lanvodor.Api.Brirevo.Bluetooth;
using Android.Content;
using Android.Bluetooth;
using Java.Util.Concurrent.Atomic;
using static Android.Bluetooth.LE.BluetoothLeAdvertiser;
using Android.OS;
using Android.Bluetooth.LE;

using Object = Java.Lang.Object;
namespace Com.Lanvodor.Api.Brirevo.Bluetooth.BLE
{
	/// <summary>
	/// DoNotGenerateAcw means the Java class already exists under this name, so the managed type
	/// binds to it instead of producing a Java wrapper of its own.
	/// </summary>
	[Register ("com/lanvodor/api/brirevo/bluetooth/BLE/BLEAdmin", DoNotGenerateAcw = true)]
	public class BLEAdmin : global::Java.Lang.Object
    {
		/// <summary>
		/// The Register attributes on these constants give the Java static field each value
		/// corresponds to; only the values shown here are defined, and no code in this class reads
		/// them.
		/// </summary>
		[Register ("STATE_CONNECTING")]
		public const int StateConnecting = 2;

		[Register ("STATE_CONNECT_SUCCESS")]
		public const int StateConnectSuccess = 1;

		[Register ("STATE_CONN_FAILD")]
		public const int StateConnFaild = 3;

		[Register ("STATE_DISCONNECT")]
		public const int StateDisconnect = 8;

		[Register ("STATE_READ_FAILD")]
		public const int StateReadFaild = 7;

		[Register ("STATE_READ_SUCCESS")]
		public const int StateReadSuccess = 5;

		/// <summary>
		/// Single lookup table for the Java class. It caches field and method IDs by their
		/// signature strings, so every member below passes a constant id string that must match the
		/// Java declaration exactly or the lookup fails at call time.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/lanvodor/api/brirevo/bluetooth/BLE/BLEAdmin", typeof (BLEAdmin));

		/// <summary>
		/// Lazily filled by the matching Get...Handler; each holds the delegate Java calls into for
		/// an overriding subclass, and caching it keeps the delegate from being collected while
		/// Java can still call it.
		/// </summary>
		static Delegate cb_isEnable;
		static Delegate cb_closeBT;
		static Delegate cb_getLeScanCallback_Lcom_lanvodor_api_brirevo_bluetooth_BLE_OnScanListener_;
		static Delegate cb_getRemoteDevice_Ljava_lang_String_;
		static Delegate cb_openBT;
		static Delegate cb_release;
		static Delegate cb_startAdvertising_Landroid_bluetooth_le_AdvertiseSettings_Landroid_bluetooth_le_AdvertiseData_Landroid_bluetooth_le_AdvertiseData_Landroid_bluetooth_le_AdvertiseCallback_;
		static Delegate cb_startLeScan_Lcom_lanvodor_api_brirevo_bluetooth_BLE_BLEScanCallBackAbstruct_;
		static Delegate cb_stopAdvertising_Landroid_bluetooth_le_AdvertiseCallback_;
		static Delegate cb_stopConnTimeOutTimer;
		static Delegate cb_stopLEScan;

		/// <summary>
		/// Static Java field: every read and write goes to the class itself, not to any instance.
		/// </summary>
		[Register ("isPaused")]
		public static AtomicBoolean IsPaused {
			get {
				const string __id = "isPaused.Ljava/util/concurrent/atomic/AtomicBoolean;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				// The local reference from GetObjectValue is handed to the wrapper
				// (TransferLocalRef), so it is not deleted here; calling Set on the returned
				// AtomicBoolean changes the object the Java field points to.
				return global::Java.Lang.Object.GetObject<AtomicBoolean> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "isPaused.Ljava/util/concurrent/atomic/AtomicBoolean;";
				// A temporary local reference is needed because SetValue takes a
				// JniObjectReference rather than a managed object; a null value yields a zero
				// handle and clears the field.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.StaticFields.SetValue (__id, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[Register ("isScanning")]
		public static AtomicBoolean IsScanning {
			get {
				const string __id = "isScanning.Ljava/util/concurrent/atomic/AtomicBoolean;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<AtomicBoolean> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "isScanning.Ljava/util/concurrent/atomic/AtomicBoolean;";
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.StaticFields.SetValue (__id, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Raw JNI handle of the Java class, owned by _members; callers must not delete it.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Both Threshold members report this binding's own Java class and managed type to the base
		/// Object, which compares them with the runtime type of the instance.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java object, for example when
		/// GetObject&lt;BLEAdmin&gt; turns a returned handle into a managed peer.
		/// </summary>
		protected BLEAdmin (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe BLEAdmin (Context p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Landroid/content/Context;)V";

			// When Java created the object first and is now activating its managed peer, the
			// handle is already set, and creating a second Java instance here would orphan it.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Construction is split in two so the handle can be attached to this managed
				// object before FinishCreateInstance runs the Java constructor; any callback from
				// that constructor into an override then finds this peer.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Keeps the Context wrapper, and with it the handle passed in __args, alive until
				// the JNI call has returned.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Creates the delegate on first use only; later calls return the cached one from
		/// cb_isEnable.
		/// </summary>
		static Delegate GetIsEnableHandler ()
		{
			if (cb_isEnable == null)
				cb_isEnable = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsEnable);
			return cb_isEnable;
		}

		static bool n_IsEnable (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the handle belongs to the Java caller; the peer lookup must
			// not delete it.
			var __this = global::Java.Lang.Object.GetObject<BLEAdmin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsEnable;
		}

		public virtual unsafe bool IsEnable {
			[Register ("isEnable", "()Z", "GetIsEnableHandler")]
			get {
				const string __id = "isEnable.()Z";
				// A null argument list is passed because the Java getter takes no parameters.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		static Delegate GetCloseBTHandler ()
		{
			if (cb_closeBT == null)
				cb_closeBT = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_CloseBT);
			return cb_closeBT;
		}

		static void n_CloseBT (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<BLEAdmin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CloseBT ();
		}

		/// <summary>
		/// Returns nothing, so failure can only surface as a Java exception rethrown in managed
		/// code.
		/// </summary>
		[Register ("closeBT", "()V", "GetCloseBTHandler")]
		public virtual unsafe void CloseBT ()
		{
			const string __id = "closeBT.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Static call on the Java class; a null Context is passed to Java as a zero handle, and
		/// this code makes no check of its own. What Java does with it is not shown.
		/// </summary>
		[Register ("getINSTANCE", "(Landroid/content/Context;)Lcom/lanvodor/api/brirevo/bluetooth/BLE/BLEAdmin;", "")]
		public static unsafe BLEAdmin GetINSTANCE (Context p0)
		{
			const string __id = "getINSTANCE.(Landroid/content/Context;)Lcom/lanvodor/api/brirevo/bluetooth/BLE/BLEAdmin;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// Wraps the returned handle, taking ownership of its local reference; a zero
				// handle gives null.
				return global::Java.Lang.Object.GetObject<BLEAdmin> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		static Delegate GetGetLeScanCallback_Lcom_lanvodor_api_brirevo_bluetooth_BLE_OnScanListener_Handler ()
		{
			if (cb_getLeScanCallback_Lcom_lanvodor_api_brirevo_bluetooth_BLE_OnScanListener_ == null)
				cb_getLeScanCallback_Lcom_lanvodor_api_brirevo_bluetooth_BLE_OnScanListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetLeScanCallback_Lcom_lanvodor_api_brirevo_bluetooth_BLE_OnScanListener_);
			return cb_getLeScanCallback_Lcom_lanvodor_api_brirevo_bluetooth_BLE_OnScanListener_;
		}

		/// <summary>
		/// Entry point Java calls when a managed subclass overrides GetLeScanCallback; it turns the
		/// raw handles into managed objects, calls the override, and returns its result as a new
		/// local reference for Java to own.
		/// </summary>
		static IntPtr n_GetLeScanCallback_Lcom_lanvodor_api_brirevo_bluetooth_BLE_OnScanListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<BLEAdmin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The listener is an interface type, so GetObject may produce an interface wrapper
			// around a Java object that has no managed peer.
			var p0 = global::Java.Lang.Object.GetObject<IOnScanListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetLeScanCallback (p0));
		}

		[Register ("getLeScanCallback", "(Lcom/lanvodor/api/brirevo/bluetooth/BLE/OnScanListener;)Lcom/lanvodor/api/brirevo/bluetooth/BLE/BLEScanCallBack;", "GetGetLeScanCallback_Lcom_lanvodor_api_brirevo_bluetooth_BLE_OnScanListener_Handler")]
		public virtual unsafe BLEScanCallBack GetLeScanCallback (IOnScanListener p0)
		{
			const string __id = "getLeScanCallback.(Lcom/lanvodor/api/brirevo/bluetooth/BLE/OnScanListener;)Lcom/lanvodor/api/brirevo/bluetooth/BLE/BLEScanCallBack;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The cast to Java.Lang.Object is needed to reach Handle through the
				// IOnScanListener interface.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<BLEScanCallBack> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		static Delegate GetGetRemoteDevice_Ljava_lang_String_Handler ()
		{
			if (cb_getRemoteDevice_Ljava_lang_String_ == null)
				cb_getRemoteDevice_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetRemoteDevice_Ljava_lang_String_);
			return cb_getRemoteDevice_Ljava_lang_String_;
		}

		static IntPtr n_GetRemoteDevice_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<BLEAdmin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java string into a managed string without taking over the caller's
			// reference.
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetRemoteDevice (p0));
		}

		[Register ("getRemoteDevice", "(Ljava/lang/String;)Landroid/bluetooth/BluetoothDevice;", "GetGetRemoteDevice_Ljava_lang_String_Handler")]
		public virtual unsafe BluetoothDevice GetRemoteDevice (string p0)
		{
			const string __id = "getRemoteDevice.(Ljava/lang/String;)Landroid/bluetooth/BluetoothDevice;";
			// A new local Java string is made for the call and deleted in the finally block,
			// whether the invocation returns or throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<BluetoothDevice> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate GetOpenBTHandler ()
		{
			if (cb_openBT == null)
				cb_openBT = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_OpenBT);
			return cb_openBT;
		}

		/// <summary>
		/// Forwards Java's call to OpenBT on the managed peer, so an override in a managed subclass
		/// decides the result.
		/// </summary>
		static bool n_OpenBT (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<BLEAdmin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.OpenBT ();
		}

		[Register ("openBT", "()Z", "GetOpenBTHandler")]
		public virtual unsafe bool OpenBT ()
		{
			const string __id = "openBT.()Z";
			// The bool result comes straight from the Java method; what true or false means is set
			// there.
			return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
		}

		static Delegate GetReleaseHandler ()
		{
			if (cb_release == null)
				cb_release = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Release);
			return cb_release;
		}

		static void n_Release (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<BLEAdmin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Release ();
		}

		/// <summary>
		/// Release only calls the Java method; it does not dispose this managed wrapper or drop its
		/// handle.
		/// </summary>
		[Register ("release", "()V", "GetReleaseHandler")]
		public virtual unsafe void Release ()
		{
			const string __id = "release.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate GetStartAdvertising_Landroid_bluetooth_le_AdvertiseSettings_Landroid_bluetooth_le_AdvertiseData_Landroid_bluetooth_le_AdvertiseData_Landroid_bluetooth_le_AdvertiseCallback_Handler ()
		{
			if (cb_startAdvertising_Landroid_bluetooth_le_AdvertiseSettings_Landroid_bluetooth_le_AdvertiseData_Landroid_bluetooth_le_AdvertiseData_Landroid_bluetooth_le_AdvertiseCallback_ == null)
				cb_startAdvertising_Landroid_bluetooth_le_AdvertiseSettings_Landroid_bluetooth_le_AdvertiseData_Landroid_bluetooth_le_AdvertiseData_Landroid_bluetooth_le_AdvertiseCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLL_I) n_StartAdvertising_Landroid_bluetooth_le_AdvertiseSettings_Landroid_bluetooth_le_AdvertiseData_Landroid_bluetooth_le_AdvertiseData_Landroid_bluetooth_le_AdvertiseCallback_);
			return cb_startAdvertising_Landroid_bluetooth_le_AdvertiseSettings_Landroid_bluetooth_le_AdvertiseData_Landroid_bluetooth_le_AdvertiseData_Landroid_bluetooth_le_AdvertiseCallback_;
		}

		/// <summary>
		/// Four handles arrive in Java parameter order and map to p0 to p3; swapping p1 and p2
		/// would silently exchange the two AdvertiseData arguments because they share a type.
		/// </summary>
		static int n_StartAdvertising_Landroid_bluetooth_le_AdvertiseSettings_Landroid_bluetooth_le_AdvertiseData_Landroid_bluetooth_le_AdvertiseData_Landroid_bluetooth_le_AdvertiseCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
		{
			var __this = global::Java.Lang.Object.GetObject<BLEAdmin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<AdvertiseSettings> (native_p0, JniHandleOwnership.DoNotTransfer);
			var p1 = global::Java.Lang.Object.GetObject<AdvertiseData> (native_p1, JniHandleOwnership.DoNotTransfer);
			var p2 = global::Java.Lang.Object.GetObject<AdvertiseData> (native_p2, JniHandleOwnership.DoNotTransfer);
			var p3 = global::Java.Lang.Object.GetObject<AdvertiseCallback> (native_p3, JniHandleOwnership.DoNotTransfer);
			return __this.StartAdvertising (p0, p1, p2, p3);
		}

		[Register ("startAdvertising", "(Landroid/bluetooth/le/AdvertiseSettings;Landroid/bluetooth/le/AdvertiseData;Landroid/bluetooth/le/AdvertiseData;Landroid/bluetooth/le/AdvertiseCallback;)I", "GetStartAdvertising_Landroid_bluetooth_le_AdvertiseSettings_Landroid_bluetooth_le_AdvertiseData_Landroid_bluetooth_le_AdvertiseData_Landroid_bluetooth_le_AdvertiseCallback_Handler")]
		public virtual unsafe int StartAdvertising (AdvertiseSettings p0, AdvertiseData p1, AdvertiseData p2, AdvertiseCallback p3)
		{
			// The signature has two AdvertiseData parameters before the callback and an int
			// result; the order in __args below must follow it.
			const string __id = "startAdvertising.(Landroid/bluetooth/le/AdvertiseSettings;Landroid/bluetooth/le/AdvertiseData;Landroid/bluetooth/le/AdvertiseData;Landroid/bluetooth/le/AdvertiseCallback;)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				__args [3] = new JniArgumentValue ((p3 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
				// The int returned is whatever the Java method returns; this wrapper does not
				// interpret it.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			} finally {
				// All four wrappers are kept alive until the call ends, since only their raw
				// handles sit in __args.
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
				GC.KeepAlive (p2);
				GC.KeepAlive (p3);
			}
		}

		static Delegate GetStartLeScan_Lcom_lanvodor_api_brirevo_bluetooth_BLE_BLEScanCallBackAbstruct_Handler ()
		{
			if (cb_startLeScan_Lcom_lanvodor_api_brirevo_bluetooth_BLE_BLEScanCallBackAbstruct_ == null)
				cb_startLeScan_Lcom_lanvodor_api_brirevo_bluetooth_BLE_BLEScanCallBackAbstruct_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_StartLeScan_Lcom_lanvodor_api_brirevo_bluetooth_BLE_BLEScanCallBackAbstruct_);
			return cb_startLeScan_Lcom_lanvodor_api_brirevo_bluetooth_BLE_BLEScanCallBackAbstruct_;
		}

		/// <summary>
		/// Java entry point for an overriding StartLeScan; the callback object is looked up as a
		/// BLEScanCallBackAbstruct peer.
		/// </summary>
		static bool n_StartLeScan_Lcom_lanvodor_api_brirevo_bluetooth_BLE_BLEScanCallBackAbstruct_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<BLEAdmin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<BLEScanCallBackAbstruct> (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.StartLeScan (p0);
		}

		[Register ("startLeScan", "(Lcom/lanvodor/api/brirevo/bluetooth/BLE/BLEScanCallBackAbstruct;)Z", "GetStartLeScan_Lcom_lanvodor_api_brirevo_bluetooth_BLE_BLEScanCallBackAbstruct_Handler")]
		public virtual unsafe bool StartLeScan (BLEScanCallBackAbstruct p0)
		{
			const string __id = "startLeScan.(Lcom/lanvodor/api/brirevo/bluetooth/BLE/BLEScanCallBackAbstruct;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Unlike the other wrappers, Handle is read on p0 directly, so its type must
				// itself expose Handle.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		static Delegate GetStopAdvertising_Landroid_bluetooth_le_AdvertiseCallback_Handler ()
		{
			if (cb_stopAdvertising_Landroid_bluetooth_le_AdvertiseCallback_ == null)
				cb_stopAdvertising_Landroid_bluetooth_le_AdvertiseCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_StopAdvertising_Landroid_bluetooth_le_AdvertiseCallback_);
			return cb_stopAdvertising_Landroid_bluetooth_le_AdvertiseCallback_;
		}

		/// <summary>
		/// Forwards Java's stopAdvertising call with the same AdvertiseCallback wrapper that Java
		/// passed in.
		/// </summary>
		static bool n_StopAdvertising_Landroid_bluetooth_le_AdvertiseCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<BLEAdmin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<AdvertiseCallback> (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.StopAdvertising (p0);
		}

		[Register ("stopAdvertising", "(Landroid/bluetooth/le/AdvertiseCallback;)Z", "GetStopAdvertising_Landroid_bluetooth_le_AdvertiseCallback_Handler")]
		public virtual unsafe bool StopAdvertising (AdvertiseCallback p0)
		{
			const string __id = "stopAdvertising.(Landroid/bluetooth/le/AdvertiseCallback;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The callback passed here should be the one given to StartAdvertising, so Java
				// can match the advertising session to stop; the match is made on the Java side.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		static Delegate GetStopConnTimeOutTimerHandler ()
		{
			if (cb_stopConnTimeOutTimer == null)
				cb_stopConnTimeOutTimer = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_StopConnTimeOutTimer);
			return cb_stopConnTimeOutTimer;
		}

		/// <summary>
		/// Java entry point that lets a managed override of StopConnTimeOutTimer run when Java
		/// calls it.
		/// </summary>
		static void n_StopConnTimeOutTimer (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<BLEAdmin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.StopConnTimeOutTimer ();
		}

		[Register ("stopConnTimeOutTimer", "()V", "GetStopConnTimeOutTimerHandler")]
		public virtual unsafe void StopConnTimeOutTimer ()
		{
			const string __id = "stopConnTimeOutTimer.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate GetStopLEScanHandler ()
		{
			if (cb_stopLEScan == null)
				cb_stopLEScan = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_StopLEScan);
			return cb_stopLEScan;
		}

		/// <summary>
		/// Java entry point for an overriding StopLEScan; like the other n_ methods, it does not
		/// transfer ownership of the incoming handle.
		/// </summary>
		static void n_StopLEScan (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<BLEAdmin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.StopLEScan ();
		}

		[Register ("stopLEScan", "()V", "GetStopLEScanHandler")]
		public virtual unsafe void StopLEScan ()
		{
			// No arguments and no result, so any failure only shows up as a Java exception
			// rethrown in managed code.
			const string __id = "stopLEScan.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}
	}
}
