// Stand-in for the Maticsoft.DBUtility data helper and for SQL Server, which does not run here.
// It keeps each database as a SQLite file (Mono.Data.Sqlite) in the folder named by the connection
// string's Data Source ("." = the program's folder). A catalog file there, master.db, holds
// sysdatabases(name, filename), which maps each database name to its file. It carries out itself only
// the statements SQLite lacks: CREATE DATABASE (ON ... FILENAME, FOR ATTACH), DROP DATABASE, BACKUP
// DATABASE ... TO DISK, RESTORE DATABASE ... FROM DISK [WITH MOVE ... TO ..., REPLACE],
// master..sysdatabases and sysobjects (a view over sqlite_master). All else runs on SQLite unchanged.
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace Maticsoft.DBUtility
{
    public abstract class DbHelperSQL
    {
        public static string connectionString = "";

        const string Name = @"(?:\[(?<db>[^\]]+)\]|(?<db>\w+))";
        const string Value = @"(?:@\w+|'(?:[^']|'')*')";
        static readonly Regex CreateDb = new Regex(@"^\s*CREATE\s+DATABASE\s+" + Name +
            @"(?:\s+ON\s*\(.*?FILENAME\s*=\s*(?<file>" + Value + @").*?\))?(?<attach>.*FOR\s+ATTACH)?", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        static readonly Regex DropDb = new Regex(@"^\s*DROP\s+DATABASE\s+" + Name + @"\s*;?\s*$", RegexOptions.IgnoreCase);
        /// <summary>
        /// BACKUP here overwrites the target file with a copy of the database, whereas SQL Server
        /// by default appends a new backup set to an existing file.
        /// </summary>
        static readonly Regex BackupDb = new Regex(@"^\s*BACKUP\s+DATABASE\s+" + Name + @"\s+TO\s+DISK\s*=\s*(?<file>" + Value + ")", RegexOptions.IgnoreCase);
        /// <summary>
        /// Only the first MOVE ... TO is kept, as the one new file, and WITH options other than
        /// REPLACE are ignored; SQL Server applies every MOVE to its own logical file.
        /// </summary>
        static readonly Regex RestoreDb = new Regex(@"^\s*RESTORE\s+DATABASE\s+" + Name + @"\s+FROM\s+DISK\s*=\s*(?<file>" + Value +
            @")(?:\s+WITH\s+.*?MOVE\s+" + Value + @"\s+TO\s+(?<to>" + Value + "))?", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        static readonly Regex MasterTable = new Regex(@"master\s*\.\s*(dbo)?\s*\.\s*sysdatabases", RegexOptions.IgnoreCase);
        /// <summary>
        /// sysobjects here lists only tables, each with xtype 'U', unlike SQL Server's, which also
        /// holds views, procedures, constraints and other objects.
        /// </summary>
        static readonly Regex SysObjects = new Regex(@"\bsysobjects\b", RegexOptions.IgnoreCase);

        public static int ExecuteSql(string SQLString, params SqlParameter[] cmdParms)
        {
            if (RunDatabaseStatement(SQLString, cmdParms))
                return -1;
            return Run(SQLString, cmdParms, cmd => cmd.ExecuteNonQuery());
        }

        /// <summary>
        /// Only ExecuteSql carries out the database statements itself; sent through GetSingle or
        /// Query, CREATE, DROP, BACKUP or RESTORE DATABASE reach SQLite and fail, while SQL Server
        /// runs them from any of these methods.
        /// </summary>
        public static object GetSingle(string SQLString, params SqlParameter[] cmdParms)
        {
            object obj = Run(SQLString, cmdParms, cmd => cmd.ExecuteScalar());
            if (obj == null || obj is DBNull)
                return null;
            return obj;
        }

        public static DataSet Query(string SQLString, params SqlParameter[] cmdParms)
        {
            return Run(SQLString, cmdParms, cmd =>
            {
                DataSet ds = new DataSet();
                new SqliteDataAdapter(cmd).Fill(ds, "ds");
                return ds;
            });
        }

        public static bool Exists(string strSql, params SqlParameter[] cmdParms)
        {
            object obj = GetSingle(strSql, cmdParms);
            return obj != null && Convert.ToInt64(obj) != 0;
        }

        static T Run<T>(string sql, SqlParameter[] cmdParms, Func<SqliteCommand, T> work)
        {
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder(connectionString);
            string file;
            if (!MasterTable.IsMatch(sql) && builder.InitialCatalog != "" && !builder.InitialCatalog.Equals("master", StringComparison.OrdinalIgnoreCase))
                file = DatabaseFile(builder.InitialCatalog);
            else
            {
                sql = MasterTable.Replace(sql, "sysdatabases");
                file = MasterFile(builder);
            }
            using (SqliteConnection conn = Open(file))
            using (SqliteCommand cmd = conn.CreateCommand())
            {
                if (SysObjects.IsMatch(sql))
                {
                    cmd.CommandText = "CREATE TEMP VIEW IF NOT EXISTS sysobjects AS SELECT name, 'U' AS xtype FROM sqlite_master WHERE type = 'table'";
                    cmd.ExecuteNonQuery();
                }
                cmd.CommandText = sql;
                // Only name and value carry over to SQLite; type, size and direction are dropped,
                // so an output parameter gets no value back, unlike SqlClient.
                foreach (SqlParameter p in cmdParms ?? new SqlParameter[0])
                    cmd.Parameters.Add(new SqliteParameter(p.ParameterName, p.Value));
                return work(cmd);
            }
        }

        static SqliteConnection Open(string file)
        {
            SqliteConnection conn = new SqliteConnection("Data Source=" + file);
            conn.Open();
            return conn;
        }

        static string MasterFile(SqlConnectionStringBuilder builder)
        {
            string folder = builder.DataSource == "." || builder.DataSource == "" ? "" : builder.DataSource;
            folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, folder);
            Directory.CreateDirectory(folder);
            string master = Path.Combine(folder, "master.db");
            using (SqliteConnection conn = Open(master))
            using (SqliteCommand cmd = conn.CreateCommand())
            {
                cmd.CommandText = "CREATE TABLE IF NOT EXISTS sysdatabases (name nvarchar(128) PRIMARY KEY, filename nvarchar(260))";
                cmd.ExecuteNonQuery();
            }
            return master;
        }

        /// <summary>
        /// The file of a database in the catalog, or null when the catalog has no such database.
        /// </summary>
        static string FindDatabase(string name)
        {
            string master = MasterFile(new SqlConnectionStringBuilder(connectionString));
            using (SqliteConnection conn = Open(master))
            using (SqliteCommand cmd = conn.CreateCommand())
            {
                cmd.CommandText = "SELECT filename FROM sysdatabases WHERE name = @name";
                cmd.Parameters.Add(new SqliteParameter("@name", name));
                return cmd.ExecuteScalar() as string;
            }
        }

        static string DatabaseFile(string name)
        {
            string file = FindDatabase(name);
            if (file == null)
                throw new Exception("Cannot open database \"" + name + "\" requested by the login. The login failed.");
            return file;
        }

        /// <summary>
        /// A new database's file when the statement names none: beside the catalog.
        /// </summary>
        static string DefaultFile(string name)
        {
            return Path.Combine(Path.GetDirectoryName(MasterFile(new SqlConnectionStringBuilder(connectionString))), name + ".db");
        }

        static void Register(string name, string file)
        {
            Run("INSERT OR REPLACE INTO master..sysdatabases (name, filename) VALUES (@name, @file)", new[] { new SqlParameter("@name", name), new SqlParameter("@file", file) }, cmd => cmd.ExecuteNonQuery());
        }

        static string ValueOf(string text, SqlParameter[] cmdParms)
        {
            if (text.StartsWith("'"))
                return text.Substring(1, text.Length - 2).Replace("''", "'");
            foreach (SqlParameter p in cmdParms ?? new SqlParameter[0])
                if (string.Equals(p.ParameterName.TrimStart('@'), text.TrimStart('@'), StringComparison.OrdinalIgnoreCase))
                    return Convert.ToString(p.Value);
            throw new Exception("Must declare the scalar variable \"" + text + "\".");
        }

        /// <summary>
        /// Carries out the database statements SQLite lacks; false when the statement is not one of them.
        /// </summary>
        static bool RunDatabaseStatement(string sql, SqlParameter[] cmdParms)
        {
            Match m;
            if ((m = CreateDb.Match(sql)).Success)
            {
                string name = m.Groups["db"].Value;
                if (FindDatabase(name) != null)
                    throw new Exception("Database '" + name + "' already exists. Choose a different database name.");
                string file = m.Groups["file"].Success ? ValueOf(m.Groups["file"].Value, cmdParms) : DefaultFile(name);
                if (m.Groups["attach"].Success && !File.Exists(file))
                    throw new Exception("Unable to open the physical file \"" + file + "\".");
                if (!m.Groups["attach"].Success && File.Exists(file))
                    throw new Exception("Cannot create file '" + file + "' because it already exists.");
                Open(file).Dispose();
                Register(name, file);
            }
            else if ((m = DropDb.Match(sql)).Success)
            {
                string file = DatabaseFile(m.Groups["db"].Value);
                Run("DELETE FROM master..sysdatabases WHERE name = @name", new[] { new SqlParameter("@name", m.Groups["db"].Value) }, cmd => cmd.ExecuteNonQuery());
                File.Delete(file);
            }
            else if ((m = BackupDb.Match(sql)).Success)
                File.Copy(DatabaseFile(m.Groups["db"].Value), ValueOf(m.Groups["file"].Value, cmdParms), true);
            else if ((m = RestoreDb.Match(sql)).Success)
            {
                string name = m.Groups["db"].Value;
                string file = m.Groups["to"].Success ? ValueOf(m.Groups["to"].Value, cmdParms) : FindDatabase(name) ?? DefaultFile(name);
                if (FindDatabase(name) != null && !Regex.IsMatch(sql, @"\bREPLACE\b", RegexOptions.IgnoreCase))
                    throw new Exception("The database '" + name + "' already exists. Use WITH REPLACE to overwrite it.");
                File.Copy(ValueOf(m.Groups["file"].Value, cmdParms), file, true);
                Register(name, file);
            }
            else
                return false;
            return true;
        }
    }
}
