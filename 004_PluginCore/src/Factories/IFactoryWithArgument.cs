/*
 * Factory contract that produces a TResult from one contravariant argument.
 */
namespace Factories
{
	public interface IFactory<out TResult, in TArgument>
	{
		// Methods
		TResult Generate(TArgument arguments);
	}
}
