namespace Norviren.Typhon.NorneDor.Extensions
{
    using Elnolin.AppConfiguration;
    using Elnolin.InversionOfControl;

    public static class AppBuilderExtensions
    {
        public static IAppBuilder UseIoCModules(this IAppBuilder appBuilder, params IIoCModule[] iocModules)
        {
            return IocModuleExtensions.UseIoCModules(appBuilder, iocModules);
        }
    }
}
