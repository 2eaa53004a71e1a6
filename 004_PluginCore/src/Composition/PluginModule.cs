using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Elnolin.InversionOfControl;

namespace Composition
{
    [ExcludeFromCodeCoverage]
    public class PluginModule : IIoCModule
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Initialize(IIoC ioc)
        {
        }
    }
}
