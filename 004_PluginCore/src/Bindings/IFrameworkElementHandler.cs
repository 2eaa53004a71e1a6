/*
 * Contract for code that acts on a single WPF FrameworkElement passed to Handle.
 */
using System.Windows;

namespace Bindings
{
	public interface IFrameworkElementHandler
	{
		void Handle(FrameworkElement frameworkElement);
	}
}
