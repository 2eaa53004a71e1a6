/*
 * Declares a view typed by its view model that exposes only an untyped DataContext, plus Show and
 * Close commands that take an object parameter.
 */
using Typhon.PluginHost.Commands;

namespace Norviren.Typhon.NorneDor.Views
{
    public interface IView<TViewModel>
    {
        object DataContext { get; set; }
    }

    public interface IShowable
    {
        DelegateCommand<object> Show { get; }
    }

    public interface ICloseable
    {
        DelegateCommand<object> Close { get; }
    }
}
