using System.Collections.Generic;

namespace Norviren.Typhon.NorneDor.Models
{
    /// <summary>
    /// The status text of an article group, by its status flag.
    /// </summary>
    public sealed class NewsgroupStatus
    {
        static readonly Dictionary<bool, NewsgroupStatus> instances = new Dictionary<bool, NewsgroupStatus>();

        readonly string name;

        public static readonly NewsgroupStatus Active = new NewsgroupStatus(true, "Active");

        public static readonly NewsgroupStatus Inactive = new NewsgroupStatus(false, "Inactive");

        NewsgroupStatus(bool status, string name)
        {
            this.name = name;
            instances[status] = this;
        }

        public static NewsgroupStatus Parse(bool status)
        {
            return instances[status];
        }

        public override string ToString()
        {
            return name;
        }
    }
}
