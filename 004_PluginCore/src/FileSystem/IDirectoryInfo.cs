/*
 * Contract describing one directory: its short and full names, whether it exists, its parent,
 * listings of files and subdirectories by pattern and search option, and deletion with a recursive
 * flag.
 */
using Elnolin.IO;

namespace FileSystem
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

		IFileInfo[] GetFiles(string searchPattern, DirectorySearchOption directorySearchOption);
		
		IDirectoryInfo[] GetDirectories(string searchPattern, DirectorySearchOption directorySearchOption);

		void Delete(bool recursive);
	}
}
