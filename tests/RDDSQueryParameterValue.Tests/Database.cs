using System;
using System.IO;
using Mono.Data.Sqlite;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RDDSQueryParameterValue.Tests
{
    // Makes the database that Web.config names from the shipped script.
    internal static class Database
    {
        public static void Make()
        {
            File.Delete("AdventureWorks.db");
            using (SqliteConnection connection = new SqliteConnection("Data Source=AdventureWorks.db"))
            using (SqliteCommand command = new SqliteCommand(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AdventureWorks.sql")), connection))
            {
                connection.Open();
                command.ExecuteNonQuery();
            }
        }
    }
}
