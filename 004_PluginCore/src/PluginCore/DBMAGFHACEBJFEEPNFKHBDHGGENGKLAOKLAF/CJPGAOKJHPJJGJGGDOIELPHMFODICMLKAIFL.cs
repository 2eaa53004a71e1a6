using System.Windows;

namespace DBMAGFHACEBJFEEPNFKHBDHGGENGKLAOKLAF
{
	public interface IFrameworkElementHandler
	{
		void Handle(FrameworkElement frameworkElement);
	}
}
