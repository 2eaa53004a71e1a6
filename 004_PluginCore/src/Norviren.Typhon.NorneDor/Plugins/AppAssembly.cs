using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Humanizer;
using System.Runtime.CompilerServices;

namespace Norviren.Typhon.NorneDor.Plugins
{
    /// <summary>
    /// Represents all the assemblies on the system.
    /// </summary>
    public class AppAssembly
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AppAssembly"/> class.
        /// </summary>
        /// <param name="fullName">The full name of the assembly.</param>
        public AppAssembly(string fullName)
        {
            FullName = fullName;
            ReferencedAssemblies = new List<AppAssembly>();
        }

        /// <summary>
        /// The assembly referenced by this object.
        /// </summary>
        public Assembly Assembly { get; set; }

        /// <summary>
        /// The full name of the assembly.
        /// </summary>
        public string FullName { get; set; }

        /// <summary>
        /// The <see cref="AppAssembly"/> items that this plugin references.
        /// </summary>
        public List<AppAssembly> ReferencedAssemblies { get; private set; }

        /// <summary>
        /// Used to sort the items depending on how deep they are in the tree.
        /// </summary>
        public int Level
        {
            get { return ReferencedAssemblies.Any() ? ReferencedAssemblies.Max(x => x.Level) + 1 : 0; }
        }

        /// <summary>
        /// Returns a <see cref="System.String"/> that represents the current <see cref="System.Object"/>.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String"/> that represents the current <see cref="System.Object"/>.
        /// </returns>
        public override string ToString()
        {
            return "{0} {1}".FormatWith(this.FullName, this.Level);
        }
    }
}
