using System;
using System.IO;
using SELDALIX.Core.Dependencies;
using SELDALIX.Core.Persistence;
using SQLite;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SELDALIX.Tests
{
    /// <summary>
    /// The app's store on a temporary SQLite file, as the platform hands it in, emptied for
    /// each test. Shared by the test projects.
    /// </summary>
    public class TestStore : ISQLite, ISettings
    {
        static readonly string file = Path.Combine(Path.GetTempPath(), $"seldalix-test-{Environment.ProcessId}.db3");
        static SQLiteConnection connection;

        public SQLiteConnection GetConnection() => connection ??= new SQLiteConnection(file);

        public BackendEnvironment GetBackendEnvironment() => BackendEnvironment.Development;

        public static void Reset()
        {
            var store = new TestStore();
            Native.Instance.SQLite = store;
            Native.Instance.Settings = store;
            Repository.Instance.InitializeDatabase(true);
            store.GetConnection().DeleteAll<SELDALIX.Core.ConfigurationItem>();
        }
    }
}
