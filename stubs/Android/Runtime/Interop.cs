// Stand-in for Java.Interop's peer members: the binding's calls go to the stand-in JVM (Jvm).
using System;
using System.Runtime.InteropServices;

namespace Java.Interop
{
    public struct JniObjectReference
    {
        public JniObjectReference(IntPtr handle) { Handle = handle; }
        public IntPtr Handle { get; }
    }

    [StructLayout(LayoutKind.Explicit)]
    public struct JniArgumentValue
    {
        [FieldOffset(0)] internal bool z;
        [FieldOffset(0)] internal int i;
        [FieldOffset(0)] internal long j;
        [FieldOffset(0)] internal float f;
        [FieldOffset(0)] internal double d;
        [FieldOffset(0)] internal IntPtr l;

        public JniArgumentValue(bool value) : this() { z = value; }
        public JniArgumentValue(sbyte value) : this() { i = value; }
        public JniArgumentValue(int value) : this() { i = value; }
        public JniArgumentValue(long value) : this() { j = value; }
        public JniArgumentValue(float value) : this() { f = value; }
        public JniArgumentValue(double value) : this() { d = value; }
        public JniArgumentValue(IntPtr value) : this() { l = value; }
        public JniArgumentValue(JniObjectReference value) : this() { l = value.Handle; }
    }

    public sealed class JniType
    {
        internal JniType(string name) { Name = name; PeerReference = new JniObjectReference(Jvm.ClassRef(name)); }
        public string Name { get; }
        public JniObjectReference PeerReference { get; }
    }

    public class JniPeerMembers
    {
        JniType type;

        public JniPeerMembers(string jniPeerTypeName, Type managedPeerType)
        {
            JniPeerTypeName = jniPeerTypeName;
            ManagedPeerType = managedPeerType;
            InstanceMethods = new JniInstanceMethods(this);
            StaticMethods = new JniStaticMethods(this);
            StaticFields = new JniStaticFields(this);
        }

        public string JniPeerTypeName { get; }
        public Type ManagedPeerType { get; }
        public JniType JniPeerType => type ?? (type = new JniType(JniPeerTypeName));
        public JniInstanceMethods InstanceMethods { get; }
        public JniStaticMethods StaticMethods { get; }
        public JniStaticFields StaticFields { get; }
        internal Type JavaClass => Jvm.JavaClassOf(JniPeerTypeName);
    }

    public sealed class JniInstanceMethods
    {
        readonly JniPeerMembers members;
        internal JniInstanceMethods(JniPeerMembers members) { this.members = members; }

        /// <summary>
        /// A plain wrapper calls the Java method virtually; a managed subclass (its type differs
        /// from ManagedPeerType) comes here from its override's base call and gets the Java class's
        /// own method.
        /// </summary>
        unsafe object Invoke(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
        {
            string name, signature;
            Jvm.SplitMember(encodedMember, out name, out signature);
            object target = Jvm.Deref(((Java.Lang.Object)self).Handle);
            object[] args = Jvm.Unmarshal(signature, parameters);
            if (self.GetType() == members.ManagedPeerType)
                return Jvm.Call(target, name, signature, args);
            return Jvm.CallNonVirtual(members.JavaClass, target, name, args);
        }

        public unsafe void InvokeVirtualVoidMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
        {
            Invoke(encodedMember, self, parameters);
        }

        public unsafe JniObjectReference InvokeVirtualObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
        {
            return new JniObjectReference(Jvm.NewRef(Invoke(encodedMember, self, parameters)));
        }

        public unsafe bool InvokeVirtualBooleanMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
        {
            return (bool)Invoke(encodedMember, self, parameters);
        }

        public unsafe int InvokeVirtualInt32Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
        {
            return (int)Invoke(encodedMember, self, parameters);
        }

        /// <summary>
        /// Makes the Java object of the peer's class with the constructor's arguments.
        /// </summary>
        public unsafe JniObjectReference StartCreateInstance(string constructorSignature, Type declaringType, JniArgumentValue* parameters)
        {
            // The declaringType argument is ignored in this stub. The peer's Java class is always
            // built here with its constructor run at once, whereas Java.Interop only allocates the
            // object when the caller is a managed subclass and runs the constructor in
            // FinishCreateInstance.
            object[] args = Jvm.Unmarshal(constructorSignature, parameters);
            object instance;
            try
            {
                instance = Activator.CreateInstance(members.JavaClass, args);
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                throw e.InnerException;
            }
            return new JniObjectReference(Jvm.NewRef(instance));
        }

        /// <summary>
        /// Empty in this stub because StartCreateInstance has already run the constructor. In
        /// Java.Interop, this is where the constructor runs on an object that was only allocated.
        /// </summary>
        public unsafe void FinishCreateInstance(string constructorSignature, IJavaPeerable self, JniArgumentValue* parameters)
        {
        }
    }

    public sealed class JniStaticMethods
    {
        readonly JniPeerMembers members;
        internal JniStaticMethods(JniPeerMembers members) { this.members = members; }

        unsafe object Invoke(string encodedMember, JniArgumentValue* parameters)
        {
            string name, signature;
            Jvm.SplitMember(encodedMember, out name, out signature);
            return Jvm.CallNonVirtual(members.JavaClass, null, name, Jvm.Unmarshal(signature, parameters));
        }

        public unsafe void InvokeVoidMethod(string encodedMember, JniArgumentValue* parameters)
        {
            Invoke(encodedMember, parameters);
        }

        public unsafe JniObjectReference InvokeObjectMethod(string encodedMember, JniArgumentValue* parameters)
        {
            return new JniObjectReference(Jvm.NewRef(Invoke(encodedMember, parameters)));
        }
    }

    public sealed class JniStaticFields
    {
        readonly JniPeerMembers members;
        internal JniStaticFields(JniPeerMembers members) { this.members = members; }

        public JniObjectReference GetObjectValue(string encodedMember)
        {
            string name, signature;
            Jvm.SplitMember(encodedMember, out name, out signature);
            return new JniObjectReference(Jvm.NewRef(members.JavaClass.GetField(name).GetValue(null)));
        }

        public void SetValue(string encodedMember, JniObjectReference value)
        {
            string name, signature;
            Jvm.SplitMember(encodedMember, out name, out signature);
            members.JavaClass.GetField(name).SetValue(null, Jvm.Deref(value.Handle));
        }
    }
}
