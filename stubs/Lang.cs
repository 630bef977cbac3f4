// Small replacements of Boo.Lang's RuntimeServices and UnityScript.Lang's Array and Extensions,
// which no registry serves: only the members the scripts call.
using System.Collections.Generic;

namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        public static string op_Addition(string lhs, object rhs) => lhs + rhs;
    }
}

namespace UnityScript.Lang
{
    /// <summary>A growing list of any values.</summary>
    public class Array
    {
        private readonly List<object> items = new List<object>();

        public int length => this.items.Count;

        public void push(object value) => this.items.Add(value);

        public override string ToString() => string.Join(",", this.items);
    }

    public static class Extensions
    {
        public static int get_length(System.Array array) => array.Length;
    }
}
