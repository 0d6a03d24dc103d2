/*
 * Binds two Java classes from the brirevo BLE package to managed types. Each managed peer resolves
 * its Java class once through a static XAPeerMembers. It exposes that class through the
 * JniPeerMembers, ThresholdClass and ThresholdType overrides, which the Java.Lang.Object runtime
 * uses for member lookup and type checks. BLEScanCallBack can only wrap an existing Java
 * reference. BLEScanCallBackAbstruct declares onLeScan, startLeScanTimer and stopLeScanTimer as
 * abstract methods registered with their JNI names and signatures, so a managed subclass supplies
 * their bodies.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Lanvodor.Api.Brirevo.Bluetooth.BLE {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.lanvodor.api.brirevo.bluetooth.BLE']/class[@name='BLEScanCallBack']"
	[global::Android.Runtime.Register ("com/lanvodor/api/brirevo/bluetooth/BLE/BLEScanCallBack", DoNotGenerateAcw=true)]
	public class BLEScanCallBack : global::Java.Lang.Object {
		/// <summary>
		/// The string is the JNI class name; it must match the Java class exactly, or the class
		/// lookup fails on first use.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/lanvodor/api/brirevo/bluetooth/BLE/BLEScanCallBack", typeof (BLEScanCallBack));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			// Returns the handle of this exact Java class, so calls made through the base type
			// resolve against it rather than a subclass.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The only constructor wraps an existing handle, and transfer decides whether this peer
		/// takes over that JNI reference. No public constructor creates a new Java object.
		/// </summary>
		protected BLEScanCallBack (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.lanvodor.api.brirevo.bluetooth.BLE']/class[@name='BLEScanCallBackAbstruct']"
	[global::Android.Runtime.Register ("com/lanvodor/api/brirevo/bluetooth/BLE/BLEScanCallBackAbstruct", DoNotGenerateAcw=true)]
	public abstract class BLEScanCallBackAbstruct : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/lanvodor/api/brirevo/bluetooth/BLE/BLEScanCallBackAbstruct", typeof (BLEScanCallBackAbstruct));

		/// <summary>
		/// Exposes the same class handle to other binding code in this assembly.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected BLEScanCallBackAbstruct (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lanvodor.api.brirevo.bluetooth.BLE']/class[@name='BLEScanCallBackAbstruct']/method[@name='onLeScan' and count(parameter)=3 and parameter[1][@type='android.bluetooth.BluetoothDevice'] and parameter[2][@type='int'] and parameter[3][@type='byte[]']]"
		[Register ("onLeScan", "(Landroid/bluetooth/BluetoothDevice;I[B)V", "")]
		public abstract void OnLeScan (global::Android.Bluetooth.BluetoothDevice p0, int p1, byte[] p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lanvodor.api.brirevo.bluetooth.BLE']/class[@name='BLEScanCallBackAbstruct']/method[@name='startLeScanTimer' and count(parameter)=0]"
		[Register ("startLeScanTimer", "()V", "")]
		public abstract void StartLeScanTimer ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lanvodor.api.brirevo.bluetooth.BLE']/class[@name='BLEScanCallBackAbstruct']/method[@name='stopLeScanTimer' and count(parameter)=0]"
		[Register ("stopLeScanTimer", "()V", "")]
		public abstract void StopLeScanTimer ();
	}
}
