// Stand-in for SQL Server, where AdventureWorks can't be had: an Entity Framework 6 provider whose SQL is
// written by EF's own SQL Server generator and run by SQLite through Mono.Data.Sqlite.
using System;
using System.Data;
using System.Data.Common;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.SqlServer;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace Stubs.SqlServer
{
    public sealed class SqlServerStandInFactory : DbProviderFactory
    {
        public static readonly SqlServerStandInFactory Instance = new SqlServerStandInFactory();

        static SqlServerStandInFactory()
        {
            SqliteFunction.RegisterFunction(typeof(CharIndexFunction));
        }

        public override DbConnection CreateConnection()
        {
            return new StandInConnection();
        }
    }

    public sealed class SqlServerStandInServices : DbProviderServices
    {
        public static readonly SqlServerStandInServices Instance = new SqlServerStandInServices();

        protected override string GetDbProviderManifestToken(DbConnection connection)
        {
            // This token is fixed, while SqlProviderServices chooses it by asking the connected
            // server for its version.
            return "2008";
        }

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken)
        {
            return SqlProviderServices.Instance.GetProviderManifest(manifestToken);
        }

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
        {
            DbCommand sqlCommand = SqlProviderServices.Instance.CreateCommandDefinition(providerManifest, commandTree).CreateCommand();
            SqliteCommand command = new SqliteCommand(ToSqlite(sqlCommand.CommandText));
            foreach (DbParameter parameter in sqlCommand.Parameters)
            {
                // Only the name and value are copied, so the type, size and direction that the SQL
                // Server provider sets on its parameters are dropped.
                command.Parameters.Add(new SqliteParameter(parameter.ParameterName, parameter.Value));
            }
            return new StandInCommandDefinition(new StandInCommand(command));
        }

        // SQLite reads no N'...' literals and no SELECT TOP (n): the TOP becomes a LIMIT at the end of its SELECT.
        private static string ToSqlite(string sql)
        {
            sql = Regex.Replace(sql, @"(?<![\w\]])N'", "'");
            for (Match top = Regex.Match(sql, @"SELECT TOP \((\d+)\) "); top.Success; top = Regex.Match(sql, @"SELECT TOP \((\d+)\) "))
            {
                int end = top.Index + top.Length;
                for (int depth = 0; end < sql.Length && (depth > 0 || sql[end] != ')'); end++)
                {
                    depth += sql[end] == '(' ? 1 : sql[end] == ')' ? -1 : 0;
                }
                sql = sql.Insert(end, " LIMIT " + top.Groups[1].Value).Remove(top.Index + 7, top.Length - 7);
            }
            return sql;
        }

        private sealed class StandInCommandDefinition : DbCommandDefinition
        {
            public StandInCommandDefinition(DbCommand prototype)
                : base(prototype, command => ((StandInCommand)command).Clone())
            {
            }
        }
    }

    [SqliteFunction(Name = "CHARINDEX", Arguments = 2, FuncType = FunctionType.Scalar)]
    public sealed class CharIndexFunction : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            // This takes two arguments only and compares ordinally, so case counts, whereas SQL
            // Server's CHARINDEX also accepts a start position and compares by collation.
            return Convert.ToString(args[1]).IndexOf(Convert.ToString(args[0]), StringComparison.Ordinal) + 1;
        }
    }

    public sealed class StandInConnection : DbConnection
    {
        internal readonly SqliteConnection Inner = new SqliteConnection();

        public StandInConnection()
        {
            this.Inner.StateChange += (sender, e) => this.OnStateChange(e);
        }

        public override string ConnectionString
        {
            get { return this.Inner.ConnectionString; }
            set { this.Inner.ConnectionString = value; }
        }

        public override string Database
        {
            get { return this.Inner.Database; }
        }

        public override string DataSource
        {
            get { return this.Inner.DataSource; }
        }

        public override string ServerVersion
        {
            get { return this.Inner.ServerVersion; }
        }

        public override ConnectionState State
        {
            get { return this.Inner.State; }
        }

        protected override DbProviderFactory DbProviderFactory
        {
            get { return SqlServerStandInFactory.Instance; }
        }

        public override void ChangeDatabase(string databaseName)
        {
            this.Inner.ChangeDatabase(databaseName);
        }

        public override void Open()
        {
            this.Inner.Open();
        }

        public override void Close()
        {
            this.Inner.Close();
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            return this.Inner.BeginTransaction(isolationLevel);
        }

        protected override DbCommand CreateDbCommand()
        {
            return new StandInCommand(new SqliteCommand()) { Connection = this };
        }
    }

    public sealed class StandInCommand : DbCommand
    {
        private readonly SqliteCommand inner;
        private StandInConnection connection;

        public StandInCommand(SqliteCommand inner)
        {
            this.inner = inner;
        }

        public override string CommandText
        {
            get { return this.inner.CommandText; }
            set { this.inner.CommandText = value; }
        }

        public override int CommandTimeout
        {
            get { return this.inner.CommandTimeout; }
            set { this.inner.CommandTimeout = value; }
        }

        public override CommandType CommandType
        {
            get { return this.inner.CommandType; }
            set { this.inner.CommandType = value; }
        }

        public override bool DesignTimeVisible
        {
            get { return this.inner.DesignTimeVisible; }
            set { this.inner.DesignTimeVisible = value; }
        }

        public override UpdateRowSource UpdatedRowSource
        {
            get { return this.inner.UpdatedRowSource; }
            set { this.inner.UpdatedRowSource = value; }
        }

        protected override DbConnection DbConnection
        {
            get
            {
                return this.connection;
            }
            set
            {
                this.connection = (StandInConnection)value;
                this.inner.Connection = this.connection == null ? null : this.connection.Inner;
            }
        }

        protected override DbParameterCollection DbParameterCollection
        {
            get { return this.inner.Parameters; }
        }

        protected override DbTransaction DbTransaction
        {
            get { return this.inner.Transaction; }
            set { this.inner.Transaction = (SqliteTransaction)value; }
        }

        public override void Cancel()
        {
            this.inner.Cancel();
        }

        public override int ExecuteNonQuery()
        {
            return this.inner.ExecuteNonQuery();
        }

        public override object ExecuteScalar()
        {
            return this.inner.ExecuteScalar();
        }

        public override void Prepare()
        {
            this.inner.Prepare();
        }

        protected override DbParameter CreateDbParameter()
        {
            return this.inner.CreateParameter();
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            return this.inner.ExecuteReader(behavior);
        }

        public DbCommand Clone()
        {
            return new StandInCommand((SqliteCommand)this.inner.Clone()) { Connection = this.connection };
        }
    }
}
