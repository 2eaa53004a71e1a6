namespace GGJIOPNKJBIPGKCBGMPKHJNNGGNNKOEJLEBJ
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
