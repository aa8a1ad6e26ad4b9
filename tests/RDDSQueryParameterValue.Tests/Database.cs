/*
 * Gives each test the same starting data by recreating the SQLite file from the script before each
 * use, and serves it at a fixed loopback address. All tests share that one file and port, so
 * parallel test runs are turned off for the whole assembly.
 */
using System;
using System.IO;
using System.ServiceModel.DomainServices.Hosting;
using Mono.Data.Sqlite;
using RDDSQueryParameterValue.Web;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RDDSQueryParameterValue.Tests
{
    // Makes the database that Web.config names from the shipped script, and serves it on loopback.
    internal static class Database
    {
        public const string Address = "http://localhost:18080/";

        public static void Make()
        {
            // File.Delete does nothing when the file is missing, so the script always runs against
            // an empty file.
            File.Delete("AdventureWorks.db");
            using (SqliteConnection connection = new SqliteConnection("Data Source=AdventureWorks.db"))
            using (SqliteCommand command = new SqliteCommand(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AdventureWorks.sql")), connection))
            {
                connection.Open();
                command.ExecuteNonQuery();
            }
        }

        public static DomainServiceHost Serve()
        {
            Make();
            DomainServiceHost host = new DomainServiceHost(typeof(DomainService1), new Uri(Address));
            host.Open();
            return host;
        }
    }
}
