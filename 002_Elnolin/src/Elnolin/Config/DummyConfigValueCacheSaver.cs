using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Elnolin.Config
{
    public class DummyConfigValueCacheSaver : IConfigValueCacheSaver
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Save(Dictionary<string, string> items)
        {
        }
    }
}
