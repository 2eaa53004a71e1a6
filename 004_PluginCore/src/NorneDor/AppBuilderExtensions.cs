using Elnolin.AppConfiguration;

namespace NorneDor
{
	/// <summary>
	/// Extensions to get Usenet Nextplugin running
	/// </summary>
	public static class AppBuilderExtensions
	{
		/// <summary>
		/// Use the Windows Presentation Foundation framework. You're choice for Windows-based graphical experiences.
		/// </summary>
		/// <param name="appBuilder">This fluent interface.</param>
		/// <returns>An IAppBuilder</returns>
		public static IAppBuilder UseWpf(this IAppBuilder appBuilder)
		{
			return appBuilder;
		}
	}
}
