/*
 * Writes a string dictionary as JSON to the path the resolver gives, creating the containing
 * directory first when it is missing. Every failure is logged as an error with the path and
 * rethrown, so the caller sees the exception. This includes an empty path and a resolver that
 * throws.
 */
using Elnolin.Logging;
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Json;
using Elnolin.IO;
using Elnolin.Config;

namespace Elnolin.Config
{
    public class JsonFileConfigValueCacheSaver : IConfigValueCacheSaver
    {
        private readonly IConfigFilePathResolver _configFilePathResolver;
        private readonly IFile _file;
        private readonly IDirectory _directory;
        private readonly ILogger _logger;

        public JsonFileConfigValueCacheSaver(IConfigFilePathResolver configFilePathResolver, IFile file, IDirectory directory, ILogger logger)
        {
            if (configFilePathResolver == null)
                throw new ArgumentNullException(nameof(configFilePathResolver));

            if (file == null)
                throw new ArgumentNullException(nameof(file));

            if (directory == null)
                throw new ArgumentNullException(nameof(directory));

            if (logger == null)
                throw new ArgumentNullException(nameof(logger));

            _configFilePathResolver = configFilePathResolver;
            _file = file;
            _directory = directory;
            _logger = logger;
        }

        public void Save(Dictionary<string, string> items)
        {
            string configFilePath = null;
            try
            {
                configFilePath = _configFilePathResolver.ConfigFilePath;

                // A null or empty path becomes an exception so it follows the same log-and-rethrow
                // route as any other failure.
                if (string.IsNullOrEmpty(configFilePath))
                    throw new InvalidOperationException("Empty path");

                string configFileDirectoryPath = System.IO.Path.GetDirectoryName(configFilePath);

                // A bare file name such as "settings.json" has an empty directory part, so no
                // directory is checked or created.
                if (!string.IsNullOrEmpty(configFileDirectoryPath))
                {
                    if (!_directory.Exists(configFileDirectoryPath))
                        _directory.CreateDirectory(configFileDirectoryPath);
                }

                using (var stream = _file.OpenWrite(configFilePath, FileWriteMode.Override, false))
                {
                    var jsonSerializer = new DataContractJsonSerializer(typeof(Dictionary<string, string>));
                    // Written in the serializer's default dictionary form, the same form the JSON
                    // loader reads back.
                    jsonSerializer.WriteObject(stream, items);
                }
            }
            catch (Exception ex)
            {
                // configFilePath is still null here if reading the resolver's ConfigFilePath
                // threw.
                _logger.Error(ex, $"Failed to save config file: \"{configFilePath}\"", configFilePath);
                throw;
            }
        }
    }
}
