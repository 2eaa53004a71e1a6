/*
 * Registers nothing: Initialize leaves the IoC container it receives untouched.
 */
using Elnolin.InversionOfControl;

namespace Bootstrap
{
    

    public class CacheModule : IIoCModule
    {
        public void Initialize(IIoC ioC)
        {
        }
    }
}
