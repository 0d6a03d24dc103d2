// Stand-in for Mono.Android's Android.Runtime: handles, strings, arrays and lists on the stand-in JVM.
using System;
using System.Collections.Generic;
using System.Linq;
using Java.Interop;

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

    public class XAPeerMembers : JniPeerMembers
    {
        public XAPeerMembers(string jniPeerTypeName, Type managedPeerType) : base(jniPeerTypeName, managedPeerType) { }
    }

    public static class JNINativeWrapper
    {
        public static Delegate CreateDelegate(Delegate dlg) { return dlg; }
    }

    public static class JNIEnv
    {
        public static IntPtr NewString(string text) { return Jvm.NewRef(text); }

        public static string GetString(IntPtr value, JniHandleOwnership transfer)
        {
            var text = (string)Jvm.Deref(value);
            if (transfer == JniHandleOwnership.TransferLocalRef) DeleteLocalRef(value);
            return text;
        }

        public static void DeleteLocalRef(IntPtr handle) { Jvm.DeleteRef(handle); }

        public static IntPtr NewArray<T>(T[] array) { return array == null ? IntPtr.Zero : Jvm.NewRef(array.Clone()); }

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
