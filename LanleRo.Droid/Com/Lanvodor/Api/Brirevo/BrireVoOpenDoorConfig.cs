/*
 * Wraps the Java BrireVoOpenDoorConfig class. Its three-argument constructor copies the two
 * managed string arrays into Java String arrays and creates the Java object from them plus an int.
 * It then binds this managed peer to the new instance.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Lanvodor.Api.Brirevo {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.lanvodor.api.brirevo']/class[@name='BrireVoOpenDoorConfig']"
	[global::Android.Runtime.Register ("com/lanvodor/api/brirevo/BrireVoOpenDoorConfig", DoNotGenerateAcw=true)]
	public class BrireVoOpenDoorConfig : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/lanvodor/api/brirevo/BrireVoOpenDoorConfig", typeof (BrireVoOpenDoorConfig));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected BrireVoOpenDoorConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.lanvodor.api.brirevo']/class[@name='BrireVoOpenDoorConfig']/constructor[@name='BrireVoOpenDoorConfig' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String[]'] and parameter[3][@type='java.lang.String[]']]"
		[Register (".ctor", "(I[Ljava/lang/String;[Ljava/lang/String;)V", "")]
		public unsafe BrireVoOpenDoorConfig (int p0, string[] p1, string[] p2)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The JNI signature takes an int and two String arrays and returns void. It must agree
			// with the three values placed in __args.
			const string __id = "(I[Ljava/lang/String;[Ljava/lang/String;)V";

			// If the peer is already bound to a Java object, nothing more is created.
			if (Handle != IntPtr.Zero)
				return;

			// NewArray copies each managed array into a new Java array, held here as a local
			// reference.
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			IntPtr native_p2 = JNIEnv.NewArray (p2);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (native_p2);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				// TransferLocalRef lets the peer take over the local reference returned by
				// creation.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// The local array references are released whether creation succeeds or throws.
				// KeepAlive stops the managed arrays from being collected before the native call
				// has used them.
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
				global::System.GC.KeepAlive (p1);
				global::System.GC.KeepAlive (p2);
			}
		}
	}
}
