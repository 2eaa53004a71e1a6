/*
 * Reads the configuration file named by the path resolver and turns its JSON into a string
 * dictionary. A missing file yields an empty dictionary rather than null, and so does JSON that
 * does not produce a string dictionary. With ThrowExceptionOnFailure on, which the constructor
 * sets, a read or parse failure is logged as an error and rethrown. With the flag off, the failure
 * is logged as a warning and also ends in an empty dictionary.
 */
using Elnolin.Config;
using Elnolin.Logging;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization.Json;
using Elnolin.IO;

namespace Elnolin.Config
{
    public class JsonFileConfigValueAllItemLoader : IConfigValueAllItemLoader
    {
        private readonly IConfigFilePathResolver _configFilePathResolver;
        private readonly IFile _file;
        private readonly ILogger _logger;
        private bool _throwExceptionOnFailure;


        public JsonFileConfigValueAllItemLoader(IConfigFilePathResolver configFilePathResolver, IFile file, ILogger logger)
        {
            if (configFilePathResolver == null)
                throw new ArgumentNullException(nameof(configFilePathResolver));

            if (file == null)
                throw new ArgumentNullException(nameof(file));

            if (logger == null)
                throw new ArgumentNullException(nameof(logger));

            _configFilePathResolver = configFilePathResolver;
            _file = file;
            _logger = logger;
            this.ThrowExceptionOnFailure = true;
        }




        public bool ThrowExceptionOnFailure
        {
            get
            {
                return _throwExceptionOnFailure;
            }
            set
            {
                _throwExceptionOnFailure = value;
            }
        }



        public Dictionary<string, string> LoadAllItems()
        {
            string configFilePath = _configFilePathResolver.ConfigFilePath;
            Dictionary<string, string> result = null;

            // A missing file is not a failure: nothing is logged and the empty dictionary below is
            // returned.
            if (_file.Exists(configFilePath))
            {
                try
                {
                    using (var stream = _file.OpenRead(configFilePath, false))
                    {
                        var jsonSerializer = new DataContractJsonSerializer(typeof(Dictionary<string, string>));
                        // With its default settings the serializer expects a dictionary as an
                        // array of Key/Value objects, not a plain JSON object. The as-cast leaves
                        // result null if the object read is of another type.
                        result = jsonSerializer.ReadObject(stream) as Dictionary<string, string>;
                    }
                }
                catch (Exception ex)
                {
                    if (this.ThrowExceptionOnFailure)
                    {
                        _logger.Error(ex, $"Failed to load config file: \"{configFilePath}\"", configFilePath);
                        throw;
                    }
                    else
                    {
                        _logger.Warn(ex, $"Failed to load config file: \"{configFilePath}\"", configFilePath);
                    }
                }
            }

            // Covers the missing file, the swallowed failure and the mismatched type alike, so
            // callers never receive null.
            if (result == null)
                result = new Dictionary<string, string>();

            return result;
        }
    }
}
