/*
 * Contract for building configuration cache keys from either a reflected property or a type name
 * and property name.
 */
using System.Reflection;

namespace Elnolin.Config
{
    public interface IConfigValueCacheKeyGenerator
    {
        string Generate(PropertyInfo propertyInfo);

        string Generate(string typeName, string propertyName);
    }
}
