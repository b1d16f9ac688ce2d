using System;
using Evsanix.DataCapture.Core.Additions;
using Evsanix.DataCapture.Core.Additions.Internal;
using Xunit;

namespace Evsanix.Tests
{
    public class AdditionsTests
    {
        [Fact]
        public void RegistryFindsTheCounterpartUnderItsTypeOnly()
        {
            var unified = new object();
            var native = "native";
            // Entries are kept per type argument, so the same key is not found under another type.
            DependencyRegistry<string>.Add(unified, native);

            Assert.Same(native, DependencyRegistry<string>.Get(unified));
            Assert.False(DependencyRegistry<Uri>.TryGet(unified, out _));
        }

        [Fact]
        public void RegistryGetRejectsAnUnknownKeyButPassesNull()
        {
            // An unknown key throws, while a null key gives null from Get and false from TryGet.
            Assert.Throws<ArgumentException>(() => DependencyRegistry<string>.Get(new object()));
            Assert.Null(DependencyRegistry<string>.Get(null));
            Assert.False(DependencyRegistry<string>.TryGet(null, out _));
        }

        [Fact]
        public void RequireNotNullNamesTheMissingArgument()
        {
            var error = Assert.Throws<ArgumentNullException>(() => ((string)null).RequireNotNull("sender"));
            Assert.Equal("sender", error.ParamName);
            // A whitespace-only value counts as missing.
            Assert.Throws<ArgumentException>(() => " ".RequireNotNullOrWhiteSpace("name"));
        }

        [Fact]
        public void EventHelperRegistersOneListenerAndDropsItWithTheLastHandler()
        {
            WeakReference weak = null;
            int set = 0, unset = 0;
            Func<Counter, bool> empty = c => c.Handlers == 0;
            // Only the first add creates and registers a listener (set stays 1); the second reuses
            // it through the weak reference.
            EventHelper.AddEventHandler<Counter, Counter>(ref weak, () => new Counter(), _ => set++, c => c.Handlers++);
            EventHelper.AddEventHandler<Counter, Counter>(ref weak, () => new Counter(), _ => set++, c => c.Handlers++);
            // One handler is left, so the first removal does not unregister.
            EventHelper.RemoveEventHandler<Counter, Counter>(ref weak, empty, _ => unset++, c => c.Handlers--);
            Assert.Equal((1, 0), (set, unset));

            // The last removal unregisters the listener and clears the weak reference.
            EventHelper.RemoveEventHandler<Counter, Counter>(ref weak, empty, _ => unset++, c => c.Handlers--);
            Assert.Equal(1, unset);
            Assert.Null(weak);
        }

        [Fact]
        public void PropertyValuesCrossToJavaAndBackByType()
        {
            var native = AndroidTypeConversion.ConvertToNative(42);

            Assert.Equal(42, AndroidTypeConversion.ConvertFromNative<int>(native));
            // An int converted to native reads back only as int; float fails.
            Assert.False(AndroidTypeConversion.TryConvertFromNative<float>(native, out _));
            // A string is rejected as a property value.
            Assert.Throws<ArgumentException>(() => AndroidTypeConversion.ConvertToNative("text"));
        }

        class Counter : Java.Lang.Object
        {
            public int Handlers;
        }
    }
}
