/*
 * Keeps one object per type key in a dictionary, with every access under a lock on it, so services
 * can be added and fetched from several threads.
 */
using System;
using System.Collections.Generic;
using Calvalin.Util.Interfaces;

namespace Calvalin.Util
{
    /// <summary>
    /// The program's services, one instance each, looked up by the type they were added under.
    /// </summary>
    public class ServiceLocator : IServiceLocator
    {
        private readonly Dictionary<Type, object> _services = new Dictionary<Type, object>();

        public void Add<T>(T service)
        {
            lock (_services)
            {
                // The key is the generic argument, not the runtime type, and a second Add for that
                // type replaces the first.
                _services[typeof(T)] = service;
            }
        }

        public bool Has<T>()
        {
            lock (_services)
            {
                return _services.ContainsKey(typeof(T));
            }
        }

        public T Get<T>()
        {
            lock (_services)
            {
                object service;
                // A missing type throws instead of returning a default; Has tests first.
                if (!_services.TryGetValue(typeof(T), out service))
                {
                    throw new KeyNotFoundException($"No service {typeof(T).FullName}");
                }
                return (T)service;
            }
        }
    }
}
