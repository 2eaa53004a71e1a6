/*
 * Data holder for one audited value with its id, action, runtime type and audit time.
 */
using System;

namespace Elnolin.Audit
{
    public class AuditItem
    {
        public string Id { get; set; }

        public object Value { get; set; }

        public string Action { get; set; }

        public Type Type { get; set; }

        public DateTime AuditDate { get; set; }
    }
}
