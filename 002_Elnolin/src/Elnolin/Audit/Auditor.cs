/*
 * Starts auditing an object by asking the registered factories, in enumeration order, to create an
 * audition, and returns a disposable scope the caller ends by disposing it.
 */
using System;

namespace Elnolin.Audit
{
    public class Auditor : IAuditor
    {
        private readonly IAuditionFactoryCollection _auditionFactoryCollection;

        public Auditor(IAuditionFactoryCollection auditionFactoryCollection)
        {
            if (auditionFactoryCollection == null)
            {
                throw new ArgumentNullException(nameof(auditionFactoryCollection));
            }

            _auditionFactoryCollection = auditionFactoryCollection;
        }

        public IDisposable BeginAudition(object auditableObject, AuditInfo auditInfo)
        {
            if (auditableObject == null)
            {
                throw new ArgumentNullException(nameof(auditableObject));
            }

            if (auditInfo == null)
            {
                throw new ArgumentNullException(nameof(auditInfo));
            }

            IAudition createdAudition = null;
            // The first non-null result wins and later factories are not asked; with no factories
            // or no match, createdAudition stays null.
            foreach (IAuditionFactory auditionFactory in _auditionFactoryCollection)
            {
                createdAudition = auditionFactory.TryCreateAudition(auditableObject);

                if (createdAudition != null)
                {
                    break;
                }
            }

            if (createdAudition == null)
            {
                // A no-op disposable lets callers always wrap the call in a using block, even when
                // nothing audits this object.
                return new DummyAudition();
            }

            createdAudition.StartAudit(auditInfo);
            return createdAudition;
        }
    }
}
