using System.Windows;
using DCKLDIOMNDNCDCLFCJGAGOKDIBFHCKNNMBLN;

namespace DBMAGFHACEBJFEEPNFKHBDHGGENGKLAOKLAF
{
	public interface IFrameworkElementHandlerRegistry : IInitializable
	{
		void Register<T>() where T : IFrameworkElementHandler;
		void Apply(FrameworkElement frameworkElement);
	}
}
