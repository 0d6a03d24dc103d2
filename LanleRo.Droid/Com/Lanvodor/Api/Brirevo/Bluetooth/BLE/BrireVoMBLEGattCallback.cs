/*
 * Wraps a Java BluetoothGattCallback subclass for .NET, so each member here is a thin JNI bridge
 * to the Java implementation. A managed call looks up the Java method in the shared _members table
 * by a "name.signature" key and invokes it on the wrapped Java object. Calls in the other
 * direction, from Java into a .NET subclass that overrides a member, arrive through the static n_
 * methods, which find the managed peer and call the virtual member. The Get...Handler methods give
 * the runtime one cached delegate per n_ method when it registers Java natives for such a
 * subclass. Byte arrays cross the boundary as copies and are written back after each call.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Lanvodor.Api.Brirevo.Bluetooth.BLE {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.lanvodor.api.brirevo.bluetooth.BLE']/class[@name='BrireVoMBLEGattCallback']"
	[global::Android.Runtime.Register ("com/lanvodor/api/brirevo/bluetooth/BLE/BrireVoMBLEGattCallback", DoNotGenerateAcw=true)]
	public partial class BrireVoMBLEGattCallback : global::Android.Bluetooth.BluetoothGattCallback {
		/// <summary>
		/// Raw JNI handle of the Java class, taken from the peer members; it hides the base class's
		/// own class_ref.
		/// </summary>
		internal new static nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// The runtime reads this to reach the method lookup table for this Java class when it
		/// dispatches calls on an instance.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused member", Justification = "Field is used by the runtime")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, tells the base class which Java class and managed type this
		/// wrapper stands for, so an instance of a managed subclass can be told apart from a plain
		/// wrapper.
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
		/// Used by the runtime to wrap a Java object that already exists; transfer says whether
		/// this wrapper takes over the given JNI reference.
		/// </summary>
		protected BrireVoMBLEGattCallback (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}
		/// <summary>
		/// Binds the JNI class name to this managed type for all instances; each method ID is
		/// looked up by its "name.signature" key on first use and then cached.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members =  new global::Android.Runtime.XAPeerMembers ("com/lanvodor/api/brirevo/bluetooth/BLE/BrireVoMBLEGattCallback", typeof (BrireVoMBLEGattCallback));
		/// <summary>
		/// Cached delegate for the isConnTimeOut callback; it stays null until the runtime first
		/// asks for it.
		/// </summary>
		static global::System.Delegate cb_isConnTimeOut;
#pragma warning disable 0169
		/// <summary>
		/// The runtime calls this while registering Java natives for a managed subclass; building
		/// the delegate once and holding it in a static field keeps it alive for as long as Java
		/// may call it.
		/// </summary>
		static global::System.Delegate GetIsConnTimeOutHandler ()
		{
			if (cb_isConnTimeOut == null)
				cb_isConnTimeOut = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsConnTimeOut);
			return cb_isConnTimeOut;
		}

		/// <summary>
		/// Entry from Java: finds the managed peer for the Java this without taking over its
		/// reference, then reads the virtual ConnTimeOut, so a subclass override supplies the value
		/// Java receives.
		/// </summary>
		static bool n_IsConnTimeOut (global::System.IntPtr jnienv, global::System.IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Lanvodor.Api.Brirevo.Bluetooth.BLE.BrireVoMBLEGattCallback> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.ConnTimeOut;
		}
#pragma warning restore 0169

		static global::System.Delegate cb_setConnTimeOut_Z;
#pragma warning disable 0169
		/// <summary>
		/// Supplies the setter's delegate, built once on first request in the same way as the
		/// getter's.
		/// </summary>
		static global::System.Delegate GetSetConnTimeOut_ZHandler ()
		{
			if (cb_setConnTimeOut_Z == null)
				cb_setConnTimeOut_Z = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetConnTimeOut_Z);
			return cb_setConnTimeOut_Z;
		}

		/// <summary>
		/// The Java boolean arrives as p0 and is stored through the virtual setter, so an override
		/// sees each value Java writes.
		/// </summary>
		static void n_SetConnTimeOut_Z (global::System.IntPtr jnienv, global::System.IntPtr native__this, bool p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Lanvodor.Api.Brirevo.Bluetooth.BLE.BrireVoMBLEGattCallback> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.ConnTimeOut = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lanvodor.api.brirevo.bluetooth.BLE']/class[@name='BrireVoMBLEGattCallback']/method[@name='isConnTimeOut' and count(parameter)=0]"
		public virtual unsafe bool ConnTimeOut {
			// The getter maps to Java isConnTimeOut with signature ()Z, no arguments and a boolean
			// result; the third Register argument names the handler that exposes it to Java.
			[Register ("isConnTimeOut", "()Z", "GetIsConnTimeOutHandler")]
			get {
				const string __id = "isConnTimeOut.()Z";
				try {
					// Null means no arguments. When this is a managed subclass, the call goes
					// non-virtually to this Java class, so a base call from an override reaches
					// Java instead of looping back through n_IsConnTimeOut.
					bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
			// The setter maps to Java setConnTimeOut, (Z)V: one boolean in, nothing returned.
			[Register ("setConnTimeOut", "(Z)V", "GetSetConnTimeOut_ZHandler")]
			set {
				const string __id = "setConnTimeOut.(Z)V";
				try {
					// One-slot argument buffer on the stack holding the boolean; it exists only
					// for the duration of this call.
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
		/// Same route as n_IsConnTimeOut but for the read-only IsConnected; no setter is bound, so
		/// Java can only read it.
		/// </summary>
		static bool n_IsConnected (global::System.IntPtr jnienv, global::System.IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Lanvodor.Api.Brirevo.Bluetooth.BLE.BrireVoMBLEGattCallback> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.IsConnected;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lanvodor.api.brirevo.bluetooth.BLE']/class[@name='BrireVoMBLEGattCallback']/method[@name='isConnected' and count(parameter)=0]"
		public virtual unsafe bool IsConnected {
			[Register ("isConnected", "()Z", "GetIsConnectedHandler")]
			get {
				const string __id = "isConnected.()Z";
				try {
					bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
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
		/// Java's closeBLE on a managed subclass lands here and runs the virtual CloseBLE.
		/// </summary>
		static void n_CloseBLE (global::System.IntPtr jnienv, global::System.IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Lanvodor.Api.Brirevo.Bluetooth.BLE.BrireVoMBLEGattCallback> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.CloseBLE ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lanvodor.api.brirevo.bluetooth.BLE']/class[@name='BrireVoMBLEGattCallback']/method[@name='closeBLE' and count(parameter)=0]"
		[Register ("closeBLE", "()V", "GetCloseBLEHandler")]
		public virtual unsafe void CloseBLE ()
		{
			const string __id = "closeBLE.()V";
			try {
				// Forwards to Java closeBLE with no arguments; the work itself happens on the Java
				// side.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		static global::System.Delegate cb_encryptData_arrayB;
#pragma warning disable 0169
		static global::System.Delegate GetEncryptData_arrayBHandler ()
		{
			if (cb_encryptData_arrayB == null)
				cb_encryptData_arrayB = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_EncryptData_arrayB);
			return cb_encryptData_arrayB;
		}

		/// <summary>
		/// Java-to-managed route for encryptData: the incoming Java array is copied into a new
		/// managed byte[], EncryptData runs on that copy, and its result is copied into a fresh
		/// Java array that is returned.
		/// </summary>
		static IntPtr n_EncryptData_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			BrireVoMBLEGattCallback __this = global::Java.Lang.Object.GetObject<global::Com.Lanvodor.Api.Brirevo.Bluetooth.BLE.BrireVoMBLEGattCallback> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			byte[] p0 = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_p0, Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (byte));
			var __ret = __this.EncryptData (p0);
			// The result array is built before the input is written back, so the returned Java
			// array reflects only what EncryptData returned.
			var __result = global::Android.Runtime.JNIEnv.NewArray (__ret);
			// Writes the managed input back into the caller's Java array, so in-place changes an
			// override made to p0 reach Java; skipped when no array came in.
			if (p0 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p0, native_p0);
			return __result;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lanvodor.api.brirevo.bluetooth.BLE']/class[@name='BrireVoMBLEGattCallback']/method[@name='encryptData' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("encryptData", "([B)[B", "GetEncryptData_arrayBHandler")]
		public virtual unsafe byte[] EncryptData (byte[] p0)
		{
			// Copies the managed bytes into a new Java array whose local reference this method
			// owns and frees in finally.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("encryptData.([B)[B", this, __args);
				// TransferLocalRef lets the conversion release the returned Java array's local
				// reference once its bytes are in a new managed byte[].
				return (byte[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				// Copies the Java array back into p0 so any in-place change made by Java is
				// visible to the caller, then deletes the local reference created by NewArray.
				if (p0 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p0, p0);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				}
				// Keeps p0 reachable until the native call and the copy-back have both finished.
				global::System.GC.KeepAlive (p0);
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
		/// Java's sendBleData on a managed subclass enters here and runs the virtual SendBleData.
		/// </summary>
		static void n_SendBleData (global::System.IntPtr jnienv, global::System.IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Lanvodor.Api.Brirevo.Bluetooth.BLE.BrireVoMBLEGattCallback> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.SendBleData ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lanvodor.api.brirevo.bluetooth.BLE']/class[@name='BrireVoMBLEGattCallback']/method[@name='sendBleData' and count(parameter)=0]"
		[Register ("sendBleData", "()V", "GetSendBleDataHandler")]
		public virtual unsafe void SendBleData ()
		{
			const string __id = "sendBleData.()V";
			try {
				// Forwards to Java sendBleData; no data is passed from managed code.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

	}
}
