namespace Norviren.Typhon.NorneDor.Services
{
    /// <summary>
    /// Marks a long-lived service of the core.
    /// </summary>
    public interface IService
    {
    }

    public interface IShutdownable
    {
        void Shutdown();
    }
}
