/*
 * Covariant factory contract that produces a TResult without arguments.
 */
namespace Factories
{
	public interface IFactory<out TResult>
	{
		// Methods
		TResult Generate();
	}
}
