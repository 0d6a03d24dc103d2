// Stand-in for Mono.Android's Java.Lang.Object and boxed Java values on the stand-in JVM.
using System;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
    public class Object : IJavaObject, IJavaPeerable
    {
        IntPtr handle;

        public Object()
        {
        }

        public Object(IntPtr javaReference, JniHandleOwnership transfer)
        {
            if (javaReference != IntPtr.Zero)
                SetHandle(javaReference, transfer);
        }

        /// <summary>
        /// A binding object's handle is set when its Java object is made; any other object is its
        /// own Java object.
        /// </summary>
        public IntPtr Handle
        {
            get
            {
                if (handle == IntPtr.Zero && JniPeerMembers == null)
                {
                    handle = Jvm.NewRef(this);
                    Jvm.Bind(this, this);
                }
                return handle;
            }
        }

        protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
        {
            handle = value;
            Jvm.Bind(Jvm.Deref(value), this);
        }

        public virtual JniPeerMembers JniPeerMembers => null;
        protected virtual IntPtr ThresholdClass => IntPtr.Zero;
        protected virtual Type ThresholdType => null;

        public static T GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
        {
            return GetObject<T>(handle, transfer);
        }

        /// <summary>
        /// The managed peer of a Java object, or a new wrapper of its binding type.
        /// </summary>
        public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
        {
            if (handle == IntPtr.Zero) return null;
            object value = Jvm.Deref(handle);
            if (transfer == JniHandleOwnership.TransferLocalRef) Jvm.DeleteRef(handle);
            if (value is T) return (T)value;
            var peer = Jvm.PeerOf(value) as T;
            if (peer != null) return peer;
            Type type = Jvm.BindingOf(value);
            if (type == null || !typeof(T).IsAssignableFrom(type)) type = typeof(T);
            return (T)Activator.CreateInstance(type, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic,
                null, new object[] { Jvm.NewRef(value), JniHandleOwnership.DoNotTransfer }, null);
        }

        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// The body is empty in this stub, so nothing is released, whereas Mono.Android frees the
        /// object's Java reference here.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
        }
    }

    public class Integer : Object
    {
        readonly int value;

        public Integer(int value) { this.value = value; }

        public static Integer ValueOf(int i) { return new Integer(i); }
        public int IntValue() { return value; }
        public override bool Equals(object obj) { return obj is Integer && ((Integer)obj).value == value; }
        public override int GetHashCode() { return value; }
        public override string ToString() { return value.ToString(); }
    }
}

namespace Java.Util.Concurrent.Atomic
{
    public class AtomicBoolean : Java.Lang.Object
    {
        protected AtomicBoolean(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}
