/*
 * Wraps another Java subclass of BLEScanCallBackAbstruct, forwarding its OnLeScan,
 * StartLeScanTimer and StopLeScanTimer overrides through JNI to the Java class. Each managed call
 * finds its Java method in _members by a "name.signature" key and invokes it on the wrapped
 * object. When a .NET subclass overrides one of them, Java calls reach it through the static n_
 * methods, whose delegates are created once by the Get...Handler methods and reused. OnLeScan
 * passes its byte array as a copy in each direction and writes it back after the call.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Lanvodor.Api.Brirevo.Bluetooth.BLE {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.lanvodor.api.brirevo.bluetooth.BLE']/class[@name='NearScanDeviceCallBack']"
	[global::Android.Runtime.Register ("com/lanvodor/api/brirevo/bluetooth/BLE/NearScanDeviceCallBack", DoNotGenerateAcw=true)]
	public partial class NearScanDeviceCallBack : global::Com.Lanvodor.Api.Brirevo.Bluetooth.BLE.BLEScanCallBackAbstruct {
		/// <summary>
		/// JNI class handle of this Java class, hiding the inherited class_ref.
		/// </summary>
		internal new static nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returns this class's lookup table so the runtime dispatches against this Java class.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused member", Justification = "Field is used by the runtime")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Paired with ThresholdType to mark which Java class and managed type this wrapper covers,
		/// so a managed subclass can be told apart.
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
		/// Wraps a Java object that already exists; transfer says whether this wrapper now owns the
		/// JNI reference.
		/// </summary>
		protected NearScanDeviceCallBack (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}
		/// <summary>
		/// Lookup table shared by every instance, tied to this JNI class name; each method ID is
		/// resolved once by key and then cached.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members =  new global::Android.Runtime.XAPeerMembers ("com/lanvodor/api/brirevo/bluetooth/BLE/NearScanDeviceCallBack", typeof (NearScanDeviceCallBack));
		/// <summary>
		/// Stays null until the runtime first asks for the onLeScan delegate.
		/// </summary>
		static global::System.Delegate cb_onLeScan_Landroid_bluetooth_BluetoothDevice_IarrayB;
#pragma warning disable 0169
		/// <summary>
		/// Called during native registration for a managed subclass; holding the delegate in a
		/// static field keeps it from being collected while Java holds it.
		/// </summary>
		static global::System.Delegate GetOnLeScan_Landroid_bluetooth_BluetoothDevice_IarrayBHandler ()
		{
			if (cb_onLeScan_Landroid_bluetooth_BluetoothDevice_IarrayB == null)
				cb_onLeScan_Landroid_bluetooth_BluetoothDevice_IarrayB = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLIL_V) n_OnLeScan_Landroid_bluetooth_BluetoothDevice_IarrayB);
			return cb_onLeScan_Landroid_bluetooth_BluetoothDevice_IarrayB;
		}

		/// <summary>
		/// Entry from Java for onLeScan: gets the managed peer and device without owning their JNI
		/// references, copies the byte array into managed memory, and runs the virtual OnLeScan
		/// with the int unchanged.
		/// </summary>
		static void n_OnLeScan_Landroid_bluetooth_BluetoothDevice_IarrayB (global::System.IntPtr jnienv, global::System.IntPtr native__this, global::System.IntPtr native_p0, int p1, global::System.IntPtr native_p2)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Lanvodor.Api.Brirevo.Bluetooth.BLE.NearScanDeviceCallBack> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// The ! only affects nullable analysis; it does not check the device at run time.
			global::Android.Bluetooth.BluetoothDevice p0 = global::Java.Lang.Object.GetObject<global::Android.Bluetooth.BluetoothDevice> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			byte[] p2 = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_p2, Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.OnLeScan (p0, p1, p2);
			// Copies the managed bytes back into the Java array so changes an override made are
			// seen by Java; skipped for a null array.
			if (p2 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p2, native_p2);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lanvodor.api.brirevo.bluetooth.BLE']/class[@name='NearScanDeviceCallBack']/method[@name='onLeScan' and count(parameter)=3 and parameter[1][@type='android.bluetooth.BluetoothDevice'] and parameter[2][@type='int'] and parameter[3][@type='byte[]']]"
		[Register ("onLeScan", "(Landroid/bluetooth/BluetoothDevice;I[B)V", "GetOnLeScan_Landroid_bluetooth_BluetoothDevice_IarrayBHandler")]
		public override unsafe void OnLeScan (global::Android.Bluetooth.BluetoothDevice? p0, int p1, byte[]? p2)
		{
			// Copies p2 into a new Java array owned by this call and freed in finally.
			IntPtr native_p2 = global::Android.Runtime.JNIEnv.NewArray (p2);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// A null device becomes a null JNI reference, so the handle is read only when
				// there is a device.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (native_p2);
				// A managed subclass gets a non-virtual call on this Java class here, so a base
				// call from its override reaches Java rather than recursing via n_OnLeScan.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onLeScan.(Landroid/bluetooth/BluetoothDevice;I[B)V", this, __args);
			} finally {
				// Brings Java's changes to the array back into p2, then deletes the local
				// reference created by NewArray.
				if (p2 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p2, p2);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
				}
				// Keeps the device and the array alive until the native call and copy-back are
				// complete.
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p2);
			}
		}

		static global::System.Delegate cb_startLeScanTimer;
#pragma warning disable 0169
		/// <summary>
		/// Returns the single startLeScanTimer delegate, creating it on the first request.
		/// </summary>
		static global::System.Delegate GetStartLeScanTimerHandler ()
		{
			if (cb_startLeScanTimer == null)
				cb_startLeScanTimer = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_StartLeScanTimer);
			return cb_startLeScanTimer;
		}

		/// <summary>
		/// Java's startLeScanTimer on a managed subclass arrives here and runs the virtual
		/// StartLeScanTimer.
		/// </summary>
		static void n_StartLeScanTimer (global::System.IntPtr jnienv, global::System.IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Lanvodor.Api.Brirevo.Bluetooth.BLE.NearScanDeviceCallBack> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.StartLeScanTimer ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lanvodor.api.brirevo.bluetooth.BLE']/class[@name='NearScanDeviceCallBack']/method[@name='startLeScanTimer' and count(parameter)=0]"
		[Register ("startLeScanTimer", "()V", "GetStartLeScanTimerHandler")]
		public override unsafe void StartLeScanTimer ()
		{
			const string __id = "startLeScanTimer.()V";
			try {
				// Forwards to Java startLeScanTimer; nothing is passed or returned.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		static global::System.Delegate cb_stopLeScanTimer;
#pragma warning disable 0169
		static global::System.Delegate GetStopLeScanTimerHandler ()
		{
			if (cb_stopLeScanTimer == null)
				cb_stopLeScanTimer = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_StopLeScanTimer);
			return cb_stopLeScanTimer;
		}

		/// <summary>
		/// Java's stopLeScanTimer on a managed subclass arrives here and runs the virtual
		/// StopLeScanTimer.
		/// </summary>
		static void n_StopLeScanTimer (global::System.IntPtr jnienv, global::System.IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Lanvodor.Api.Brirevo.Bluetooth.BLE.NearScanDeviceCallBack> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.StopLeScanTimer ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lanvodor.api.brirevo.bluetooth.BLE']/class[@name='NearScanDeviceCallBack']/method[@name='stopLeScanTimer' and count(parameter)=0]"
		[Register ("stopLeScanTimer", "()V", "GetStopLeScanTimerHandler")]
		public override unsafe void StopLeScanTimer ()
		{
			const string __id = "stopLeScanTimer.()V";
			try {
				// Forwards to Java stopLeScanTimer; nothing is passed or returned.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

	}
}
