using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Typhon.NorneDor.Ioc
{
  public static class IocExtensions
  {
    public static List<T> GetAll<T>(this IIocContainer ioc) where T : class
    {
      var result = new List<T>();
      var implementations = ioc.GetAll(typeof(T));
      foreach (var impl in implementations)
      {
        if (impl is T) result.Add(impl as T);
      }
      return result;
    }

    public static List<object> GetAll(this IIocContainer ioc, Type baseType)
    {
      var retval = new List<object>();

      var baseTypeInfo = baseType.GetTypeInfo();
      var types = typeof(Plugin).GetAllPublicTypes().Where(t =>
      {
        return baseTypeInfo.IsAssignableFrom(t.GetTypeInfo());
      });

      foreach (var type in types)
      {
        var impl = ioc.GetInstance(type);
        retval.Add(impl);
      }
      return retval;
    }
  }
}
