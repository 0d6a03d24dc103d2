/*
 * Lets .NET code call and subclass the Java class
 * com/lanvodor/api/brirevo/BrireVoOpenDoorStateListener and its five callbacks. Each callback has
 * two paths. When Java calls it, the runtime reaches a static n_ handler through the Get...Handler
 * method named in its Register attribute; the handler finds the managed peer, copies the arguments
 * and calls the public virtual method, so a subclass override receives the call. When .NET code
 * calls the virtual method, its body hands the arguments back to the Java method through JNI. All
 * members share the static _members table and the cached handler delegates.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Lanvodor.Api.Brirevo {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.lanvodor.api.brirevo']/class[@name='BrireVoOpenDoorStateListener']"
	[global::Android.Runtime.Register ("com/lanvodor/api/brirevo/BrireVoOpenDoorStateListener", DoNotGenerateAcw=true)]
	public class BrireVoOpenDoorStateListener : global::Java.Lang.Object {
		/// <summary>
		/// Every call below names its Java method by a "name.(signature)" string that is resolved
		/// through this table. That string, the Register attribute and the marshal delegate must
		/// all agree with the Java declaration.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/lanvodor/api/brirevo/BrireVoOpenDoorStateListener", typeof (BrireVoOpenDoorStateListener));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType name this binding's Java class and .NET type, which the
		/// runtime compares with an object's actual type to tell a managed subclass from the bound
		/// class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this constructor to wrap a Java object that already exists; transfer
		/// says whether the peer takes over the given reference or leaves it with the caller.
		/// </summary>
		protected BrireVoOpenDoorStateListener (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.lanvodor.api.brirevo']/class[@name='BrireVoOpenDoorStateListener']/constructor[@name='BrireVoOpenDoorStateListener' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe BrireVoOpenDoorStateListener ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";

			// A nonzero handle means the peer is being attached to a Java object that already
			// exists, and returning here keeps one Java instance per peer.
			if (Handle != IntPtr.Zero)
				return;

			// Passing the runtime type rather than this class lets a managed subclass get an
			// instance of its own Java type. SetHandle then takes ownership of the returned local
			// reference.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// The handle is attached before creation finishes, so this managed object is already
			// tied to the Java one when FinishCreateInstance runs.
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// Built once for Java's onConnectting and then reused. The static field keeps the delegate
		/// reachable while native code holds it.
		/// </summary>
		static Delegate cb_onConnectting_Ljava_lang_String_Ljava_lang_String_I;
#pragma warning disable 0169
		/// <summary>
		/// The runtime calls this method, named in OnConnectting's Register attribute, when it
		/// registers the Java native method. JNINativeWrapper wraps the handler so that a .NET
		/// exception is reported to Java rather than unwinding through native frames.
		/// </summary>
		static Delegate GetOnConnectting_Ljava_lang_String_Ljava_lang_String_IHandler ()
		{
			if (cb_onConnectting_Ljava_lang_String_Ljava_lang_String_I == null)
				cb_onConnectting_Ljava_lang_String_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLI_V) n_OnConnectting_Ljava_lang_String_Ljava_lang_String_I);
			return cb_onConnectting_Ljava_lang_String_Ljava_lang_String_I;
		}

		/// <summary>
		/// Entry point for Java's call: finds the managed object for the Java this, copies both
		/// Java strings into .NET strings (a null Java string gives null), then calls the virtual
		/// method so an override runs.
		/// </summary>
		static void n_OnConnectting_Ljava_lang_String_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, int p2)
		{
			// DoNotTransfer: these references belong to the Java caller, which frees them when the
			// call returns, so nothing is deleted here.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Lanvodor.Api.Brirevo.BrireVoOpenDoorStateListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.OnConnectting (p0, p1, p2);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lanvodor.api.brirevo']/class[@name='BrireVoOpenDoorStateListener']/method[@name='onConnectting' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='int']]"
		[Register ("onConnectting", "(Ljava/lang/String;Ljava/lang/String;I)V", "GetOnConnectting_Ljava_lang_String_Ljava_lang_String_IHandler")]
		public virtual unsafe void OnConnectting (string p0, string p1, int p2)
		{
			// The strings become Java local references. The finally block deletes them even if the
			// Java method throws; on a thread that never returns to Java they would otherwise pile
			// up in the local reference table.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				// Arguments go in the order of the Java signature: string, string, int.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (p2);
				// For a managed subclass, Java.Interop makes this a non-virtual call to the Java
				// class's own method, so calling base from an override does not re-enter the
				// override.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onConnectting.(Ljava/lang/String;Ljava/lang/String;I)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// Same pattern as onConnectting, for onFoundDevice, which has the same (String, String,
		/// int) shape and marshal delegate.
		/// </summary>
		static Delegate cb_onFoundDevice_Ljava_lang_String_Ljava_lang_String_I;
#pragma warning disable 0169
		static Delegate GetOnFoundDevice_Ljava_lang_String_Ljava_lang_String_IHandler ()
		{
			if (cb_onFoundDevice_Ljava_lang_String_Ljava_lang_String_I == null)
				cb_onFoundDevice_Ljava_lang_String_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLI_V) n_OnFoundDevice_Ljava_lang_String_Ljava_lang_String_I);
			return cb_onFoundDevice_Ljava_lang_String_Ljava_lang_String_I;
		}

		/// <summary>
		/// Turns Java's onFoundDevice call into a call of the virtual OnFoundDevice. The strings
		/// are copied and never owned.
		/// </summary>
		static void n_OnFoundDevice_Ljava_lang_String_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, int p2)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Lanvodor.Api.Brirevo.BrireVoOpenDoorStateListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.OnFoundDevice (p0, p1, p2);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lanvodor.api.brirevo']/class[@name='BrireVoOpenDoorStateListener']/method[@name='onFoundDevice' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='int']]"
		[Register ("onFoundDevice", "(Ljava/lang/String;Ljava/lang/String;I)V", "GetOnFoundDevice_Ljava_lang_String_Ljava_lang_String_IHandler")]
		public virtual unsafe void OnFoundDevice (string p0, string p1, int p2)
		{
			// The two local references made here are released in the finally block, whatever the
			// Java call does.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (p2);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onFoundDevice.(Ljava/lang/String;Ljava/lang/String;I)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// onOpenFaild takes two ints followed by three strings, so it needs _JniMarshal_PPIILLL_V,
		/// whose parameter order must match the Java signature.
		/// </summary>
		static Delegate cb_onOpenFaild_IILjava_lang_String_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetOnOpenFaild_IILjava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_onOpenFaild_IILjava_lang_String_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_onOpenFaild_IILjava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIILLL_V) n_OnOpenFaild_IILjava_lang_String_Ljava_lang_String_Ljava_lang_String_);
			return cb_onOpenFaild_IILjava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// The ints arrive by value and pass through unchanged; only the three string references
		/// are converted.
		/// </summary>
		static void n_OnOpenFaild_IILjava_lang_String_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, int p0, int p1, IntPtr native_p2, IntPtr native_p3, IntPtr native_p4)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Lanvodor.Api.Brirevo.BrireVoOpenDoorStateListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			string p3 = JNIEnv.GetString (native_p3, JniHandleOwnership.DoNotTransfer);
			string p4 = JNIEnv.GetString (native_p4, JniHandleOwnership.DoNotTransfer);
			__this.OnOpenFaild (p0, p1, p2, p3, p4);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lanvodor.api.brirevo']/class[@name='BrireVoOpenDoorStateListener']/method[@name='onOpenFaild' and count(parameter)=5 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='java.lang.String']]"
		[Register ("onOpenFaild", "(IILjava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "GetOnOpenFaild_IILjava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void OnOpenFaild (int p0, int p1, string p2, string p3, string p4)
		{
			IntPtr native_p2 = JNIEnv.NewString (p2);
			IntPtr native_p3 = JNIEnv.NewString (p3);
			IntPtr native_p4 = JNIEnv.NewString (p4);
			try {
				// Slots 0 and 1 hold the ints and slots 2 to 4 the string references, in the Java
				// order.
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (native_p2);
				__args [3] = new JniArgumentValue (native_p3);
				__args [4] = new JniArgumentValue (native_p4);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onOpenFaild.(IILjava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p2);
				JNIEnv.DeleteLocalRef (native_p3);
				JNIEnv.DeleteLocalRef (native_p4);
			}
		}

		static Delegate cb_onOpenSuccess_Ljava_lang_String_Ljava_lang_String_I;
#pragma warning disable 0169
		static Delegate GetOnOpenSuccess_Ljava_lang_String_Ljava_lang_String_IHandler ()
		{
			if (cb_onOpenSuccess_Ljava_lang_String_Ljava_lang_String_I == null)
				cb_onOpenSuccess_Ljava_lang_String_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLI_V) n_OnOpenSuccess_Ljava_lang_String_Ljava_lang_String_I);
			return cb_onOpenSuccess_Ljava_lang_String_Ljava_lang_String_I;
		}

		/// <summary>
		/// Maps Java's onOpenSuccess onto OnOpenSuccess with the same conversion as the other
		/// string callbacks.
		/// </summary>
		static void n_OnOpenSuccess_Ljava_lang_String_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, int p2)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Lanvodor.Api.Brirevo.BrireVoOpenDoorStateListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.OnOpenSuccess (p0, p1, p2);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lanvodor.api.brirevo']/class[@name='BrireVoOpenDoorStateListener']/method[@name='onOpenSuccess' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='int']]"
		[Register ("onOpenSuccess", "(Ljava/lang/String;Ljava/lang/String;I)V", "GetOnOpenSuccess_Ljava_lang_String_Ljava_lang_String_IHandler")]
		public virtual unsafe void OnOpenSuccess (string p0, string p1, int p2)
		{
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (p2);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onOpenSuccess.(Ljava/lang/String;Ljava/lang/String;I)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// onRunning takes no arguments, so its handler uses the two-pointer _JniMarshal_PP_V
		/// shape.
		/// </summary>
		static Delegate cb_onRunning;
#pragma warning disable 0169
		static Delegate GetOnRunningHandler ()
		{
			if (cb_onRunning == null)
				cb_onRunning = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnRunning);
			return cb_onRunning;
		}

		static void n_OnRunning (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Lanvodor.Api.Brirevo.BrireVoOpenDoorStateListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnRunning ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lanvodor.api.brirevo']/class[@name='BrireVoOpenDoorStateListener']/method[@name='onRunning' and count(parameter)=0]"
		[Register ("onRunning", "()V", "GetOnRunningHandler")]
		public virtual unsafe void OnRunning ()
		{
			// With no arguments, null replaces the argument array and no local references are
			// made.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("onRunning.()V", this, null);
		}
	}
}
