// Stand-in for the maker's commons library (MGPCommons.Extend): CallStaticOnBackend posts CallStatic to WorkHandler.
using MGPCommons.Class;
using UnityEngine;

namespace MGPCommons.Extend
{
    public static class AndroidJavaClassExtend
    {
        public static void CallStaticOnBackend(this AndroidJavaClass javaClass, string methodName, params object[] args)
        {
            WorkHandler.Post(() => javaClass.CallStatic(methodName, args));
        }
    }
}
