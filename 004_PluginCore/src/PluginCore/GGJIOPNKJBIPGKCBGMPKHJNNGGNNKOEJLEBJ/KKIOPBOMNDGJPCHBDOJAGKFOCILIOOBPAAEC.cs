using System.Collections.Generic;

namespace GGJIOPNKJBIPGKCBGMPKHJNNGGNNKOEJLEBJ
{
	public interface IDirectory
	{
		// Methods
		IEnumerable<string> EnumerateFiles(string path, string searchPattern, EMAJCEBEOCCDMAFEEKGDEACBJGGBNPEEOPLG searchOption);

		bool Exists(string path);

		IDirectoryInfo GetDirectoryInfo(string path);
		
		string[] GetFiles(string path, string searchPattern, EMAJCEBEOCCDMAFEEKGDEACBJGGBNPEEOPLG searchOption);
		string[] GetDirectories(string path, string searchPattern, EMAJCEBEOCCDMAFEEKGDEACBJGGBNPEEOPLG directorySearchOption);

		IEnumerable<string> EnumerateDirectories(string path, string searchPattern, EMAJCEBEOCCDMAFEEKGDEACBJGGBNPEEOPLG directorySearchOption);

		void CreateDirectory(string path);
		void Delete(string path, bool recursive);
	}
}
