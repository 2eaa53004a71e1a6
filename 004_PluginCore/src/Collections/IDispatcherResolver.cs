/*
 * Contract that finds the IDispatcher to use for a given target object.
 */
namespace Collections
{
	public interface IDispatcherResolver
	{
		IDispatcher Resolve(object invocationTargetObject);
	}
}
