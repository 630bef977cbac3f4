// Small replacement of UnityScript.Lang's Array, which no registry serves: only the members the
// scripts call.
using System.Collections.Generic;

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
}
