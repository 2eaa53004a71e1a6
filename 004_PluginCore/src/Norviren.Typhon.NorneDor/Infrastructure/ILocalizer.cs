/*
 * Contract returning localized strings by key, optionally for a given culture string.
 */
namespace Norviren.Typhon.NorneDor.Infrastructure
{
	public interface ILocalizer<in TKey>
	{
		string GetString(TKey key);
		string GetString(TKey key, string culture);
	}
}
