/*
 * Exposes the static methods of the Java class com/mitetor/qr/handler/QRUtils to .NET. Each method
 * packs its object arguments as JNI handles and invokes the Java method by name and signature
 * through _members. The string-returning call copies the Java result into a .NET string.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Mitetor.QR.Handler {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.mitetor.qr.handler']/class[@name='QRUtils']"
	[global::Android.Runtime.Register ("com/mitetor/qr/handler/QRUtils", DoNotGenerateAcw=true)]
	public class QRUtils : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/mitetor/qr/handler/QRUtils", typeof (QRUtils));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The only constructor wraps an existing Java object, so .NET code cannot create instances
		/// and uses the class only through its static methods.
		/// </summary>
		protected QRUtils (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mitetor.qr.handler']/class[@name='QRUtils']/method[@name='createMfDoorControlQR' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.mitetor.qr.handler.QrConfig']]"
		[Register ("createMfDoorControlQR", "(Landroid/content/Context;Lcom/mitetor/qr/handler/QrConfig;)Ljava/lang/String;", "")]
		public static unsafe string CreateMfDoorControlQR (global::Android.Content.Context p0, global::Com.Mitetor.QR.Handler.QrConfig p1)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null argument is sent as a null Java reference instead of being rejected here.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("createMfDoorControlQR.(Landroid/content/Context;Lcom/mitetor/qr/handler/QrConfig;)Ljava/lang/String;", __args);
				// TransferLocalRef lets GetString free the returned local reference after copying
				// it; a null Java result gives null.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// KeepAlive holds the arguments until the Java call is over, so a collection
				// cannot release their Java references while Java still uses the raw handles.
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mitetor.qr.handler']/class[@name='QRUtils']/method[@name='loadConfig' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("loadConfig", "(Landroid/content/Context;)V", "")]
		public static unsafe void LoadConfig (global::Android.Content.Context p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The same KeepAlive rule applies: p0 stays reachable until the finally block.
				_members.StaticMethods.InvokeVoidMethod ("loadConfig.(Landroid/content/Context;)V", __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}
	}
}
