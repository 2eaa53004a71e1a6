/*
 * Base for initializers that cast each instance to TImplementation and run the typed
 * InitializeInstance only when the cast succeeds.
 */
using System;
using Elnolin.InversionOfControl;

namespace Typhon.NorneDor.Ioc
{
  public abstract class InstanceInitializer<TService, TImplementation> : IInstanceInitializer
    where TImplementation : class
  {
    protected abstract void InitializeInstance(TImplementation instance);

    public bool CanHandleType(Type serviceType)
    {
      // Accepts every service type; instances of other types are skipped by the null check below.
      return true;
    }

    public void InitializeInstance(object instance)
    {
      InitializeInstanceCore(instance as TImplementation);
    }

    private void InitializeInstanceCore(TImplementation implementation)
    {
      if (implementation == null) return;
      InitializeInstance(implementation);
    }
  }
}
