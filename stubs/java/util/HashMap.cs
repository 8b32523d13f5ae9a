// Stand-in for Java's java.util.HashMap, reached through the JNI bridge stand-in: put, and Java's text
// form {key=value, ...} (here in the order the keys were put).
using System.Collections;
using System.Collections.Specialized;
using System.Linq;

namespace java.util
{
    public class HashMap
    {
        private readonly OrderedDictionary entries = new OrderedDictionary();

        public object put(object key, object value)
        {
            var previous = entries[key];
            entries[key] = value;
            return previous;
        }

        public override string ToString()
        {
            return "{" + string.Join(", ", entries.Cast<DictionaryEntry>().Select(e => e.Key + "=" + e.Value)) + "}";
        }
    }
}
