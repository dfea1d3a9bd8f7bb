// Stand-in of UnityScript's Array and Boo's RuntimeServices (not their code): the members that
// src/ calls. See README.md.
using System;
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

namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        public static string op_Addition(string left, object right) => left + right;
        public static object Coerce(object value, Type toType) => Convert.ChangeType(value, toType);
    }
}
