using System.Reflection;

namespace Norviren.Typhon.Plugin.DataAccessLayer.DomainTransfer.Caching
{
    public static class ExtensionMethodsForMemberInfo
    {
        public static T GetCustomAttributeMayFromInterface<T>(this MemberInfo memberInfo)
            where T : System.Attribute
        {
            var attributes = memberInfo.GetCustomAttributes(typeof(T), true);
            if (attributes == null || attributes.Length == 0)
                return null;

            return (T)attributes[0];
        }
    }
}
