/*
 * Contract for objects with a parameterless Refresh method.
 */
namespace Norviren.Typhon.NorneDor.Infrastructure
{
	public interface IRefreshable
	{
		void Refresh();
	}
}
