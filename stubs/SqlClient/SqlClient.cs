// Stand-in for System.Data.SqlClient (Microsoft SQL Server's ADO.NET provider), which has no server
// here. The types and members the web service uses, built on System.Data.Common, hand each command on
// to PostgreSQL through Npgsql after TSql rewrites its text. Connection strings keep SQL Server's form.
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Npgsql;
using NpgsqlTypes;

namespace System.Data.SqlClient
{
    public sealed class SqlConnection : DbConnection, ICloneable
    {
        static SqlConnection()
        {
            // DateTime values go to and come from timestamp without time zone, as with SQL Server's datetime.
            AppContext.SetSwitch("Npgsql.EnableLegacyTimestampBehavior", true);
        }

        internal NpgsqlConnection Inner = new NpgsqlConnection();
        internal SqlTransaction CurrentTransaction;
        string connectionString = "";
        string dataSource = "";

        public SqlConnection() { }
        public SqlConnection(string connectionString) { ConnectionString = connectionString; }

        public override string ConnectionString
        {
            get => connectionString;
            set { connectionString = value ?? ""; Inner.ConnectionString = Map(connectionString, out dataSource); }
        }

        internal static string Map(string sqlServer, out string server)
        {
            var src = new DbConnectionStringBuilder { ConnectionString = sqlServer };
            var b = new NpgsqlConnectionStringBuilder();
            server = "";
            foreach (string key in src.Keys)
            {
                string v = Convert.ToString(src[key]);
                // Keywords not listed below, such as Integrated Security or Encrypt, are silently
                // dropped here, unlike SqlClient, which honours them and throws ArgumentException
                // for a keyword it does not know.
                switch (key.ToLowerInvariant().Replace(" ", ""))
                {
                    case "server": case "datasource": case "address": case "addr": case "networkaddress":
                        server = v;
                        string host = v.StartsWith("tcp:", StringComparison.OrdinalIgnoreCase) ? v.Substring(4) : v;
                        int slash = host.IndexOf('\\'); if (slash >= 0) host = host.Substring(0, slash);
                        int comma = host.IndexOf(','); if (comma >= 0) { b.Port = int.Parse(host.Substring(comma + 1).Trim()); host = host.Substring(0, comma); }
                        if (host == "." || host.Equals("(local)", StringComparison.OrdinalIgnoreCase)) host = "127.0.0.1";
                        b.Host = host.Trim();
                        break;
                    case "database": case "initialcatalog": b.Database = v; break;
                    case "uid": case "userid": case "user": case "username": b.Username = v; break;
                    case "pwd": case "password": b.Password = v; break;
                    case "connecttimeout": case "connectiontimeout": case "timeout": b.Timeout = int.Parse(v); break;
                    case "maxpoolsize": b.MaxPoolSize = int.Parse(v); break;
                    case "minpoolsize": b.MinPoolSize = int.Parse(v); break;
                    case "pooling": b.Pooling = bool.Parse(v); break;
                    case "applicationname": b.ApplicationName = v; break;
                }
            }
            if (string.IsNullOrEmpty(b.Username)) b.Username = Environment.GetEnvironmentVariable("PGUSER") ?? "postgres";
            if (string.IsNullOrEmpty(b.Password)) b.Password = Environment.GetEnvironmentVariable("PGPASSWORD");
            return b.ConnectionString;
        }

        public override string Database => Inner.Database;
        public override string DataSource => dataSource;
        /// <summary>
        /// This gives the PostgreSQL server's version string, not a SQL Server version such as
        /// SqlClient returns.
        /// </summary>
        public override string ServerVersion => Inner.ServerVersion;
        public override ConnectionState State => Inner.State;
        public override void ChangeDatabase(string databaseName) => Inner.ChangeDatabase(databaseName);

        public override void Open()
        {
            try { Inner.Open(); }
            catch (Exception ex) when (SqlException.Wraps(ex)) { throw SqlException.From(ex); }
        }

        public override async Task OpenAsync(CancellationToken cancellationToken)
        {
            try { await Inner.OpenAsync(cancellationToken).ConfigureAwait(false); }
            catch (Exception ex) when (SqlException.Wraps(ex)) { throw SqlException.From(ex); }
        }

