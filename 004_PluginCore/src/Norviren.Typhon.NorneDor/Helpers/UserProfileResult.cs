/*
 * Fixed named values that register themselves by name, so a string casts back to the matching
 * instance.
 */
using System.Collections.Generic;

namespace Norviren.Typhon.NorneDor.Helpers
{
    public sealed class UserProfileResult
    {
        /// <summary>
        /// Declared before Last and Start so it is initialized before their constructors add to it.
        /// </summary>
        static readonly Dictionary<string, UserProfileResult> instances = new Dictionary<string, UserProfileResult>();

        readonly string name;

        readonly int value;

        public static readonly object Last = new UserProfileResult(1, "last");

        public static readonly object Start = new UserProfileResult(2, "start");

        UserProfileResult(int value, string name)
        {
            this.name = name;
            this.value = value;
            instances[name] = this;
        }

        public static explicit operator UserProfileResult(string str)
        {
            // Unknown names throw KeyNotFoundException.
            return instances[str];
        }

        public override string ToString()
        {
            return name;
        }
    }
}
