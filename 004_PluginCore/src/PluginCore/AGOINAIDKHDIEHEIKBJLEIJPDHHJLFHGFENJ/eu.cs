using System.Runtime.Versioning;
using SimpleInjector;
using Norviren.Typhon.PluginHost.Services;

internal class RuntimeBootstrap
{
	static RuntimeBootstrap()
	{
		global::HMFJCKBNIJKLMEKAFCBBIPCOPAICOOAMDMBC.KFCKCHLELBKNNGDDMNEDOACOCDOCCCBJAMCP.CycVm4iFU();
	}
}
