/*
 * Sets the audit's Process to T's namespace, T's name and the calling member, joined by dots.
 */
using System.Runtime.CompilerServices;

namespace Elnolin.Audit
{
    public static class AuditInfoExtensions
    {
        public static void SetProcess<T>(this AuditInfo auditInfo, [CallerMemberName] string methodName = "Unknown method")
        {
            auditInfo.Process = string.Format("{0}.{1}.{2}", typeof(T).Namespace, typeof(T).Name, methodName);
        }
    }
}
