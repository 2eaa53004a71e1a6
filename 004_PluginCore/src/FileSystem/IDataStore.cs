/*
 * Contract that saves and loads a single value of type T.
 */
namespace FileSystem
{
	public interface IDataStore<T>
	{
		void Save(T data);
		
		T Load();
	}
}
