using System;

namespace Elnolin.Extension
{
    /// <summary>
    /// Contains extensions for <see cref="IServiceProvider" />.
    /// </summary>
    public static class ServiceProviderExtenstions
    {
        /// <summary>
        /// Gets a service and casts it to the expected type.
        /// </summary>
        /// <typeparam name="T">The type for the service.</typeparam>
        /// <param name="serviceProvider">The service provider.</param>
        /// <returns>Returns the requested service.</returns>
        public static T GetService<T>(this IServiceProvider serviceProvider) where T : class
        {
            return (T) serviceProvider.GetService(typeof(T));
        }
    }
}
