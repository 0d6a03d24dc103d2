/*
 * Binds a Java door-access class so managed code can call its methods for checking status,
 * toggling radios, building QR strings, opening doors, scanning and advertising, and so Java calls
 * to the same methods can reach managed overrides. Each managed method packs its arguments into a
 * stack-allocated JniArgumentValue array and invokes the Java method through the shared _members
 * table, keyed by a "name.signature" string. It then converts the result back and releases any
 * local references in a finally block. Each virtual method also has a cached static delegate and
 * an n_ callback that rebuilds managed arguments and calls the virtual method. GetSingle is static
 * and has no callback path; instances are only wrapped from existing Java references.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Lanvodor.Api.Brirevo {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.lanvodor.api.brirevo']/class[@name='BrireVoOpenDoorHandler']"
	[global::Android.Runtime.Register ("com/lanvodor/api/brirevo/BrireVoOpenDoorHandler", DoNotGenerateAcw=true)]
	public class BrireVoOpenDoorHandler : global::Java.Lang.Object {
		/// <summary>
		/// Holds the JNI class reference and caches method IDs looked up by the "name.signature"
		/// keys used below, so the first call to each method pays the lookup and later calls reuse
		/// it. The class path here must match the Java class exactly, or every call in this type
		/// fails when the class or a method cannot be resolved.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/lanvodor/api/brirevo/BrireVoOpenDoorHandler", typeof (BrireVoOpenDoorHandler));

		/// <summary>
		/// Exposes the raw JNI handle of the Java class to the rest of the assembly; it reads the
		/// same peer type that _members resolved, so no second class lookup happens.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning the static table makes the inherited Java.Lang.Object machinery dispatch
		/// through this class's cached method IDs rather than those of the base type.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The runtime reads this class handle and the managed type below to tell whether an
		/// instance is exactly this binding or a managed subclass of it.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java object, for example when GetSingle receives
		/// its result; transfer says whether this wrapper takes over and later releases the
		/// incoming reference.
		/// </summary>
		protected BrireVoOpenDoorHandler (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Holds the single delegate handed to the runtime for checkStatus; keeping it in a static
		/// field keeps it reachable for as long as Java may call it.
		/// </summary>
		static Delegate cb_checkStatus;
#pragma warning disable 0169
		/// <summary>
		/// Named as the connector in the Register attribute on CheckStatus; the delegate is built
		/// on first request and the same instance is returned afterwards.
		/// </summary>
		static Delegate GetCheckStatusHandler ()
		{
			if (cb_checkStatus == null)
				cb_checkStatus = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_CheckStatus);
			return cb_checkStatus;
		}

		/// <summary>
		/// Entry point when Java calls checkStatus on an object whose managed type overrides
		/// CheckStatus; it finds the managed peer for native__this and returns its result as the
		/// JNI boolean.
		/// </summary>
		static bool n_CheckStatus (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because the Java caller owns the reference; the wrapper must
			// not delete it.
			global::Com.Lanvodor.Api.Brirevo.BrireVoOpenDoorHandler __this = global::Java.Lang.Object.GetObject<global::Com.Lanvodor.Api.Brirevo.BrireVoOpenDoorHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CheckStatus ();
		}

#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lanvodor.api.brirevo']/class[@name='BrireVoOpenDoorHandler']/method[@name='checkStatus' and count(parameter)=0]"
		[Register ("checkStatus", "()Z", "GetCheckStatusHandler")]
		public virtual unsafe bool CheckStatus ()
		{
			try {
				 // No argument array is passed because the Java method takes none; the boolean
				 // result needs no conversion.
				 bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("checkStatus.()Z", this, null);
				return __rm;
			} finally {
			}
		}

		/// <summary>
		/// Cached callback for closeBluetoothWifi, built lazily by the connector below and reused
		/// for the life of the process.
		/// </summary>
		static Delegate cb_closeBluetoothWifi_Landroid_content_Context_;
#pragma warning disable 0169
		static Delegate GetCloseBluetoothWifi_Landroid_content_Context_Handler ()
		{
			if (cb_closeBluetoothWifi_Landroid_content_Context_ == null)
				cb_closeBluetoothWifi_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_CloseBluetoothWifi_Landroid_content_Context_);
			return cb_closeBluetoothWifi_Landroid_content_Context_;
		}

		static void n_CloseBluetoothWifi_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// Both incoming references stay owned by Java; a zero handle for the context yields a
			// null Context, which is passed on to the override as null.
			global::Com.Lanvodor.Api.Brirevo.BrireVoOpenDoorHandler __this = global::Java.Lang.Object.GetObject<global::Com.Lanvodor.Api.Brirevo.BrireVoOpenDoorHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.CloseBluetoothWifi (p0);
		}

#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lanvodor.api.brirevo']/class[@name='BrireVoOpenDoorHandler']/method[@name='closeBluetoothWifi' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("closeBluetoothWifi", "(Landroid/content/Context;)V", "GetCloseBluetoothWifi_Landroid_content_Context_Handler")]
		public virtual unsafe void CloseBluetoothWifi (global::Android.Content.Context p0)
		{
			try {
				// One slot, matching the single Context parameter in the JNI signature; the array
				// lives only for this call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null context is sent to Java as a null reference rather than throwing here.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("closeBluetoothWifi.(Landroid/content/Context;)V", this, __args);
			} finally {
				// Keeps the context wrapper reachable until after the Java call returns, so its
				// handle cannot be released by collection while Java is still using it.
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached callback for createDoorControlQR; it covers the six-argument shape of strings, a
		/// string list and three ints.
		/// </summary>
		static Delegate cb_createDoorControlQR_Ljava_lang_String_Ljava_util_List_IIILjava_lang_String_;
#pragma warning disable 0169
		static Delegate GetCreateDoorControlQR_Ljava_lang_String_Ljava_util_List_IIILjava_lang_String_Handler ()
		{
			if (cb_createDoorControlQR_Ljava_lang_String_Ljava_util_List_IIILjava_lang_String_ == null)
				cb_createDoorControlQR_Ljava_lang_String_Ljava_util_List_IIILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLIIIL_L) n_CreateDoorControlQR_Ljava_lang_String_Ljava_util_List_IIILjava_lang_String_);
			return cb_createDoorControlQR_Ljava_lang_String_Ljava_util_List_IIILjava_lang_String_;
		}

		/// <summary>
		/// The ints arrive as plain values; only the two strings and the list arrive as references
		/// that need converting.
		/// </summary>
		static IntPtr n_CreateDoorControlQR_Ljava_lang_String_Ljava_util_List_IIILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, int p2, int p3, int p4, IntPtr native_p5)
		{
			global::Com.Lanvodor.Api.Brirevo.BrireVoOpenDoorHandler __this = global::Java.Lang.Object.GetObject<global::Com.Lanvodor.Api.Brirevo.BrireVoOpenDoorHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java string into a managed string; a zero handle gives null.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// Wraps the incoming Java list as an IList<string> without taking ownership of the
			// reference.
			global::System.Collections.Generic.IList<string> p1 = global::Android.Runtime.JavaList<string>.FromJniHandle (native_p1, JniHandleOwnership.DoNotTransfer);
			string p5 = JNIEnv.GetString (native_p5, JniHandleOwnership.DoNotTransfer);
			// The managed result becomes a new local Java string that is returned to the caller; a
			// null result becomes a null reference.
			IntPtr __ret = JNIEnv.NewString (__this.CreateDoorControlQR (p0, p1, p2, p3, p4, p5));
			return __ret;
		}

#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lanvodor.api.brirevo']/class[@name='BrireVoOpenDoorHandler']/method[@name='createDoorControlQR' and count(parameter)=6 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.util.List&lt;java.lang.String&gt;'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int'] and parameter[6][@type='java.lang.String']]"
		[Register ("createDoorControlQR", "(Ljava/lang/String;Ljava/util/List;IIILjava/lang/String;)Ljava/lang/String;", "GetCreateDoorControlQR_Ljava_lang_String_Ljava_util_List_IIILjava_lang_String_Handler")]
		public virtual unsafe string CreateDoorControlQR (string p0, global::System.Collections.Generic.IList<string> p1, int p2, int p3, int p4, string p5)
		{
			// Converts the managed strings and list into local JNI references before the call; a
			// null string gives IntPtr.Zero, so Java receives null.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = global::Android.Runtime.JavaList<string>.ToLocalJniHandle (p1);
			IntPtr native_p5 = JNIEnv.NewString (p5);
			try {
				// Six slots in the exact order of the Java parameters; swapping any two would pass
				// values into the wrong parameters, or give Java a reference of the wrong type.
				JniArgumentValue* __args = stackalloc JniArgumentValue [6];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (p3);
				__args [4] = new JniArgumentValue (p4);
				__args [5] = new JniArgumentValue (native_p5);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("createDoorControlQR.(Ljava/lang/String;Ljava/util/List;IIILjava/lang/String;)Ljava/lang/String;", this, __args);
				// TransferLocalRef lets GetString read the returned Java string and then delete
				// its local reference; a null Java result becomes a null managed string.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// All three local references are deleted even if the Java call throws, so repeated
				// calls do not build up local references.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p5);
				// Keeps the managed list alive until the converted reference is no longer in use.
				global::System.GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Cached callback for createUserQR, which takes a config object and an int and returns a
		/// string.
		/// </summary>
		static Delegate cb_createUserQR_Lcom_lanvodor_api_brirevo_BrireVoOpenDoorConfig_I;
#pragma warning disable 0169
		static Delegate GetCreateUserQR_Lcom_lanvodor_api_brirevo_BrireVoOpenDoorConfig_IHandler ()
		{
			if (cb_createUserQR_Lcom_lanvodor_api_brirevo_BrireVoOpenDoorConfig_I == null)
				cb_createUserQR_Lcom_lanvodor_api_brirevo_BrireVoOpenDoorConfig_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_L) n_CreateUserQR_Lcom_lanvodor_api_brirevo_BrireVoOpenDoorConfig_I);
			return cb_createUserQR_Lcom_lanvodor_api_brirevo_BrireVoOpenDoorConfig_I;
		}

		/// <summary>
		/// Rebuilds the config wrapper from its handle, calls the override and hands its string
		/// back to Java as a new local reference.
		/// </summary>
		static IntPtr n_CreateUserQR_Lcom_lanvodor_api_brirevo_BrireVoOpenDoorConfig_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::Com.Lanvodor.Api.Brirevo.BrireVoOpenDoorHandler __this = global::Java.Lang.Object.GetObject<global::Com.Lanvodor.Api.Brirevo.BrireVoOpenDoorHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Lanvodor.Api.Brirevo.BrireVoOpenDoorConfig p0 = global::Java.Lang.Object.GetObject<global::Com.Lanvodor.Api.Brirevo.BrireVoOpenDoorConfig> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.NewString (__this.CreateUserQR (p0, p1));
			return __ret;
		}

#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lanvodor.api.brirevo']/class[@name='BrireVoOpenDoorHandler']/method[@name='createUserQR' and count(parameter)=2 and parameter[1][@type='com.lanvodor.api.brirevo.BrireVoOpenDoorConfig'] and parameter[2][@type='int']]"
		[Register ("createUserQR", "(Lcom/lanvodor/api/brirevo/BrireVoOpenDoorConfig;I)Ljava/lang/String;", "GetCreateUserQR_Lcom_lanvodor_api_brirevo_BrireVoOpenDoorConfig_IHandler")]
		public virtual unsafe string CreateUserQR (global::Com.Lanvodor.Api.Brirevo.BrireVoOpenDoorConfig p0, int p1)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// The config is passed by its existing handle, so no local reference is created
				// here and none needs deleting; null becomes a null reference.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("createUserQR.(Lcom/lanvodor/api/brirevo/BrireVoOpenDoorConfig;I)Ljava/lang/String;", this, __args);
				// The returned string reference is consumed and released by GetString; the managed
				// caller gets a copy of the text.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached callback for doDirectOpen, which takes two strings and a state listener.
		/// </summary>
		static Delegate cb_doDirectOpen_Ljava_lang_String_Ljava_lang_String_Lcom_lanvodor_api_brirevo_BrireVoOpenDoorStateListener_;
#pragma warning disable 0169
		static Delegate GetDoDirectOpen_Ljava_lang_String_Ljava_lang_String_Lcom_lanvodor_api_brirevo_BrireVoOpenDoorStateListener_Handler ()
		{
			if (cb_doDirectOpen_Ljava_lang_String_Ljava_lang_String_Lcom_lanvodor_api_brirevo_BrireVoOpenDoorStateListener_ == null)
				cb_doDirectOpen_Ljava_lang_String_Ljava_lang_String_Lcom_lanvodor_api_brirevo_BrireVoOpenDoorStateListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_DoDirectOpen_Ljava_lang_String_Ljava_lang_String_Lcom_lanvodor_api_brirevo_BrireVoOpenDoorStateListener_);
			return cb_doDirectOpen_Ljava_lang_String_Ljava_lang_String_Lcom_lanvodor_api_brirevo_BrireVoOpenDoorStateListener_;
		}

		static void n_DoDirectOpen_Ljava_lang_String_Ljava_lang_String_Lcom_lanvodor_api_brirevo_BrireVoOpenDoorStateListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Lanvodor.Api.Brirevo.BrireVoOpenDoorHandler __this = global::Java.Lang.Object.GetObject<global::Com.Lanvodor.Api.Brirevo.BrireVoOpenDoorHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Both strings are copied out of Java without taking ownership; a null Java string
			// arrives in the override as null.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			// The listener wrapper is looked up by handle; if no managed peer exists yet, one is
			// created around the Java object.
			global::Com.Lanvodor.Api.Brirevo.BrireVoOpenDoorStateListener p2 = global::Java.Lang.Object.GetObject<global::Com.Lanvodor.Api.Brirevo.BrireVoOpenDoorStateListener> (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.DoDirectOpen (p0, p1, p2);
		}

#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lanvodor.api.brirevo']/class[@name='BrireVoOpenDoorHandler']/method[@name='doDirectOpen' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='com.lanvodor.api.brirevo.BrireVoOpenDoorStateListener']]"
		[Register ("doDirectOpen", "(Ljava/lang/String;Ljava/lang/String;Lcom/lanvodor/api/brirevo/BrireVoOpenDoorStateListener;)V", "GetDoDirectOpen_Ljava_lang_String_Ljava_lang_String_Lcom_lanvodor_api_brirevo_BrireVoOpenDoorStateListener_Handler")]
		public virtual unsafe void DoDirectOpen (string p0, string p1, global::Com.Lanvodor.Api.Brirevo.BrireVoOpenDoorStateListener p2)
		{
			// Only the two strings need fresh local references; the listener already has a handle
			// of its own.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				// The cast requires the listener to derive from Java.Lang.Object; null is sent as
				// a null reference.
				__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("doDirectOpen.(Ljava/lang/String;Ljava/lang/String;Lcom/lanvodor/api/brirevo/BrireVoOpenDoorStateListener;)V", this, __args);
			} finally {
				// Frees the two string references on every path, including when the Java method
				// throws.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
				// Keeps the listener alive for the duration of the call; after that, whether it
				// survives depends on what else references it.
				global::System.GC.KeepAlive (p2);
			}
		}

		/// <summary>
		/// Cached callback for doOpenDoor, taking a config and a state listener.
		/// </summary>
		static Delegate cb_doOpenDoor_Lcom_lanvodor_api_brirevo_BrireVoOpenDoorConfig_Lcom_lanvodor_api_brirevo_BrireVoOpenDoorStateListener_;
#pragma warning disable 0169
		static Delegate GetDoOpenDoor_Lcom_lanvodor_api_brirevo_BrireVoOpenDoorConfig_Lcom_lanvodor_api_brirevo_BrireVoOpenDoorStateListener_Handler ()
		{
			if (cb_doOpenDoor_Lcom_lanvodor_api_brirevo_BrireVoOpenDoorConfig_Lcom_lanvodor_api_brirevo_BrireVoOpenDoorStateListener_ == null)
				cb_doOpenDoor_Lcom_lanvodor_api_brirevo_BrireVoOpenDoorConfig_Lcom_lanvodor_api_brirevo_BrireVoOpenDoorStateListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_DoOpenDoor_Lcom_lanvodor_api_brirevo_BrireVoOpenDoorConfig_Lcom_lanvodor_api_brirevo_BrireVoOpenDoorStateListener_);
			return cb_doOpenDoor_Lcom_lanvodor_api_brirevo_BrireVoOpenDoorConfig_Lcom_lanvodor_api_brirevo_BrireVoOpenDoorStateListener_;
		}

		static void n_DoOpenDoor_Lcom_lanvodor_api_brirevo_BrireVoOpenDoorConfig_Lcom_lanvodor_api_brirevo_BrireVoOpenDoorStateListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Lanvodor.Api.Brirevo.BrireVoOpenDoorHandler __this = global::Java.Lang.Object.GetObject<global::Com.Lanvodor.Api.Brirevo.BrireVoOpenDoorHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Rebuilds the config and listener wrappers from borrowed handles before calling the
			// override.
			global::Com.Lanvodor.Api.Brirevo.BrireVoOpenDoorConfig p0 = global::Java.Lang.Object.GetObject<global::Com.Lanvodor.Api.Brirevo.BrireVoOpenDoorConfig> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Lanvodor.Api.Brirevo.BrireVoOpenDoorStateListener p1 = global::Java.Lang.Object.GetObject<global::Com.Lanvodor.Api.Brirevo.BrireVoOpenDoorStateListener> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.DoOpenDoor (p0, p1);
		}

#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lanvodor.api.brirevo']/class[@name='BrireVoOpenDoorHandler']/method[@name='doOpenDoor' and count(parameter)=2 and parameter[1][@type='com.lanvodor.api.brirevo.BrireVoOpenDoorConfig'] and parameter[2][@type='com.lanvodor.api.brirevo.BrireVoOpenDoorStateListener']]"
		[Register ("doOpenDoor", "(Lcom/lanvodor/api/brirevo/BrireVoOpenDoorConfig;Lcom/lanvodor/api/brirevo/BrireVoOpenDoorStateListener;)V", "GetDoOpenDoor_Lcom_lanvodor_api_brirevo_BrireVoOpenDoorConfig_Lcom_lanvodor_api_brirevo_BrireVoOpenDoorStateListener_Handler")]
		public virtual unsafe void DoOpenDoor (global::Com.Lanvodor.Api.Brirevo.BrireVoOpenDoorConfig p0, global::Com.Lanvodor.Api.Brirevo.BrireVoOpenDoorStateListener p1)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Both arguments are existing Java-backed objects, so they are passed by handle
				// and no local references are created.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("doOpenDoor.(Lcom/lanvodor/api/brirevo/BrireVoOpenDoorConfig;Lcom/lanvodor/api/brirevo/BrireVoOpenDoorStateListener;)V", this, __args);
			} finally {
				// Both wrappers stay reachable until Java returns, so neither handle can be
				// released mid-call.
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lanvodor.api.brirevo']/class[@name='BrireVoOpenDoorHandler']/method[@name='getSingle' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("getSingle", "(Landroid/content/Context;)Lcom/lanvodor/api/brirevo/BrireVoOpenDoorHandler;", "")]
		public static unsafe global::Com.Lanvodor.Api.Brirevo.BrireVoOpenDoorHandler GetSingle (global::Android.Content.Context p0)
		{
			// Static call with no connector in its Register attribute, so managed code cannot
			// override it and Java calls never come back through managed code.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Uses the static-method table instead of the instance one because there is no
				// receiver object.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getSingle.(Landroid/content/Context;)Lcom/lanvodor/api/brirevo/BrireVoOpenDoorHandler;", __args);
				// TransferLocalRef hands the returned reference to the wrapper; GetObject reuses
				// an existing managed peer for that Java object if there is one, and returns null
				// if Java returned null.
				return global::Java.Lang.Object.GetObject<global::Com.Lanvodor.Api.Brirevo.BrireVoOpenDoorHandler> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached callback for openBluetoothWifiPosition, which has the same one-Context shape as
		/// closeBluetoothWifi.
		/// </summary>
		static Delegate cb_openBluetoothWifiPosition_Landroid_content_Context_;
#pragma warning disable 0169
		static Delegate GetOpenBluetoothWifiPosition_Landroid_content_Context_Handler ()
		{
			if (cb_openBluetoothWifiPosition_Landroid_content_Context_ == null)
				cb_openBluetoothWifiPosition_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OpenBluetoothWifiPosition_Landroid_content_Context_);
			return cb_openBluetoothWifiPosition_Landroid_content_Context_;
		}

		static void n_OpenBluetoothWifiPosition_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Lanvodor.Api.Brirevo.BrireVoOpenDoorHandler __this = global::Java.Lang.Object.GetObject<global::Com.Lanvodor.Api.Brirevo.BrireVoOpenDoorHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A zero context handle reaches the override as null.
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OpenBluetoothWifiPosition (p0);
		}

#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lanvodor.api.brirevo']/class[@name='BrireVoOpenDoorHandler']/method[@name='openBluetoothWifiPosition' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("openBluetoothWifiPosition", "(Landroid/content/Context;)V", "GetOpenBluetoothWifiPosition_Landroid_content_Context_Handler")]
		public virtual unsafe void OpenBluetoothWifiPosition (global::Android.Content.Context p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null context is sent through as a null reference.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("openBluetoothWifiPosition.(Landroid/content/Context;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached callback for scanDevices, whose first argument is a plain int followed by a
		/// config and a listener.
		/// </summary>
		static Delegate cb_scanDevices_ILcom_lanvodor_api_brirevo_BrireVoOpenDoorConfig_Lcom_lanvodor_api_brirevo_ScanDeviceStateListener_;
#pragma warning disable 0169
		static Delegate GetScanDevices_ILcom_lanvodor_api_brirevo_BrireVoOpenDoorConfig_Lcom_lanvodor_api_brirevo_ScanDeviceStateListener_Handler ()
		{
			if (cb_scanDevices_ILcom_lanvodor_api_brirevo_BrireVoOpenDoorConfig_Lcom_lanvodor_api_brirevo_ScanDeviceStateListener_ == null)
				cb_scanDevices_ILcom_lanvodor_api_brirevo_BrireVoOpenDoorConfig_Lcom_lanvodor_api_brirevo_ScanDeviceStateListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILL_V) n_ScanDevices_ILcom_lanvodor_api_brirevo_BrireVoOpenDoorConfig_Lcom_lanvodor_api_brirevo_ScanDeviceStateListener_);
			return cb_scanDevices_ILcom_lanvodor_api_brirevo_BrireVoOpenDoorConfig_Lcom_lanvodor_api_brirevo_ScanDeviceStateListener_;
		}

		static void n_ScanDevices_ILcom_lanvodor_api_brirevo_BrireVoOpenDoorConfig_Lcom_lanvodor_api_brirevo_ScanDeviceStateListener_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Lanvodor.Api.Brirevo.BrireVoOpenDoorHandler __this = global::Java.Lang.Object.GetObject<global::Com.Lanvodor.Api.Brirevo.BrireVoOpenDoorHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Lanvodor.Api.Brirevo.BrireVoOpenDoorConfig p1 = global::Java.Lang.Object.GetObject<global::Com.Lanvodor.Api.Brirevo.BrireVoOpenDoorConfig> (native_p1, JniHandleOwnership.DoNotTransfer);
			// The Java signature names ScanDeviceStateListener, but the managed side uses the
			// interface IScanDeviceStateListener, so overrides receive the interface.
			global::Com.Lanvodor.Api.Brirevo.IScanDeviceStateListener p2 = global::Java.Lang.Object.GetObject<global::Com.Lanvodor.Api.Brirevo.IScanDeviceStateListener> (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.ScanDevices (p0, p1, p2);
		}

#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lanvodor.api.brirevo']/class[@name='BrireVoOpenDoorHandler']/method[@name='scanDevices' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='com.lanvodor.api.brirevo.BrireVoOpenDoorConfig'] and parameter[3][@type='com.lanvodor.api.brirevo.ScanDeviceStateListener']]"
		[Register ("scanDevices", "(ILcom/lanvodor/api/brirevo/BrireVoOpenDoorConfig;Lcom/lanvodor/api/brirevo/ScanDeviceStateListener;)V", "GetScanDevices_ILcom_lanvodor_api_brirevo_BrireVoOpenDoorConfig_Lcom_lanvodor_api_brirevo_ScanDeviceStateListener_Handler")]
		public virtual unsafe void ScanDevices (int p0, global::Com.Lanvodor.Api.Brirevo.BrireVoOpenDoorConfig p1, global::Com.Lanvodor.Api.Brirevo.IScanDeviceStateListener p2)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// The int is copied by value into its slot; only the two object arguments involve
				// handles.
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// The cast means any IScanDeviceStateListener passed here must also derive from
				// Java.Lang.Object, otherwise the cast throws before Java is called.
				__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("scanDevices.(ILcom/lanvodor/api/brirevo/BrireVoOpenDoorConfig;Lcom/lanvodor/api/brirevo/ScanDeviceStateListener;)V", this, __args);
			} finally {
				// Keeps both object arguments alive until the Java call returns.
				global::System.GC.KeepAlive (p1);
				global::System.GC.KeepAlive (p2);
			}
		}

		/// <summary>
		/// Cached callback for startAdvertising, which takes a config and an advertising callback.
		/// </summary>
		static Delegate cb_startAdvertising_Lcom_lanvodor_api_brirevo_BrireVoOpenDoorConfig_Lcom_lanvodor_api_brirevo_BrireVoAdvCallback_;
#pragma warning disable 0169
		static Delegate GetStartAdvertising_Lcom_lanvodor_api_brirevo_BrireVoOpenDoorConfig_Lcom_lanvodor_api_brirevo_BrireVoAdvCallback_Handler ()
		{
			if (cb_startAdvertising_Lcom_lanvodor_api_brirevo_BrireVoOpenDoorConfig_Lcom_lanvodor_api_brirevo_BrireVoAdvCallback_ == null)
				cb_startAdvertising_Lcom_lanvodor_api_brirevo_BrireVoOpenDoorConfig_Lcom_lanvodor_api_brirevo_BrireVoAdvCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_StartAdvertising_Lcom_lanvodor_api_brirevo_BrireVoOpenDoorConfig_Lcom_lanvodor_api_brirevo_BrireVoAdvCallback_);
			return cb_startAdvertising_Lcom_lanvodor_api_brirevo_BrireVoOpenDoorConfig_Lcom_lanvodor_api_brirevo_BrireVoAdvCallback_;
		}

		static void n_StartAdvertising_Lcom_lanvodor_api_brirevo_BrireVoOpenDoorConfig_Lcom_lanvodor_api_brirevo_BrireVoAdvCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Lanvodor.Api.Brirevo.BrireVoOpenDoorHandler __this = global::Java.Lang.Object.GetObject<global::Com.Lanvodor.Api.Brirevo.BrireVoOpenDoorHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The config handle is borrowed from the Java caller and is not deleted by this
			// method.
			global::Com.Lanvodor.Api.Brirevo.BrireVoOpenDoorConfig p0 = global::Java.Lang.Object.GetObject<global::Com.Lanvodor.Api.Brirevo.BrireVoOpenDoorConfig> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Like the scan listener, the Java BrireVoAdvCallback type is bound as the interface
			// ILLingAdvCallback.
			global::Com.Lanvodor.Api.Brirevo.ILLingAdvCallback p1 = global::Java.Lang.Object.GetObject<global::Com.Lanvodor.Api.Brirevo.ILLingAdvCallback> (native_p1, JniHandleOwnership.DoNotTransfer);
			// Passes the rebuilt config and callback to the managed override.
			__this.StartAdvertising (p0, p1);
		}

#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lanvodor.api.brirevo']/class[@name='BrireVoOpenDoorHandler']/method[@name='startAdvertising' and count(parameter)=2 and parameter[1][@type='com.lanvodor.api.brirevo.BrireVoOpenDoorConfig'] and parameter[2][@type='com.lanvodor.api.brirevo.BrireVoAdvCallback']]"
		[Register ("startAdvertising", "(Lcom/lanvodor/api/brirevo/BrireVoOpenDoorConfig;Lcom/lanvodor/api/brirevo/BrireVoAdvCallback;)V", "GetStartAdvertising_Lcom_lanvodor_api_brirevo_BrireVoOpenDoorConfig_Lcom_lanvodor_api_brirevo_BrireVoAdvCallback_Handler")]
		public virtual unsafe void StartAdvertising (global::Com.Lanvodor.Api.Brirevo.BrireVoOpenDoorConfig p0, global::Com.Lanvodor.Api.Brirevo.ILLingAdvCallback p1)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// As with the scan listener, the callback must derive from Java.Lang.Object for
				// this cast to succeed; null becomes a null reference.
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("startAdvertising.(Lcom/lanvodor/api/brirevo/BrireVoOpenDoorConfig;Lcom/lanvodor/api/brirevo/BrireVoAdvCallback;)V", this, __args);
			} finally {
				// Keeps the config and callback reachable until the Java method returns.
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Cached callback for stopAdvertising, which takes only the advertising callback.
		/// </summary>
		static Delegate cb_stopAdvertising_Lcom_lanvodor_api_brirevo_BrireVoAdvCallback_;
#pragma warning disable 0169
		static Delegate GetStopAdvertising_Lcom_lanvodor_api_brirevo_BrireVoAdvCallback_Handler ()
		{
			if (cb_stopAdvertising_Lcom_lanvodor_api_brirevo_BrireVoAdvCallback_ == null)
				cb_stopAdvertising_Lcom_lanvodor_api_brirevo_BrireVoAdvCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_StopAdvertising_Lcom_lanvodor_api_brirevo_BrireVoAdvCallback_);
			return cb_stopAdvertising_Lcom_lanvodor_api_brirevo_BrireVoAdvCallback_;
		}

		static void n_StopAdvertising_Lcom_lanvodor_api_brirevo_BrireVoAdvCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Lanvodor.Api.Brirevo.BrireVoOpenDoorHandler __this = global::Java.Lang.Object.GetObject<global::Com.Lanvodor.Api.Brirevo.BrireVoOpenDoorHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Rebuilds the callback wrapper from its handle; a zero handle reaches the override as
			// null.
			global::Com.Lanvodor.Api.Brirevo.ILLingAdvCallback p0 = global::Java.Lang.Object.GetObject<global::Com.Lanvodor.Api.Brirevo.ILLingAdvCallback> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.StopAdvertising (p0);
		}

#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lanvodor.api.brirevo']/class[@name='BrireVoOpenDoorHandler']/method[@name='stopAdvertising' and count(parameter)=1 and parameter[1][@type='com.lanvodor.api.brirevo.BrireVoAdvCallback']]"
		[Register ("stopAdvertising", "(Lcom/lanvodor/api/brirevo/BrireVoAdvCallback;)V", "GetStopAdvertising_Lcom_lanvodor_api_brirevo_BrireVoAdvCallback_Handler")]
		public virtual unsafe void StopAdvertising (global::Com.Lanvodor.Api.Brirevo.ILLingAdvCallback p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The callback is passed by its own handle; the same cast rule as in
				// StartAdvertising applies.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("stopAdvertising.(Lcom/lanvodor/api/brirevo/BrireVoAdvCallback;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached callback for stopScan, which has no arguments and no result.
		/// </summary>
		static Delegate cb_stopScan;
#pragma warning disable 0169
		static Delegate GetStopScanHandler ()
		{
			if (cb_stopScan == null)
				cb_stopScan = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_StopScan);
			return cb_stopScan;
		}

		/// <summary>
		/// Resolves the managed peer for the Java receiver and runs its StopScan override.
		/// </summary>
		static void n_StopScan (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Lanvodor.Api.Brirevo.BrireVoOpenDoorHandler __this = global::Java.Lang.Object.GetObject<global::Com.Lanvodor.Api.Brirevo.BrireVoOpenDoorHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.StopScan ();
		}

#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lanvodor.api.brirevo']/class[@name='BrireVoOpenDoorHandler']/method[@name='stopScan' and count(parameter)=0]"
		[Register ("stopScan", "()V", "GetStopScanHandler")]
		public virtual unsafe void StopScan ()
		{
			try {
				// No argument array is needed, and nothing is returned or released afterwards.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("stopScan.()V", this, null);
			} finally {
			}
		}

	}
}
