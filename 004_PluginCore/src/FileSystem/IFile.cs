/*
 * File operations contract: existence check, info lookup, delete, move, and copy with an overwrite
 * flag.
 */
namespace FileSystem
{
	public interface IFile
	{
		// Methods
		bool Exists(string path);

		IFileInfo GetFileInfo(string path);

		void Delete(string path);
		void Move(string sourceFileName, string targetFileName);
		void Copy(string sourceFileName, string targetFileName, bool overwrite);
	}
}
