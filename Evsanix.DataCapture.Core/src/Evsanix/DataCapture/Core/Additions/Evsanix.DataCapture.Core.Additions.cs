using System;
using System.Runtime.CompilerServices;

namespace Evsanix.DataCapture.Core.Additions
{
    /// <summary>
    /// Argument checks shared by the binding and Unified layers.
    /// </summary>
    public static class ArgumentValidation
    {
        /// <summary>
        /// What a member throws when this platform has no implementation behind it.
        /// </summary>
        public static Exception NotImplementedInReferenceAssembly() =>
            new NotImplementedException("This functionality is not implemented in the portable version of this assembly. You should reference the platform-specific package from your main application project.");

        public static T RequireNotNull<T>(this T value, string paramName = null) =>
            value ?? throw new ArgumentNullException(paramName);

        public static string RequireNotNullOrWhiteSpace(this string value, string paramName = null) =>
            string.IsNullOrWhiteSpace(value) ? throw new ArgumentException("Value cannot be null or white space.", paramName) : value;
    }

    /// <summary>
    /// Links an object of one layer to its counterpart of type T in the other (native and Unified),
    /// by reference, without keeping the key alive.
    /// </summary>
    public static class DependencyRegistry<T> where T : class
    {
        private static readonly ConditionalWeakTable<object, T> entries = new ConditionalWeakTable<object, T>();

        public static void Add(object key, T value) => entries.AddOrUpdate(key.RequireNotNull(nameof(key)), value);

        public static bool TryGet(object key, out T value)
        {
            value = null;
            return key != null && entries.TryGetValue(key, out value);
        }

        /// <summary>
        /// Throws for a key that was never registered; a null key gives null.
        /// </summary>
        public static T Get(object key)
        {
            if (key == null)
                return null;
            return TryGet(key, out var value) ? value : throw new ArgumentException($"No {typeof(T).Name} is registered for this {key.GetType().Name}.", nameof(key));
        }
    }

    /// <summary>
    /// Backs a .NET event with one Java listener: the first handler creates and registers it, the
    /// last one removed unregisters and disposes it.
    /// </summary>
    public static class EventHelper
    {
        public static void AddEventHandler<TInterface, TImplementor>(ref WeakReference implementor, Func<TImplementor> creator,
            Action<TInterface> setListener, Action<TImplementor> add)
            where TImplementor : Java.Lang.Object, TInterface
        {
            if (!(implementor?.Target is TImplementor impl))
            {
                impl = creator();
                implementor = new WeakReference(impl, true);
                setListener(impl);
            }
            add(impl);
        }

        public static void RemoveEventHandler<TInterface, TImplementor>(ref WeakReference implementor, Func<TImplementor, bool> empty,
            Action<TInterface> unsetListener, Action<TImplementor> remove)
            where TImplementor : Java.Lang.Object, TInterface
        {
            if (!(implementor?.Target is TImplementor impl))
                return;
            remove(impl);
            if (!empty(impl))
                return;
            unsetListener(impl);
            implementor = null;
            impl.Dispose();
        }
    }

    /// <summary>
    /// A java.lang.Runnable that runs the given action when Java calls it.
    /// </summary>
    public sealed class Runnable : Java.Lang.Object, Java.Lang.IRunnable
    {
        private readonly Action action;

        public Runnable(Action action)
        {
            this.action = action.RequireNotNull(nameof(action));
        }

        public void Run() => action();
    }
}
