// Stand-in for Unity's Android JNI bridge (AndroidJavaObject, AndroidJavaClass, AndroidJNIHelper, AndroidJNI, jvalue).
// A Java class is the C# class in stubs/ whose namespace and name are the Java ones; raw class and object
// handles, method ids and argument arrays are GCHandles to the real C# objects, so calls reach them for real.
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;

namespace UnityEngine
{
    public struct jvalue
    {
        public IntPtr l;
    }

    public class AndroidJavaObject
    {
        private readonly Type javaClass;
        private readonly object javaObject;
        private readonly IntPtr rawClass;
        private readonly IntPtr rawObject;

        public AndroidJavaObject(string className, params object[] args)
            : this(FindClass(className), null)
        {
            javaObject = Activator.CreateInstance(javaClass, args.Select(ToJava).ToArray());
            rawObject = JniRef.New(javaObject);
        }

        protected AndroidJavaObject(Type javaClass, object javaObject)
        {
            this.javaClass = javaClass;
            this.javaObject = javaObject;
            rawClass = JniRef.New(javaClass);
            rawObject = JniRef.New(javaObject);
        }

        public IntPtr GetRawClass()
        {
            return rawClass;
        }

        public IntPtr GetRawObject()
        {
            return rawObject;
        }

        public void CallStatic(string methodName, params object[] args)
        {
            CallStatic<object>(methodName, args);
        }

        public T CallStatic<T>(string methodName, params object[] args)
        {
            // The method is found by name alone, so an overloaded name throws
            // AmbiguousMatchException in this stub, while Unity picks the overload that matches
            // the argument types.
            return FromJava<T>(javaClass.GetMethod(methodName).Invoke(null, args.Select(ToJava).ToArray()));
        }

        public T GetStatic<T>(string fieldName)
        {
            return FromJava<T>(javaClass.GetField(fieldName).GetValue(null));
        }

        protected static Type FindClass(string className)
        {
            // An unknown class gives a TypeLoadException in this stub, while Unity throws an
            // AndroidJavaException.
            return Type.GetType(className) ??
                   throw new TypeLoadException("java.lang.ClassNotFoundException: " + className);
        }

        internal static object ToJava(object arg)
        {
            return arg is AndroidJavaObject o ? o.javaObject : arg;
        }

        private static T FromJava<T>(object value)
        {
            if (value != null && typeof(T) == typeof(AndroidJavaObject))
                return (T)(object)new AndroidJavaObject(value.GetType(), value);
            return (T)value;
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(FindClass(className), null)
        {
        }
    }

    public static class AndroidJNIHelper
    {
        private static readonly ConcurrentDictionary<MethodInfo, IntPtr> methodIds =
            new ConcurrentDictionary<MethodInfo, IntPtr>();

        public static IntPtr GetMethodID(IntPtr javaClass, string methodName, string signature)
        {
            // The signature is ignored and the method is looked up by name only, while JNI uses
            // the signature to choose among overloads.
            return methodIds.GetOrAdd(((Type)JniRef.Get(javaClass)).GetMethod(methodName), JniRef.New);
        }

        public static jvalue[] CreateJNIArgArray(object[] args)
        {
            return args.Select(a => new jvalue {l = JniRef.New(AndroidJavaObject.ToJava(a))}).ToArray();
        }

        public static void DeleteJNIArgArray(object[] args, jvalue[] jniArgs)
        {
            foreach (var arg in jniArgs)
                JniRef.Delete(arg.l);
        }
    }

    public static class AndroidJNI
    {
        public static IntPtr CallObjectMethod(IntPtr obj, IntPtr methodID, jvalue[] args)
        {
            var method = (MethodInfo)JniRef.Get(methodID);
            return JniRef.New(method.Invoke(JniRef.Get(obj), args.Select(a => JniRef.Get(a.l)).ToArray()));
        }
    }

    internal static class JniRef
    {
        public static IntPtr New(object target)
        {
            return target == null ? IntPtr.Zero : GCHandle.ToIntPtr(GCHandle.Alloc(target));
        }

        public static object Get(IntPtr handle)
        {
            return handle == IntPtr.Zero ? null : GCHandle.FromIntPtr(handle).Target;
        }

        public static void Delete(IntPtr handle)
        {
            if (handle != IntPtr.Zero)
                GCHandle.FromIntPtr(handle).Free();
        }
    }
}
