/*
 * Factory contract that produces a TResult from two contravariant arguments.
 */
namespace Factories
{
	public interface IFactory<out TResult, in TArgumentOne, in TArgumentTwo>
	{
		// Methods
		TResult Generate(TArgumentOne argumentOne, TArgumentTwo argumentTwo);
	}
}
