using System;
using System.Runtime.Serialization;

namespace Elnolin.Logging
{
    /// <summary>
    /// The Name values, not the property names, set the serialized element names and namespace, so
    /// changing them breaks readers of existing payloads.
    /// </summary>
    [DataContract(Name = "logEntry"
       , Namespace = "http://elnolin")]
    public class LogEntry
    {
        /// <summary>
        /// User log message.
        /// </summary>
        [DataMember(Name = "message")]
        public string Message { get; set; }

        /// <summary>
        /// TimeStamp of the event.
        /// </summary>
        [DataMember(Name = "timestamp")]
        public DateTime TimeStamp { get; set; }
        /// <summary>
        /// Application domain name generating the log message.
        /// </summary>
        [DataMember(Name = "thread")]
        public string Thread { get; set; }

        /// <summary>
        /// Name of the logger generating the log message.
        /// </summary>
        [DataMember(Name = "logger")]
        public string Logger { get; set; }

        /// <summary>
        /// Log level of the event (highest to lowest - OFF, FATAL, ERROR, WARN, INFO, DEBUG, TRACE, ALL)
        /// </summary>
        [DataMember(Name = "level")]
        public string Level { get; set; }

        /// <summary>
        /// Event rendered message.
        /// </summary>
        [DataMember(Name = "renderedMessage")]
        public string RenderedMessage { get; set; }

        /// <summary>
        /// Event exception.
        /// </summary>
        [DataMember(Name = "exception")]
        public string Exception { get; set; }

        /// <summary>
        /// Returns only the rendered message, so the result is null when RenderedMessage was never
        /// set.
        /// </summary>
        public override string ToString()
        {
            return RenderedMessage;
        }
    }
}
