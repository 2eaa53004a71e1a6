/*
 * Node in a tree of assemblies and the assemblies they reference.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Elnolin
{
    public class AssemblyTreeItem
    {
        public AssemblyTreeItem(string fullName)
        {
            FullName = fullName;
            ReferencedAssemblies = new List<AssemblyTreeItem>();
        }

        public Assembly Assembly { get; set; }

        public string FullName { get; set; }

        public List<AssemblyTreeItem> ReferencedAssemblies { get; private set; }

        /// <summary>
        /// Recomputed recursively on every read. A node with no references is level 0, and a node
        /// referencing a level-0 node and a level-2 node is level 3.
        /// </summary>
        public int Level => 
            ReferencedAssemblies.Count==0?0: ReferencedAssemblies.Max(x => x.Level)+1;

        public override string ToString()
        {
            return $"Level:{Level} - {FullName}";
        }
    }
}
