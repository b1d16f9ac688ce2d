namespace SELDALIX.Core.Dependencies
{
    /// <summary>
    /// The platform's SQLite database file (Configuration.DATABASE_NAME).
    /// </summary>
    public interface ISQLite
    {
        SQLite.SQLiteConnection GetConnection();
    }
}
