/*
 * Holds a newsgroup's name, its description and a free-form property map; the constructor starts
 * with an empty map and description, and both lookups scan the map for an exact key.
 */
using System.Collections.Generic;
using System.Linq;

namespace Usenet
{
    public class Newsgroup
    {
        public Newsgroup()
        {
            Properties = new Dictionary<string, object>();
            Description = string.Empty;
        }

        public string NewsgroupName { get; set; }
        public string Description { get; set; }
        public Dictionary<string, object> Properties { get; set; }

        /// <summary>
        /// search property by key
        /// </summary>
        /// <param name="key">key name case sensitive</param>
        public KeyValuePair<string, object> FindProperty(string key)
        {
            // Returns the default pair, with null key and value, when no key matches.
            return Properties.FirstOrDefault(prop => prop.Key.Equals(key));
        }

        public bool HasProperty(string key)
        {
            return Properties.Any(prop => prop.Key == key);
        }
    }
}
