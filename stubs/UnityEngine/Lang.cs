// Stand-in of UnityScript's Array (not its code): the members that src/ calls. See README.md.
using System.Collections.Generic;

namespace UnityScript.Lang
{
    public class Array
    {
        readonly List<object> items;
        public Array(params object[] items) { this.items = new List<object>(items); }
        public int length => items.Count;
        public object this[int index] => items[index];
    }
}
