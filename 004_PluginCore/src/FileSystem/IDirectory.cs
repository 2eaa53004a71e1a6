/*
 * Directory operations as an instance contract: files and subdirectories returned either as
 * IEnumerable or as arrays, filtered by search pattern and search option, plus an existence check,
 * info lookup, creation, and deletion with a recursive flag.
 */
using System.Collections.Generic;
using Elnolin.IO;

namespace FileSystem
{
	public interface IDirectory
	{
		// Methods
		IEnumerable<string> EnumerateFiles(string path, string searchPattern, DirectorySearchOption searchOption);

		bool Exists(string path);

		IDirectoryInfo GetDirectoryInfo(string path);
		
		string[] GetFiles(string path, string searchPattern, DirectorySearchOption searchOption);
		string[] GetDirectories(string path, string searchPattern, DirectorySearchOption directorySearchOption);

		IEnumerable<string> EnumerateDirectories(string path, string searchPattern, DirectorySearchOption directorySearchOption);

		void CreateDirectory(string path);
		void Delete(string path, bool recursive);
	}
}
