// The host's part: create the GigaNews plug-in, hand it the host's services, ask for the remaining volume and
// run its diagnostics. Usage: dotnet run --project examples/ProviderHost -- user password [account site address]
using System;
using System.Collections.Generic;
using Norviren.Typhon.GigaNewsPlugin;
using Norviren.Typhon.NorneDor.Infrastructure;
using Norviren.Typhon.PluginHost.Services;

namespace ProviderHost
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            var config = new HostPluginConfig();
            config.Set(UsenetProviderContract.AccountSiteSetting, args.Length > 2 ? args[2] : "http://127.0.0.1:8086");
            var services = new SimpleInjectorServiceLocator();
            services.Register<IPluginConfig>(config);

            var plugin = new UsenetProviderContract();
            plugin.Initialize(services);
            Console.WriteLine($"{plugin.PluginName}: {plugin.Description} (version {plugin.Version})");
            Console.WriteLine($"Remaining volume of {args[0]}: {plugin.GetRadius(args[0], args[1])} bytes");

            foreach (var step in plugin.GetDiagnosticSteps())
            {
                if (step is Norviren.Typhon.PluginHost.IRadiusDiagnosticsStep radiusStep)
                {
                    radiusStep.Username = args[0];
                    radiusStep.Password = args[1];
                }
                var reply = step.Execute().Result;
                Console.WriteLine($"{step.StepName}: {reply.State} {step.Message}");
            }
        }

        /// <summary>The host's per-plug-in settings.</summary>
        private class HostPluginConfig : IPluginConfig
        {
            private readonly Dictionary<string, string> values = new Dictionary<string, string>();

            public void Set(string key, string value) => values[key] = value;

            public string Get(string key) => values[key];

            public bool Contains(string key) => values.ContainsKey(key);
        }
    }
}
