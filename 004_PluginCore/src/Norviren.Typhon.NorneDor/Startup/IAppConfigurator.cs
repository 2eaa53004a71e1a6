/*
 * Declares a single hook that receives the AppBuilder so an implementation can apply its
 * configuration to it.
 */
using Elnolin.AppConfiguration;

namespace Norviren.Typhon.NorneDor.Startup
{
    public interface IAppConfigurator
    {
        void Configure(AppBuilder appBuilder);
    }
}
