/*
 * Keeps a fixed set of instances that each register under their name in a shared dictionary, so a
 * string can be cast back to its instance.
 */
using System.Collections.Generic;

namespace Radio
{
    public sealed class NamedValue
    {
        private readonly object name;

        private readonly int value;

        private static readonly Dictionary<string, NamedValue> lookup;

        public static readonly object Last;

        public static readonly object Start;

        static NamedValue()
        {
            // Created before the instances below, since each constructor adds itself here.
            lookup = new Dictionary<string, NamedValue>();
            Last = new NamedValue(1, "last");
            Start = new NamedValue(2, "start");
        }

        private NamedValue(int value, string name)
        {
            this.name = name;
            this.value = value;
            lookup[name] = this;
        }

        /// <summary>
        /// Unknown names throw KeyNotFoundException.
        /// </summary>
        public static explicit operator NamedValue(string str) => lookup[str];

        public override string ToString() => (string)name;

    }
}
