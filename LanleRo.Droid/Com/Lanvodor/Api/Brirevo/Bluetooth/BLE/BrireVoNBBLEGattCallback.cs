/*
 * Wraps a second Java BluetoothGattCallback subclass through JNI, with the same connection-state
 * members as the other GATT wrapper but a byte-to-string conversion in place of the array-to-array
 * call. Managed calls find each Java method in _members by "name.signature" and invoke it on the
 * wrapped object. When a .NET subclass overrides a member, Java reaches it through the matching n_
 * method, whose delegate the corresponding Get...Handler builds once and caches. Byte2HexStr sends
 * a copy of its array to Java, copies the array back afterwards, and turns the returned Java
 * string into a managed string.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Lanvodor.Api.Brirevo.Bluetooth.BLE {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.lanvodor.api.brirevo.bluetooth.BLE']/class[@name='BrireVoNBBLEGattCallback']"
	[global::Android.Runtime.Register ("com/lanvodor/api/brirevo/bluetooth/BLE/BrireVoNBBLEGattCallback", DoNotGenerateAcw=true)]
	public partial class BrireVoNBBLEGattCallback : global::Android.Bluetooth.BluetoothGattCallback {
		/// <summary>
		/// JNI handle of this Java class from the peer members, hiding the inherited class_ref.
		/// </summary>
		internal new static nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the runtime this class's method lookup table for dispatching calls on an instance.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused member", Justification = "Field is used by the runtime")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// With ThresholdType, identifies the Java class and managed type this wrapper represents,
		/// so the base class can tell a managed subclass from a plain wrapper.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused member", Justification = "Field is used by the runtime")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override nint ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused member", Justification = "Field is used by the runtime")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object for the runtime; transfer decides whether the JNI
		/// reference now belongs to this wrapper.
		/// </summary>
		protected BrireVoNBBLEGattCallback (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}
		/// <summary>
		/// Shared by all instances: ties the JNI class name to this type and caches each method ID
		/// after its first lookup by key.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members =  new global::Android.Runtime.XAPeerMembers ("com/lanvodor/api/brirevo/bluetooth/BLE/BrireVoNBBLEGattCallback", typeof (BrireVoNBBLEGattCallback));
		/// <summary>
		/// Holds the isConnTimeOut delegate once the runtime has requested it.
		/// </summary>
		static global::System.Delegate cb_isConnTimeOut;
#pragma warning disable 0169
		/// <summary>
		/// Requested by the runtime when it registers natives for a managed subclass; the static
		/// field keeps the single delegate alive while Java can still call it.
		/// </summary>
		static global::System.Delegate GetIsConnTimeOutHandler ()
		{
			if (cb_isConnTimeOut == null)
				cb_isConnTimeOut = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsConnTimeOut);
			return cb_isConnTimeOut;
		}

		/// <summary>
		/// Called from Java: looks up the managed peer without owning the JNI reference and returns
		/// the virtual ConnTimeOut, so an override's value goes back to Java.
		/// </summary>
		static bool n_IsConnTimeOut (global::System.IntPtr jnienv, global::System.IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Lanvodor.Api.Brirevo.Bluetooth.BLE.BrireVoNBBLEGattCallback> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.ConnTimeOut;
		}
#pragma warning restore 0169

		static global::System.Delegate cb_setConnTimeOut_Z;
#pragma warning disable 0169
		/// <summary>
		/// Builds the setter's delegate on first request and reuses it afterwards.
		/// </summary>
		static global::System.Delegate GetSetConnTimeOut_ZHandler ()
		{
			if (cb_setConnTimeOut_Z == null)
				cb_setConnTimeOut_Z = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetConnTimeOut_Z);
			return cb_setConnTimeOut_Z;
		}

		/// <summary>
		/// Assigns the boolean Java passed through the virtual setter, so an override receives it.
		/// </summary>
		static void n_SetConnTimeOut_Z (global::System.IntPtr jnienv, global::System.IntPtr native__this, bool p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Lanvodor.Api.Brirevo.Bluetooth.BLE.BrireVoNBBLEGattCallback> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.ConnTimeOut = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lanvodor.api.brirevo.bluetooth.BLE']/class[@name='BrireVoNBBLEGattCallback']/method[@name='isConnTimeOut' and count(parameter)=0]"
		public virtual unsafe bool ConnTimeOut {
			// The getter binds to Java isConnTimeOut, ()Z; the handler name lets Java reach an
			// override of this property.
			[Register ("isConnTimeOut", "()Z", "GetIsConnTimeOutHandler")]
			get {
				const string __id = "isConnTimeOut.()Z";
				try {
					// For a managed subclass the call is made non-virtually on this Java class, so
					// an override calling base reaches Java rather than recursing through
					// n_IsConnTimeOut.
					bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
			// The setter binds to Java setConnTimeOut, (Z)V.
			[Register ("setConnTimeOut", "(Z)V", "GetSetConnTimeOut_ZHandler")]
			set {
				const string __id = "setConnTimeOut.(Z)V";
				try {
					// Stack buffer for the single boolean argument, valid only during this call.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		static global::System.Delegate cb_isConnected;
#pragma warning disable 0169
		static global::System.Delegate GetIsConnectedHandler ()
		{
			if (cb_isConnected == null)
				cb_isConnected = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsConnected);
			return cb_isConnected;
		}

		/// <summary>
		/// Same route as the other n_ getters, for the read-only IsConnected.
		/// </summary>
		static bool n_IsConnected (global::System.IntPtr jnienv, global::System.IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Lanvodor.Api.Brirevo.Bluetooth.BLE.BrireVoNBBLEGattCallback> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.IsConnected;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lanvodor.api.brirevo.bluetooth.BLE']/class[@name='BrireVoNBBLEGattCallback']/method[@name='isConnected' and count(parameter)=0]"
		public virtual unsafe bool IsConnected {
			[Register ("isConnected", "()Z", "GetIsConnectedHandler")]
			get {
				const string __id = "isConnected.()Z";
				try {
					// No arguments are passed, and the boolean result comes straight from Java
					// isConnected.
					bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		static global::System.Delegate cb_byte2HexStr_arrayB;
#pragma warning disable 0169
		static global::System.Delegate GetByte2HexStr_arrayBHandler ()
		{
			if (cb_byte2HexStr_arrayB == null)
				cb_byte2HexStr_arrayB = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Byte2HexStr_arrayB);
			return cb_byte2HexStr_arrayB;
		}

		/// <summary>
		/// Java-to-managed route for byte2HexStr: the Java array is copied into a managed byte[],
		/// Byte2HexStr runs on it, and the returned string becomes a new Java string handed back to
		/// the caller.
		/// </summary>
		static IntPtr n_Byte2HexStr_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Lanvodor.Api.Brirevo.Bluetooth.BLE.BrireVoNBBLEGattCallback> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			byte[] p0 = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_p0, Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (byte));
			var __result = global::Android.Runtime.JNIEnv.NewString (__this.Byte2HexStr (p0));
			// Copies the managed array back into the Java array so changes an override made to p0
			// reach the caller; skipped when no array was passed.
			if (p0 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p0, native_p0);
			return __result;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lanvodor.api.brirevo.bluetooth.BLE']/class[@name='BrireVoNBBLEGattCallback']/method[@name='byte2HexStr' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("byte2HexStr", "([B)Ljava/lang/String;", "GetByte2HexStr_arrayBHandler")]
		public virtual unsafe string Byte2HexStr (byte[] p0)
		{
			// New Java array holding a copy of p0; its local reference is freed in finally.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// Java byte2HexStr takes a byte[] and returns a java.lang.String, per the
				// signature ([B)Ljava/lang/String;.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("byte2HexStr.([B)Ljava/lang/String;", this, __args);
				// TransferLocalRef lets the conversion release the returned string's local
				// reference after the managed string is built.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Copies Java's view of the array back into p0, then deletes the local reference
				// from NewArray; both steps are skipped for a null input.
				if (p0 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p0, p0);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				}
				// Keeps p0 reachable until the call and the copy-back are done.
				global::System.GC.KeepAlive (p0);
			}
		}

		static global::System.Delegate cb_closeBLE;
#pragma warning disable 0169
		static global::System.Delegate GetCloseBLEHandler ()
		{
			if (cb_closeBLE == null)
				cb_closeBLE = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_CloseBLE);
			return cb_closeBLE;
		}

		/// <summary>
		/// Java's closeBLE on a managed subclass is routed here to the virtual CloseBLE.
		/// </summary>
		static void n_CloseBLE (global::System.IntPtr jnienv, global::System.IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Lanvodor.Api.Brirevo.Bluetooth.BLE.BrireVoNBBLEGattCallback> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.CloseBLE ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lanvodor.api.brirevo.bluetooth.BLE']/class[@name='BrireVoNBBLEGattCallback']/method[@name='closeBLE' and count(parameter)=0]"
		[Register ("closeBLE", "()V", "GetCloseBLEHandler")]
		public virtual unsafe void CloseBLE ()
		{
			const string __id = "closeBLE.()V";
			try {
				// Forwards to Java closeBLE with no arguments; the work happens in the Java class.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		static global::System.Delegate cb_sendBleData;
#pragma warning disable 0169
		static global::System.Delegate GetSendBleDataHandler ()
		{
			if (cb_sendBleData == null)
				cb_sendBleData = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_SendBleData);
			return cb_sendBleData;
		}

		/// <summary>
		/// Java's sendBleData on a managed subclass is routed here to the virtual SendBleData.
		/// </summary>
		static void n_SendBleData (global::System.IntPtr jnienv, global::System.IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Lanvodor.Api.Brirevo.Bluetooth.BLE.BrireVoNBBLEGattCallback> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.SendBleData ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lanvodor.api.brirevo.bluetooth.BLE']/class[@name='BrireVoNBBLEGattCallback']/method[@name='sendBleData' and count(parameter)=0]"
		[Register ("sendBleData", "()V", "GetSendBleDataHandler")]
		public virtual unsafe void SendBleData ()
		{
			const string __id = "sendBleData.()V";
			try {
				// Forwards to Java sendBleData with no arguments.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}
	}
}
