/*
 * Audit repository that discards every batch of audit items it is given.
 */
using System.Collections.Generic;

namespace Elnolin.Audit
{
    public class NullAuditRepository : IAuditRepository
    {
        public void SaveAuditItems(AuditInfo auditInfo, List<AuditItem> auditItems)
        {
        }
    }
}
