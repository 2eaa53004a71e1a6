using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;

namespace Elnolin.IO
{
    /// <summary>
    /// <see cref="IDirectory"/> over System.IO.
    /// </summary>
    public class DotNetDirectory : IDirectory
    {
        internal static SearchOption ToSearchOption(DirectorySearchOption searchOption)
        {
            return searchOption == DirectorySearchOption.AllDirectories ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly;
        }

        public IEnumerable<string> EnumerateFiles(string path, string searchPattern, DirectorySearchOption searchOption)
        {
            return Directory.EnumerateFiles(path, searchPattern, ToSearchOption(searchOption));
        }

        public IEnumerable<string> EnumerateFiles(string path, string searchPattern, DirectorySearchOption searchOption, CancellationToken cancellationToken)
        {
            return EnumerateFiles(path, searchPattern, searchOption).TakeWhile(x => !cancellationToken.IsCancellationRequested);
        }

        public bool Exists(string path)
        {
            return Directory.Exists(path);
        }

        public IDirectoryInfo GetDirectoryInfo(string path)
        {
            return new DotNetDirectoryInfo(new DirectoryInfo(path));
        }

        public string[] GetFiles(string path, string searchPattern, DirectorySearchOption searchOption)
        {
            return Directory.GetFiles(path, searchPattern, ToSearchOption(searchOption));
        }

        public string[] GetDirectories(string path, string searchPattern, DirectorySearchOption directorySearchOption)
        {
            return Directory.GetDirectories(path, searchPattern, ToSearchOption(directorySearchOption));
        }

        public IEnumerable<string> EnumerateDirectories(string path, string searchPattern, DirectorySearchOption directorySearchOption)
        {
            return Directory.EnumerateDirectories(path, searchPattern, ToSearchOption(directorySearchOption));
        }

        public IEnumerable<string> EnumerateDirectories(string path, string searchPattern, DirectorySearchOption directorySearchOption, CancellationToken cancellationToken)
        {
            return EnumerateDirectories(path, searchPattern, directorySearchOption).TakeWhile(x => !cancellationToken.IsCancellationRequested);
        }

        public void CreateDirectory(string path)
        {
            Directory.CreateDirectory(path);
        }

        public void Delete(string path, bool recursive)
        {
            Directory.Delete(path, recursive);
        }
    }

    public class DotNetDirectoryInfo : IDirectoryInfo
    {
        private readonly DirectoryInfo _directoryInfo;

        public DotNetDirectoryInfo(DirectoryInfo directoryInfo)
        {
            _directoryInfo = directoryInfo;
        }

        public string Name => _directoryInfo.Name;
        public string FullName => _directoryInfo.FullName;
        public bool Exists => _directoryInfo.Exists;
        public IDirectoryInfo Parent => _directoryInfo.Parent == null ? null : new DotNetDirectoryInfo(_directoryInfo.Parent);

        public IFileInfo[] GetFiles(string searchPattern, DirectorySearchOption directorySearchOption)
        {
            return _directoryInfo.GetFiles(searchPattern, DotNetDirectory.ToSearchOption(directorySearchOption)).Select(x => (IFileInfo) new DotNetFileInfo(x)).ToArray();
        }

        public IDirectoryInfo[] GetDirectories(string searchPattern, DirectorySearchOption directorySearchOption)
        {
            return _directoryInfo.GetDirectories(searchPattern, DotNetDirectory.ToSearchOption(directorySearchOption)).Select(x => (IDirectoryInfo) new DotNetDirectoryInfo(x)).ToArray();
        }

        public void Delete(bool recursive)
        {
            _directoryInfo.Delete(recursive);
        }
    }
}
