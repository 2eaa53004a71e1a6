/*
 * Contract describing one file: its name, full name, extension, length and existence, plus
 * settable creation, last-access and last-write times in both local and UTC forms, and Refresh and
 * Delete methods.
 */
using System;

namespace FileSystem
{
	public interface IFileInfo
	{
		string Name
		{
			get;
		}

		string FullName
		{
			get;
		}

		string Extension
		{
			get;
		}
		
		DateTime CreationTime
		{
			get;
			set;
		}
		
		DateTime LastAccessTime
		{
			get;
			set;
		}
		
		DateTime LastWriteTime
		{
			get;
			set;
		}
	
		DateTime CreationTimeUtc
		{
			get;
			set;
		}
		
		DateTime LastAccessTimeUtc
		{
			get;
			set;
		}
		
		DateTime LastWriteTimeUtc
		{
			get;
			set;
		}

		long Length
		{
			get;
		}

		bool Exists
		{
			get;
		}

		void Refresh();

		void Delete();
	}
}
