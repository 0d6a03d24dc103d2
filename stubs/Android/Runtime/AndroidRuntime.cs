// Stand-in for Mono.Android's Android.Runtime: handles, strings, arrays and lists on the stand-in JVM.
using System;
using System.Collections.Generic;
using System.Linq;
using Java.Interop;

namespace Android
{
    /// <summary>
    /// Marks an assembly the linker may trim (Xamarin.Essentials' Android build carries it).
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly)]
    public sealed class LinkerSafeAttribute : Attribute
    {
    }
}

namespace Android.Runtime
{
    public enum JniHandleOwnership
    {
        DoNotTransfer = 0,
        TransferLocalRef = 1,
        TransferGlobalRef = 2
    }

    public interface IJavaObject : IDisposable
    {
        IntPtr Handle { get; }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Constructor, AllowMultiple = false)]
    public sealed class RegisterAttribute : Attribute
    {
        public RegisterAttribute(string name) { Name = name; }
        public RegisterAttribute(string name, string signature, string connector) { Name = name; Signature = signature; Connector = connector; }
        public string Name { get; }
        public string Signature { get; set; }
        public string Connector { get; set; }
        public bool DoNotGenerateAcw { get; set; }
        public int ApiSince { get; set; }
    }

    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
    public sealed class GeneratedEnumAttribute : Attribute
    {
    }

    /// <summary>
    /// Names a library's resource class (Xamarin.Essentials' Android build carries one).
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly)]
    public sealed class ResourceDesignerAttribute : Attribute
    {
        public ResourceDesignerAttribute(string fullName) { FullName = fullName; }
        public string FullName { get; }
        public bool IsApplication { get; set; }
    }

    public class XAPeerMembers : JniPeerMembers
    {
        public XAPeerMembers(string jniPeerTypeName, Type managedPeerType) : base(jniPeerTypeName, managedPeerType) { }
    }

    /// <summary>
    /// Android's class libraries are version 2.0.5.0 with a key of their own, and libraries built
    /// for Android (Xamarin.Essentials) name them so; here they are the host's own.
    /// </summary>
    static class FrameworkProfile
    {
        internal static void Install()
        {
            var host = typeof(object).Assembly.GetName();
            AppDomain.CurrentDomain.AssemblyResolve += (sender, e) =>
            {
                var name = new System.Reflection.AssemblyName(e.Name);
                var token = name.GetPublicKeyToken();
                if (name.Version != new Version(2, 0, 5, 0) || token == null || BitConverter.ToString(token) != "7C-EC-85-D7-BE-A7-79-8E") return null;
                name.Version = host.Version;
                name.SetPublicKeyToken(host.GetPublicKeyToken());
                return System.Reflection.Assembly.Load(name);
            };
        }
    }

    public static class JNINativeWrapper
    {
        /// <summary>
        /// Returns the delegate unchanged in this stub, whereas Mono.Android wraps it so that
        /// exceptions thrown inside are passed to the runtime's unhandled-exception handling.
        /// </summary>
        public static Delegate CreateDelegate(Delegate dlg) { return dlg; }
    }

    public static class JNIEnv
    {
        public static IntPtr NewString(string text) { return Jvm.NewRef(text); }

        /// <summary>
        /// Only TransferLocalRef deletes the handle in this stub, whereas Mono.Android also
        /// releases the reference under TransferGlobalRef. GetArray and FromJniHandle follow the
        /// same rule.
        /// </summary>
        public static string GetString(IntPtr value, JniHandleOwnership transfer)
        {
            var text = (string)Jvm.Deref(value);
            if (transfer == JniHandleOwnership.TransferLocalRef) DeleteLocalRef(value);
            return text;
        }

        public static void DeleteLocalRef(IntPtr handle) { Jvm.DeleteRef(handle); }

        public static IntPtr NewArray<T>(T[] array) { return array == null ? IntPtr.Zero : Jvm.NewRef(array.Clone()); }

        /// <summary>
        /// The element_type argument is ignored in this stub. A clone of the stored array is
        /// returned as it is, whereas Mono.Android uses the type to convert each element.
        /// </summary>
        public static Array GetArray(IntPtr array_ptr, JniHandleOwnership transfer, Type element_type)
        {
            var array = (Array)Jvm.Deref(array_ptr);
            if (transfer == JniHandleOwnership.TransferLocalRef) DeleteLocalRef(array_ptr);
            return (Array)array?.Clone();
        }

        public static void CopyArray<T>(IntPtr src, T[] dest) { Array.Copy((Array)Jvm.Deref(src), dest, dest.Length); }

        public static void CopyArray<T>(T[] src, IntPtr dest) { Array.Copy(src, (Array)Jvm.Deref(dest), src.Length); }

        public static IntPtr ToLocalJniHandle(IJavaObject value)
        {
            return value == null ? IntPtr.Zero : Jvm.NewRef(Jvm.Deref(value.Handle));
        }
    }

    /// <summary>
    /// A java.util.List seen from managed code.
    /// </summary>
    public class JavaList<T> : List<T>
    {
        /// <summary>
        /// The items are copied into an ordinary managed list, so later changes never reach any
        /// Java list, unlike Mono.Android's JavaList, which wraps the Java object itself.
        /// </summary>
        public JavaList(IEnumerable<T> items) : base(items) { }

        public static IntPtr ToLocalJniHandle(IList<T> items)
        {
            return items == null ? IntPtr.Zero : Jvm.NewRef(items.Select(x => Jvm.ToJava(x)).ToList());
        }

        public static JavaList<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
        {
            var list = (List<object>)Jvm.Deref(handle);
            if (transfer == JniHandleOwnership.TransferLocalRef) JNIEnv.DeleteLocalRef(handle);
            return list == null ? null : new JavaList<T>(list.Select(x => Jvm.FromJava<T>(x)));
        }
    }
}
