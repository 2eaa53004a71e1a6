/*
 * Exposes the Elnolin MemberInfoExtensions attribute lookup as an extension method on MemberInfo,
 * passing the call through unchanged and returning its result.
 */
using System.Reflection;

namespace Norviren.Typhon.Plugin.DataAccessLayer.DomainTransfer.Caching
{
    public static class ExtensionMethodsForMemberInfo
    {
        public static T GetCustomAttributeMayFromInterface<T>(this MemberInfo memberInfo)
            where T : System.Attribute
        {
            return Elnolin.Extension.MemberInfoExtensions.GetCustomAttributeMayFromInterface<T>(memberInfo);
        }
    }
}