        public override void Close() { CurrentTransaction = null; Inner.Close(); }

        public new SqlTransaction BeginTransaction() => BeginTransaction(IsolationLevel.ReadCommitted);
        public new SqlTransaction BeginTransaction(IsolationLevel iso) => (SqlTransaction)BeginDbTransaction(iso);
        /// <summary>
        /// The transaction name is ignored in this stub, unlike SqlClient, where it names the
        /// transaction on the server.
        /// </summary>
        public SqlTransaction BeginTransaction(string transactionName) => BeginTransaction();

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            if (isolationLevel == IsolationLevel.Unspecified) isolationLevel = IsolationLevel.ReadCommitted;
            try { CurrentTransaction = new SqlTransaction(this, Inner.BeginTransaction(isolationLevel)); }
            catch (Exception ex) when (SqlException.Wraps(ex)) { throw SqlException.From(ex); }
            return CurrentTransaction;
        }

        public new SqlCommand CreateCommand() => new SqlCommand(null, this);
        protected override DbCommand CreateDbCommand() => CreateCommand();
        public object Clone() => new SqlConnection(connectionString);
        public static void ClearAllPools() => NpgsqlConnection.ClearAllPools();
        public static void ClearPool(SqlConnection connection) => NpgsqlConnection.ClearPool(connection.Inner);

