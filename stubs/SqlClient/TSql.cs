// Stand-in for SQL Server's T-SQL dialect (part of the System.Data.SqlClient stand-in): rewrites the
// T-SQL that the web service sends into PostgreSQL. It covers the constructs the web service's
// statements use, not T-SQL in general. The T-SQL built-ins (GETDATE, ISNULL, DATEADD, ...) are
// PostgreSQL functions in compat.sql beside this file.
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace System.Data.SqlClient
{
    internal static class TSql
    {
        // Token kinds: w word, q quoted name (already in PostgreSQL form), s string, n number,
        // v @variable, o operator / punctuation.
        internal sealed class Tok
        {
            public char K; public string T;
            public Tok(char k, string t) { K = k; T = t; }
            public bool Is(string word) => (K == 'w' || K == 'o') && string.Equals(T, word, StringComparison.OrdinalIgnoreCase);
            public bool IsAny(params string[] words) => words.Any(Is);
            public override string ToString() => T;
        }

        // Statement tree run by SqlCommand.
        internal abstract class Node { }
        internal sealed class SqlNode : Node { public string Sql; public bool Merge; }
        internal sealed class BlockNode : Node { public List<Node> Items = new List<Node>(); }
        internal sealed class IfNode : Node { public string Cond; public Node Then, Else; }
        internal sealed class WhileNode : Node { public string Cond; public Node Body; }
        internal sealed class DeclareNode : Node { public string Var, Type, Init; public string TableDef; }
        internal sealed class SetNode : Node { public List<string> Vars = new List<string>(); public string Query; }
        internal sealed class ExecNode : Node { public string Proc; public string ProcVar; public List<KeyValuePair<string, string>> Args = new List<KeyValuePair<string, string>>(); }

        internal sealed class Batch
        {
            public List<Node> Nodes = new List<Node>();
            public bool Simple;          // only plain statements: sent as one command
            public string Text;          // the joined text when Simple
            public List<string> TableVars = new List<string>();
        }

        static readonly Dictionary<string, Batch> cache = new Dictionary<string, Batch>();

        internal static Batch Prepare(string sql)
        {
            lock (cache)
                if (cache.TryGetValue(sql, out Batch b)) return b;
            Batch batch;
            try { batch = Parse(sql); }
            catch (Exception)
            {
                // a form this rewriter does not know: the server reports it
                batch = new Batch { Simple = true, Text = Join(Lex(sql)) };
            }
            lock (cache) cache[sql] = batch;
            return batch;
        }

        #region lexer
        static readonly HashSet<string> pgReserved = new HashSet<string>(StringComparer.OrdinalIgnoreCase) {
            "all","analyse","analyze","and","any","array","as","asc","asymmetric","authorization","binary","both","case","cast",
            "check","collate","collation","column","concurrently","constraint","create","cross","current_catalog","current_date",
            "current_role","current_schema","current_time","current_timestamp","current_user","default","deferrable","desc",
            "distinct","do","else","end","except","false","fetch","for","foreign","freeze","from","full","grant","group","having",
            "ilike","in","initially","inner","intersect","into","is","isnull","join","lateral","leading","left","like","limit",
            "localtime","localtimestamp","natural","not","notnull","null","offset","on","only","or","order","outer","overlaps",
            "placing","primary","references","returning","right","select","session_user","similar","some","symmetric","table",
            "tablesample","then","to","trailing","true","union","unique","user","using","variadic","verbose","when","where",
            "window","with","value","position","time","timestamp","type","level","year","month","day","hour","minute","second" };

        internal static string Ident(string name)
        {
            // Bracketed names are folded to lowercase, which is how PostgreSQL folds unquoted
            // words, so [UserName] and UserName reach the same column. As a result, result columns
            // come back with lowercase labels, whereas SQL Server keeps the case written in the
            // query.
            string n = name.ToLowerInvariant();
            bool plain = n.Length > 0 && (char.IsLetter(n[0]) || n[0] == '_') && n.All(c => c == '_' || (c < 128 && char.IsLetterOrDigit(c)));
            return plain && !pgReserved.Contains(n) ? n : "\"" + n.Replace("\"", "\"\"") + "\"";
        }

        internal static List<Tok> Lex(string s)
        {
            var r = new List<Tok>();
            int i = 0, n = s.Length;
            while (i < n)
            {
                char c = s[i];
                if (char.IsWhiteSpace(c)) { i++; continue; }
                if (c == '-' && i + 1 < n && s[i + 1] == '-') { while (i < n && s[i] != '\n') i++; continue; }
                if (c == '/' && i + 1 < n && s[i + 1] == '*')
                {
                    int e = s.IndexOf("*/", i + 2, StringComparison.Ordinal); i = e < 0 ? n : e + 2; continue;
                }
                if (c == '\'' || ((c == 'N' || c == 'n') && i + 1 < n && s[i + 1] == '\''))
                {
                    if (c != '\'') i++;
                    var sb = new StringBuilder("'"); i++;
                    while (i < n)
                    {
                        if (s[i] == '\'') { if (i + 1 < n && s[i + 1] == '\'') { sb.Append("''"); i += 2; continue; } i++; break; }
                        sb.Append(s[i]); i++;
                    }
                    sb.Append('\'');
                    // standard_conforming_strings: backslashes are plain in '...' literals, as in T-SQL.
                    r.Add(new Tok('s', sb.ToString())); continue;
                }
                if (c == '[' || c == '"')
                {
                    char close = c == '[' ? ']' : '"';
                    var sb = new StringBuilder(); i++;
                    while (i < n)
                    {
                        if (s[i] == close) { if (i + 1 < n && s[i + 1] == close) { sb.Append(close); i += 2; continue; } i++; break; }
                        sb.Append(s[i]); i++;
                    }
                    string name = sb.ToString();
                    r.Add(name.StartsWith("#") ? new Tok('q', "\"" + name.ToLowerInvariant() + "\"") : new Tok('q', Ident(name)));
                    continue;
                }
                // A T-SQL binary constant such as 0x1F has no case of its own here: it lexes as
                // the number 0 followed by the word x1F.
                if (char.IsDigit(c) || (c == '.' && i + 1 < n && char.IsDigit(s[i + 1])))
                {
                    int st = i; while (i < n && (char.IsDigit(s[i]) || s[i] == '.')) i++;
                    if (i < n && (s[i] == 'e' || s[i] == 'E') && i + 1 < n && (char.IsDigit(s[i + 1]) || s[i + 1] == '-' || s[i + 1] == '+')) { i += 2; while (i < n && char.IsDigit(s[i])) i++; }
                    r.Add(new Tok('n', s.Substring(st, i - st))); continue;
                }
                if (char.IsLetter(c) || c == '_' || c == '@' || c == '#')
                {
                    int st = i; i++;
                    while (i < n && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '@' || s[i] == '#' || s[i] == '$')) i++;
                    string w = s.Substring(st, i - st);
                    if (w.StartsWith("@@")) r.Add(new Tok('w', w));
                    else if (w[0] == '@') r.Add(new Tok('v', w.ToLowerInvariant()));
                    else if (w[0] == '#') r.Add(new Tok('q', "\"" + w.ToLowerInvariant() + "\""));
                    else r.Add(new Tok('w', w));
                    continue;
                }
                if (i + 1 < n)
                {
                    string two = s.Substring(i, 2);
                    if (two == "<=" || two == ">=" || two == "<>" || two == "!=" || two == "::" || two == "||" || two == "+=" || two == "-=")
                    { r.Add(new Tok('o', two)); i += 2; continue; }
                }
                r.Add(new Tok('o', c.ToString())); i++;
            }
            return r;
        }

        // Fills in the column types that MERGE ... USING (VALUES ...) takes from its target.
        static readonly Dictionary<string, string> columnTypes = new Dictionary<string, string>();
        internal static string Types(string sql, Npgsql.NpgsqlConnection c)
        {
            int a;
            while ((a = sql.IndexOf('\u0001')) >= 0)
            {
                int b = sql.IndexOf('\u0001', a + 1);
                string key = sql.Substring(a + 1, b - a - 1);
                string type;
                lock (columnTypes) columnTypes.TryGetValue(c.Database + "|" + key, out type);
                if (type == null)
                {
                    using (var cmd = new Npgsql.NpgsqlCommand("SELECT format_type(a.atttypid, a.atttypmod) FROM pg_attribute a WHERE a.attrelid = to_regclass(@t) AND a.attname = @c AND NOT a.attisdropped", c))
                    {
                        cmd.Parameters.AddWithValue("t", key.Split('|')[0]);
                        cmd.Parameters.AddWithValue("c", key.Split('|')[1]);
                        type = cmd.ExecuteScalar() as string ?? "text";
                    }
                    lock (columnTypes) columnTypes[c.Database + "|" + key] = type;
                }
                sql = sql.Substring(0, a) + type + sql.Substring(b + 1);
            }
            return sql;
        }

        internal static string Nulls(string sql, Func<string, bool?> isNull)
        {
            int a;
            while ((a = sql.IndexOf('\u0002')) >= 0)
            {
                int b = sql.IndexOf('\u0002', a + 1);
                string v = sql.Substring(a + 1, b - a - 1);
                bool not = v.StartsWith("!");
                if (not) v = v.Substring(1);
                bool? n = isNull(v.Substring(1));
                string rep = n.HasValue ? ((n.Value != not) ? "true" : "false") : v + (not ? " IS NOT NULL" : " IS NULL");
                sql = sql.Substring(0, a) + rep + sql.Substring(b + 1);
            }
            return sql;
        }

        internal static string TableName(string name) =>
            string.Concat(Global(Lex(name)).Select(t => t.K == 'w' ? Ident(t.T) : t.T));

        internal static string Join(IEnumerable<Tok> toks) => string.Join(" ", toks.Select(t => t.T));
        #endregion

        #region token-level rewrites (whole batch)
        static readonly Dictionary<string, string> typeMap = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase) {
            {"nvarchar","varchar"},{"nchar","char"},{"ntext","text"},{"datetime","timestamp"},{"datetime2","timestamp"},
            {"smalldatetime","timestamp"},{"uniqueidentifier","uuid"},{"tinyint","smallint"},{"varbinary","bytea"},{"image","bytea"},
            {"money","numeric"},{"bit","boolean"},{"float","double precision"},{"int","integer"} };
        static readonly HashSet<string> dateParts = new HashSet<string>(StringComparer.OrdinalIgnoreCase) {
            "year","yy","yyyy","quarter","qq","q","month","mm","m","dayofyear","dy","y","day","dd","d","week","wk","ww","weekday","dw",
            "hour","hh","minute","mi","n","second","ss","s","millisecond","ms" };

        static int Close(List<Tok> t, int open)
        {
            int d = 0;
            for (int i = open; i < t.Count; i++)
            {
                if (t[i].Is("(")) d++;
                else if (t[i].Is(")")) { d--; if (d == 0) return i; }
            }
            return t.Count - 1;
        }

        static List<Tok> Global(List<Tok> t)
        {
            var r = new List<Tok>();
            for (int i = 0; i < t.Count; i++)
            {
                Tok k = t[i];
                Tok next = i + 1 < t.Count ? t[i + 1] : null;
                Tok prev = r.Count > 0 ? r[r.Count - 1] : null;
                // three-part and dbo. names
                if (k.K == 'w' || k.K == 'q')
                {
                    // A name led by this database and a dot keeps only that first part and the
                    // object name, dropping an empty middle part or dbo. PostgreSQL reads the
                    // result as schema.object within the connected database, whereas SQL Server
                    // reads the three-part name as database.schema.object.
                    if (k.T.Equals("masterroutingdb", StringComparison.OrdinalIgnoreCase) && next != null && next.Is("."))
                    {
                        r.Add(new Tok('w', "masterroutingdb")); r.Add(new Tok('o', "."));
                        i += 2;
                        if (i < t.Count && t[i].Is(".")) i++;
                        else if (i + 1 < t.Count && (t[i].T.Equals("dbo", StringComparison.OrdinalIgnoreCase)) && t[i + 1].Is(".")) i += 2;
                        if (i < t.Count) r.Add(new Tok('q', Ident(t[i].K == 'w' ? t[i].T : t[i].T.Trim('"'))));
                        continue;
                    }
                    // A dbo. prefix is dropped, so PostgreSQL resolves the name through its
                    // search_path rather than a dbo schema. A dbo that follows a dot, such as the
                    // middle of another three-part name, is kept.
                    if (k.T.Equals("dbo", StringComparison.OrdinalIgnoreCase) && next != null && next.Is(".") && (prev == null || !prev.Is("."))) { i++; continue; }
                }
                // table hints: WITH (NOLOCK ...) and (NOLOCK)
                if (k.Is("(") && next != null && next.IsAny("nolock", "updlock", "rowlock", "holdlock", "readpast", "xlock", "tablock", "readuncommitted", "readcommitted", "nowait", "paglock", "serializable"))
                {
                    // Table and locking hints are removed along with their parentheses and any
                    // WITH before them, so they have no effect. A NOLOCK read still sees only
                    // committed rows under PostgreSQL's snapshots, and UPDLOCK, HOLDLOCK or XLOCK
                    // take none of the locks they take in SQL Server.
                    int c = Close(t, i);
                    if (prev != null && prev.Is("with")) r.RemoveAt(r.Count - 1);
                    i = c; continue;
                }
                // @p IS [NOT] NULL is decided from the value when the command runs: PostgreSQL cannot
                // type a parameter whose first use is IS NULL
                if (k.K == 'v' && next != null && next.Is("is") && i + 2 < t.Count &&
                    (t[i + 2].Is("null") || (t[i + 2].Is("not") && i + 3 < t.Count && t[i + 3].Is("null"))))
                {
                    bool not = t[i + 2].Is("not");
                    r.Add(new Tok('w', "\u0002" + (not ? "!" : "") + k.T + "\u0002"));
                    i += not ? 3 : 2; continue;
                }
                if (k.K == 'w')
                {
                    // @@IDENTITY becomes the same scope_identity() call that SCOPE_IDENTITY()
                    // reaches. In SQL Server, @@IDENTITY also reports identity values made by
                    // triggers in other scopes.
                    if (k.Is("@@identity")) { r.Add(new Tok('w', "scope_identity")); r.Add(new Tok('o', "(")); r.Add(new Tok('o', ")")); continue; }
                    // SQL Server's default collation compares text without regard to case
                    if (k.Is("like")) { r.Add(new Tok('w', "ILIKE")); continue; }
                    // @@VERSION becomes PostgreSQL's version(), which describes the PostgreSQL
                    // server rather than giving a SQL Server version string.
                    if (k.Is("@@version")) { r.Add(new Tok('w', "version")); r.Add(new Tok('o', "(")); r.Add(new Tok('o', ")")); continue; }
                    if (k.Is("@@rowcount")) { r.Add(new Tok('v', "@__rowcount")); continue; }
                    if (typeMap.TryGetValue(k.T, out string pgType) && (prev == null || !prev.Is(".")) && (next == null || !next.Is(".")))
                    {
                        // bare names in type positions only: after AS in CAST, in DECLARE, in column lists of CREATE
                        bool typePos = prev != null && (prev.Is("as") || prev.K == 'v' || prev.K == 'q' || prev.K == 'w' && !prev.IsAny("select", "by", "on", "and", "or", "where", "set", "then", "else", "when") || prev.Is("(") && IsConvert(r));
                        if (typePos)
                        {
                            if ((k.Is("nvarchar") || k.Is("varchar")) && next != null && next.Is("(") && i + 2 < t.Count && t[i + 2].Is("max")) { r.Add(new Tok('w', "text")); i += 3; continue; }
                            // When no (n) follows, varchar and nvarchar become an unbounded
                            // PostgreSQL varchar. T-SQL instead gives them a length of 1 in
                            // DECLARE and 30 in CAST and CONVERT, so values that SQL Server would
                            // cut short are kept whole here.
                            r.Add(new Tok('w', pgType)); continue;
                        }
                    }
                    if (k.Is("varchar") && next != null && next.Is("(") && i + 2 < t.Count && t[i + 2].Is("max")) { r.Add(new Tok('w', "text")); i += 3; continue; }
                    if (next != null && next.Is("("))
                    {
                        if (k.IsAny("dateadd", "datediff", "datepart", "datename") && i + 2 < t.Count && dateParts.Contains(t[i + 2].T))
                        {
                            r.Add(k); r.Add(next); r.Add(new Tok('s', "'" + t[i + 2].T.ToLowerInvariant() + "'")); i += 2; continue;
                        }
                        if (k.Is("convert"))
                        {
                            // CONVERT(type, expr[, style]) -> CAST(expr AS type) (dates with a style go to compat's convert_style)
                            int c = Close(t, i + 1);
                            int comma = i + 2, d = 0;
                            for (; comma < c; comma++) { if (t[comma].Is("(")) d++; else if (t[comma].Is(")")) d--; else if (d == 0 && t[comma].Is(",")) break; }
                            int comma2 = comma + 1; d = 0;
                            for (; comma2 < c; comma2++) { if (t[comma2].Is("(")) d++; else if (t[comma2].Is(")")) d--; else if (d == 0 && t[comma2].Is(",")) break; }
                            var type = Global(t.GetRange(i + 2, comma - i - 2));
                            var expr = Global(t.GetRange(comma + 1, comma2 - comma - 1));
                            if (comma2 < c)
                            {
                                r.Add(new Tok('w', "convert_style")); r.Add(new Tok('o', "("));
                                r.AddRange(expr); r.Add(new Tok('o', ","));
                                r.AddRange(Global(t.GetRange(comma2 + 1, c - comma2 - 1))); r.Add(new Tok('o', ")"));
                                r.Add(new Tok('o', "::")); r.AddRange(type);
                            }
                            else
                            {
                                r.Add(new Tok('w', "CAST")); r.Add(new Tok('o', "(")); r.AddRange(expr);
                                r.Add(new Tok('w', "AS")); r.AddRange(type); r.Add(new Tok('o', ")"));
                            }
                            i = c; continue;
                        }
                        if (k.Is("count"))
                        {
                            // COUNT is int in T-SQL, bigint here
                            int c = Close(t, i + 1);
                            int end = c;
                            if (end + 1 < t.Count && t[end + 1].Is("over") && end + 2 < t.Count && t[end + 2].Is("(")) end = Close(t, end + 2);
                            r.Add(new Tok('o', "(")); r.Add(k);
                            r.AddRange(Global(t.GetRange(i + 1, end - i)));
                            r.Add(new Tok('o', ")")); r.Add(new Tok('o', "::")); r.Add(new Tok('w', "integer"));
                            i = end; continue;
                        }
                    }
                    if (k.Is("isnull") && next != null && next.Is("("))
                    {
                        // ISNULL(a, b) is COALESCE, except ISNULL(bit, 0/1), which compat.sql's isnull(boolean, integer) serves
                        int c = Close(t, i + 1);
                        bool bitDefault = c - 2 > i && t[c - 1].K == 'n' && (t[c - 1].T == "0" || t[c - 1].T == "1") && t[c - 2].Is(",");
                        r.Add(new Tok('w', bitDefault ? "isnull" : "COALESCE"));
                        continue;
                    }
                    // Both calls go to one getutcdate function. In SQL Server, SYSUTCDATETIME
                    // returns datetime2, while GETUTCDATE returns the coarser datetime.
                    if (k.Is("sysutcdatetime") || k.Is("getutcdate")) { r.Add(new Tok('w', "getutcdate")); continue; }
                }
                r.Add(k);
            }
            return r;
        }

        // hierarchyid methods: x.GetLevel() -> getlevel(x), x.GetAncestor(n) -> getancestor(x, n),
        // x.IsDescendantOf(y) -> isdescendantof(x, y), x.ToString() -> tostring(x) (functions of the schema)
        static List<Tok> Methods(List<Tok> r)
        {
            for (int j = 1; j + 2 < r.Count; j++)
            {
                if (!(r[j].Is(".") && r[j + 1].IsAny("getlevel", "getancestor", "isdescendantof", "tostring") && r[j + 2].Is("("))) continue;
                int start = j - 1;
                if (r[start].Is(")"))
                {
                    int d = 0;
                    for (; start >= 0; start--) { if (r[start].Is(")")) d++; else if (r[start].Is("(")) { d--; if (d == 0) break; } }
                    if (start > 0 && r[start - 1].K == 'w') start--;
                }
                while (start >= 2 && r[start - 1].Is(".") && (r[start - 2].K == 'w' || r[start - 2].K == 'q')) start -= 2;
                var operand = r.GetRange(start, j - start);
                int close = Close(r, j + 2);
                var args = r.GetRange(j + 3, close - j - 3);
                var call = new List<Tok> { new Tok('w', r[j + 1].T.ToLowerInvariant()), new Tok('o', "(") };
                call.AddRange(operand);
                if (args.Count > 0) { call.Add(new Tok('o', ",")); call.AddRange(args); }
                call.Add(new Tok('o', ")"));
                r.RemoveRange(start, close - start + 1);
                r.InsertRange(start, call);
                j = start;
            }
            return r;
        }

        static bool IsConvert(List<Tok> r) => r.Count >= 2 && r[r.Count - 2].Is("convert");
        #endregion

        #region statements
        static readonly HashSet<string> starters = new HashSet<string>(StringComparer.OrdinalIgnoreCase) {
            "select","insert","update","delete","merge","declare","set","if","else","begin","end","exec","execute","create","drop",
            "truncate","print","return","while","with" };

        // Reads one plain statement from i; stops before the next statement's first word.
        static List<Tok> ReadStatement(List<Tok> t, ref int i)
        {
            int start = i, depth = 0, cases = 0;
            string verb = t[i].T.ToLowerInvariant();
            bool seenSet = false, seenMain = false, seenValues = false;
            var r = new List<Tok>();
            for (; i < t.Count; i++)
            {
                Tok k = t[i];
                if (k.Is("(")) depth++;
                else if (k.Is(")")) depth--;
                else if (k.Is("case")) cases++;
                else if (k.Is("end") && cases > 0) { cases--; r.Add(k); continue; }
                if (depth == 0 && k.Is(";")) { i++; break; }
                if (depth == 0 && i > start && k.K == 'w' && starters.Contains(k.T) && !(cases > 0 && k.Is("else")))
                {
                    Tok prev = t[i - 1];
                    string w = k.T.ToLowerInvariant();
                    bool cont = false;
                    switch (w)
                    {
                        case "select":
                            cont = prev.IsAny("union", "all", "except", "intersect", "(") || (verb == "insert" && !seenValues) || (verb == "with" && !seenMain);
                            if (verb == "insert") seenValues = true;
                            if (verb == "with" && cont) seenMain = true;
                            break;
                        case "insert": case "update": case "delete": case "merge":
                            cont = prev.IsAny("then", "on") || (verb == "with" && !seenMain);
                            if (verb == "with" && cont) { seenMain = true; verb = w; }
                            break;
                        case "set":
                            cont = (verb == "update" && !seenSet) || prev.Is("update");
                            seenSet = true;
                            break;
                        case "with":
                            cont = !(i + 1 < t.Count && (t[i + 1].K == 'w' || t[i + 1].K == 'q') && i + 2 < t.Count && t[i + 2].IsAny("as", "("));
                            break;
                        case "end": case "else":
                            cont = false; break;
                    }
                    if (!cont) break;
                }
                if (depth == 0 && verb == "insert" && k.Is("values")) seenValues = true;
                if (depth == 0 && verb == "update" && k.Is("set")) seenSet = true;
                r.Add(k);
            }
            return r;
        }

        static Batch Parse(string sql)
        {
            var toks = Methods(Global(Lex(sql)));
            var b = new Batch();
            int i = 0;
            while (i < toks.Count)
            {
                Node n = ParseNode(toks, ref i, b);
                if (n != null) b.Nodes.Add(n);
            }
            b.Simple = b.Nodes.All(n => n is SqlNode);
            if (b.Simple) b.Text = string.Join(";\n", b.Nodes.Cast<SqlNode>().Select(n => n.Sql));
            return b;
        }

        static string Cond(List<Tok> t, ref int i, Batch b)
        {
            int depth = 0; var c = new List<Tok>();
            for (; i < t.Count; i++)
            {
                if (t[i].Is("(")) depth++;
                else if (t[i].Is(")")) depth--;
                if (depth == 0 && t[i].K == 'w' && starters.Contains(t[i].T)) break;
                c.Add(t[i]);
            }
            return Expr(c, b);
        }

        static Node ParseNode(List<Tok> t, ref int i, Batch b)
        {
            Tok k = t[i];
            if (k.Is(";")) { i++; return null; }
            if (k.Is("begin") && !(i + 1 < t.Count && t[i + 1].IsAny("tran", "transaction")))
            {
                i++;
                var blk = new BlockNode();
                while (i < t.Count && !t[i].Is("end")) { Node n = ParseNode(t, ref i, b); if (n != null) blk.Items.Add(n); }
                i++;
                return blk;
            }
            if (k.Is("if") || k.Is("while"))
            {
                bool isIf = k.Is("if");
                i++;
                string cond = Cond(t, ref i, b);
                Node then = null;
                while (then == null && i < t.Count) then = ParseNode(t, ref i, b);
                if (!isIf) return new WhileNode { Cond = cond, Body = then };
                Node els = null;
                while (i < t.Count && t[i].Is(";")) i++;
                if (i < t.Count && t[i].Is("else")) { i++; while (els == null && i < t.Count) els = ParseNode(t, ref i, b); }
                return new IfNode { Cond = cond, Then = then, Else = els };
            }
            if (k.Is("declare"))
            {
                i++;
                var blk = new BlockNode();
                while (i < t.Count && t[i].K == 'v')
                {
                    string v = t[i].T; i++;
                    if (i < t.Count && t[i].Is("as")) i++;
                    if (i < t.Count && t[i].Is("table"))
                    {
                        int c = Close(t, i + 1);
                        b.TableVars.Add(v);
                        blk.Items.Add(new DeclareNode { Var = v, TableDef = Join(t.GetRange(i + 1, c - i)) });
                        i = c + 1;
                    }
                    else
                    {
                        var type = new List<Tok>();
                        int depth = 0;
                        while (i < t.Count && !(depth == 0 && (t[i].Is("=") || t[i].Is(",") || t[i].Is(";") || (t[i].K == 'w' && starters.Contains(t[i].T)))))
                        { if (t[i].Is("(")) depth++; if (t[i].Is(")")) depth--; type.Add(t[i]); i++; }
                        string init = null;
                        if (i < t.Count && t[i].Is("="))
                        {
                            i++; var e = new List<Tok>(); depth = 0;
                            while (i < t.Count && !(depth == 0 && (t[i].Is(",") || t[i].Is(";") || (t[i].K == 'w' && starters.Contains(t[i].T) && !t[i].Is("select")))))
                            { if (t[i].Is("(")) depth++; if (t[i].Is(")")) depth--; e.Add(t[i]); i++; }
                            init = Join(e);
                        }
                        blk.Items.Add(new DeclareNode { Var = v, Type = Join(type), Init = init });
                    }
                    if (i < t.Count && t[i].Is(",")) i++;
                }
                return blk.Items.Count == 1 ? blk.Items[0] : blk;
            }
            if (k.Is("set") && i + 1 < t.Count)
            {
                if (t[i + 1].K == 'v')
                {
                    string v = t[i + 1].T; i += 2;
                    string op = t[i].T; i++;
                    var e = new List<Tok>(); int depth = 0;
                    while (i < t.Count && !(depth == 0 && (t[i].Is(";") || (t[i].K == 'w' && starters.Contains(t[i].T) && !t[i].Is("select")))))
                    { if (t[i].Is("(")) depth++; if (t[i].Is(")")) depth--; e.Add(t[i]); i++; }
                    string expr = Expr(e, b);
                    if (op == "+=") expr = v + " + (" + expr + ")";
                    if (op == "-=") expr = v + " - (" + expr + ")";
                    var s = new SetNode { Query = "SELECT " + expr }; s.Vars.Add(v);
                    return s;
                }
                // SET NOCOUNT ON and other options
                i++;
                while (i < t.Count && !t[i].Is(";") && !(t[i].K == 'w' && starters.Contains(t[i].T))) i++;
                return null;
            }
            if (k.Is("exec") || k.Is("execute"))
            {
                var st = ReadStatement(t, ref i);
                var ex = new ExecNode();
                int j = 1;
                if (st.Count > 2 && st[1].K == 'v' && st[2].Is("=")) j = 3; // EXEC @ret = proc
                if (st[j].K == 'v') ex.ProcVar = st[j].T; else ex.Proc = st[j].T.Trim('"');
                j++;
                while (j < st.Count)
                {
                    string name = null;
                    if (st[j].K == 'v' && j + 1 < st.Count && st[j + 1].Is("=")) { name = st[j].T; j += 2; }
                    var e = new List<Tok>(); int depth = 0;
                    while (j < st.Count && !(depth == 0 && st[j].Is(",")))
                    { if (st[j].Is("(")) depth++; if (st[j].Is(")")) depth--; if (!st[j].IsAny("output", "out")) e.Add(st[j]); j++; }
                    ex.Args.Add(new KeyValuePair<string, string>(name, Join(e)));
                    j++;
                }
                return ex;
            }
            // BEGIN TRAN, COMMIT, ROLLBACK, PRINT and RETURN are read and dropped. No transaction
            // is opened, committed or rolled back, PRINT sends no message, and statements after
            // RETURN still run, whereas in SQL Server RETURN ends the batch.
            if (k.Is("print") || k.Is("return") || (k.Is("begin") || k.Is("commit") || k.Is("rollback")))
            {
                ReadStatement(t, ref i); return null;
            }
            var stmt = ReadStatement(t, ref i);
            if (stmt.Count == 0) { i++; return null; }
            // SELECT @v = expr, ... FROM ...
            int first = 1;
            if (stmt[0].Is("select") && stmt.Count > 3 && stmt[1].Is("top")) first = stmt[2].Is("(") ? Close(stmt, 2) + 1 : 3;
            if (stmt[0].Is("select") && stmt.Count > first + 1 && stmt[first].K == 'v' && stmt[first + 1].Is("="))
            {
                var s = new SetNode();
                var q = stmt.GetRange(0, first);
                int depth = 0;
                for (int j = first; j < stmt.Count; j++)
                {
                    if (stmt[j].Is("(")) depth++; if (stmt[j].Is(")")) depth--;
                    if (depth == 0 && stmt[j].K == 'v' && j + 1 < stmt.Count && stmt[j + 1].Is("=") && (j == first || stmt[j - 1].Is(",")))
                    { s.Vars.Add(stmt[j].T); j++; continue; }
                    q.Add(stmt[j]);
                }
                s.Query = Statement(q, b);
                return s;
            }
            string text = Statement(stmt, b);
            return new SqlNode { Sql = text, Merge = stmt[0].Is("merge") };
        }

        // an expression of IF, WHILE or SET: its subqueries may use TOP
        static string Expr(List<Tok> e, Batch b)
        {
            var x = TableVars(e, b);
            return Join(Top(x, 0, x.Count));
        }

        static List<Tok> TableVars(List<Tok> s, Batch b)
        {
            if (b.TableVars.Count == 0) return s;
            return s.Select(k => k.K == 'v' && b.TableVars.Contains(k.T) ? new Tok('q', "\"" + k.T + "\"") : k).ToList();
        }

        // Statement-level rewrites: TOP, APPLY, OUTPUT, MERGE, INTO #temp, CREATE TABLE #temp, UPDATE alias ... FROM.
        static string Statement(List<Tok> s, Batch b)
        {
            s = TableVars(s, b);
            s = Apply(s);
            s = NullSafeEquals(s);
            s = Top(s, 0, s.Count);
            if (s[0].Is("merge")) return Merge(s);
            // T-SQL takes a comma after the last column of CREATE TABLE
            if (s[0].Is("create")) s = s.Where((t, x) => !(t.Is(",") && x + 1 < s.Count && s[x + 1].Is(")"))).ToList();
            if (s[0].Is("create") && s.Count > 2 && s[1].Is("table") && s[2].K == 'q' && s[2].T.StartsWith("\"#"))
                s.Insert(1, new Tok('w', "TEMP"));
            if (s[0].Is("create") && s.Count > 2 && s[1].Is("table") && s[2].K == 'q' && s[2].T.StartsWith("\"@"))
                s.Insert(1, new Tok('w', "TEMP"));
            // [WITH ...] SELECT ... INTO #t FROM -> INTO TEMP TABLE
            for (int j = 0; j + 1 < s.Count; j++)
                if (s[j].Is("into") && s[j + 1].K == 'q' && s[j + 1].T.StartsWith("\"#") && (s[0].Is("select") || s[0].Is("with") && Depth0(s, 0, s.Count, "insert", "update", "delete", "merge") < 0))
                { s.Insert(j + 1, new Tok('w', "TEMP")); s.Insert(j + 2, new Tok('w', "TABLE")); break; }
            if (s[0].Is("insert")) s = InsertNulls(s);
            if (s[0].Is("update")) s = UpdateSet(s);
            if (s[0].Is("update") || s[0].Is("delete")) s = UpdateFrom(s);
            return Output(s);
        }

        // SET list: `alias.col = x` -> `col = x`, `col += x` -> `col = col + (x)`
        static List<Tok> FixSet(List<Tok> a, string target)
        {
            var r = new List<Tok>();
            int j = 0;
            while (j < a.Count)
            {
                int d = 0, e = j;
                for (; e < a.Count; e++) { if (a[e].Is("(")) d++; else if (a[e].Is(")")) d--; else if (d == 0 && a[e].Is(",")) break; }
                var item = a.GetRange(j, e - j);
                int op = item.FindIndex(t => t.IsAny("=", "+=", "-="));
                if (op > 0)
                {
                    Tok col = item[op - 1];
                    r.Add(col);
                    r.Add(new Tok('o', "="));
                    if (item[op].T != "=") { r.Add(new Tok('w', target)); r.Add(new Tok('o', ".")); r.Add(col); r.Add(new Tok('o', item[op].T.Substring(0, 1))); r.Add(new Tok('o', "(")); }
                    r.AddRange(item.GetRange(op + 1, item.Count - op - 1));
                    if (item[op].T != "=") r.Add(new Tok('o', ")"));
                }
                else r.AddRange(item);
                if (e < a.Count) r.Add(a[e]);
                j = e + 1;
            }
            return r;
        }

        // INSERT INTO t (cols) SELECT [DISTINCT] ..., NULL, ...: the NULL takes its column's type (PostgreSQL
        // makes an untyped NULL text under DISTINCT)
        static List<Tok> InsertNulls(List<Tok> s)
        {
            int j = 1;
            if (j < s.Count && s[j].Is("into")) j++;
            if (j >= s.Count) return s;
            var table = QualifiedName(s, ref j);
            if (!(j < s.Count && s[j].Is("("))) return s;
            int c = Close(s, j);
            var cols = s.GetRange(j + 1, c - j - 1).Where(t => !t.Is(",")).Select(t => t.T.Trim('"').ToLowerInvariant()).ToList();
            int sel = c + 1;
            if (!(sel < s.Count && s[sel].Is("select"))) return s;
            int k = sel + 1, col = 0, d = 0;
            if (k < s.Count && s[k].Is("distinct")) k++;
            bool start = true;
            for (; k < s.Count && col < cols.Count; k++)
            {
                if (s[k].Is("(")) d++; else if (s[k].Is(")")) d--;
                else if (d == 0 && s[k].Is("from")) break;
                else if (d == 0 && s[k].Is(",")) { col++; start = true; continue; }
                if (start && d == 0 && s[k].Is("null") && (k + 1 >= s.Count || s[k + 1].IsAny(",", "from")))
                {
                    s.RemoveAt(k);
                    s.InsertRange(k, Lex("CAST(NULL AS"));
                    s.Insert(k + 4, new Tok('w', "\u0001" + Join(table).Replace(" ", "") + "|" + cols[col] + "\u0001"));
                    s.Insert(k + 5, new Tok('o', ")"));
                    k += 5;
                }
                start = false;
            }
            return s;
        }

        static List<Tok> UpdateSet(List<Tok> s)
        {
            int set = Depth0(s, 1, s.Count, "set");
            if (set < 0) return s;
            int end = Depth0(s, set + 1, s.Count, "from", "where", "output", "option");
            if (end < 0) end = s.Count;
            var r = s.GetRange(0, set + 1);
            r.AddRange(FixSet(s.GetRange(set + 1, end - set - 1), s[1].T));
            r.AddRange(s.GetRange(end, s.Count - end));
            return r;
        }

        static int Depth0(List<Tok> s, int from, int to, params string[] words)
        {
            int d = 0;
            for (int j = from; j < to; j++)
            {
                if (s[j].Is("(")) d++; else if (s[j].Is(")")) d--;
                else if (d == 0 && s[j].IsAny(words)) return j;
            }
            return -1;
        }

        // `a.x = b.y OR (a.x IS NULL AND b.y IS NULL)` -> one equality of both sides' text with NULL as
        // its own value: PostgreSQL runs a FULL JOIN only on such a plain equality
        static List<Tok> NullSafeEquals(List<Tok> s)
        {
            bool Name(int at) => at + 2 < s.Count && (s[at].K == 'w' || s[at].K == 'q') && s[at + 1].Is(".") && (s[at + 2].K == 'w' || s[at + 2].K == 'q');
            bool Same(int at, int other) => s[at].T.Equals(s[other].T, StringComparison.OrdinalIgnoreCase) && s[at + 2].T.Equals(s[other + 2].T, StringComparison.OrdinalIgnoreCase);
            for (int j = 0; j + 18 < s.Count; j++)
            {
                if (!(Name(j) && s[j + 3].Is("=") && Name(j + 4) && s[j + 7].Is("or") && s[j + 8].Is("(") && Name(j + 9) && Same(j + 9, j)
                    && s[j + 12].Is("is") && s[j + 13].Is("null") && s[j + 14].Is("and") && Name(j + 15) && Same(j + 15, j + 4)
                    && s[j + 18].Is("is") && j + 20 < s.Count && s[j + 19].Is("null") && s[j + 20].Is(")"))) continue;
                // The two sides are compared as text, so the match is case-sensitive and depends
                // on how each value prints (numeric 1.0 against integer 1 gives '1.0' and '1',
                // which differ). A value that is the single character chr(1) also matches a NULL.
                // Under SQL Server's default collation, the original condition ignores case and
                // compares by value.
                string Side(int at) => "COALESCE(" + s[at].T + "." + s[at + 2].T + "::text, chr(1))";
                var eq = new Tok('o', Side(j) + " = " + Side(j + 4));
                s = s.Take(j).Concat(new[] { eq }).Concat(s.Skip(j + 21)).ToList();
            }
            return s;
        }

        static List<Tok> Apply(List<Tok> s)
        {
            for (int j = 0; j + 1 < s.Count; j++)
            {
                if (!(s[j].IsAny("outer", "cross") && s[j + 1].Is("apply"))) continue;
                bool outer = s[j].Is("outer");
                s[j] = new Tok('w', outer ? "LEFT" : "CROSS"); s[j + 1] = new Tok('w', "JOIN LATERAL");
                int e = j + 2;
                if (s[e].Is("(")) e = Close(s, e) + 1;
                else { while (e + 1 < s.Count && s[e + 1].Is(".")) e += 2; e++; if (e < s.Count && s[e].Is("(")) e = Close(s, e) + 1; }
                if (e < s.Count && s[e].Is("as")) e++;
                if (e < s.Count && (s[e].K == 'w' || s[e].K == 'q') && !s[e].IsAny("where", "left", "inner", "join", "cross", "outer", "group", "order", "on", "union", "right", "full")) e++;
                if (e < s.Count && s[e].Is("(")) e = Close(s, e) + 1;
                if (outer) s.InsertRange(e, new[] { new Tok('w', "ON"), new Tok('w', "true") });
            }
            return s;
        }

        // TOP (n) / TOP n after SELECT [DISTINCT] -> LIMIT at the end of that query.
        static List<Tok> Top(List<Tok> s, int from, int to)
        {
            for (int j = from; j < to; j++)
            {
                if (!s[j].Is("select")) continue;
                int p = j + 1;
                if (p < to && s[p].IsAny("distinct", "all")) p++;
                if (!(p < to && s[p].Is("top"))) continue;
                List<Tok> n;
                int after;
                if (s[p + 1].Is("(")) { int c = Close(s, p + 1); n = s.GetRange(p + 1, c - p); after = c + 1; }
                else { n = new List<Tok> { s[p + 1] }; after = p + 2; }
                // PERCENT is dropped, so TOP (10) PERCENT becomes LIMIT (10) and returns at most
                // 10 rows, whereas SQL Server returns ten percent of the rows.
                if (after < to && s[after].Is("percent")) after++;
                s.RemoveRange(p, after - p); to -= after - p;
                // end of this query: the closing parenthesis of its level, or the end
                int d = 0, e = j + 1;
                for (; e < to; e++)
                {
                    if (s[e].Is("(")) d++;
                    else if (s[e].Is(")")) { if (d == 0) break; d--; }
                    else if (d == 0 && s[e].IsAny("union", "except", "intersect")) break;
                }
                var lim = new List<Tok> { new Tok('w', "LIMIT") }; lim.AddRange(n);
                if (e < to && s[e].IsAny("union", "except", "intersect"))
                {
                    lim.Add(new Tok('o', ")"));
                    s.InsertRange(e, lim); s.Insert(j, new Tok('o', "("));
                    to += lim.Count + 1;
                }
                else { s.InsertRange(e, lim); to += lim.Count; }
            }
            return s;
        }

        static List<Tok> StripPrefix(List<Tok> list, string replaceInserted, string replaceDeleted)
        {
            var r = new List<Tok>();
            for (int j = 0; j < list.Count; j++)
            {
                if (list[j].IsAny("inserted", "deleted") && j + 1 < list.Count && list[j + 1].Is("."))
                {
                    string rep = list[j].Is("inserted") ? replaceInserted : replaceDeleted;
                    if (rep == "NULL") { r.Add(new Tok('w', "NULL")); j += 2; continue; }
                    if (rep != null) { r.Add(new Tok('w', rep)); r.Add(list[j + 1]); }
                    j++; continue;
                }
                r.Add(list[j]);
            }
            return r;
        }

        // OUTPUT list [INTO target (cols)] -> RETURNING (and a CTE when it goes INTO a table)
        static string Output(List<Tok> s)
        {
            int o = Depth0(s, 0, s.Count, "output");
            if (o < 0 || !s[0].IsAny("insert", "update", "delete")) return Join(s);
            int e = o + 1, d = 0;
            for (; e < s.Count; e++)
            {
                if (s[e].Is("(")) d++; else if (s[e].Is(")")) d--;
                else if (d == 0 && s[e].IsAny("into", "values", "select", "from", "where", "default")) break;
            }
            var list = s.GetRange(o + 1, e - o - 1);
            List<Tok> into = null;
            int end = e;
            if (e < s.Count && s[e].Is("into"))
            {
                end = e + 2;
                if (end < s.Count && s[end].Is("(")) end = Close(s, end) + 1;
                into = s.GetRange(e + 1, end - e - 1);
            }
            s.RemoveRange(o, end - o);
            // Both prefixes are stripped, and RETURNING sees the row after the change. So in an
            // UPDATE, deleted.col returns the new value, whereas SQL Server's deleted gives the
            // value from before the update.
            list = StripPrefix(list, null, null);
            string stmt = Join(s) + " RETURNING " + Join(list);
            if (into == null) return stmt;
            return "WITH __out AS (" + stmt + ") INSERT INTO " + Join(into) + " SELECT * FROM __out";
        }

        // UPDATE alias SET ... FROM table alias JOIN ... and DELETE alias FROM table alias JOIN ...: the
        // joins run as written in a subquery, matched to the target row by ctid.
        static List<Tok> UpdateFrom(List<Tok> s)
        {
            bool upd = s[0].Is("update");
            if (!upd && s.Count >= 2 && s[1].K != 'o' && !s[1].Is("from") && (s.Count == 2 || s[2].IsAny("where", "output")))
            { s.Insert(1, new Tok('w', "FROM")); return s; }
            if (!upd && !(s.Count > 2 && s[1].K != 'o' && !s[1].Is("from") && s[2].Is("from"))) return s;
            Tok alias = s[1];
            int from = upd ? Depth0(s, 2, s.Count, "from") : 2;
            if (from < 0) return s;
            int where = Depth0(s, from + 1, s.Count, "where");
            int endFrom = where < 0 ? s.Count : where;
            var fromList = s.GetRange(from + 1, endFrom - from - 1);
            Tok table = null;
            for (int j = 0; j < fromList.Count && table == null; j++)
            {
                var k = fromList[j];
                if (!((k.K == 'w' || k.K == 'q') && k.T.Equals(alias.T, StringComparison.OrdinalIgnoreCase))) continue;
                if (j + 1 < fromList.Count && fromList[j + 1].Is(".")) continue;
                if (j > 0 && fromList[j - 1].Is(".")) continue;
                if (j > 1 && fromList[j - 1].Is("as")) table = fromList[j - 2];
                else if (j > 0 && (fromList[j - 1].K == 'w' || fromList[j - 1].K == 'q') && !fromList[j - 1].IsAny("join", "on", "and", "or", "where", "=", "apply", "lateral")) table = fromList[j - 1];
                else if (j == 0 || fromList[j - 1].IsAny("join", ",")) table = k;
            }
            if (table == null) return s;
            var whereTokens = where < 0 ? new List<Tok>() : s.GetRange(where, s.Count - where);
            string sub = Join(fromList) + " " + Join(whereTokens);
            var r = new List<Tok>();
            if (!upd)
            {
                r.AddRange(Lex("DELETE FROM")); r.Add(table); r.Add(new Tok('w', "AS")); r.Add(alias);
                r.AddRange(Lex("WHERE " + alias.T + ".ctid IN (SELECT " + alias.T + ".ctid FROM " + sub + ")"));
                return r;
            }
            // SET items and an OUTPUT clause between SET and FROM
            int set = Depth0(s, 2, from, "set");
            int output = Depth0(s, set + 1, from, "output");
            int setEnd = output < 0 ? from : output;
            var sets = new List<string>(); var values = new List<string>();
            int i = set + 1;
            while (i < setEnd)
            {
                int d = 0, e = i;
                for (; e < setEnd; e++) { if (s[e].Is("(")) d++; else if (s[e].Is(")")) d--; else if (d == 0 && s[e].Is(",")) break; }
                int eq = i + 1;
                var expr = s.GetRange(eq + 1, e - eq - 1);
                if (!expr.Any(t => t.Is(".")) && !expr.Any(t => t.Is("select")))
                    sets.Add(s[i].T + " = " + Join(expr));
                else
                {
                    sets.Add(s[i].T + " = __j.__v" + values.Count);
                    values.Add(Join(expr) + " AS __v" + values.Count);
                }
                i = e + 1;
            }
            r.Add(s[0]); r.Add(table); r.Add(new Tok('w', "AS")); r.Add(alias);
            r.AddRange(Lex("SET " + string.Join(", ", sets)));
            if (output >= 0) r.AddRange(s.GetRange(output, from - output));
            r.AddRange(Lex("FROM (SELECT " + alias.T + ".ctid AS __ctid" + string.Concat(values.Select(v => ", " + v)) + " FROM " + sub + ") __j WHERE " + alias.T + ".ctid = __j.__ctid"));
            return r;
        }

        static List<Tok> QualifiedName(List<Tok> s, ref int j)
        {
            var r = new List<Tok> { s[j] }; j++;
            while (j + 1 < s.Count && s[j].Is(".")) { r.Add(s[j]); r.Add(s[j + 1]); j += 2; }
            return r;
        }

        // MERGE: native PostgreSQL MERGE when it can, else data-modifying CTEs (for OUTPUT and NOT MATCHED BY SOURCE).
        static string Merge(List<Tok> s)
        {
            int j = 1;
            if (s[j].Is("into")) j++;
            var target = QualifiedName(s, ref j);
            if (s[j].Is("as")) j++;
            Tok talias = s[j].Is("using") ? target[target.Count - 1] : s[j++];
            j++; // USING
            List<Tok> src;
            if (s[j].Is("(")) { int c = Close(s, j); src = s.GetRange(j, c - j + 1); j = c + 1; }
            else src = QualifiedName(s, ref j);
            if (s[j].Is("as")) j++;
            Tok salias = s[j].Is("on") ? src[src.Count - 1] : s[j++];
            List<Tok> scols = null;
            if (s[j].Is("(")) { int c = Close(s, j); scols = s.GetRange(j, c - j + 1); j = c + 1; }
            string srcExpr;
            if (src[0].Is("(") && src[1].Is("values") && scols != null)
            {
                // VALUES take the types of the target's columns of the same name (a NULL or string
                // parameter would otherwise make the column text)
                var names = scols.Where(t => t.K == 'w' || t.K == 'q').Select(t => t.T.Trim('"').ToLowerInvariant()).ToList();
                var v = new List<Tok> { src[0], src[1] };
                int k = 2;
                while (k < src.Count - 1)
                {
                    if (!src[k].Is("(")) { v.Add(src[k]); k++; continue; }
                    int c = Close(src, k); int col = 0, d = 0, st = k + 1;
                    v.Add(src[k]);
                    for (int m = k + 1; m <= c; m++)
                    {
                        if (src[m].Is("(")) d++; else if (src[m].Is(")") && m < c) d--;
                        if (d == 0 && (src[m].Is(",") || m == c))
                        {
                            var e = src.GetRange(st, m - st);
                            if (col < names.Count) { v.AddRange(Lex("CAST(")); v.AddRange(e); v.Add(new Tok('w', "AS \u0001" + Join(target).Replace(" ", "") + "|" + names[col] + "\u0001")); v.Add(new Tok('o', ")")); }
                            else v.AddRange(e);
                            v.Add(src[m]); col++; st = m + 1;
                        }
                    }
                    k = c + 1;
                }
                v.Add(src[src.Count - 1]);
                srcExpr = "(SELECT * FROM " + Join(v) + " AS " + salias.T + " " + Join(scols) + ")";
            }
            else if (src[0].Is("(") && src[1].Is("select") && Depth0(src, 1, src.Count - 1, "from") < 0)
            {
                var v = new List<Tok> { src[0], src[1] };
                int st = 2, d = 0;
                for (int m = 2; m < src.Count; m++)
                {
                    if (src[m].Is("(")) d++; else if (src[m].Is(")") && m < src.Count - 1) d--;
                    if (d == 0 && (src[m].Is(",") || m == src.Count - 1))
                    {
                        var item = src.GetRange(st, m - st);
                        int asAt = item.Count - 2;
                        if (asAt > 0 && item[asAt].Is("as") && (item[asAt + 1].K == 'w' || item[asAt + 1].K == 'q'))
                        {
                            v.AddRange(Lex("CAST(")); v.AddRange(item.GetRange(0, asAt));
                            v.Add(new Tok('w', "AS \u0001" + Join(target).Replace(" ", "") + "|" + item[asAt + 1].T.Trim('"').ToLowerInvariant() + "\u0001"));
                            v.Add(new Tok('o', ")")); v.AddRange(item.GetRange(asAt, 2));
                        }
                        else v.AddRange(item);
                        v.Add(src[m]); st = m + 1;
                    }
                }
                srcExpr = Join(v);
            }
            else if (src[0].Is("(") && scols != null) srcExpr = "(SELECT * FROM " + Join(src) + " AS " + salias.T + " " + Join(scols) + ")";
            else srcExpr = Join(src);
            j++; // ON
            int w = Depth0(s, j, s.Count, "when");
            string on = Join(s.GetRange(j, w - j));
            var clauses = new List<(string kind, string cond, string action, List<Tok> body)>();
            int outAt = Depth0(s, w, s.Count, "output");
            int stop = outAt < 0 ? s.Count : outAt;
            while (w >= 0 && w < stop)
            {
                int next = Depth0(s, w + 1, stop, "when");
                if (next < 0) next = stop;
                var cl = s.GetRange(w, next - w);
                int th = Depth0(cl, 0, cl.Count, "then");
                string kind = "matched";
                if (cl[1].Is("not")) kind = cl.Count > 4 && cl[3].Is("by") && cl[4].Is("source") ? "source" : "insert";
                int andAt = Depth0(cl, 0, th, "and");
                string cond = andAt < 0 ? null : Join(cl.GetRange(andAt + 1, th - andAt - 1));
                var body = cl.GetRange(th + 1, cl.Count - th - 1);
                clauses.Add((kind, cond, body[0].T.ToUpperInvariant(), body));
                w = next;
            }
            List<Tok> output = null, into = null;
            if (outAt >= 0)
            {
                int e = Depth0(s, outAt + 1, s.Count, "into"); if (e < 0) e = s.Count;
                output = s.GetRange(outAt + 1, e - outAt - 1);
                if (e < s.Count) into = s.GetRange(e + 1, s.Count - e - 1);
            }
            // SET target.col = -> SET col =
            Func<List<Tok>, string> setList = body => Join(FixSet(body.GetRange(2, body.Count - 2), talias.T));
            string tname = Join(target);
            if (output == null && !clauses.Any(c => c.kind == "source"))
            {
                var sb = new StringBuilder("MERGE INTO " + tname + " AS " + talias.T + " USING " + srcExpr + " AS " + salias.T + " ON " + on);
                foreach (var c in clauses)
                {
                    sb.Append(c.kind == "matched" ? " WHEN MATCHED" : " WHEN NOT MATCHED");
                    if (c.cond != null) sb.Append(" AND " + c.cond);
                    sb.Append(" THEN ");
                    if (c.action == "UPDATE") sb.Append("UPDATE SET " + setList(c.body));
                    else sb.Append(Join(c.body));
                }
                return sb.ToString();
            }
            // In this form each WHEN clause becomes its own data-modifying CTE, and all of them
            // see the target as it was before the statement. A row is therefore not offered to the
            // clauses in order with the first applicable one winning, as in SQL Server's MERGE,
            // and no clause sees rows that another clause inserts, updates or deletes.
            var parts = new List<string>(); var outs = new List<string>();
            int n = 0;
            foreach (var c in clauses)
            {
                string name = "__m" + (n++);
                // In a DELETE clause, inserted.col becomes the target column and so returns the
                // deleted row's value, whereas SQL Server's inserted gives NULL for a delete. In
                // an UPDATE clause, deleted.col likewise returns the new value rather than the old
                // one.
                string ret = output == null ? "1" : Join(StripPrefix(output, talias.T, c.action == "INSERT" ? "NULL" : talias.T)).Replace("$action", "'" + c.action + "'");
                string cond = c.cond == null ? "" : " AND (" + c.cond + ")";
                string sql;
                if (c.kind == "matched" && c.action == "UPDATE")
                    sql = "UPDATE " + tname + " AS " + talias.T + " SET " + setList(c.body) + " FROM " + srcExpr + " AS " + salias.T + " WHERE (" + on + ")" + cond;
                else if (c.kind == "matched")
                    sql = "DELETE FROM " + tname + " AS " + talias.T + " USING " + srcExpr + " AS " + salias.T + " WHERE (" + on + ")" + cond;
                else if (c.kind == "source" && c.action == "UPDATE")
                    sql = "UPDATE " + tname + " AS " + talias.T + " SET " + setList(c.body) + " WHERE NOT EXISTS (SELECT 1 FROM " + srcExpr + " AS " + salias.T + " WHERE " + on + ")" + cond;
                else if (c.kind == "source")
                    sql = "DELETE FROM " + tname + " AS " + talias.T + " WHERE NOT EXISTS (SELECT 1 FROM " + srcExpr + " AS " + salias.T + " WHERE " + on + ")" + cond;
                else
                {
                    var body = c.body; int k = 1; string cols = "";
                    if (body[k].Is("(")) { int cc = Close(body, k); cols = Join(body.GetRange(k, cc - k + 1)); k = cc + 1; }
                    string vals;
                    if (body[k].Is("values")) { int cc = Close(body, k + 1); vals = Join(body.GetRange(k + 2, cc - k - 2)); }
                    else vals = "*";
                    string rows = " FROM " + srcExpr + " AS " + salias.T + " WHERE NOT EXISTS (SELECT 1 FROM " + tname + " AS " + talias.T + " WHERE " + on + ")" + cond;
                    if (output != null && cols != "" && output.Where((t, x) => t.T.Equals(salias.T, StringComparison.OrdinalIgnoreCase) && x + 1 < output.Count && output[x + 1].Is(".")).Any())
                    {
                        // OUTPUT names source columns, which INSERT ... RETURNING cannot see: the new
                        // ids are drawn first, so that each inserted row meets its source row again
                        parts.Add("__s" + name + " AS (SELECT nextval(pg_get_serial_sequence('" + tname + "', 'id')) AS __id, " + salias.T + ".*" + rows + ")");
                        parts.Add(name + " AS (INSERT INTO " + tname + " AS " + talias.T + " (id, " + cols.Substring(1) + " SELECT __id, " + vals +
                                  " FROM __s" + name + " AS " + salias.T + " RETURNING " + talias.T + ".*)");
                        outs.Add("SELECT " + ret + " FROM " + name + " AS " + talias.T + " JOIN __s" + name + " AS " + salias.T + " ON " + salias.T + ".__id = " + talias.T + ".id");
                        continue;
                    }
                    sql = "INSERT INTO " + tname + " AS " + talias.T + " " + cols + " SELECT " + vals + rows;
                }
                parts.Add(name + " AS (" + sql + " RETURNING " + ret + ")");
                outs.Add("SELECT * FROM " + name);
            }
            string final = string.Join(" UNION ALL ", outs);
            if (into != null) final = "INSERT INTO " + Join(into) + " " + final;
            return "WITH " + string.Join(", ", parts) + " " + final;
        }
        #endregion
    }
}
