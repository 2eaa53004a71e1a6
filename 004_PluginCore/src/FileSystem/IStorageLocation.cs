/*
 * Contract exposing a read-only data storage path.
 */
namespace FileSystem
{
	public interface IStorageLocation
	{
	// Accessors
		string DataStoragePath
		{
			get;
		}
	}
}
