namespace GGJIOPNKJBIPGKCBGMPKHJNNGGNNKOEJLEBJ
{
	public interface IDirectoryInfo
	{
		string Name
		{
			get;
		}
		
		string FullName
		{
			get;
		}

		bool Exists
		{
			get;
		}

		IDirectoryInfo Parent
		{
			get;
		}

		IFileInfo[] GetFiles(string searchPattern, EMAJCEBEOCCDMAFEEKGDEACBJGGBNPEEOPLG directorySearchOption);
		
		IDirectoryInfo[] GetDirectories(string searchPattern, EMAJCEBEOCCDMAFEEKGDEACBJGGBNPEEOPLG directorySearchOption);

		void Delete(bool recursive);
	}
}
