/*
 * An IoC module whose Initialize takes the container but registers nothing in it.
 */
using System.Diagnostics.CodeAnalysis;
using Elnolin.InversionOfControl;

namespace Composition
{
    [ExcludeFromCodeCoverage]
    public class PluginModule : IIoCModule
    {
        public void Initialize(IIoC ioc)
        {
        }
    }
}