        protected override void Dispose(bool disposing)
        {
            if (disposing) { CurrentTransaction = null; Inner.Dispose(); }
            base.Dispose(disposing);
        }
    }

    public sealed class SqlTransaction : DbTransaction
    {
        readonly SqlConnection connection;
        internal NpgsqlTransaction Inner;
        internal SqlTransaction(SqlConnection connection, NpgsqlTransaction inner) { this.connection = connection; Inner = inner; }

        public new SqlConnection Connection => Inner.Connection == null ? null : connection;
        protected override DbConnection DbConnection => Connection;
        public override IsolationLevel IsolationLevel => Inner.IsolationLevel;
        public override void Commit() { Run(Inner.Commit); connection.CurrentTransaction = null; }
        public override void Rollback() { Run(Inner.Rollback); connection.CurrentTransaction = null; }
        public void Rollback(string transactionName) => Run(() => Inner.Rollback(transactionName));
        public void Save(string savePointName) => Run(() => Inner.Save(savePointName));

        static void Run(Action a)
        {
            try { a(); }
            catch (Exception ex) when (SqlException.Wraps(ex)) { throw SqlException.From(ex); }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) { if (connection.CurrentTransaction == this) connection.CurrentTransaction = null; Inner.Dispose(); }
            base.Dispose(disposing);
        }
    }

    public sealed class SqlError
    {
        internal SqlError(string message, int number, string procedure, int line) { Message = message; Number = number; Procedure = procedure; LineNumber = line; }
        public string Message { get; }
        public int Number { get; }
        public string Procedure { get; }
        public int LineNumber { get; }
        /// <summary>
        /// Class, State and Server are fixed values here, unlike SqlClient, where each error
        /// carries the severity, state and server name the server reported.
        /// </summary>
        public byte Class => 16;
        public byte State => 1;
        public string Server => "";
        public string Source => ".Net SqlClient Data Provider";
        public override string ToString() => Message;
    }

    public sealed class SqlErrorCollection : ICollection
    {
        readonly List<SqlError> errors = new List<SqlError>();
        /// <summary>
        /// This collection always holds exactly one error, while SqlClient's can hold every message
        /// a batch raised.
        /// </summary>
        internal SqlErrorCollection(SqlError e) { errors.Add(e); }
        public SqlError this[int index] => errors[index];
        public int Count => errors.Count;
        public object SyncRoot => this;
        public bool IsSynchronized => false;
        public void CopyTo(Array array, int index) => ((ICollection)errors).CopyTo(array, index);
        public IEnumerator GetEnumerator() => errors.GetEnumerator();
    }

    [Serializable]
    public sealed class SqlException : DbException
    {
        SqlException(string message, SqlError error, Exception inner) : base(message, inner) { Errors = new SqlErrorCollection(error); }

        public SqlErrorCollection Errors { get; }
        public int Number => Errors[0].Number;
        public byte Class => Errors[0].Class;
        public byte State => Errors[0].State;
        public int LineNumber => Errors[0].LineNumber;
        public string Procedure => Errors[0].Procedure;
        public string Server => "";

        internal static bool Wraps(Exception ex) => ex is NpgsqlException || ex is TimeoutException;

        // PostgreSQL's SQLSTATE to the SQL Server error number callers test for.
        static int Number4(string sqlState)
        {
            switch (sqlState)
            {
                case "23505": return 2627;  // unique key
                case "23503": return 547;   // foreign key
                case "23514": return 547;   // check constraint
                case "23502": return 515;   // null into not-null column
                case "40P01": return 1205;  // deadlock
                case "40001": return 1205;
                case "57014": return -2;    // timeout / cancel
                case "42P01": return 208;   // invalid object name
                case "42703": return 207;   // invalid column name
                case "42883": return 2812;  // procedure / function not found
                case "22P02": return 245;   // conversion failed
                case "22003": return 8115;  // arithmetic overflow
                case "22012": return 8134;  // divide by zero
                case "P0001": return 50000; // raised by the code
                // Any SQLSTATE not listed gives 50000 here, whereas SqlClient reports the server's
                // own error number.
                default: return 50000;
            }
        }

        internal static SqlException From(Exception ex)
        {
            if (ex is SqlException se) return se;
            if (ex is PostgresException pg)
            {
                // A primary key (PostgreSQL names it <table>_pkey) answers in SQL Server's words, which callers test.
                string text = pg.SqlState == "23505" && (pg.ConstraintName ?? "").EndsWith("_pkey")
                    ? $"Violation of PRIMARY KEY constraint '{pg.ConstraintName}'. Cannot insert duplicate key in object 'dbo.{pg.TableName}'." : pg.MessageText;
                return new SqlException(text, new SqlError(text, Number4(pg.SqlState), pg.Routine, pg.Line == null ? 0 : int.Parse(pg.Line)), ex);
            }
            bool timeout = ex is TimeoutException || ex.InnerException is TimeoutException;
            string msg = timeout ? "Execution Timeout Expired.  The timeout period elapsed prior to completion of the operation or the server is not responding." : ex.Message;
            return new SqlException(msg, new SqlError(msg, timeout ? -2 : (ex is NpgsqlException && ex.InnerException is System.Net.Sockets.SocketException ? 53 : 0), null, 0), ex);
        }
    }

    public enum SqlBulkCopyOptions { Default = 0, KeepIdentity = 1, CheckConstraints = 2, TableLock = 4, KeepNulls = 8, FireTriggers = 16, UseInternalTransaction = 32, AllowEncryptedValueModifications = 64 }

    public sealed class SqlParameter : DbParameter, ICloneable
    {
        SqlDbType? sqlDbType;
        string name = "";
        public SqlParameter() { }
        public SqlParameter(string parameterName, object value) { ParameterName = parameterName; Value = value; }
        public SqlParameter(string parameterName, SqlDbType dbType) { ParameterName = parameterName; SqlDbType = dbType; }
        public SqlParameter(string parameterName, SqlDbType dbType, int size) : this(parameterName, dbType) { Size = size; }
        public SqlParameter(string parameterName, SqlDbType dbType, int size, string sourceColumn) : this(parameterName, dbType, size) { SourceColumn = sourceColumn; }

        /// <summary>
        /// An untyped parameter reports NVarChar here, whereas SqlClient infers SqlDbType from
        /// Value, and setting DbType does not change SqlDbType or the reverse, unlike SqlClient,
        /// which keeps the two in step.
        /// </summary>
        public SqlDbType SqlDbType { get => sqlDbType ?? SqlDbType.NVarChar; set => sqlDbType = value; }
        internal bool HasType => sqlDbType.HasValue;
        public override DbType DbType { get; set; } = DbType.String;
        public override ParameterDirection Direction { get; set; } = ParameterDirection.Input;
        public override bool IsNullable { get; set; }
        public override string ParameterName { get => name; set => name = value ?? ""; }
        public override int Size { get; set; }
        public override string SourceColumn { get; set; } = "";
        public override bool SourceColumnNullMapping { get; set; }
        public override DataRowVersion SourceVersion { get; set; } = DataRowVersion.Current;
        public override object Value { get; set; }
        /// <summary>
        /// Precision and Scale, like Size and Direction, are never passed on by ToNpgsql, so an
        /// output parameter gets no value back, unlike SqlClient.
        /// </summary>
        public new byte Precision { get; set; }
        public new byte Scale { get; set; }
        public override void ResetDbType() { sqlDbType = null; }
        public object Clone() => MemberwiseClone();
        internal string Key => Normalize(name);
        internal static string Normalize(string n) => (n ?? "").TrimStart('@').ToLowerInvariant();
        public override string ToString() => name;

        internal NpgsqlParameter ToNpgsql()
        {
            var p = new NpgsqlParameter { ParameterName = Key };
            object v = Value ?? DBNull.Value;
            if (sqlDbType.HasValue)
            {
                var t = Map(sqlDbType.Value, out Type clr);
                if (v != DBNull.Value && clr != null && v.GetType() != clr && v is IConvertible) v = Convert.ChangeType(v, clr, CultureInfo.InvariantCulture);
                if (t.HasValue) p.NpgsqlDbType = t.Value;
                else if (v is string || v == DBNull.Value) p.NpgsqlDbType = NpgsqlDbType.Unknown;
            }
            else if (v is string || v is char) { p.NpgsqlDbType = NpgsqlDbType.Unknown; v = v.ToString(); }
            else if (v is Enum) v = Convert.ChangeType(v, Enum.GetUnderlyingType(v.GetType()));
            else if (v is byte) v = (short)(byte)v;
            else if (v == DBNull.Value) p.NpgsqlDbType = NpgsqlDbType.Unknown;
            p.Value = v;
            return p;
        }

        internal static NpgsqlDbType? Map(SqlDbType t, out Type clr)
        {
            clr = null;
            switch (t)
            {
                case SqlDbType.Int: clr = typeof(int); return NpgsqlDbType.Integer;
                case SqlDbType.BigInt: clr = typeof(long); return NpgsqlDbType.Bigint;
                case SqlDbType.SmallInt: case SqlDbType.TinyInt: clr = typeof(short); return NpgsqlDbType.Smallint;
                case SqlDbType.Bit: clr = typeof(bool); return NpgsqlDbType.Boolean;
                case SqlDbType.Decimal: case SqlDbType.Money: case SqlDbType.SmallMoney: clr = typeof(decimal); return NpgsqlDbType.Numeric;
                case SqlDbType.Float: clr = typeof(double); return NpgsqlDbType.Double;
                case SqlDbType.Real: clr = typeof(float); return NpgsqlDbType.Real;
                case SqlDbType.DateTime: case SqlDbType.DateTime2: case SqlDbType.SmallDateTime: clr = typeof(DateTime); return NpgsqlDbType.Timestamp;
                case SqlDbType.Date: clr = typeof(DateTime); return NpgsqlDbType.Date;
                case SqlDbType.UniqueIdentifier: return NpgsqlDbType.Uuid;
                case SqlDbType.VarBinary: case SqlDbType.Binary: case SqlDbType.Image: return NpgsqlDbType.Bytea;
                case SqlDbType.Time: return NpgsqlDbType.Time;
                default: clr = typeof(string); return null;
            }
        }
    }

    public sealed class SqlParameterCollection : DbParameterCollection
    {
        internal readonly List<SqlParameter> Items = new List<SqlParameter>();
        internal SqlParameterCollection() { }

        public SqlParameter Add(SqlParameter value) { Items.Add(value); return value; }
        public SqlParameter Add(string parameterName, SqlDbType sqlDbType) => Add(new SqlParameter(parameterName, sqlDbType));
        public SqlParameter Add(string parameterName, SqlDbType sqlDbType, int size) => Add(new SqlParameter(parameterName, sqlDbType, size));
        public SqlParameter Add(string parameterName, object value) => Add(new SqlParameter(parameterName, value));
        public SqlParameter AddWithValue(string parameterName, object value) => Add(new SqlParameter(parameterName, value));
        public void AddRange(SqlParameter[] values) { foreach (var p in values) Add(p); }
        public override int Add(object value) { Items.Add((SqlParameter)value); return Items.Count - 1; }
        public override void AddRange(Array values) { foreach (object p in values) Add(p); }
        public override void Clear() => Items.Clear();
        public override bool Contains(object value) => Items.Contains(value as SqlParameter);
        public override bool Contains(string value) => IndexOf(value) >= 0;
        public override void CopyTo(Array array, int index) => ((ICollection)Items).CopyTo(array, index);
        public override int Count => Items.Count;
        public override IEnumerator GetEnumerator() => Items.GetEnumerator();
        public override int IndexOf(object value) => Items.IndexOf(value as SqlParameter);
        public override int IndexOf(string parameterName) => Items.FindIndex(p => p.Key == SqlParameter.Normalize(parameterName));
        public override void Insert(int index, object value) => Items.Insert(index, (SqlParameter)value);
        public override bool IsFixedSize => false;
        public override bool IsReadOnly => false;
        public override bool IsSynchronized => false;
        public override void Remove(object value) => Items.Remove(value as SqlParameter);
        public override void RemoveAt(int index) => Items.RemoveAt(index);
        public override void RemoveAt(string parameterName) => Items.RemoveAt(IndexOf(parameterName));
        public override object SyncRoot => Items;
        public new SqlParameter this[int index] { get => Items[index]; set => Items[index] = value; }
        public new SqlParameter this[string parameterName] { get => Items[IndexOf(parameterName)]; set => Items[IndexOf(parameterName)] = value; }
        protected override DbParameter GetParameter(int index) => Items[index];
        protected override DbParameter GetParameter(string parameterName) => this[parameterName];
        protected override void SetParameter(int index, DbParameter value) => Items[index] = (SqlParameter)value;
        protected override void SetParameter(string parameterName, DbParameter value) => this[parameterName] = (SqlParameter)value;
    }

    public sealed class SqlDataAdapter : DbDataAdapter
    {
        public SqlDataAdapter() { }
        public SqlDataAdapter(SqlCommand selectCommand) { SelectCommand = selectCommand; }
        public SqlDataAdapter(string selectCommandText, SqlConnection selectConnection) { SelectCommand = new SqlCommand(selectCommandText, selectConnection); }
        public SqlDataAdapter(string selectCommandText, string selectConnectionString) { SelectCommand = new SqlCommand(selectCommandText, new SqlConnection(selectConnectionString)); }
        public new SqlCommand SelectCommand { get => (SqlCommand)base.SelectCommand; set => base.SelectCommand = value; }
    }

    public sealed class SqlBulkCopyColumnMapping
    {
        public SqlBulkCopyColumnMapping(string sourceColumn, string destinationColumn) { SourceColumn = sourceColumn; DestinationColumn = destinationColumn; }
        public SqlBulkCopyColumnMapping(int sourceColumnOrdinal, int destinationOrdinal) { SourceOrdinal = sourceColumnOrdinal; DestinationOrdinal = destinationOrdinal; }
        public string SourceColumn { get; set; }
        public string DestinationColumn { get; set; }
        public int SourceOrdinal { get; set; } = -1;
        public int DestinationOrdinal { get; set; } = -1;
    }

    public sealed class SqlBulkCopyColumnMappingCollection : CollectionBase
    {
        public SqlBulkCopyColumnMapping Add(SqlBulkCopyColumnMapping m) { List.Add(m); return m; }
        public SqlBulkCopyColumnMapping Add(string sourceColumn, string destinationColumn) => Add(new SqlBulkCopyColumnMapping(sourceColumn, destinationColumn));
        public SqlBulkCopyColumnMapping Add(int sourceColumnIndex, int destinationColumnIndex) => Add(new SqlBulkCopyColumnMapping(sourceColumnIndex, destinationColumnIndex));
        public SqlBulkCopyColumnMapping this[int index] => (SqlBulkCopyColumnMapping)List[index];
    }

    // Writes rows with PostgreSQL's text COPY, so the server converts each value to its column's type.
    public sealed class SqlBulkCopy : IDisposable
    {
        readonly SqlConnection connection;
        readonly SqlTransaction transaction;
        readonly bool ownsConnection;
        public SqlBulkCopy(SqlConnection connection) { this.connection = connection; }
        /// <summary>
        /// The copy options are ignored in this stub, so KeepIdentity, TableLock, FireTriggers and
        /// the rest have no effect, unlike SqlClient.
        /// </summary>
        public SqlBulkCopy(SqlConnection connection, SqlBulkCopyOptions copyOptions, SqlTransaction externalTransaction) { this.connection = connection; transaction = externalTransaction; }
        public SqlBulkCopy(string connectionString) { connection = new SqlConnection(connectionString); ownsConnection = true; }

        public string DestinationTableName { get; set; }
        /// <summary>
        /// BatchSize, BulkCopyTimeout and EnableStreaming are only stored and never read; all rows
        /// go in one COPY, whereas SqlClient sends rows in batches of BatchSize and cancels after
        /// the timeout.
        /// </summary>
        public int BatchSize { get; set; }
        public int BulkCopyTimeout { get; set; } = 30;
        public bool EnableStreaming { get; set; }
        public SqlBulkCopyColumnMappingCollection ColumnMappings { get; } = new SqlBulkCopyColumnMappingCollection();

        public void WriteToServer(DataRow[] rows)
        {
            if (rows.Length == 0) return;
            Write(rows[0].Table, rows);
        }
        public void WriteToServer(DataTable table) => Write(table, table.Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted));
        /// <summary>
        /// This copies synchronously and then returns a completed task, unlike SqlClient, which
        /// copies asynchronously.
        /// </summary>
        public Task WriteToServerAsync(DataTable table) { WriteToServer(table); return Task.CompletedTask; }

        void Write(DataTable table, IEnumerable<DataRow> rows)
        {
            if (connection.State != ConnectionState.Open) connection.Open();
            string dest = TSql.TableName(DestinationTableName);
            // destination columns in table order
            var destCols = new List<string>();
            using (var c = new NpgsqlCommand("SELECT * FROM " + dest + " LIMIT 0", connection.Inner))
            using (var r = c.ExecuteReader(CommandBehavior.SchemaOnly))
                for (int i = 0; i < r.FieldCount; i++) destCols.Add(r.GetName(i));
            var src = new List<int>(); var dst = new List<string>();
            if (ColumnMappings.Count == 0)
                for (int i = 0; i < table.Columns.Count && i < destCols.Count; i++) { src.Add(i); dst.Add(destCols[i]); }
            else
                foreach (SqlBulkCopyColumnMapping m in ColumnMappings)
                {
                    src.Add(m.SourceColumn != null ? table.Columns.IndexOf(m.SourceColumn) : m.SourceOrdinal);
                    dst.Add(m.DestinationColumn != null ? m.DestinationColumn : destCols[m.DestinationOrdinal]);
                }
            string sql = "COPY " + dest + " (" + string.Join(", ", dst.Select(TSql.Ident)) + ") FROM STDIN";
            try
            {
                using (var w = connection.Inner.BeginTextImport(sql))
                    foreach (DataRow row in rows)
                        w.Write(string.Join("\t", src.Select(i => Text(row[i]))) + "\n");
            }
            catch (Exception ex) when (SqlException.Wraps(ex)) { throw SqlException.From(ex); }
        }

        static string Text(object v)
        {
            if (v == null || v == DBNull.Value) return "\\N";
            string s;
            if (v is bool b) s = b ? "1" : "0"; // as SQL Server's bulk copy converts a bool: an integer or a boolean column takes it
            else if (v is DateTime d) s = d.ToString("yyyy-MM-dd HH:mm:ss.ffffff", CultureInfo.InvariantCulture);
            else if (v is byte[] bytes) s = "\\x" + BitConverter.ToString(bytes).Replace("-", "");
            else if (v is IFormattable f) s = f.ToString(null, CultureInfo.InvariantCulture);
            else s = v.ToString();
            if (v is byte[]) return "\\" + s;
            return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r");
        }

        public void Close() { if (ownsConnection) connection.Dispose(); }
        void IDisposable.Dispose() => Close();
    }
}
