/*
 * Contract that registers handler types through a type parameter, applies to a FrameworkElement,
 * and has an Initialize step inherited from IInitializable.
 */
using System.Windows;
using Norviren.Typhon.NorneDor.Infrastructure;

namespace Bindings
{
	public interface IFrameworkElementHandlerRegistry : IInitializable
	{
		void Register<T>() where T : IFrameworkElementHandler;
		void Apply(FrameworkElement frameworkElement);
	}
}
