namespace EFIKFGCBMJLGFHGJPJJPOMEFBGEALBNPHBAH
{
	public interface IFactory<out TResult>
	{
		// Methods
		TResult Generate();
	}
}
