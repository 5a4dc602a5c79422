// Stand-in for UnityScript.Lang.Array, the growable array of the engine's UnityScript runtime: the
// members that the game's scripts call (a sized constructor, ToBuiltin, the indexer, length, and the
// conversion from a System.Array).
using System.Collections.Generic;

namespace UnityScript.Lang
{
    public class Array
    {
        readonly List<object> items = new List<object>();

        public Array(int capacity) { for (int i = 0; i < capacity; i++) items.Add(null); }
        public Array(System.Array source) { foreach (var o in source) items.Add(o); }

        public int length => items.Count;
        public object this[int index] => items[index];

        public System.Array ToBuiltin(System.Type type)
        {
            var result = System.Array.CreateInstance(type, items.Count);
            for (int i = 0; i < items.Count; i++) result.SetValue(items[i], i);
            return result;
        }

        public static implicit operator Array(System.Array source) => new Array(source);
    }
}
