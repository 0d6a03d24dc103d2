/*
 * Wraps the Java class com/mitetor/qr/handler/QrConfig so managed code can create instances and
 * read their values through JNI. Each constructor turns its arguments into JNI references, has the
 * Java runtime allocate and construct the object, and then frees those temporary references. Each
 * property getter calls the matching Java getter by name and signature, and the two setters call
 * the Java setters. All of these calls go through the shared _members table. The static handler
 * methods and their cached delegates carry calls the other way, from Java into a managed subclass
 * that overrides a property.
 */
namespace Com.Mitetor.QR.Handler {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.mitetor.qr.handler']/class[@name='QrConfig']"
	[global::Android.Runtime.Register ("com/mitetor/qr/handler/QrConfig", DoNotGenerateAcw=true)]
	public class QrConfig : global::Java.Lang.Object {
		/// <summary>
		/// Single lookup table for the whole type, keyed by the JNI class name. Every constructor,
		/// getter and setter below resolves its Java method ID through it, using a "name.signature"
		/// or signature string that must match the Java declaration exactly, or the lookup fails at
		/// run time.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/mitetor/qr/handler/QrConfig", typeof (QrConfig));

		/// <summary>
		/// Raw JNI handle of the Java class object, read from the shared member table on each
		/// access and not cached here.
		/// </summary>
		internal static global::System.IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Points the Java.Lang.Object base at this type's member table, so calls made through the
		/// base resolve against com/mitetor/qr/handler/QrConfig.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Class handle that the base object compares against when it chooses between virtual and
		/// non-virtual Java dispatch for this type.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed type paired with ThresholdClass. A managed subclass has a different runtime
		/// type, which lets the runtime tell a subclass instance from a plain QrConfig.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists. The transfer value says whether this peer takes
		/// over the given reference or leaves it to the caller. No Java constructor runs.
		/// </summary>
		protected QrConfig (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mitetor.qr.handler']/class[@name='QrConfig']/constructor[@name='QrConfig' and count(parameter)=9 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int'] and parameter[6][@type='java.util.List&lt;java.lang.Integer&gt;'] and parameter[7][@type='int'] and parameter[8][@type='int'] and parameter[9][@type='java.util.List&lt;java.lang.String&gt;']]"
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;IIIILjava/util/List;IILjava/util/List;)V", "")]
		public unsafe QrConfig (string? p0, int p1, int p2, int p3, int p4, global::System.Collections.Generic.IList<global::Java.Lang.Integer?>? p5, int p6, int p7, global::System.Collections.Generic.IList<string?>? p8)
			: base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the Java object already exists, because Java constructed it
			// and is now activating its managed peer. Running the Java constructor a second time
			// would create a second, unrelated object, so this constructor returns at once.
			if (Handle != global::System.IntPtr.Zero)
				return;

			// A null p0 becomes a zero handle, which Java receives as a null String.
			global::System.IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			// Gives each list a local JNI reference to a java.util.List that Java can read. A null
			// list gives a zero handle and reaches Java as null.
			global::System.IntPtr native_p5 = global::Android.Runtime.JavaList<global::Java.Lang.Integer>.ToLocalJniHandle (p5);
			global::System.IntPtr native_p8 = global::Android.Runtime.JavaList<string>.ToLocalJniHandle (p8);
			try {
				// Slots must follow the Java parameter order in the signature string. Here the
				// String comes first, then four ints, the Integer list, two ints and the String
				// list, which adds up to nine entries.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [9];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				__args [1] = new global::Java.Interop.JniArgumentValue (p1);
				__args [2] = new global::Java.Interop.JniArgumentValue (p2);
				__args [3] = new global::Java.Interop.JniArgumentValue (p3);
				__args [4] = new global::Java.Interop.JniArgumentValue (p4);
				__args [5] = new global::Java.Interop.JniArgumentValue (native_p5);
				__args [6] = new global::Java.Interop.JniArgumentValue (p6);
				__args [7] = new global::Java.Interop.JniArgumentValue (p7);
				__args [8] = new global::Java.Interop.JniArgumentValue (native_p8);
				// Allocates the Java object. Passing GetType() lets a managed subclass be created
				// through its own Java class rather than this one.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;IIIILjava/util/List;IILjava/util/List;)V", GetType (), __args);
				// The peer takes over the new local reference before FinishCreateInstance runs.
				// That way the constructor call has a live "this", and any Java callback made
				// during construction finds this managed object.
				SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor that matches the signature on the object just
				// allocated, with the same argument slots.
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;IIIILjava/util/List;IILjava/util/List;)V", this, __args);
			} finally {
			// Frees the temporary argument references whether construction succeeded or threw.
			// Deleting a zero handle from a null argument does nothing.
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p5);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p8);
			// Keeps the managed lists reachable until the native call has returned, so the
			// collector cannot reclaim them while Java may still read the converted lists.
			global::System.GC.KeepAlive (p5);
			global::System.GC.KeepAlive (p8);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mitetor.qr.handler']/class[@name='QrConfig']/constructor[@name='QrConfig' and count(parameter)=10 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int'] and parameter[6][@type='java.util.List&lt;java.lang.Integer&gt;'] and parameter[7][@type='int'] and parameter[8][@type='int'] and parameter[9][@type='java.util.List&lt;java.lang.String&gt;'] and parameter[10][@type='java.lang.String']]"
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;IIIILjava/util/List;IILjava/util/List;Ljava/lang/String;)V", "")]
		public unsafe QrConfig (string? p0, int p1, int p2, int p3, int p4, global::System.Collections.Generic.IList<global::Java.Lang.Integer?>? p5, int p6, int p7, global::System.Collections.Generic.IList<string?>? p8, string? p9)
			: base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// Works the same way as the nine-argument constructor, with one extra trailing String,
			// p9, added to the Java signature and argument array.
			if (Handle != global::System.IntPtr.Zero)
				return;

			global::System.IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			global::System.IntPtr native_p5 = global::Android.Runtime.JavaList<global::Java.Lang.Integer>.ToLocalJniHandle (p5);
			global::System.IntPtr native_p8 = global::Android.Runtime.JavaList<string>.ToLocalJniHandle (p8);
			// Converted on its own and freed in the finally block together with the other
			// temporary references.
			global::System.IntPtr native_p9 = global::Android.Runtime.JNIEnv.NewString (p9);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [10];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				__args [1] = new global::Java.Interop.JniArgumentValue (p1);
				__args [2] = new global::Java.Interop.JniArgumentValue (p2);
				__args [3] = new global::Java.Interop.JniArgumentValue (p3);
				__args [4] = new global::Java.Interop.JniArgumentValue (p4);
				__args [5] = new global::Java.Interop.JniArgumentValue (native_p5);
				__args [6] = new global::Java.Interop.JniArgumentValue (p6);
				__args [7] = new global::Java.Interop.JniArgumentValue (p7);
				__args [8] = new global::Java.Interop.JniArgumentValue (native_p8);
				// The tenth slot, index 9, must stay last to match the trailing Ljava/lang/String;
				// in the signature.
				__args [9] = new global::Java.Interop.JniArgumentValue (native_p9);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;IIIILjava/util/List;IILjava/util/List;Ljava/lang/String;)V", GetType (), __args);
				SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;IIIILjava/util/List;IILjava/util/List;Ljava/lang/String;)V", this, __args);
			} finally {
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p5);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p8);
			// p9 needs no KeepAlive because it is a managed string whose content NewString has
			// already copied into a Java string.
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p9);
			global::System.GC.KeepAlive (p5);
			global::System.GC.KeepAlive (p8);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mitetor.qr.handler']/class[@name='QrConfig']/constructor[@name='QrConfig' and count(parameter)=8 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='java.util.List&lt;java.lang.Integer&gt;'] and parameter[6][@type='int'] and parameter[7][@type='int'] and parameter[8][@type='java.util.List&lt;java.lang.String&gt;']]"
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;IIILjava/util/List;IILjava/util/List;)V", "")]
		public unsafe QrConfig (string? p0, int p1, int p2, int p3, global::System.Collections.Generic.IList<global::Java.Lang.Integer?>? p4, int p5, int p6, global::System.Collections.Generic.IList<string?>? p7)
			: base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// Overload with eight parameters. Its signature has three ints before the Integer
			// list, so every later index shifts down by one compared with the nine-argument form.
			if (Handle != global::System.IntPtr.Zero)
				return;

			global::System.IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			global::System.IntPtr native_p4 = global::Android.Runtime.JavaList<global::Java.Lang.Integer>.ToLocalJniHandle (p4);
			global::System.IntPtr native_p7 = global::Android.Runtime.JavaList<string>.ToLocalJniHandle (p7);
			try {
				// Order of the eight slots: String, int, int, int, Integer list, int, int, String
				// list.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [8];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				__args [1] = new global::Java.Interop.JniArgumentValue (p1);
				__args [2] = new global::Java.Interop.JniArgumentValue (p2);
				__args [3] = new global::Java.Interop.JniArgumentValue (p3);
				__args [4] = new global::Java.Interop.JniArgumentValue (native_p4);
				__args [5] = new global::Java.Interop.JniArgumentValue (p5);
				__args [6] = new global::Java.Interop.JniArgumentValue (p6);
				__args [7] = new global::Java.Interop.JniArgumentValue (native_p7);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;IIILjava/util/List;IILjava/util/List;)V", GetType (), __args);
				SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;IIILjava/util/List;IILjava/util/List;)V", this, __args);
			} finally {
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p4);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p7);
			global::System.GC.KeepAlive (p4);
			global::System.GC.KeepAlive (p7);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mitetor.qr.handler']/class[@name='QrConfig']/constructor[@name='QrConfig' and count(parameter)=5 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='java.util.List&lt;java.lang.String&gt;']]"
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;IIILjava/util/List;)V", "")]
		public unsafe QrConfig (string? p0, int p1, int p2, int p3, global::System.Collections.Generic.IList<string?>? p4)
			: base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// Overload with five parameters, a String, three ints and a String list, and no
			// Integer list, so only two references need converting and freeing.
			if (Handle != global::System.IntPtr.Zero)
				return;

			global::System.IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			// The only list in this overload, kept alive in the finally block until the call
			// returns.
			global::System.IntPtr native_p4 = global::Android.Runtime.JavaList<string>.ToLocalJniHandle (p4);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [5];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				__args [1] = new global::Java.Interop.JniArgumentValue (p1);
				__args [2] = new global::Java.Interop.JniArgumentValue (p2);
				__args [3] = new global::Java.Interop.JniArgumentValue (p3);
				__args [4] = new global::Java.Interop.JniArgumentValue (native_p4);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;IIILjava/util/List;)V", GetType (), __args);
				SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;IIILjava/util/List;)V", this, __args);
			} finally {
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p4);
			global::System.GC.KeepAlive (p4);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mitetor.qr.handler']/class[@name='QrConfig']/constructor[@name='QrConfig' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int'] and parameter[3][@type='java.util.List&lt;java.lang.String&gt;']]"
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;ILjava/util/List;)V", "")]
		public unsafe QrConfig (string? p0, int p1, global::System.Collections.Generic.IList<string?>? p2)
			: base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// Smallest overload, a String, one int and a String list, built with the same start,
			// take-over and finish steps as the others.
			if (Handle != global::System.IntPtr.Zero)
				return;

			global::System.IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			global::System.IntPtr native_p2 = global::Android.Runtime.JavaList<string>.ToLocalJniHandle (p2);
			try {
				// Three slots in Java order. The int is passed by value and needs no reference
				// cleanup.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				__args [1] = new global::Java.Interop.JniArgumentValue (p1);
				__args [2] = new global::Java.Interop.JniArgumentValue (native_p2);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;ILjava/util/List;)V", GetType (), __args);
				SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;ILjava/util/List;)V", this, __args);
			} finally {
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
			global::System.GC.KeepAlive (p2);
			}
		}

		/// <summary>
		/// Cached delegate that the runtime uses when a managed subclass overrides AuthFloor. It
		/// stays null until the handler below is first asked for.
		/// </summary>
		static global::System.Delegate? cb_getAuthFloor;
		static global::System.Delegate GetGetAuthFloorHandler ()
		{
			// Created on first request and reused after that. CreateDelegate wraps n_GetAuthFloor
			// so that managed exceptions are passed back to Java instead of escaping across the
			// native boundary.
			if (cb_getAuthFloor is null)
				cb_getAuthFloor = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetAuthFloor));
			return cb_getAuthFloor;
		}

		/// <summary>
		/// Entry point called from Java. It finds the existing managed peer for the Java "this"
		/// without taking over its reference, then reads the managed property, so a subclass
		/// override decides the value.
		/// </summary>
		static int n_GetAuthFloor (nint jnienv, nint native__this)
		{
			global::Com.Mitetor.QR.Handler.QrConfig __this = global::Java.Lang.Object.GetObject<global::Com.Mitetor.QR.Handler.QrConfig> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return __this.AuthFloor;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mitetor.qr.handler']/class[@name='QrConfig']/method[@name='getAuthFloor' and count(parameter)=0]"
		public virtual unsafe int AuthFloor {
			// The third argument names the handler method above, which the runtime uses to connect
			// a managed override of this getter to the Java method getAuthFloor.
			[global::Android.Runtime.Register ("getAuthFloor", "()I", "GetGetAuthFloorHandler")]
			get {
				// Lookup key in the form "name.signature". It must match the Java method exactly:
				// getAuthFloor takes no arguments and returns an int.
				const string __id = "getAuthFloor.()I";
				try {
					// Dispatches to the Java getter, virtually or non-virtually depending on
					// ThresholdType. A null argument pointer is passed because the method takes no
					// parameters.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for a Java-side call to a managed override of AuthFloorList, created
		/// lazily in the same way as the other handlers.
		/// </summary>
		static global::System.Delegate? cb_getAuthFloorList;
		static global::System.Delegate GetGetAuthFloorListHandler ()
		{
			if (cb_getAuthFloorList is null)
				cb_getAuthFloorList = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetAuthFloorList));
			return cb_getAuthFloorList;
		}

		static nint n_GetAuthFloorList (nint jnienv, nint native__this)
		{
			global::Com.Mitetor.QR.Handler.QrConfig __this = global::Java.Lang.Object.GetObject<global::Com.Mitetor.QR.Handler.QrConfig> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Turns the managed list into a new local reference that is handed back to Java as the
			// method's return value. A null list returns a zero handle.
			return global::Android.Runtime.JavaList<global::Java.Lang.Integer>.ToLocalJniHandle (__this.AuthFloorList);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mitetor.qr.handler']/class[@name='QrConfig']/method[@name='getAuthFloorList' and count(parameter)=0]"
		public virtual unsafe global::System.Collections.Generic.IList<global::Java.Lang.Integer?> AuthFloorList {
			[global::Android.Runtime.Register ("getAuthFloorList", "()Ljava/util/List;", "GetGetAuthFloorListHandler")]
			get {
				const string __id = "getAuthFloorList.()Ljava/util/List;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Wraps the returned java.util.List. TransferLocalRef hands the local
					// reference over to the wrapper, so it must not be freed separately.
					return global::Android.Runtime.JavaList<global::Java.Lang.Integer>.FromJniHandle (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
				} finally {
				}
			}
		}

		/// <summary>
		/// Handler cache for BaseFloor overrides, built on first use like the others.
		/// </summary>
		static global::System.Delegate? cb_getBaseFloor;
		static global::System.Delegate GetGetBaseFloorHandler ()
		{
			if (cb_getBaseFloor is null)
				cb_getBaseFloor = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetBaseFloor));
			return cb_getBaseFloor;
		}

		static int n_GetBaseFloor (nint jnienv, nint native__this)
		{
			global::Com.Mitetor.QR.Handler.QrConfig __this = global::Java.Lang.Object.GetObject<global::Com.Mitetor.QR.Handler.QrConfig> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Reads the managed BaseFloor property, so an override in a subclass supplies the
			// value that Java receives.
			return __this.BaseFloor;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mitetor.qr.handler']/class[@name='QrConfig']/method[@name='getBaseFloor' and count(parameter)=0]"
		public virtual unsafe int BaseFloor {
			[global::Android.Runtime.Register ("getBaseFloor", "()I", "GetGetBaseFloorHandler")]
			get {
				const string __id = "getBaseFloor.()I";
				try {
					// Calls the Java getBaseFloor method, looked up by the id in the line above.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Handler cache for the EncryptStr getter. The setter keeps a separate cache below because
		/// the two Java methods have different signatures.
		/// </summary>
		static global::System.Delegate? cb_getEncryptStr;
		static global::System.Delegate GetGetEncryptStrHandler ()
		{
			if (cb_getEncryptStr is null)
				cb_getEncryptStr = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetEncryptStr));
			return cb_getEncryptStr;
		}

		static nint n_GetEncryptStr (nint jnienv, nint native__this)
		{
			global::Com.Mitetor.QR.Handler.QrConfig __this = global::Java.Lang.Object.GetObject<global::Com.Mitetor.QR.Handler.QrConfig> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Makes a new Java string from the managed value and returns it as a local reference
			// that Java receives. A null value gives Java a null reference.
			return global::Android.Runtime.JNIEnv.NewString (__this.EncryptStr);
		}

		/// <summary>
		/// Handler cache for managed overrides of the EncryptStr setter.
		/// </summary>
		static global::System.Delegate? cb_setEncryptStr_Ljava_lang_String_;
		static global::System.Delegate GetSetEncryptStr_Ljava_lang_String_Handler ()
		{
			if (cb_setEncryptStr_Ljava_lang_String_ is null)
				cb_setEncryptStr_Ljava_lang_String_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetEncryptStr_Ljava_lang_String_));
			return cb_setEncryptStr_Ljava_lang_String_;
		}

		static void n_SetEncryptStr_Ljava_lang_String_ (nint jnienv, nint native__this, nint native_p0)
		{
			global::Com.Mitetor.QR.Handler.QrConfig __this = global::Java.Lang.Object.GetObject<global::Com.Mitetor.QR.Handler.QrConfig> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// DoNotTransfer because the string argument belongs to the Java caller. The value is
			// only read and the reference is not deleted here.
			string? p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// The ! only silences the nullable warning. A null Java argument still arrives here as
			// null.
			__this.EncryptStr = p0!;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mitetor.qr.handler']/class[@name='QrConfig']/method[@name='getEncryptStr' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.mitetor.qr.handler']/class[@name='QrConfig']/method[@name='setEncryptStr' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		public virtual unsafe string? EncryptStr {
			// Getter bound to getEncryptStr, with GetGetEncryptStrHandler used for overrides.
			[global::Android.Runtime.Register ("getEncryptStr", "()Ljava/lang/String;", "GetGetEncryptStrHandler")]
			get {
				const string __id = "getEncryptStr.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Turns the returned Java string into a managed string and frees the local
					// reference. A Java null becomes null.
					return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Setter bound to setEncryptStr, which takes one String and returns nothing.
			[global::Android.Runtime.Register ("setEncryptStr", "(Ljava/lang/String;)V", "GetSetEncryptStr_Ljava_lang_String_Handler")]
			set {
				const string __id = "setEncryptStr.(Ljava/lang/String;)V";
				// Created before the try block so the finally clause can always free it. A null
				// value becomes a zero handle and reaches Java as null.
				nint native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					__args [0] = new global::Java.Interop.JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// The Java method has returned by now, so the temporary string reference is
					// released.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Handler cache for managed overrides of LlId, which has a getter only.
		/// </summary>
		static global::System.Delegate? cb_getLlId;
		static global::System.Delegate GetGetLlIdHandler ()
		{
			if (cb_getLlId is null)
				cb_getLlId = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetLlId));
			return cb_getLlId;
		}

		static nint n_GetLlId (nint jnienv, nint native__this)
		{
			global::Com.Mitetor.QR.Handler.QrConfig __this = global::Java.Lang.Object.GetObject<global::Com.Mitetor.QR.Handler.QrConfig> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Returns the managed LlId as a new Java string reference, or null if the value is
			// null.
			return global::Android.Runtime.JNIEnv.NewString (__this.LlId);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mitetor.qr.handler']/class[@name='QrConfig']/method[@name='getLlId' and count(parameter)=0]"
		public virtual unsafe string? LlId {
			[global::Android.Runtime.Register ("getLlId", "()Ljava/lang/String;", "GetGetLlIdHandler")]
			get {
				const string __id = "getLlId.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Same string return path as EncryptStr. The local reference is taken over and
					// released during the conversion.
					return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Handler cache for managed overrides of ProjectId, built lazily on first use.
		/// </summary>
		static global::System.Delegate? cb_getProjectId;
		static global::System.Delegate GetGetProjectIdHandler ()
		{
			if (cb_getProjectId is null)
				cb_getProjectId = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetProjectId));
			return cb_getProjectId;
		}

		static int n_GetProjectId (nint jnienv, nint native__this)
		{
			global::Com.Mitetor.QR.Handler.QrConfig __this = global::Java.Lang.Object.GetObject<global::Com.Mitetor.QR.Handler.QrConfig> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Returns the int from the managed property directly, with no reference handling
			// because the value is a primitive.
			return __this.ProjectId;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mitetor.qr.handler']/class[@name='QrConfig']/method[@name='getProjectId' and count(parameter)=0]"
		public virtual unsafe int ProjectId {
			[global::Android.Runtime.Register ("getProjectId", "()I", "GetGetProjectIdHandler")]
			get {
				const string __id = "getProjectId.()I";
				try {
					// Calls the Java getProjectId with no arguments.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Each constant carries the name of a Java static field through Register. As a C# const,
		/// its value is built into calling code at compile time, so it must equal the Java field's
		/// value.
		/// </summary>
		[global::Android.Runtime.Register ("QR_TYPE_DOOR_OFFLINE")]
		public const int QrTypeDoorOffline = 0;

		[global::Android.Runtime.Register ("QR_TYPE_DOOR_ONLINE")]
		public const int QrTypeDoorOnline = 1;

		[global::Android.Runtime.Register ("QR_TYPE_ELEVATOR_OFFLINE")]
		public const int QrTypeElevatorOffline = 2;

		[global::Android.Runtime.Register ("QR_TYPE_ELEVATOR_ONLINE")]
		public const int QrTypeElevatorOnline = 3;

		/// <summary>
		/// The values in this group run 0, 1, 2, 3 and then 8, so callers should compare against
		/// the named constants rather than treat them as a continuous range.
		/// </summary>
		[global::Android.Runtime.Register ("QR_TYPE_SIMPLE")]
		public const int QrTypeSimple = 8;

		/// <summary>
		/// Handler cache for managed overrides of QrType, set the first time the runtime requests
		/// it.
		/// </summary>
		static global::System.Delegate? cb_getQrType;
		static global::System.Delegate GetGetQrTypeHandler ()
		{
			if (cb_getQrType is null)
				cb_getQrType = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetQrType));
			return cb_getQrType;
		}

		static int n_GetQrType (nint jnienv, nint native__this)
		{
			global::Com.Mitetor.QR.Handler.QrConfig __this = global::Java.Lang.Object.GetObject<global::Com.Mitetor.QR.Handler.QrConfig> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Passes the managed QrType value, which may come from an override, back to Java as an
			// int.
			return __this.QrType;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mitetor.qr.handler']/class[@name='QrConfig']/method[@name='getQrType' and count(parameter)=0]"
		public virtual unsafe int QrType {
			[global::Android.Runtime.Register ("getQrType", "()I", "GetGetQrTypeHandler")]
			get {
				const string __id = "getQrType.()I";
				try {
					// Calls the Java getQrType. The result can be compared against the QrType
					// constants above.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Handler cache for managed overrides of SdkKey, whose Java getter returns a
		/// java.util.List.
		/// </summary>
		static global::System.Delegate? cb_getSdkKey;
		static global::System.Delegate GetGetSdkKeyHandler ()
		{
			if (cb_getSdkKey is null)
				cb_getSdkKey = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetSdkKey));
			return cb_getSdkKey;
		}

		static nint n_GetSdkKey (nint jnienv, nint native__this)
		{
			global::Com.Mitetor.QR.Handler.QrConfig __this = global::Java.Lang.Object.GetObject<global::Com.Mitetor.QR.Handler.QrConfig> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Turns the managed string list into a local java.util.List reference that Java
			// receives as the return value.
			return global::Android.Runtime.JavaList<string>.ToLocalJniHandle (__this.SdkKey);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mitetor.qr.handler']/class[@name='QrConfig']/method[@name='getSdkKey' and count(parameter)=0]"
		public virtual unsafe global::System.Collections.Generic.IList<string?> SdkKey {
			[global::Android.Runtime.Register ("getSdkKey", "()Ljava/util/List;", "GetGetSdkKeyHandler")]
			get {
				const string __id = "getSdkKey.()Ljava/util/List;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Takes over the returned reference and wraps it as a string list for managed
					// callers.
					return global::Android.Runtime.JavaList<string>.FromJniHandle (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
				} finally {
				}
			}
		}

		/// <summary>
		/// Handler cache for the UserType getter. The setter has its own cache because it takes an
		/// int argument.
		/// </summary>
		static global::System.Delegate? cb_getUserType;
		static global::System.Delegate GetGetUserTypeHandler ()
		{
			if (cb_getUserType is null)
				cb_getUserType = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetUserType));
			return cb_getUserType;
		}

		static int n_GetUserType (nint jnienv, nint native__this)
		{
			global::Com.Mitetor.QR.Handler.QrConfig __this = global::Java.Lang.Object.GetObject<global::Com.Mitetor.QR.Handler.QrConfig> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return __this.UserType;
		}

		static global::System.Delegate? cb_setUserType_I;
		static global::System.Delegate GetSetUserType_IHandler ()
		{
			if (cb_setUserType_I is null)
				cb_setUserType_I = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_V (n_SetUserType_I));
			return cb_setUserType_I;
		}

		/// <summary>
		/// Called from Java with a plain int, so no conversion is needed before the managed setter
		/// runs.
		/// </summary>
		static void n_SetUserType_I (nint jnienv, nint native__this, int p0)
		{
			global::Com.Mitetor.QR.Handler.QrConfig __this = global::Java.Lang.Object.GetObject<global::Com.Mitetor.QR.Handler.QrConfig> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Assigns through the managed property, so a subclass override of the setter is
			// honoured.
			__this.UserType = p0;
		}

		/// <summary>
		/// Java field USER_TYPE_OWNER, fixed into callers at compile time like the QR type
		/// constants.
		/// </summary>
		[global::Android.Runtime.Register ("USER_TYPE_OWNER")]
		public const int UserTypeOwner = 0;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mitetor.qr.handler']/class[@name='QrConfig']/method[@name='getUserType' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.mitetor.qr.handler']/class[@name='QrConfig']/method[@name='setUserType' and count(parameter)=1 and parameter[1][@type='int']]"
		public virtual unsafe int UserType {
			// Getter bound to getUserType, which takes no arguments and returns an int.
			[global::Android.Runtime.Register ("getUserType", "()I", "GetGetUserTypeHandler")]
			get {
				const string __id = "getUserType.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
			// Setter bound to setUserType with signature (I)V, which takes one int and returns
			// nothing.
			[global::Android.Runtime.Register ("setUserType", "(I)V", "GetSetUserType_IHandler")]
			set {
				const string __id = "setUserType.(I)V";
				try {
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					// A single int slot. There is nothing to free afterwards, so the finally block
					// is empty.
					__args [0] = new global::Java.Interop.JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Handler cache for managed overrides of ValidCount, created on the first request.
		/// </summary>
		static global::System.Delegate? cb_getValidCount;
		static global::System.Delegate GetGetValidCountHandler ()
		{
			if (cb_getValidCount is null)
				cb_getValidCount = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetValidCount));
			return cb_getValidCount;
		}

		static int n_GetValidCount (nint jnienv, nint native__this)
		{
			global::Com.Mitetor.QR.Handler.QrConfig __this = global::Java.Lang.Object.GetObject<global::Com.Mitetor.QR.Handler.QrConfig> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Hands the managed ValidCount value back to Java, calling an override if a subclass
			// has one.
			return __this.ValidCount;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mitetor.qr.handler']/class[@name='QrConfig']/method[@name='getValidCount' and count(parameter)=0]"
		public virtual unsafe int ValidCount {
			[global::Android.Runtime.Register ("getValidCount", "()I", "GetGetValidCountHandler")]
			get {
				const string __id = "getValidCount.()I";
				try {
					// Calls the Java getValidCount, which returns a primitive int with no
					// reference to release.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Handler cache for managed overrides of ValidTime, the last property bound in this class.
		/// </summary>
		static global::System.Delegate? cb_getValidTime;
		static global::System.Delegate GetGetValidTimeHandler ()
		{
			if (cb_getValidTime is null)
				cb_getValidTime = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetValidTime));
			return cb_getValidTime;
		}

		static int n_GetValidTime (nint jnienv, nint native__this)
		{
			global::Com.Mitetor.QR.Handler.QrConfig __this = global::Java.Lang.Object.GetObject<global::Com.Mitetor.QR.Handler.QrConfig> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Returns the managed ValidTime value to the calling Java code.
			return __this.ValidTime;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mitetor.qr.handler']/class[@name='QrConfig']/method[@name='getValidTime' and count(parameter)=0]"
		public virtual unsafe int ValidTime {
			[global::Android.Runtime.Register ("getValidTime", "()I", "GetGetValidTimeHandler")]
			get {
				const string __id = "getValidTime.()I";
				try {
					// Calls the Java getValidTime using the "getValidTime.()I" id, resolved
					// through the shared member table like every other property here.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}
	}
}
