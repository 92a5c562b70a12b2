/*
 * Stand-in for the host application's service registry, which is not part of this library.
 * It registers one service, a logger that writes each message to the console.
 */
using System;
using System.Collections.Generic;
using Maps.Common.Services.LoggingService;

namespace Maps.Common.Services
{
    public static class MapsServices
    {
        private static readonly Dictionary<Type, object> services = new Dictionary<Type, object>
        {
            { typeof(ILoggingService), new ConsoleLogger() }
        };

        /// <summary>
        /// Returns the registered service of type T, or null when there is none.
        /// </summary>
        public static T GetService<T>() where T : class
        {
            object service;
            return services.TryGetValue(typeof(T), out service) ? (T)service : null;
        }
    }
}
