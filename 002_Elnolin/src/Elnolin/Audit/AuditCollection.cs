/*
 * Data holder grouping audit documents under one id, with creation time and audit context.
 */
using System;
using System.Collections.Generic;

namespace Elnolin.Audit
{
    public class AuditCollectionEntity
    {
        public string Id { get; set; }

        public List<AuditDocument> AuditDocuments { get; set; }

        public DateTime CreateDate { get; set; }

        public AuditInfo AuditInfo { get; set; }
    }
}
