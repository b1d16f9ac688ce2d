// Stand-in for FreshMvvm's IoC container (FreshIOC.Container): instance registration and resolution only.
using System;
using System.Collections.Concurrent;

namespace FreshMvvm
{
    public class FreshIOC
    {
        public static FreshIOC Container { get; } = new FreshIOC();

        private readonly ConcurrentDictionary<Type, object> _instances = new ConcurrentDictionary<Type, object>();

        /// <summary>Every Resolve of T returns this instance; a later Register of T replaces it.</summary>
        public void Register<T>(T instance) where T : class
        {
            _instances[typeof(T)] = instance ?? throw new ArgumentNullException(nameof(instance));
        }

        public T Resolve<T>() where T : class
        {
            if (_instances.TryGetValue(typeof(T), out var instance))
                return (T)instance;
            throw new InvalidOperationException("Unable to resolve type: " + typeof(T).FullName);
        }
    }
}
