/*
 * Stores one value of T as a JSON file at the path the resolver gives, through injected file and
 * directory abstractions. Save writes the file with DataContractJsonSerializer and Load reads it
 * back the same way. The path is read from the resolver on every call, so changing it between
 * calls redirects both.
 */
using System.IO;
using System.Runtime.Serialization.Json;

namespace Elnolin.IO
{
    public class JsonDataStorage<T> : IDataStorage<T>
    {
        private readonly IDataStoragePathResolver _dataStoragePathResolver;
        private readonly IDirectory _directory;

        private readonly IFile _file;

        public JsonDataStorage(IDataStoragePathResolver dataStoragePathResolver, IFile file, IDirectory directory)
        {
            _dataStoragePathResolver = dataStoragePathResolver;
            _file = file;
            _directory = directory;
        }

        public void Save(T data)
        {
            string dataStoragePath = _dataStoragePathResolver.DataStoragePath;
            if (string.IsNullOrEmpty(dataStoragePath))
            {
                throw new System.InvalidOperationException("The data storage path is not set.");
            }

            // The parent folder is created first so that opening the file for writing can succeed.
            // A null result, as for a root path, skips the check.
            string path = Path.GetDirectoryName(dataStoragePath);
            if (path != null && !_directory.Exists(path))
            {
                _directory.CreateDirectory(path);
            }

            using (Stream stream = _file.OpenWrite(dataStoragePath, FileWriteMode.Override, false))
            {
                var serializer = new DataContractJsonSerializer(typeof (T));
                serializer.WriteObject(stream, data);
            }
        }

        public T Load()
        {
            string dataStoragePath = _dataStoragePathResolver.DataStoragePath;

            // A missing file yields default(T), which is null for reference types, instead of an
            // exception, so callers must handle that.
            T settings = default(T);
            if (_file.Exists(dataStoragePath))
            {
                using (Stream stream = _file.OpenRead(dataStoragePath, false))
                {
                    var serializer = new DataContractJsonSerializer(typeof (T));
                    settings = (T) serializer.ReadObject(stream);
                }
            }

            return settings;
        }
    }
}
