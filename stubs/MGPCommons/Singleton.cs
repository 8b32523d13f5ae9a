// Stand-in for the maker's commons library (MGPCommons.Class.Singleton): one lazily made instance per type,
// safe across threads.
using System;

namespace MGPCommons.Class
{
    public class Singleton<T> where T : new()
    {
        private static readonly Lazy<T> instance = new Lazy<T>(() => new T());

        public static T Instance => instance.Value;
    }
}
