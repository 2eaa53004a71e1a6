using System;

namespace Norviren.Typhon.NorneDor.Players
{
    /// <summary>
    /// Describes an external application and how it is launched.
    /// </summary>
    public class ExternalApplication
    {
        /// <summary>
        /// The application string id.
        /// </summary>
        public string ApplicationStringId { get; set; }

        /// <summary>
        /// The name.
        /// </summary>
        public String Name { get; set; }

        /// <summary>
        /// The executable location.
        /// </summary>
        public string ExecutablePath { get; set; }

        /// <summary>
        /// Any command line arguments that are to be provided to the executable.
        /// </summary>
        public string Arguments { get; set; }
    }
}
