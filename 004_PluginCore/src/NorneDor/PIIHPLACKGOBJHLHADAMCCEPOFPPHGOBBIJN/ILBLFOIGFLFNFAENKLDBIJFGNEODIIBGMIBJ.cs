using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace Composition
{
    [ExcludeFromCodeCoverage]
    public class PluginModule : PluginHost.IPluginModule
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Initialize(PluginHost.IServiceContainer ioc)
        {
        }
    }
}
