// Stand-in for the Access (Jet/ACE) engine: System.Data.OleDb, ADOX and ADODB as the program calls them,
// over SQLite (Mono.Data.Sqlite). The .mdb named by "Data Source=" in a Jet 4.0 or ACE 12.0 connection
// string is an SQLite file. Compiled into Map__text, where these types win over System.Data's (CS0436).
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbConnection : IDisposable
    {
        internal SqliteConnection sqlite;

        public OleDbConnection() { }

        public OleDbConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public string ConnectionString { get; set; }

        // The file named by Data Source, with the program's backslashes turned into this system's separator.
        internal static string DataSource(string connectionString)
        {
            Match m = Regex.Match(connectionString ?? "", @"Data Source\s*=\s*([^;]*)", RegexOptions.IgnoreCase);
            return m.Groups[1].Value.Trim().Replace('\\', Path.DirectorySeparatorChar);
        }

        public void Open()
        {
            sqlite = new SqliteConnection("Data Source=" + DataSource(ConnectionString));
            sqlite.Open();
        }

        public void Close()
        {
            if (sqlite != null)
            {
                sqlite.Dispose();
                sqlite = null;
            }
        }

        public void Dispose()
        {
            Close();
        }

        public OleDbCommand CreateCommand()
        {
            return new OleDbCommand { Connection = this };
        }

        // Columns only: TABLE_NAME, COLUMN_NAME and the 1-based ORDINAL_POSITION of the table in restrictions[2].
        public DataTable GetOleDbSchemaTable(Guid schema, object[] restrictions)
        {
            // A null table restriction makes ColumnsOf throw here, while OleDb treats a null
            // restriction as no filter and lists the columns of every table; the schema Guid
            // argument is not looked at either.
            string table = (string)restrictions[2];
            DataTable result = new DataTable("Columns");
            result.Columns.Add("TABLE_NAME");
            result.Columns.Add("COLUMN_NAME");
            result.Columns.Add("ORDINAL_POSITION", typeof(long));
            foreach (string column in OleDbCommand.ColumnsOf(sqlite, table))
            {
                result.Rows.Add(table, column, result.Rows.Count + 1);
            }
            return result;
        }
    }

    public class OleDbCommand
    {
        public OleDbCommand() { }

        public OleDbCommand(string commandText, OleDbConnection connection)
        {
            CommandText = commandText;
            Connection = connection;
        }

        public string CommandText { get; set; }
        public OleDbConnection Connection { get; set; }
        public OleDbParameterCollection Parameters { get; } = new OleDbParameterCollection();

        internal static List<string> ColumnsOf(SqliteConnection connection, string table)
        {
            List<string> columns = new List<string>();
            using (SqliteCommand info = connection.CreateCommand())
            {
                info.CommandText = "PRAGMA table_info(\"" + table.Trim('[', ']').Replace("\"", "\"\"") + "\")";
                using (IDataReader reader = info.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        columns.Add(reader.GetString(1));
                    }
                }
            }
            return columns;
        }

        // OleDb parameters are positional ('?'): their names are ignored, except that Jet takes a name that stands
        // alone as a value, as in values('a',desTextByte,'b'), for a parameter: here it becomes '?'.
        private SqliteCommand Prepare()
        {
            SqliteCommand command = Connection.sqlite.CreateCommand();
            command.CommandText = CommandText;
            foreach (string name in Parameters.names)
            {
                command.CommandText = Regex.Replace(command.CommandText, @"(?<=[(,]\s*)" + Regex.Escape(name) + @"(?=\s*[,)])", "?");
            }
            foreach (object value in Parameters.values)
            {
                command.Parameters.Add(new SqliteParameter { Value = value });
            }
            return command;
        }

        public int ExecuteNonQuery()
        {
            // Jet's ALTER COLUMN ... Memo: SQLite text has no length limit, so only the column's existence is checked.
            Match alter = Regex.Match(CommandText, @"^\s*ALTER\s+TABLE\s+(.+?)\s+ALTER\s+COLUMN\s+(\S+)\s+Memo\s*$", RegexOptions.IgnoreCase);
            if (alter.Success)
            {
                if (!ColumnsOf(Connection.sqlite, alter.Groups[1].Value).Contains(alter.Groups[2].Value.Trim('[', ']')))
                {
                    throw new InvalidOperationException("Column " + alter.Groups[2].Value + " not found in " + alter.Groups[1].Value);
                }
                return 0;
            }
            using (SqliteCommand command = Prepare())
            {
                return command.ExecuteNonQuery();
            }
        }

        public IDataReader ExecuteReader()
        {
            return Prepare().ExecuteReader(CommandBehavior.Default);
        }
    }

    public class OleDbParameterCollection
    {
        internal readonly List<object> values = new List<object>();
        internal readonly List<string> names = new List<string>();

        /// <summary>
        /// Returns nothing here, where OleDb's AddWithValue returns the new OleDbParameter.
        /// </summary>
        public void AddWithValue(string parameterName, object value)
        {
            values.Add(value);
            names.Add(parameterName);
        }

        public void Clear()
        {
            values.Clear();
            names.Clear();
        }
    }

    public class OleDbCommandBuilder : IDisposable
    {
        public string QuotePrefix { get; set; }
        public string QuoteSuffix { get; set; }

        public string QuoteIdentifier(string unquotedIdentifier)
        {
            return QuotePrefix + unquotedIdentifier.Replace(QuoteSuffix, QuoteSuffix + QuoteSuffix) + QuoteSuffix;
        }

        public void Dispose() { }
    }

    public static class OleDbSchemaGuid
    {
        public static readonly Guid Columns = new Guid("c8b52214-5cf3-11ce-ade5-00aa0044773d");
    }
}

