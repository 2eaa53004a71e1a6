using System.Runtime.CompilerServices;
using Elnolin.InversionOfControl;

namespace Norviren.Typhon.Xaml.Modules
{
    public class XamlModule : IIoCModule
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Initialize(IIoC ioC) { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public
            XamlModule() { }
    }
}
