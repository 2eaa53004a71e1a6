/*
 * Declares the auditing contracts. A registry holds audition factories, and each factory may turn
 * an object into an audition. An auditor opens an audition scope, returned as IDisposable. A
 * repository receives audit items together with their AuditInfo.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Norviren.Typhon.NorneDor.Services;

namespace Norviren.Typhon.NorneDor.Auditing
{
    public interface IAuditionFactoryRegistry : IEnumerable<IAuditionFactory>, IEnumerable, IService
    {
        void Register(IAuditionFactory auditionFactory);

        void Remove(IAuditionFactory auditionFactory);
    }

    public interface IAuditor
    {
        IDisposable BeginAudition(object auditableObject, AuditInfo auditInfo);
    }

    public interface IAudition : IDisposable
    {
        void StartAudit(AuditInfo auditInfo);
    }

    public interface IAuditionFactory
    {
        /// <summary>
        /// The parameter is any object, and the signature does not fix whether a factory that
        /// cannot handle the value returns null or throws.
        /// </summary>
        IAudition TryCreateAudition(object value);
    }

    public interface IAuditRepository
    {
        void SaveAuditItems(AuditInfo auditInfo, List<AuditItem> auditItems);
    }
}
