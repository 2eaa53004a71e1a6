/*
 * Contract for objects with a parameterless Initialize step.
 */
namespace Norviren.Typhon.NorneDor.Infrastructure
{
	public interface IInitializable
	{
		void Initialize();
	}
}
