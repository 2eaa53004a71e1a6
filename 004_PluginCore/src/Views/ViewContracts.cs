using ReactiveUI;

namespace Norviren.Typhon.NorneDor.Views
{
    public interface IView<TViewModel>
    {
        object DataContext { get; set; }
    }

    public interface IShowable
    {
        ReactiveCommand<object> Show { get; }
    }

    public interface ICloseable
    {
        ReactiveCommand<object> Close { get; }
    }
}
