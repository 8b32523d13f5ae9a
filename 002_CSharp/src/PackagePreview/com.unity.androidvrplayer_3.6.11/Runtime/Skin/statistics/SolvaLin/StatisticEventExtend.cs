/*
 * Turns a statistic event or a string dictionary into a java.util.HashMap and hands it to a
 * callback. Both overloads stop at once when the Java statistic object is missing, then post the
 * work through WorkHandler. Inside, each non-null value is put into the map through a raw JNI
 * call, the callback runs, and only then are the JNI argument arrays released.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using LitJson;
using MGPCommons.Class;
using UnityEngine;

namespace SolvaLin
{
    public static class ExtendUtils
    {
        internal static void TransferStatisticData(this AbstractStatisticEvent obj,
            Action<AndroidJavaObject> caller)
        {
            // Without the Java statistic object nothing is posted, and the event is dropped
            // without notice.
            if (Singleton<JavaObjectContainer>.Instance.Statistic == null)
                return;
            WorkHandler.Post(() =>
            {
                AndroidJavaObject hashMapObj = new AndroidJavaObject("java.util.HashMap");
                // The method id is looked up once per post and reused for every put; its signature
                // matches HashMap.put(Object, Object) returning Object.
                IntPtr put = AndroidJNIHelper.GetMethodID(hashMapObj.GetRawClass(), "put",
                    "(Ljava/lang/Object;Ljava/lang/Object;)Ljava/lang/Object;");
                // Each argument array and its JNI counterpart are kept so they can be released
                // together after the callback has used the map.
                List<object[]> argHolder = new List<object[]>();
                List<jvalue[]> jniArgHolder = new List<jvalue[]>();
                // GetFields returns public instance and static fields, including a const type, and
                // each field name, without the @ prefix, becomes a key.
                FieldInfo[] fieldInfos = obj.GetType().GetFields();
                foreach (var fi in fieldInfos)
                {
                    object[] args = new object[2];
                    object val = fi.GetValue(obj);
                    // A null field adds no key, so unset optional fields are absent from the map.
                    if(val == null) continue;
                    args[0] = fi.Name;
                    if (val.GetType().IsPrimitive || val is string)
                    {
                        args[1] = val.ToString();
                    }
                    else
                    {
                        // Objects such as a nested params instance become JSON with every double
                        // quote escaped, so {"a":"b"} is stored as {\"a\":\"b\"}.
                        args[1] = JsonMapper.ToJson(val).Replace("\"","\\\"");
                    }

                    jvalue[] jniArgs = AndroidJNIHelper.CreateJNIArgArray(args);
                    AndroidJNI.CallObjectMethod(hashMapObj.GetRawObject(), put, jniArgs);
                    argHolder.Add(args);
                    jniArgHolder.Add(jniArgs);
                }
                // With a null callback the map is still built and the arguments are still
                // released.
                caller?.Invoke(hashMapObj);
                for (int i = 0; i < argHolder.Count; i++)
                {
                    AndroidJNIHelper.DeleteJNIArgArray(argHolder[i], jniArgHolder[i]);
                }
            });
        }

        /// <summary>
        /// 非标数据透传适配
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="caller"></param>
        internal static void TransferStatisticData(this Dictionary<string, string> obj,
            Action<AndroidJavaObject> caller)
        {
            if (Singleton<JavaObjectContainer>.Instance.Statistic == null)
                return;
            WorkHandler.Post(() =>
            {
                AndroidJavaObject hashMapObj = new AndroidJavaObject("java.util.HashMap");
                IntPtr put = AndroidJNIHelper.GetMethodID(hashMapObj.GetRawClass(), "put",
                    "(Ljava/lang/Object;Ljava/lang/Object;)Ljava/lang/Object;");
                List<object[]> argHolder = new List<object[]>();
                List<jvalue[]> jniArgHolder = new List<jvalue[]>();
                foreach (var key in obj.Keys)
                {
                    object[] args = new object[2];
                    // Null values are skipped before any argument is created, so those keys never
                    // reach the map.
                    if(obj[key] == null) continue;
                    args[0] = key;
                    args[1] = obj[key];

                    jvalue[] jniArgs = AndroidJNIHelper.CreateJNIArgArray(args);
                    AndroidJNI.CallObjectMethod(hashMapObj.GetRawObject(), put, jniArgs);
                    argHolder.Add(args);
                    jniArgHolder.Add(jniArgs);
                }
                caller?.Invoke(hashMapObj);
                for (int i = 0; i < argHolder.Count; i++)
                {
                    AndroidJNIHelper.DeleteJNIArgArray(argHolder[i], jniArgHolder[i]);
                }
            });
        }
    }
}
