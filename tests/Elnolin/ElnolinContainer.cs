using Elnolin;
using Elnolin.InversionOfControl;

namespace Typhon.Tests.Elnolin
{
    /// <summary>The container as the GigaNews plug-in builds it: VeryVerySimpleIoC filled by IoCModule.</summary>
    internal static class ElnolinContainer
    {
        public static IIoC Create()
        {
            var ioc = new VeryVerySimpleIoC();
            new IoCModule().Initialize(ioc);
            IoC.Current = ioc;
            return ioc;
        }
    }
}
