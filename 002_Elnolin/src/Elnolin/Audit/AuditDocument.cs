/*
 * Records one audited entity, the action on it, its creation time and audit context.
 */
using System;

namespace Elnolin.Audit
{
    public class AuditDocument
    {
        public DateTime CreateDate { get; set; }

        public AuditInfo AuditInfo { get; set; }

        public object Entity { get; set; }

        public string Action { get; set; }
    }
}
