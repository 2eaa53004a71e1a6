/*
 * Keeps audition factories in a list in registration order and exposes them by enumeration, which
 * is how Auditor finds the first factory able to audit an object.
 */
using System;
using System.Collections.Generic;

namespace Elnolin.Audit
{
    public class AuditionFactoryCollection : IAuditionFactoryCollection, IEnumerable<IAuditionFactory>, IInitializable
    {
        private readonly List<IAuditionFactory> _auditionFactories;

        public AuditionFactoryCollection()
        {
            _auditionFactories = new List<IAuditionFactory>();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public IEnumerator<IAuditionFactory> GetEnumerator()
        {
            return _auditionFactories.GetEnumerator();
        }

        public void Register(IAuditionFactory auditionFactory)
        {
            if (auditionFactory == null)
            {
                throw new ArgumentNullException(nameof(auditionFactory));
            }

            // Duplicates are not checked, so a factory registered twice appears twice when
            // enumerated.
            _auditionFactories.Add(auditionFactory);
        }

        public void Remove(IAuditionFactory auditionFactory)
        {
            if (auditionFactory == null)
            {
                throw new ArgumentNullException(nameof(auditionFactory));
            }

            // Removes only the first matching entry and does nothing if the factory is absent.
            _auditionFactories.Remove(auditionFactory);
        }

        public void Initialize()
        {
        }
    }
}
