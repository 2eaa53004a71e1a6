/*
 * Exposes the library's GetAll lookups as extension methods in this namespace, forwarding each
 * call unchanged to Elnolin.InversionOfControl.IoCExtensions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Elnolin.InversionOfControl;

namespace Typhon.NorneDor.Ioc
{
  public static class IocExtensions
  {
    public static List<T> GetAll<T>(this IIoC ioc) where T : class
    {
      return Elnolin.InversionOfControl.IoCExtensions.GetAll<T>(ioc);
    }

    public static List<object> GetAll(this IIoC ioc, Type baseType)
    {
      return Elnolin.InversionOfControl.IoCExtensions.GetAll(ioc, baseType);
    }
  }
}