namespace ADODB
{
    public enum ConnectOptionEnum
    {
        adConnectUnspecified = -1
    }

    public class Connection
    {
        internal System.Data.OleDb.OleDbConnection oledb;

        /// <summary>
        /// UserID, Password and Options are ignored here, while ADODB passes them on to the
        /// provider.
        /// </summary>
        public void Open(string ConnectionString, string UserID, string Password, int Options)
        {
            oledb = new System.Data.OleDb.OleDbConnection(ConnectionString);
            oledb.Open();
        }

        public void Close()
        {
            oledb.Close();
        }
    }
}

namespace ADOX
{
    public enum DataTypeEnum
    {
        adVarWChar = 202,
        adLongVarWChar = 203
    }

    public class Catalog
    {
        public object ActiveConnection { get; set; }
        public Tables Tables { get; }

        public Catalog()
        {
            Tables = new Tables(this);
        }

        // Makes the empty database file (Jet: Engine Type=5).
        public object Create(string ConnectString)
        {
            using (SqliteConnection connection = new SqliteConnection("Data Source=" + System.Data.OleDb.OleDbConnection.DataSource(ConnectString)))
            {
                connection.Open();
                using (SqliteCommand command = connection.CreateCommand())
                {
                    command.CommandText = "PRAGMA user_version = 4";
                    command.ExecuteNonQuery();
                }
            }
            // ADOX returns the new connection and makes it the ActiveConnection. This stub returns
            // null and leaves ActiveConnection as it was, so the caller must set it before calling
            // Tables.Append.
            return null;
        }
    }

    public class Tables
    {
        private readonly Catalog catalog;

        internal Tables(Catalog catalog)
        {
            this.catalog = catalog;
        }

        // Creates the table with its text columns; fails when the table exists, as in Access.
        public void Append(object Item)
        {
            Table table = (Table)Item;
            List<string> columns = new List<string>();
            foreach (Column column in table.Columns.items)
            {
                // Every column becomes TEXT whatever its Type, where ADOX creates each column with
                // its DataTypeEnum.
                columns.Add("\"" + column.Name.Replace("\"", "\"\"") + "\" TEXT");
            }
            System.Data.OleDb.OleDbCommand create = ((ADODB.Connection)catalog.ActiveConnection).oledb.CreateCommand();
            create.CommandText = "CREATE TABLE \"" + table.Name.Replace("\"", "\"\"") + "\" (" + string.Join(", ", columns) + ")";
            create.ExecuteNonQuery();
        }
    }

    public class Table
    {
        public string Name { get; set; }
        public Columns Columns { get; } = new Columns();
    }

    public class TableClass : Table { }

    public class Columns
    {
        internal readonly List<Column> items = new List<Column>();

        public void Append(object Item, DataTypeEnum Type, int DefinedSize)
        {
            // DefinedSize is dropped here, and so is Type when Item is already a Column; ADOX uses
            // both.
            items.Add(Item as Column ?? new Column { Name = (string)Item, Type = Type });
        }
    }

    public class Column
    {
        public string Name { get; set; }
        public DataTypeEnum Type { get; set; }
        public Catalog ParentCatalog { get; set; }
    }

    public class ColumnClass : Column { }
}
