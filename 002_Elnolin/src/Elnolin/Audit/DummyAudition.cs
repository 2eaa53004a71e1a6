/*
 * Disposable whose Dispose does nothing, returned when no audition applies.
 */
using System;

namespace Elnolin.Audit
{
    public class DummyAudition : IDisposable
    {
        public void Dispose()
        {
        }
    }
}
