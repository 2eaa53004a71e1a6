/*
 * Plugin contract for a Usenet provider: server details, WPF validation rules for credentials, and
 * GetRadius, which returns a long for a username and password.
 */
using System.Windows.Controls;

namespace Norviren.Typhon.PluginHost
{
  public interface IUsenetProviderContract : IPlugin
  {
    IProviderInfo ProviderInfo { get;}

    ValidationRule UsernameValidation { get; }

    ValidationRule PasswordValidation { get; } 

    long GetRadius(string username, string password);
  }
}
