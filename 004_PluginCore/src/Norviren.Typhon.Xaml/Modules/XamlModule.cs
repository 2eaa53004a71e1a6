/*
 * An IoC module whose Initialize registers nothing with the container it receives.
 */
using Elnolin.InversionOfControl;

namespace Norviren.Typhon.Xaml.Modules
{
    public class XamlModule : IIoCModule
    {
        public void Initialize(IIoC ioC) { }

        public
            XamlModule() { }
    }
}
