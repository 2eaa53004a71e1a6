namespace Elnolin.Caching
{
    using System.Linq;
    using System.Reflection;

    /// <summary>
    /// A default IKeyValueStorageHashIdProvider which uses the namespace
    /// and the name of the storage type as the Id.
    /// </summary>
    /// <typeparam name="T">The cache storage type.</typeparam>
    public class KeyValueStorageHashIdProvider<T> : IKeyValueStorageHashIdProvider
    {
        /// <summary>
        /// Gets the cache identifier.
        /// </summary>
        public string HashId
        {
            get
            {
                var t = typeof(T);
                var tInfo = t.GetTypeInfo();
                var objectName = !tInfo.IsGenericType
                    ? t.Name
                    : string.Format(
                        "{0}[{1}]",
                        t.Name,
                        string.Join(",", tInfo.GenericTypeArguments.Select(x => x.Name)));

                return t.Namespace + "." + objectName;
            }
        }
    }
}
