using Elnolin.InversionOfControl;

namespace Typhon.Tests
{
    /// <summary>The one IoC module of the test assembly, found by the module loaders the tests run.</summary>
    public class TestModule : IIoCModule
    {
        public void Initialize(IIoC ioc) => ioc.Register<IGreeting, Greeting>(Scope.Singleton);
    }

    public interface IGreeting
    {
        string Text { get; }
    }

    public class Greeting : IGreeting
    {
        public string Text => "hello";
    }
}
