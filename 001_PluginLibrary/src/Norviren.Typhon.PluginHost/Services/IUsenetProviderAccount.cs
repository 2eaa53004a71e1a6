namespace Norviren.Typhon.PluginHost.Services
{
  /// <summary>
  /// Provides access to the username and password of the
  /// currently authenticated user.
  /// </summary>
  public interface IUsenetProviderAccount
  {
    /// <summary>
    /// Both setters are public, so any holder of this service can replace the credentials.
    /// </summary>
    string Username { get; set; }

    string Password { get; set; }
  }
}
