using System.IO;

namespace Elnolin.IO
{
    /// <summary>
    /// <see cref="IFile"/> over System.IO.
    /// </summary>
    public class DotNetFile : IFile
    {
        public bool Exists(string path)
        {
            return File.Exists(path);
        }

        public IFileInfo GetFileInfo(string path)
        {
            return new DotNetFileInfo(new FileInfo(path));
        }

        public void Delete(string path)
        {
            File.Delete(path);
        }

        public void Move(string sourceFileName, string targetFileName)
        {
            File.Move(sourceFileName, targetFileName);
        }

        public void Copy(string sourceFileName, string targetFileName, bool overwrite)
        {
            File.Copy(sourceFileName, targetFileName, overwrite);
        }

        public Stream OpenRead(string path, bool useAsync)
        {
            return new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read, 4096, useAsync);
        }

        public Stream OpenWrite(string path, FileWriteMode mode, bool useAsync)
        {
            var fileMode = mode == FileWriteMode.New ? FileMode.CreateNew : mode == FileWriteMode.Append ? FileMode.Append : FileMode.Create;
            return new FileStream(path, fileMode, FileAccess.Write, FileShare.None, 4096, useAsync);
        }
    }

    public class DotNetFileInfo : IFileInfo
    {
        private readonly FileInfo _fileInfo;

        public DotNetFileInfo(FileInfo fileInfo)
        {
            _fileInfo = fileInfo;
        }

        public string Name => _fileInfo.Name;
        public string FullName => _fileInfo.FullName;
        public string Extension => _fileInfo.Extension;
        public System.DateTime CreationTime { get => _fileInfo.CreationTime; set => _fileInfo.CreationTime = value; }
        public System.DateTime LastAccessTime { get => _fileInfo.LastAccessTime; set => _fileInfo.LastAccessTime = value; }
        public System.DateTime LastWriteTime { get => _fileInfo.LastWriteTime; set => _fileInfo.LastWriteTime = value; }
        public System.DateTime CreationTimeUtc { get => _fileInfo.CreationTimeUtc; set => _fileInfo.CreationTimeUtc = value; }
        public System.DateTime LastAccessTimeUtc { get => _fileInfo.LastAccessTimeUtc; set => _fileInfo.LastAccessTimeUtc = value; }
        public System.DateTime LastWriteTimeUtc { get => _fileInfo.LastWriteTimeUtc; set => _fileInfo.LastWriteTimeUtc = value; }
        public long Length => _fileInfo.Length;
        public bool Exists => _fileInfo.Exists;

        public void Refresh()
        {
            _fileInfo.Refresh();
        }

        public void Delete()
        {
            _fileInfo.Delete();
        }
    }
}
