// Stand-in for the Java VM under Xamarin.Android bindings: a table of handles to Java values
// (strings, lists, arrays, boxed primitives and the Java-side objects of the SDK stand-ins), the
// managed peer of each Java object, and method calls by Java name and JNI signature.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using Android.Runtime;

namespace Java.Interop
{
    /// <summary>
    /// Names the JNI class that a stand-in class plays on the Java side.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class JniTypeSignatureAttribute : Attribute
    {
        public JniTypeSignatureAttribute(string simpleReference) { SimpleReference = simpleReference; }
        public string SimpleReference { get; }
    }

    /// <summary>
    /// The stand-in JVM. Java code of the SDK stand-ins calls managed overrides through Call.
    /// </summary>
    public static class Jvm
    {
        static readonly object gate = new object();
        static readonly Dictionary<long, object> refs = new Dictionary<long, object>();
        static readonly ConditionalWeakTable<object, Java.Lang.Object> peers = new ConditionalWeakTable<object, Java.Lang.Object>();
        static long next = 0x1000;
        static Dictionary<string, Type> javaClasses;
        static Dictionary<string, Type> bindings;

        /// <summary>
        /// A Java class object: what a class reference handle points at.
        /// </summary>
        public sealed class JavaClass
        {
            public string Name;
            public Type Type;
        }

        public static IntPtr NewRef(object value)
        {
            if (value == null) return IntPtr.Zero;
            lock (gate)
            {
                long h = ++next;
                refs[h] = value;
                return new IntPtr(h);
            }
        }

        public static object Deref(IntPtr handle)
        {
            if (handle == IntPtr.Zero) return null;
            lock (gate)
            {
                object value;
                if (!refs.TryGetValue(handle.ToInt64(), out value))
                    throw new InvalidOperationException("JNI: invalid reference 0x" + handle.ToInt64().ToString("x"));
                return value;
            }
        }

        public static void DeleteRef(IntPtr handle)
        {
            lock (gate) refs.Remove(handle.ToInt64());
        }

        internal static void Bind(object javaValue, Java.Lang.Object peer)
        {
            if (javaValue == null || javaValue is ValueType || javaValue is string) return;
            lock (gate)
            {
                peers.Remove(javaValue);
                peers.Add(javaValue, peer);
            }
        }

        public static Java.Lang.Object PeerOf(object javaValue)
        {
            Java.Lang.Object peer = null;
            if (javaValue != null && !(javaValue is ValueType)) peers.TryGetValue(javaValue, out peer);
            return peer;
        }

