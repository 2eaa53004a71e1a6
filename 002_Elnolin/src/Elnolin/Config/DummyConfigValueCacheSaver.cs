/*
 * Accepts a dictionary to save and discards it; nothing is written.
 */
using System.Collections.Generic;

namespace Elnolin.Config
{
    public class DummyConfigValueCacheSaver : IConfigValueCacheSaver
    {
        public void Save(Dictionary<string, string> items)
        {
        }
    }
}
