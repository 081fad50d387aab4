/*
 * Creates a fresh PostgreSQL database once for the "database" test collection, fills it from the
 * schema and seed scripts, and adds one extra Tiers column registered as an extra field. The
 * database is dropped when the collection is finished. Execute opens its own connection for every
 * call, so each batch of statements runs on its own with no shared transaction.
 */
using System;
using System.IO;
using Npgsql;
using Xunit;

namespace SOLRELIO.GalreVik.Tests
{
    /// <summary>
    /// Creates the test dossier database (galrevik_test, named in App.config as "Demo") on the
    /// local PostgreSQL from the two scripts of 007, with one extra field, and drops it at the end.
    /// </summary>
    public sealed class DatabaseFixture : IDisposable
    {
        /// <summary>
        /// Connection prefix that ends with "Database=", so Execute only appends a database name.
        /// </summary>
        const string Server = "Host=127.0.0.1;Port=5432;Username=galrevik;Password=galrevik;Database=";

        public DatabaseFixture()
        {
            // Drops any leftover database from an earlier run. FORCE closes sessions still
            // connected to it.
            Execute("postgres", "DROP DATABASE IF EXISTS galrevik_test WITH (FORCE)");
            Execute("postgres", "CREATE DATABASE galrevik_test");
            // The SQL scripts are located by going four folders up from the test output directory.
            var sql = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "SOLRELIO.GalreVik.Data", "sql");
            Execute("galrevik_test", File.ReadAllText(Path.Combine(sql, "schema.postgresql.sql")));
            Execute("galrevik_test", File.ReadAllText(Path.Combine(sql, "seed.postgresql.sql")));
            // The added column is listed in ChampsExtDB, which is what lets the data tests read it
            // back as an extra attribute.
            Execute("galrevik_test", "ALTER TABLE Tiers ADD COLUMN Couleur varchar(20); INSERT INTO ChampsExtDB (TableName, FieldName, Ordre) VALUES ('Tiers', 'Couleur', 1)");
        }

        public static void Execute(string database, string sql)
        {
            using (var cn = new NpgsqlConnection(Server + database))
            using (var cmd = new NpgsqlCommand(sql, cn))
            {
                cn.Open();
                cmd.ExecuteNonQuery();
            }
        }

        public void Dispose()
        {
            // Pooled connections are cleared before the drop, so idle connections held by the pool
            // do not keep the database in use.
            NpgsqlConnection.ClearAllPools();
            Execute("postgres", "DROP DATABASE IF EXISTS galrevik_test WITH (FORCE)");
        }
    }

    /// <summary>
    /// Binds the collection name used by the test classes to this fixture, so one instance is
    /// shared by all of them.
    /// </summary>
    [CollectionDefinition("database")]
    public class DatabaseCollection : ICollectionFixture<DatabaseFixture>
    {
    }
}
