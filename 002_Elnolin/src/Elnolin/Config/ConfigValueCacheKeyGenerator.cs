using System.Reflection;

namespace Elnolin.Config
{
    public class ConfigValueCacheKeyGenerator : IConfigValueCacheKeyGenerator
    {
        public string Generate(PropertyInfo propertyInfo)
        {
            var declaringType = propertyInfo.DeclaringType;
            var typeName = declaringType.Name;
            if (declaringType.GetTypeInfo().IsInterface && typeName.StartsWith("I"))
            {
                typeName = typeName.Substring(1);
            }

            return Generate(typeName, propertyInfo.Name);
        }

        public string Generate(string typeName, string propertyName)
        {
            if (typeName.EndsWith("Config") && typeName != "Config")
            {
                // Removes the six characters of the "Config" suffix.
                typeName = typeName.Substring(0, typeName.Length - 6);
            }

            return string.Format("/{0}/{1}", typeName, propertyName);
        }
    }
}