        static IEnumerable<Type> AllTypes()
        {
            var seen = new HashSet<string>();
            var queue = new Queue<Assembly>(AppDomain.CurrentDomain.GetAssemblies());
            // The Java sides of the bound SDKs ship beside the app as *.Java.dll.
            foreach (var file in System.IO.Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.Java.dll"))
                queue.Enqueue(Assembly.LoadFrom(file));
            while (queue.Count > 0)
            {
                var asm = queue.Dequeue();
                if (asm.IsDynamic || !seen.Add(asm.FullName)) continue;
                // A library built for Android (Xamarin.Essentials) names Mono.Android with its key
                // and binds nothing that the stand-ins play; its types need what this host lacks.
                if (asm.GetReferencedAssemblies().Any(n => n.Name == "Mono.Android" && n.GetPublicKeyToken()?.Length > 0)) continue;
                Type[] types;
                try { types = asm.GetTypes(); } catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
                foreach (var t in types) yield return t;
                foreach (var name in asm.GetReferencedAssemblies())
                {
                    if (seen.Contains(name.FullName)) continue;
                    try { queue.Enqueue(Assembly.Load(name)); } catch (Exception) { }
                }
            }
        }

        static void Scan()
        {
            if (javaClasses != null) return;
            var java = new Dictionary<string, Type>();
            var bound = new Dictionary<string, Type>();
            foreach (var t in AllTypes())
            {
                var sig = t.GetCustomAttribute<JniTypeSignatureAttribute>();
                if (sig != null) java[sig.SimpleReference] = t;
                var reg = t.GetCustomAttribute<RegisterAttribute>(false);
                if (reg != null && reg.Name.Contains("/")) bound[reg.Name] = t;
            }
            bindings = bound;
            javaClasses = java;
        }

        /// <summary>
        /// The stand-in class that plays the Java class of this JNI name.
        /// </summary>
        public static Type JavaClassOf(string jniName)
        {
            lock (gate) Scan();
            Type t;
            if (!javaClasses.TryGetValue(jniName, out t))
                throw new InvalidOperationException("java.lang.NoClassDefFoundError: " + jniName);
            return t;
        }

        /// <summary>
        /// The binding type for a Java value's class, if a loaded binding registers it.
        /// </summary>
        public static Type BindingOf(object javaValue)
        {
            lock (gate) Scan();
            var sig = javaValue?.GetType().GetCustomAttribute<JniTypeSignatureAttribute>();
            Type t;
            return sig != null && bindings.TryGetValue(sig.SimpleReference, out t) ? t : null;
        }

        public static IntPtr ClassRef(string jniName)
        {
            return NewRef(new JavaClass { Name = jniName });
        }

        /// <summary>
        /// Splits "name.(args)ret" into the Java name and the JNI signature.
        /// </summary>
        internal static void SplitMember(string encoded, out string name, out string signature)
        {
            int dot = encoded.IndexOf('.');
            name = encoded.Substring(0, dot);
            signature = encoded.Substring(dot + 1);
        }

        internal static List<string> ParameterTypes(string signature)
        {
            var list = new List<string>();
            int i = signature.IndexOf('(') + 1;
            while (i > 0 && signature[i] != ')')
            {
                int start = i;
                while (signature[i] == '[') i++;
                if (signature[i] == 'L') i = signature.IndexOf(';', i);
                i++;
                list.Add(signature.Substring(start, i - start));
            }
            return list;
        }

        internal static unsafe object[] Unmarshal(string signature, JniArgumentValue* args)
        {
            var types = ParameterTypes(signature);
            var values = new object[types.Count];
            for (int k = 0; k < types.Count; k++)
            {
                switch (types[k][0])
                {
                    case 'Z': values[k] = args[k].z; break;
                    case 'I': values[k] = args[k].i; break;
                    case 'J': values[k] = args[k].j; break;
                    case 'F': values[k] = args[k].f; break;
                    case 'D': values[k] = args[k].d; break;
                    case 'B': values[k] = (sbyte)args[k].i; break;
                    default: values[k] = Deref(args[k].l); break;
                }
            }
            return values;
        }

        /// <summary>
        /// Runs the stand-in's own method of that Java name on the target (a static one when the
        /// target is a class), without reaching managed overrides.
        /// </summary>
        public static object CallNonVirtual(Type javaClass, object target, string name, object[] args)
        {
            var flags = BindingFlags.Public | (target == null ? BindingFlags.Static : BindingFlags.Instance);
            var method = javaClass.GetMethods(flags).FirstOrDefault(m => m.Name == name && m.GetParameters().Length == args.Length);
            if (method == null)
                throw new InvalidOperationException("java.lang.NoSuchMethodError: " + javaClass.Name + "." + name);
            try
            {
                return method.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// A Java virtual call: a managed peer that overrides the registered method gets it through
        /// the binding's handler; otherwise the stand-in's own method runs.
        /// </summary>
        public static object Call(object target, string name, string signature, params object[] args)
        {
            var peer = PeerOf(target);
            var binding = BindingOf(target);
            if (peer != null && binding != null && peer.GetType() != binding)
            {
                var handler = FindHandler(peer.GetType(), name, signature);
                if (handler != null)
                {
                    var types = ParameterTypes(signature);
                    var native = new object[args.Length + 2];
                    native[0] = IntPtr.Zero;
                    native[1] = peer.Handle;
                    for (int k = 0; k < args.Length; k++)
                        native[k + 2] = types[k].Length == 1 ? args[k] : NewRef(args[k]);
                    object ret = handler.DynamicInvoke(native);
                    return signature.EndsWith(";") || signature.EndsWith("]") ? Deref((IntPtr)ret) : ret;
                }
            }
            return CallNonVirtual(target.GetType(), target, name, args);
        }

        static Delegate FindHandler(Type type, string name, string signature)
        {
            for (var t = type; t != null; t = t.BaseType)
            {
                foreach (var m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    var reg = m.GetCustomAttribute<RegisterAttribute>(false);
                    if (reg == null || reg.Name != name || reg.Signature != signature || string.IsNullOrEmpty(reg.Connector)) continue;
                    var getter = t.GetMethod(reg.Connector.Split(':')[0], BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
                    return (Delegate)getter.Invoke(null, null);
                }
            }
            return null;
        }

        /// <summary>
        /// A managed value as Java holds it.
        /// </summary>
        public static object ToJava(object value)
        {
            if (value is Java.Lang.Integer) return ((Java.Lang.Integer)value).IntValue();
            if (value is Java.Lang.Object) return Deref(((Java.Lang.Object)value).Handle);
            return value;
        }

        /// <summary>
        /// A Java value as the managed type T.
        /// </summary>
        public static T FromJava<T>(object value)
        {
            if (value == null) return default(T);
            if (typeof(T) == typeof(Java.Lang.Integer)) return (T)(object)Java.Lang.Integer.ValueOf((int)value);
            if (value is T) return (T)value;
            return (T)(object)Java.Lang.Object.GetObject<Java.Lang.Object>(NewRef(value), JniHandleOwnership.TransferLocalRef);
        }
    }
}
