namespace INPDPDGGDCINHAOMPACBPEIEEOJHOCHNCDHJ
{
	public interface IDispatcherResolver
	{
		IDispatcher Resolve(object invocationTargetObject);
	}
}
