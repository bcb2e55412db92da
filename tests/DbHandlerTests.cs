/*
 * Integration tests for DbHandler against a Firebird server on localhost port 3050, with
 * credentials taken from ISC_USER and ISC_PASSWORD. FirebirdFixture builds one database for the
 * test class and drops it afterwards. xUnit gives each test a new DbHandlerTests instance, with
 * its own open handler and with Console.Out captured. The temp-file layout is pinned down by
 * reading it back with BinaryReader. Parallel runs are off because the tests share the current
 * directory, the console and one database.
 */
using System;
using System.Data;
using System.IO;
using DataToolsForFirebird;
using FirebirdSql.Data.FirebirdClient;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// A fresh database on the local server, with 150 rows in ITEMS: row 2 is all NULL but ID.
    /// Tests run in a temp working folder that holds the "c:" folder ExeSql writes into.
    /// </summary>
    public class FirebirdFixture : IDisposable
    {
        public readonly string User = Environment.GetEnvironmentVariable("ISC_USER");
        public readonly string Password = Environment.GetEnvironmentVariable("ISC_PASSWORD");
        /// <summary>
        /// Separate Guids keep the database file and the work folder unique, so one run never meets
        /// another run's files.
        /// </summary>
        public readonly string DbFile = Path.Combine(Path.GetTempPath(), "dbhandler_" + Guid.NewGuid().ToString("N") + ".fdb");
        public readonly string WorkDir = Path.Combine(Path.GetTempPath(), "dbhandler_" + Guid.NewGuid().ToString("N"));
        private readonly string connStr;

        public FirebirdFixture()
        {
            Directory.CreateDirectory(Path.Combine(WorkDir, "c:"));
            // The current directory belongs to the whole process; changing it makes relative names
            // such as "one.dat" land in WorkDir.
            Environment.CurrentDirectory = WorkDir;
            // With Pooling=false, closing a connection really detaches it from the database file.
            connStr = string.Format("User={0};Password={1};Database={2};DataSource=localhost;Port=3050;Charset=NONE;Pooling=false", User, Password, DbFile);
            FbConnection.CreateDatabase(connStr);
            using (FbConnection con = new FbConnection(connStr))
            {
                con.Open();
                new FbCommand("create table items (id integer, name varchar(40), big bigint, f float, d double precision, ts timestamp, flag boolean, amount numeric(10,2))", con).ExecuteNonQuery();
                for (int id = 1; id <= 150; id++)
                {
                    FbCommand cmd = new FbCommand("insert into items values (@id, @name, @big, @f, @d, @ts, @flag, @amount)", con);
                    // Only ID 2 gets NULL in every column but ID; the tests use it to check the
                    // missing-value flag.
                    bool nulls = id == 2;
                    cmd.Parameters.AddWithValue("@id", id);
                    // The trailing dot keeps text searches exact: "row-10." does not occur inside
                    // "row-100.".
                    cmd.Parameters.AddWithValue("@name", nulls ? (object)DBNull.Value : "row-" + id + ".");
                    cmd.Parameters.AddWithValue("@big", nulls ? (object)DBNull.Value : 10000000000L + id);
                    cmd.Parameters.AddWithValue("@f", nulls ? (object)DBNull.Value : 1.5f);
                    cmd.Parameters.AddWithValue("@d", nulls ? (object)DBNull.Value : 2.25);
                    cmd.Parameters.AddWithValue("@ts", nulls ? (object)DBNull.Value : new DateTime(2024, 1, 2, 3, 4, 5));
                    // Odd IDs get true, so rows 1 and 3 have FLAG true.
                    cmd.Parameters.AddWithValue("@flag", nulls ? (object)DBNull.Value : id % 2 == 1);
                    cmd.Parameters.AddWithValue("@amount", nulls ? (object)DBNull.Value : 12.34m);
                    cmd.ExecuteNonQuery();
                }
            }
        }

        public void Dispose()
        {
            // A database can be dropped only once nothing is attached to it, so pooled connections
            // are released first.
            FbConnection.ClearAllPools();
            FbConnection.DropDatabase(connStr);
        }
    }

    public class DbHandlerTests : IClassFixture<FirebirdFixture>, IDisposable
    {
        private class OpenHandler : DbHandler
        {
            /// <summary>
            /// _con is reachable only from a subclass, so this wrapper exposes its connection state
            /// to the tests.
            /// </summary>
            public ConnectionState State { get { return _con.State; } }
        }

        private readonly FirebirdFixture db;
        private readonly OpenHandler handler = new OpenHandler();
        private readonly StringWriter console = new StringWriter();
        private readonly TextWriter oldOut = Console.Out;

        public DbHandlerTests(FirebirdFixture db)
        {
            this.db = db;
            Assert.True(handler.InitDb("localhost", db.DbFile, db.User, db.Password, 3050));
            // Capture starts after InitDb, so only output from the test body is compared.
            Console.SetOut(console);
        }

        public void Dispose()
        {
            Console.SetOut(oldOut);
            handler.TermDb();
        }

        [Fact]
        public void InitDbOpensAndTermDbCloses()
        {
            Assert.Equal(ConnectionState.Open, handler.State);
            handler.TermDb();
            Assert.Equal(ConnectionState.Closed, handler.State);
            // Reopening leaves Dispose's TermDb facing an open connection, as in every other test.
            Assert.True(handler.InitDb("localhost", db.DbFile, db.User, db.Password, 3050));
        }

        [Fact]
        public void InitDbWithWrongPasswordThrows()
        {
            Assert.Throws<FbException>(() => new DbHandler().InitDb("localhost", db.DbFile, db.User, db.Password + "x", 3050));
        }

        [Fact]
        public void ExeSqlPrintsEachColumnOnceAndCreatesEmptyFile()
        {
            // File.Delete does nothing when the file is missing. Removing a leftover file means
            // the zero-length check proves the file was just created.
            File.Delete("c:/test2.txt");
            Assert.True(handler.ExeSql("select id, name from items where id <= 3"));
            string[] lines = console.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            // Three rows are selected but only two lines appear, so column information is printed
            // once per query, not once per row.
            Assert.Equal(new[] { "ID: System.Int32; ", "NAME: System.String; " }, lines);
            Assert.Equal(0, new FileInfo("c:/test2.txt").Length);
        }

        [Fact]
        public void TempFileHoldsHeaderAndRowsInFlagLayout()
        {
            Assert.True(handler.ExecSqlToTempFile("select id, name, big, f, d, ts, flag from items where id = 1", "one.dat"));
            using (BinaryReader br = new BinaryReader(File.OpenRead("one.dat")))
            {
                // The header is an Int32 row count, then an Int32 column count, then a type-name
                // string and a column-name string for each column.
                Assert.Equal(1, br.ReadInt32());
                Assert.Equal(7, br.ReadInt32());
                string[] types = { "System.Int32", "System.String", "System.Int64", "System.Single", "System.Double", "System.DateTime", "System.Boolean" };
                string[] names = { "ID", "NAME", "BIG", "F", "D", "TS", "FLAG" };
                for (int i = 0; i < 7; i++)
                {
                    Assert.Equal(types[i], br.ReadString());
                    Assert.Equal(names[i], br.ReadString());
                }
                // Each value is a Boolean present-flag followed by the value when the flag is
                // true. The DateTime is stored as its ToString() text, and every row ends with the
                // string "\n".
                Assert.True(br.ReadBoolean()); Assert.Equal(1, br.ReadInt32());
                Assert.True(br.ReadBoolean()); Assert.Equal("row-1.", br.ReadString());
                Assert.True(br.ReadBoolean()); Assert.Equal(10000000001L, br.ReadInt64());
                Assert.True(br.ReadBoolean()); Assert.Equal(1.5f, br.ReadSingle());
                Assert.True(br.ReadBoolean()); Assert.Equal(2.25, br.ReadDouble());
                Assert.True(br.ReadBoolean()); Assert.Equal(new DateTime(2024, 1, 2, 3, 4, 5).ToString(), br.ReadString());
                Assert.True(br.ReadBoolean()); Assert.True(br.ReadBoolean());
                Assert.Equal("\n", br.ReadString());
                // Position equal to Length proves that nothing follows the last row.
                Assert.Equal(br.BaseStream.Length, br.BaseStream.Position);
            }
        }

        [Fact]
        public void NullsAndUnsupportedTypeWriteALoneFalseFlag()
        {
            // Rows 1 and 2 with three columns, so the header holds six strings.
            handler.ExecSqlToTempFile("select name, big, amount from items where id in (1, 2) order by id", "nulls.dat");
            using (BinaryReader br = new BinaryReader(File.OpenRead("nulls.dat")))
            {
                br.ReadInt32(); br.ReadInt32();
                for (int i = 0; i < 6; i++) br.ReadString();
                // Row 1: values, but the NUMERIC column has only its flag.
                Assert.True(br.ReadBoolean()); br.ReadString();
                Assert.True(br.ReadBoolean()); br.ReadInt64();
                // AMOUNT is NUMERIC and reads back as Decimal. It gets a false flag and no value
                // even though row 1 holds 12.34.
                Assert.False(br.ReadBoolean());
                Assert.Equal("\n", br.ReadString());
                // Row 2: all NULL.
                Assert.False(br.ReadBoolean());
                Assert.False(br.ReadBoolean());
                Assert.False(br.ReadBoolean());
                Assert.Equal("\n", br.ReadString());
            }
            Assert.True(handler.SqlFileReaderTest("nulls.dat"));
            // The Decimal column is still named in the header even though its values are not
            // stored.
            Assert.Contains("type: System.Decimal, name: AMOUNT", console.ToString());
            Assert.EndsWith("row-1.10000000001 False ", console.ToString());
        }

        [Fact]
        public void ReaderPrintsTypesNamesAndValues()
        {
            handler.ExecSqlToTempFile("select id, name, flag from items where id <= 3 order by id", "three.dat");
            Assert.True(handler.SqlFileReaderTest("three.dat"));
            string output = console.ToString();
            Assert.Contains("type: System.Int32, name: ID" + Environment.NewLine + "type: System.String, name: NAME" + Environment.NewLine + "type: System.Boolean, name: FLAG", output);
            // Rows are printed with no separator between them: row 1's "True" runs straight into
            // row 2's "2".
            Assert.EndsWith("1row-1.True2 False 3row-3.True", output);
        }

        [Fact]
        public void TempFileKeepsFullRowCountButOnlyFirst100Rows()
        {
            handler.ExecSqlToTempFile("select name from items order by id", "all.dat");
            using (BinaryReader br = new BinaryReader(File.OpenRead("all.dat")))
                Assert.Equal(150, br.ReadInt32());
            Assert.True(handler.SqlFileReaderTest("all.dat"));
            Assert.Contains("row-100.", console.ToString());
            Assert.DoesNotContain("row-101.", console.ToString());
        }

        [Fact]
        public void EmptyResultRoundTrips()
        {
            handler.ExecSqlToTempFile("select * from items where id < 0", "empty.dat");
            Assert.True(handler.SqlFileReaderTest("empty.dat"));
            // With no rows, the header still carries every column's type and name, down to the
            // last one, AMOUNT.
            Assert.Contains("type: System.Decimal, name: AMOUNT", console.ToString());
        }

        [Fact]
        public void ReaderReportsMissingFile()
        {
            Assert.False(handler.SqlFileReaderTest("no-such-file.dat"));
            // Exactly this one line is printed and nothing else.
            Assert.Equal("file not exist!" + Environment.NewLine, console.ToString());
        }

        [Fact]
        public void DataTableHoldsWholeResult()
        {
            DataTable dt = handler.ExecSqlToDataTable("select * from items order by id");
            // Unlike the temp file, the DataTable is not capped at 100 rows.
            Assert.Equal(150, dt.Rows.Count);
            Assert.Equal(8, dt.Columns.Count);
            Assert.Equal("row-150.", dt.Rows[149]["NAME"]);
            // Rows[1] is ID 2, the all-NULL row, so its NAME comes back as DBNull.Value.
            Assert.Equal(DBNull.Value, dt.Rows[1]["NAME"]);
        }
    }
}
