/*
 * String key-value store for plugin settings, with get, set and a key check.
 */
namespace Norviren.Typhon.PluginHost.Services
{
  public interface IPluginConfig
  {
    void Set(string key, string value);

    string Get(string key);

    bool Contains(string key);
  }
}
