// Stand-in for System.Data.SqlClient.SqlCommand and SqlDataReader (SQL Server's ADO.NET provider):
// runs the T-SQL text, rewritten by TSql, on PostgreSQL through Npgsql. Plain batches go to the server
// as one command; batches with variables, IF/WHILE, table variables or EXEC are run statement by
// statement here, with their result sets buffered.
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
    public sealed class SqlCommand : DbCommand, ICloneable
    {
        string text = "";
        public SqlCommand() { }
        public SqlCommand(string cmdText) { CommandText = cmdText; }
        public SqlCommand(string cmdText, SqlConnection connection) : this(cmdText) { Connection = connection; }
        public SqlCommand(string cmdText, SqlConnection connection, SqlTransaction transaction) : this(cmdText, connection) { Transaction = transaction; }

        public override string CommandText { get => text; set => text = value ?? ""; }
        public override int CommandTimeout { get; set; } = 30;
        public override CommandType CommandType { get; set; } = CommandType.Text;
        public new SqlConnection Connection { get; set; }
        protected override DbConnection DbConnection { get => Connection; set => Connection = (SqlConnection)value; }
        public new SqlTransaction Transaction { get; set; }
        protected override DbTransaction DbTransaction { get => Transaction; set => Transaction = (SqlTransaction)value; }
        public new SqlParameterCollection Parameters { get; } = new SqlParameterCollection();
        protected override DbParameterCollection DbParameterCollection => Parameters;
        public override bool DesignTimeVisible { get; set; }
        /// <summary>
        /// UpdatedRowSource starts as None in this stub, while SqlClient's command starts with
        /// Both.
        /// </summary>
        public override UpdateRowSource UpdatedRowSource { get; set; }
        /// <summary>
        /// Cancel has an empty body in this stub, so a running command is never stopped, unlike
        /// SqlClient, which asks the server to cancel it.
        /// </summary>
        public override void Cancel() { }
        /// <summary>
        /// Prepare does nothing in this stub, while SqlClient prepares the command on the server
        /// before it runs.
        /// </summary>
        public override void Prepare() { }
        public new SqlParameter CreateParameter() => new SqlParameter();
        protected override DbParameter CreateDbParameter() => new SqlParameter();
        public object Clone()
        {
            var c = new SqlCommand(text, Connection, Transaction) { CommandTimeout = CommandTimeout, CommandType = CommandType };
            foreach (var p in Parameters.Items) c.Parameters.Add((SqlParameter)p.Clone());
            return c;
        }

        public new SqlDataReader ExecuteReader() => Execute(CommandBehavior.Default);
        public new SqlDataReader ExecuteReader(CommandBehavior behavior) => Execute(behavior);
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) => Execute(behavior);
        /// <summary>
        /// The async reader methods run the command synchronously on the calling thread and hand
        /// back a completed task. The CancellationToken overload ignores its token, while SqlClient
        /// runs asynchronously and observes cancellation.
        /// </summary>
        public new Task<SqlDataReader> ExecuteReaderAsync() => Task.FromResult(Execute(CommandBehavior.Default));
        public new Task<SqlDataReader> ExecuteReaderAsync(CancellationToken cancellationToken) => Task.FromResult(Execute(CommandBehavior.Default));
        public new Task<SqlDataReader> ExecuteReaderAsync(CommandBehavior behavior) => Task.FromResult(Execute(behavior));

        public override int ExecuteNonQuery()
        {
            using (var r = Execute(CommandBehavior.Default))
            {
                int rows = 0;
                do { while (r.Read()) rows++; } while (r.NextResult());
                r.Close();
                // a MERGE with OUTPUT runs as a query here: its output rows are the rows it changed
                if (r.RecordsAffected < 0 && rows > 0 && text.IndexOf("merge", StringComparison.OrdinalIgnoreCase) >= 0 && text.IndexOf("output", StringComparison.OrdinalIgnoreCase) >= 0)
                    return rows;
                return r.RecordsAffected;
            }
        }

        public override object ExecuteScalar()
        {
            using (var r = Execute(CommandBehavior.Default))
            {
                object v = r.Read() ? r.GetValue(0) : null;
                r.Close();
                return v;
            }
        }

        /// <summary>
        /// BeginExecuteNonQuery and BeginExecuteReader finish all the work before returning, and
        /// hand back an already completed task as the IAsyncResult. SqlClient starts the work
        /// asynchronously instead, so any error surfaces here rather than at the End call.
        /// </summary>
        public IAsyncResult BeginExecuteNonQuery() => Task.FromResult(ExecuteNonQuery());
        public int EndExecuteNonQuery(IAsyncResult asyncResult) => ((Task<int>)asyncResult).Result;
        public IAsyncResult BeginExecuteReader() => Task.FromResult(ExecuteReader());
        public SqlDataReader EndExecuteReader(IAsyncResult asyncResult) => ((Task<SqlDataReader>)asyncResult).Result;

        #region execution
        const string Savepoint = "__sqlclient_stmt";

        bool InTransaction => Connection.CurrentTransaction != null && Connection.CurrentTransaction.Inner.Connection != null;

        // A failed statement inside a transaction leaves the transaction usable, as on SQL Server.
        void RollbackStatement()
        {
            try
            {
                if (InTransaction && Connection.Inner.FullState == ConnectionState.Open)
                    using (var c = new NpgsqlCommand("ROLLBACK TO SAVEPOINT " + Savepoint + "; RELEASE SAVEPOINT " + Savepoint, Connection.Inner)) c.ExecuteNonQuery();
            }
            catch (NpgsqlException) { }
        }

        // Only the parameters the text names are sent: PostgreSQL cannot type an unused one.
        static bool Uses(string sql, string key) =>
            System.Text.RegularExpressions.Regex.IsMatch(sql, "@" + System.Text.RegularExpressions.Regex.Escape(key) + "(?![\\w@#$])", System.Text.RegularExpressions.RegexOptions.IgnoreCase);

        bool? IsNull(string key)
        {
            int i = Parameters.IndexOf(key);
            if (i < 0) return null;
            object v = Parameters[i].Value;
            return v == null || v == DBNull.Value;
        }

        SqlDataReader Execute(CommandBehavior behavior)
        {
            if (Connection == null) throw new InvalidOperationException("ExecuteReader: Connection property has not been initialized.");
            if (Connection.State != ConnectionState.Open) throw new InvalidOperationException("ExecuteReader requires an open and available Connection. The connection's current state is closed.");
            bool tx = InTransaction;
            Action close = behavior.HasFlag(CommandBehavior.CloseConnection) ? (Action)Connection.Close : null;
            try
            {
                if (CommandType == CommandType.StoredProcedure)
                {
                    var run = new Interpreter(this);
                    if (tx) run.NonQuery("SAVEPOINT " + Savepoint);
                    var exec = new TSql.ExecNode { Proc = TSql.TableName(text).Trim('"') };
                    run.Exec(exec, true);
                    if (tx) run.NonQuery("RELEASE SAVEPOINT " + Savepoint);
                    return new SqlDataReader(run.Results(), run.Affected, close, null);
                }
                TSql.Batch batch = TSql.Prepare(text);
                if (batch.Simple)
                {
                    string sql = TSql.Types(TSql.Nulls(batch.Text, IsNull), Connection.Inner);
                    if (tx) sql = "SAVEPOINT " + Savepoint + ";\n" + sql + ";\nRELEASE SAVEPOINT " + Savepoint;
                    var cmd = new NpgsqlCommand(sql, Connection.Inner) { CommandTimeout = CommandTimeout };
                    foreach (var p in Parameters.Items)
                        if (p.Direction != ParameterDirection.ReturnValue && !cmd.Parameters.Contains(p.Key) && Uses(sql, p.Key)) cmd.Parameters.Add(p.ToNpgsql());
                    NpgsqlDataReader r;
                    try { r = cmd.ExecuteReader(behavior & ~CommandBehavior.CloseConnection); }
                    catch { cmd.Dispose(); throw; }
                    return new SqlDataReader(r, -1, () => { cmd.Dispose(); close?.Invoke(); }, tx ? (Action)RollbackStatement : null);
                }
                else
                {
                    var run = new Interpreter(this);
                    if (tx) run.NonQuery("SAVEPOINT " + Savepoint);
                    try { foreach (var n in batch.Nodes) run.Run(n); }
                    finally { foreach (var tv in batch.TableVars) run.NonQuery("DROP TABLE IF EXISTS \"" + tv + "\""); }
                    if (tx) run.NonQuery("RELEASE SAVEPOINT " + Savepoint);
                    return new SqlDataReader(run.Results(), run.Affected, close, null);
                }
            }
            catch (Exception ex) when (SqlException.Wraps(ex))
            {
                if (tx) RollbackStatement();
                throw SqlException.From(ex);
            }
        }

        // Runs a batch statement by statement, keeping T-SQL variables as parameters.
        sealed class Interpreter
        {
            readonly SqlCommand owner;
            readonly Dictionary<string, (object value, NpgsqlDbType? type)> vars = new Dictionary<string, (object, NpgsqlDbType?)>();
            readonly List<DataTable> results = new List<DataTable>();
            public int Affected = -1;

            public Interpreter(SqlCommand owner)
            {
                this.owner = owner;
                foreach (var p in owner.Parameters.Items)
                {
                    var np = p.ToNpgsql();
                    vars[p.Key] = (np.Value, np.NpgsqlDbType == NpgsqlDbType.Unknown && !(np.Value is string) && np.Value != DBNull.Value ? (NpgsqlDbType?)null : np.NpgsqlDbType);
                }
            }

            NpgsqlCommand Cmd(string sql)
            {
                sql = TSql.Nulls(sql, k => vars.TryGetValue(k, out var v) ? v.value == null || v.value == DBNull.Value : (bool?)null);
                var c = new NpgsqlCommand(sql, owner.Connection.Inner) { CommandTimeout = owner.CommandTimeout };
                foreach (var kv in vars)
                {
                    if (!Uses(sql, kv.Key)) continue;
                    var p = new NpgsqlParameter(kv.Key, kv.Value.value ?? DBNull.Value);
                    if (kv.Value.type.HasValue) p.NpgsqlDbType = kv.Value.type.Value;
                    else if (p.Value == DBNull.Value) p.NpgsqlDbType = NpgsqlDbType.Unknown;
                    c.Parameters.Add(p);
                }
                return c;
            }

            public void NonQuery(string sql) { using (var c = Cmd(sql)) c.ExecuteNonQuery(); }

            List<DataTable> Query(string sql, out int affected)
            {
                var tables = new List<DataTable>();
                using (var c = Cmd(sql))
                using (var r = c.ExecuteReader())
                {
                    do
                    {
                        if (r.FieldCount == 0) continue;
                        var t = new DataTable();
                        for (int i = 0; i < r.FieldCount; i++)
                        {
                            string name = r.GetName(i), unique = name; int k = 1;
                            while (t.Columns.Contains(unique) && t.Columns[unique].ColumnName == unique) unique = name + (k++);
                            t.Columns.Add(unique, r.GetFieldType(i));
                        }
                        var values = new object[r.FieldCount];
                        while (r.Read()) { r.GetValues(values); t.Rows.Add(values); }
                        tables.Add(t);
                    } while (r.NextResult());
                    r.Close();
                    affected = r.RecordsAffected;
                }
                return tables;
            }

            void Count(int n) { if (n >= 0) Affected = Math.Max(Affected, 0) + n; vars["__rowcount"] = (Math.Max(n, 0), NpgsqlDbType.Integer); }

            public IEnumerable<DataTable> Results() => results;

            static NpgsqlDbType? TypeOf(string t)
            {
                t = (t ?? "").ToLowerInvariant();
                if (t.StartsWith("int")) return NpgsqlDbType.Integer;
                if (t.StartsWith("bigint")) return NpgsqlDbType.Bigint;
                if (t.StartsWith("smallint")) return NpgsqlDbType.Smallint;
                if (t.StartsWith("bool")) return NpgsqlDbType.Boolean;
                if (t.StartsWith("numeric") || t.StartsWith("decimal")) return NpgsqlDbType.Numeric;
                if (t.StartsWith("double") || t.StartsWith("real")) return NpgsqlDbType.Double;
                if (t.StartsWith("timestamp")) return NpgsqlDbType.Timestamp;
                if (t.StartsWith("date")) return NpgsqlDbType.Date;
                if (t.StartsWith("time")) return NpgsqlDbType.Time;
                if (t.StartsWith("uuid")) return NpgsqlDbType.Uuid;
                if (t.StartsWith("bytea")) return NpgsqlDbType.Bytea;
                return NpgsqlDbType.Text;
            }

            static object As(object v, NpgsqlDbType? t)
            {
                if (v == null || v == DBNull.Value || !t.HasValue) return v ?? DBNull.Value;
                switch (t.Value)
                {
                    case NpgsqlDbType.Integer: return Convert.ToInt32(v);
                    case NpgsqlDbType.Bigint: return Convert.ToInt64(v);
                    case NpgsqlDbType.Smallint: return Convert.ToInt16(v);
                    case NpgsqlDbType.Boolean: return Convert.ToBoolean(v);
                    case NpgsqlDbType.Numeric: return Convert.ToDecimal(v);
                    case NpgsqlDbType.Double: return Convert.ToDouble(v);
                    case NpgsqlDbType.Text: return Convert.ToString(v, CultureInfo.InvariantCulture);
                    case NpgsqlDbType.Timestamp: case NpgsqlDbType.Date: return Convert.ToDateTime(v);
                    default: return v;
                }
            }

            bool Truth(string cond)
            {
                using (var c = Cmd("SELECT CASE WHEN " + cond + " THEN 1 ELSE 0 END"))
                    return Convert.ToInt32(c.ExecuteScalar()) == 1;
            }

            public void Run(TSql.Node node)
            {
                switch (node)
                {
                    case TSql.BlockNode b: foreach (var n in b.Items) Run(n); break;
                    case TSql.IfNode i:
                        if (Truth(i.Cond)) Run(i.Then); else if (i.Else != null) Run(i.Else);
                        break;
                    case TSql.WhileNode w:
                        while (Truth(w.Cond)) Run(w.Body);
                        break;
                    case TSql.DeclareNode d:
                        if (d.TableDef != null)
                        {
                            NonQuery("DROP TABLE IF EXISTS \"" + d.Var + "\"");
                            NonQuery("CREATE TEMP TABLE \"" + d.Var + "\" " + d.TableDef);
                            break;
                        }
                        var type = TypeOf(d.Type);
                        string key = SqlParameter.Normalize(d.Var);
                        vars[key] = (DBNull.Value, type);
                        if (d.Init != null) using (var c = Cmd("SELECT " + d.Init)) vars[key] = (As(c.ExecuteScalar(), type), type);
                        break;
                    case TSql.SetNode s:
                    {
                        var tables = Query(s.Query, out int n);
                        if (tables.Count > 0 && tables[0].Rows.Count > 0)
                        {
                            DataRow last = tables[0].Rows[tables[0].Rows.Count - 1];
                            for (int k = 0; k < s.Vars.Count; k++)
                            {
                                string v = SqlParameter.Normalize(s.Vars[k]);
                                vars.TryGetValue(v, out var old);
                                vars[v] = (As(last[k], old.type), old.type);
                            }
                        }
                        else if (s.Query.IndexOf(" from ", StringComparison.OrdinalIgnoreCase) < 0)
                            foreach (var v in s.Vars) { var key2 = SqlParameter.Normalize(v); vars.TryGetValue(key2, out var old); vars[key2] = (DBNull.Value, old.type); }
                        vars["__rowcount"] = (tables.Count > 0 ? tables[0].Rows.Count : 0, NpgsqlDbType.Integer);
                        break;
                    }
                    case TSql.ExecNode e: Exec(e, false); break;
                    case TSql.SqlNode q:
                    {
                        var tables = Query(TSql.Types(q.Sql, owner.Connection.Inner), out int n);
                        results.AddRange(tables);
                        Count(n);
                        break;
                    }
                }
            }

            static readonly Dictionary<string, (string kind, bool isVoid, string[] names, string[] modes, string[] types)> procs = new Dictionary<string, (string, bool, string[], string[], string[])>();

            (string kind, bool isVoid, string[] names, string[] modes, string[] types) Proc(string name)
            {
                string key = owner.Connection.Inner.ConnectionString + "|" + name;
                lock (procs) if (procs.TryGetValue(key, out var p)) return p;
                var info = ("p", true, new string[0], new string[0], new string[0]);
                using (var c = new NpgsqlCommand("SELECT p.prokind::text, p.prorettype = 'void'::regtype, coalesce(p.proargnames, '{}'), " +
                    "coalesce(p.proargmodes::text[], array_fill('i'::text, ARRAY[p.pronargs])), " +
                    "ARRAY(SELECT format_type(t, NULL) FROM unnest(coalesce(p.proallargtypes, p.proargtypes::oid[])) WITH ORDINALITY AS a(t, n) ORDER BY n) FROM pg_proc p WHERE p.proname = @n AND pg_function_is_visible(p.oid) LIMIT 1", owner.Connection.Inner))
                {
                    c.Parameters.AddWithValue("n", name);
                    using (var r = c.ExecuteReader())
                        if (r.Read()) info = (r.GetString(0), r.GetBoolean(1), (string[])r.GetValue(2), (string[])r.GetValue(3), (string[])r.GetValue(4));
                }
                lock (procs) procs[key] = info;
                return info;
            }

            // EXEC proc args / CommandType.StoredProcedure: a function runs as SELECT * FROM f(...), a procedure as CALL p(...).
            public void Exec(TSql.ExecNode e, bool fromParameters)
            {
                string name = e.Proc;
                if (e.ProcVar != null) name = Convert.ToString(vars[SqlParameter.Normalize(e.ProcVar)].value);
                name = TSql.TableName(name).Trim('"');
                string bare = name.Contains(".") ? name.Substring(name.LastIndexOf('.') + 1) : name;
                var info = Proc(bare);
                bool function = info.kind == "f";
                var args = new List<string>();
                var outputs = owner.Parameters.Items.Where(p => p.Direction == ParameterDirection.Output || p.Direction == ParameterDirection.InputOutput).ToList();
                Func<string, string> argName = k =>
                {
                    foreach (var cand in new[] { k, "p_" + k, "_" + k, "in_" + k })
                        if (info.names.Contains(cand)) return cand;
                    return null;
                };
                // each argument takes the declared type, as T-SQL converts a procedure's arguments
                var inTypes = info.types.Where((t, k) => k >= info.modes.Length || info.modes[k] != "o").ToList();
                Func<string, int, string> cast = (expr, k) =>
                {
                    if (k >= 0 && k < info.types.Length) return "(" + expr + ")::" + info.types[k];
                    return expr;
                };
                Func<string, int> indexOf = n => Array.IndexOf(info.names, n);
                Func<int, int> inputAt = pos =>
                {
                    for (int k = 0, seen = 0; k < info.types.Length; k++)
                        if (k >= info.modes.Length || info.modes[k] != "o") { if (seen == pos) return k; seen++; }
                    return -1;
                };
                if (fromParameters)
                {
                    var inputs = owner.Parameters.Items.Where(p => p.Direction != ParameterDirection.ReturnValue && !(function && p.Direction == ParameterDirection.Output)).ToList();
                    bool named = inputs.All(p => argName(p.Key) != null) && info.names.Length > 0;
                    int pos = 0;
                    foreach (var p in inputs)
                        args.Add(named ? argName(p.Key) + " => " + cast("@" + p.Key, indexOf(argName(p.Key))) : cast("@" + p.Key, inputAt(pos++)));
                    if (!function)
                        for (int k = 0; k < info.names.Length; k++)
                            if ((info.modes[k] == "o") && !inputs.Any(p => argName(p.Key) == info.names[k]))
                                args.Add(named ? info.names[k] + " => NULL" : "NULL");
                }
                else
                {
                    int pos = 0;
                    foreach (var a in e.Args)
                    {
                        if (a.Value.Length == 0) continue;
                        string an = a.Key == null ? null : (argName(SqlParameter.Normalize(a.Key)) ?? SqlParameter.Normalize(a.Key));
                        args.Add(an == null ? cast(a.Value, inputAt(pos++)) : an + " => " + cast(a.Value, indexOf(an)));
                    }
                }
                string target = string.Join(".", name.Split('.').Select(TSql.Ident));
                string sql = function ? (info.isVoid ? "SELECT " : "SELECT * FROM ") + target + "(" + string.Join(", ", args) + ")"
                                      : "CALL " + target + "(" + string.Join(", ", args) + ")";
                var tables = Query(sql, out int n);
                DataTable row = tables.FirstOrDefault();
                if (row != null && row.Rows.Count > 0)
                {
                    foreach (var p in outputs)
                    {
                        int col = row.Columns.IndexOf(p.Key);
                        if (col < 0 && outputs.Count == 1 && row.Columns.Count == 1) col = 0;
                        if (col >= 0) p.Value = row.Rows[0][col];
                    }
                }
                // Every ReturnValue parameter is set to 0 here, whatever the routine returned,
                // while SqlClient fills it with the procedure's RETURN value.
                foreach (var p in owner.Parameters.Items.Where(p => p.Direction == ParameterDirection.ReturnValue)) p.Value = 0;
                if (function && !info.isVoid) results.AddRange(tables);
            }
        }
        #endregion
    }

    public sealed class SqlDataReader : DbDataReader
    {
        DbDataReader inner;
        readonly IEnumerator<DataTable> tables;
        readonly Action onClose, onError;
        int affected;
        bool closed;

        internal SqlDataReader(DbDataReader inner, int affected, Action onClose, Action onError)
        {
            this.inner = inner; this.affected = affected; this.onClose = onClose; this.onError = onError;
        }

        internal SqlDataReader(IEnumerable<DataTable> results, int affected, Action onClose, Action onError)
        {
            tables = results.GetEnumerator();
            this.affected = affected; this.onClose = onClose; this.onError = onError;
            inner = tables.MoveNext() ? (DbDataReader)tables.Current.CreateDataReader() : new DataTable().CreateDataReader();
        }

        T Guard<T>(Func<T> f)
        {
            try { return f(); }
            catch (Exception ex) when (SqlException.Wraps(ex))
            {
                inner.Dispose();
                onError?.Invoke();
                throw SqlException.From(ex);
            }
        }

        public override bool Read() => Guard(inner.Read);
        /// <summary>
        /// ReadAsync ignores its token and reads synchronously, unlike SqlClient, which can cancel
        /// a pending read.
        /// </summary>
        public override Task<bool> ReadAsync(CancellationToken cancellationToken) => Task.FromResult(Read());

        public override bool NextResult()
        {
            if (tables != null)
            {
                if (!tables.MoveNext()) return false;
                inner = tables.Current.CreateDataReader();
                return true;
            }
            return Guard(inner.NextResult);
        }

        public override void Close()
        {
            if (closed) return;
            closed = true;
            Guard(() => { inner.Close(); return 0; });
            if (tables == null) affected = inner.RecordsAffected;
            onClose?.Invoke();
        }

        protected override void Dispose(bool disposing) { if (disposing) Close(); base.Dispose(disposing); }

        public override int Depth => 0;
        public override int FieldCount => inner.FieldCount;
        public override bool HasRows => inner.HasRows;
        public override bool IsClosed => closed;
        public override int RecordsAffected => tables == null && !closed ? inner.RecordsAffected : affected;
        public override object this[int ordinal] => GetValue(ordinal);
        public override object this[string name] => GetValue(GetOrdinal(name));
        public override string GetName(int ordinal) => inner.GetName(ordinal);
        public override int GetOrdinal(string name)
        {
            for (int i = 0; i < inner.FieldCount; i++) if (string.Equals(inner.GetName(i), name, StringComparison.OrdinalIgnoreCase)) return i;
            throw new IndexOutOfRangeException(name);
        }
        public override string GetDataTypeName(int ordinal) => inner.GetDataTypeName(ordinal);
        public override Type GetFieldType(int ordinal) => inner.GetFieldType(ordinal);
        public override object GetValue(int ordinal) => inner.GetValue(ordinal);
        public override int GetValues(object[] values) => inner.GetValues(values);
        public override bool IsDBNull(int ordinal) => inner.IsDBNull(ordinal);
        public override DataTable GetSchemaTable()
        {
            // An unbounded text or binary column has ColumnSize -1 here; SQL Server gives its (max) columns 2147483647.
            DataTable schema = inner.GetSchemaTable();
            foreach (DataRow row in schema.Rows)
                if (row["ColumnSize"] is int size && size == -1 && (row["DataType"] == (object)typeof(string) || row["DataType"] == (object)typeof(byte[])))
                    row["ColumnSize"] = int.MaxValue;
            return schema;
        }
        public override IEnumerator GetEnumerator() => new DbEnumerator(this, false);

        /// <summary>
        /// These typed getters convert the stored value with Convert, so GetInt32 on a bigint or
        /// text column succeeds when the value fits. SqlClient throws InvalidCastException when the
        /// column's type does not match the getter. A DBNull value makes Convert throw here rather
        /// than SqlClient's SqlNullValueException.
        /// </summary>
        public override bool GetBoolean(int ordinal) => Convert.ToBoolean(GetValue(ordinal));
        public override byte GetByte(int ordinal) => Convert.ToByte(GetValue(ordinal));
        public override char GetChar(int ordinal) => Convert.ToChar(GetValue(ordinal));
        public override DateTime GetDateTime(int ordinal) => Convert.ToDateTime(GetValue(ordinal));
        public override decimal GetDecimal(int ordinal) => Convert.ToDecimal(GetValue(ordinal));
        public override double GetDouble(int ordinal) => Convert.ToDouble(GetValue(ordinal));
        public override float GetFloat(int ordinal) => Convert.ToSingle(GetValue(ordinal));
        public override short GetInt16(int ordinal) => Convert.ToInt16(GetValue(ordinal));
        public override int GetInt32(int ordinal) => Convert.ToInt32(GetValue(ordinal));
        public override long GetInt64(int ordinal) => Convert.ToInt64(GetValue(ordinal));
        /// <summary>
        /// GetString formats any non-string value with the current culture, while SqlClient throws
        /// InvalidCastException for a column that is not a string type.
        /// </summary>
        public override string GetString(int ordinal) { object v = GetValue(ordinal); return v as string ?? Convert.ToString(v, CultureInfo.CurrentCulture); }
        /// <summary>
        /// GetGuid parses the text of a non-Guid value, so a string column holding a GUID is read
        /// as one. SqlClient throws InvalidCastException for such a column instead.
        /// </summary>
        public override Guid GetGuid(int ordinal) { object v = GetValue(ordinal); return v is Guid g ? g : Guid.Parse(v.ToString()); }
        /// <summary>
        /// GetTimeSpan also accepts a DateTime and returns its time of day, while SqlClient throws
        /// InvalidCastException for a column that is not a time.
        /// </summary>
        public TimeSpan GetTimeSpan(int ordinal) { object v = GetValue(ordinal); return v is TimeSpan t ? t : ((DateTime)v).TimeOfDay; }
        public override T GetFieldValue<T>(int ordinal)
        {
            object v = GetValue(ordinal);
            if (v is T t) return t;
            Type target = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
            return v == DBNull.Value ? default(T) : (T)Convert.ChangeType(v, target, CultureInfo.InvariantCulture);
        }

        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length)
        {
            var data = (byte[])GetValue(ordinal);
            if (buffer == null) return data.Length;
            int n = (int)Math.Max(0, Math.Min(length, data.Length - dataOffset));
            Array.Copy(data, dataOffset, buffer, bufferOffset, n);
            return n;
        }

        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length)
        {
            var data = GetString(ordinal).ToCharArray();
            if (buffer == null) return data.Length;
            int n = (int)Math.Max(0, Math.Min(length, data.Length - dataOffset));
            Array.Copy(data, dataOffset, buffer, bufferOffset, n);
            return n;
        }
    }
}
