-- Stand-in for SQL Server's T-SQL built-ins (part of the System.Data.SqlClient stand-in): the
-- functions, operators and casts that the web service's T-SQL uses, as PostgreSQL objects.
-- Applied by WMS.WebService/Database/create.sh before the schema. Needs a superuser (pg_cast).

-- bit columns are boolean: `WHERE active = 1`, `SET active = 0`, `VALUES (1)` keep working.
UPDATE pg_cast SET castcontext = 'a'
 WHERE castsource = 'integer'::regtype AND casttarget = 'boolean'::regtype;

CREATE OR REPLACE FUNCTION bool_eq_int(boolean, integer) RETURNS boolean
    LANGUAGE sql IMMUTABLE AS 'SELECT $1 = ($2 <> 0)';
CREATE OR REPLACE FUNCTION bool_ne_int(boolean, integer) RETURNS boolean
    LANGUAGE sql IMMUTABLE AS 'SELECT $1 <> ($2 <> 0)';
CREATE OR REPLACE FUNCTION int_eq_bool(integer, boolean) RETURNS boolean
    LANGUAGE sql IMMUTABLE AS 'SELECT ($1 <> 0) = $2';
CREATE OR REPLACE FUNCTION int_ne_bool(integer, boolean) RETURNS boolean
    LANGUAGE sql IMMUTABLE AS 'SELECT ($1 <> 0) <> $2';
DO $$ BEGIN CREATE OPERATOR = (LEFTARG = boolean, RIGHTARG = integer, FUNCTION = bool_eq_int, NEGATOR = <>); EXCEPTION WHEN duplicate_function THEN NULL; END $$;
DO $$ BEGIN CREATE OPERATOR <> (LEFTARG = boolean, RIGHTARG = integer, FUNCTION = bool_ne_int, NEGATOR = =); EXCEPTION WHEN duplicate_function THEN NULL; END $$;
DO $$ BEGIN CREATE OPERATOR = (LEFTARG = integer, RIGHTARG = boolean, FUNCTION = int_eq_bool, NEGATOR = <>); EXCEPTION WHEN duplicate_function THEN NULL; END $$;
DO $$ BEGIN CREATE OPERATOR <> (LEFTARG = integer, RIGHTARG = boolean, FUNCTION = int_ne_bool, NEGATOR = =); EXCEPTION WHEN duplicate_function THEN NULL; END $$;

-- an integer column meets an id kept in a varchar column (a #temp column declared nvarchar): T-SQL
-- converts the varchar to int, in the comparison and when it is stored
CREATE OR REPLACE FUNCTION int_eq_varchar(integer, varchar) RETURNS boolean
    LANGUAGE sql IMMUTABLE AS 'SELECT $1 = $2::integer';
DO $$ BEGIN CREATE OPERATOR = (LEFTARG = integer, RIGHTARG = varchar, FUNCTION = int_eq_varchar); EXCEPTION WHEN duplicate_function THEN NULL; END $$;
DO $$ BEGIN CREATE CAST (varchar AS integer) WITH INOUT AS ASSIGNMENT; EXCEPTION WHEN duplicate_object THEN NULL; END $$;

-- CONVERT(varchar(max), varbinary) gives the bytes as text (the transfer tables' UTF-8 xmldata), not hex
CREATE OR REPLACE FUNCTION bytea_text(bytea) RETURNS text LANGUAGE sql IMMUTABLE STRICT AS 'SELECT convert_from($1, ''UTF8'')';
DO $$ BEGIN CREATE CAST (bytea AS text) WITH FUNCTION bytea_text(bytea) AS ASSIGNMENT; EXCEPTION WHEN duplicate_object THEN NULL; END $$;

-- `+` on strings
CREATE OR REPLACE FUNCTION text_plus(text, text) RETURNS text
    LANGUAGE sql IMMUTABLE AS 'SELECT $1 || $2';
DO $$ BEGIN CREATE OPERATOR + (LEFTARG = text, RIGHTARG = text, FUNCTION = text_plus); EXCEPTION WHEN duplicate_function THEN NULL; END $$;

-- LIKE (sent as ILIKE: SQL Server's default collation ignores case) on a number compares its
-- text, as T-SQL's implicit conversion does
CREATE OR REPLACE FUNCTION int_like(bigint, text) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'SELECT $1::text LIKE $2';
CREATE OR REPLACE FUNCTION int_like_int(bigint, bigint) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'SELECT $1::text LIKE $2::text';
DO $$ BEGIN CREATE OPERATOR ~~* (LEFTARG = bigint, RIGHTARG = text, FUNCTION = int_like); EXCEPTION WHEN duplicate_function THEN NULL; END $$;
DO $$ BEGIN CREATE OPERATOR ~~* (LEFTARG = bigint, RIGHTARG = bigint, FUNCTION = int_like_int); EXCEPTION WHEN duplicate_function THEN NULL; END $$;

-- dates
CREATE OR REPLACE FUNCTION getdate() RETURNS timestamp
    LANGUAGE sql STABLE AS 'SELECT statement_timestamp()::timestamp';
CREATE OR REPLACE FUNCTION getutcdate() RETURNS timestamp
    LANGUAGE sql STABLE AS $$SELECT statement_timestamp() AT TIME ZONE 'UTC'$$;

CREATE OR REPLACE FUNCTION datepart_unit(part text) RETURNS text LANGUAGE sql IMMUTABLE AS $$
    SELECT CASE lower(part)
        WHEN 'yy' THEN 'year' WHEN 'yyyy' THEN 'year' WHEN 'qq' THEN 'quarter' WHEN 'q' THEN 'quarter'
        WHEN 'mm' THEN 'month' WHEN 'm' THEN 'month' WHEN 'dd' THEN 'day' WHEN 'd' THEN 'day'
        WHEN 'dy' THEN 'doy' WHEN 'y' THEN 'doy' WHEN 'dayofyear' THEN 'doy'
        WHEN 'wk' THEN 'week' WHEN 'ww' THEN 'week' WHEN 'dw' THEN 'dow' WHEN 'weekday' THEN 'dow'
        WHEN 'hh' THEN 'hour' WHEN 'mi' THEN 'minute' WHEN 'n' THEN 'minute'
        WHEN 'ss' THEN 'second' WHEN 's' THEN 'second' WHEN 'ms' THEN 'millisecond'
        ELSE lower(part) END $$;

CREATE OR REPLACE FUNCTION dateadd(part text, n numeric, d timestamp) RETURNS timestamp LANGUAGE sql IMMUTABLE AS $$
    SELECT CASE datepart_unit(part)
        WHEN 'quarter' THEN d + make_interval(months => 3 * trunc(n)::int)
        WHEN 'doy' THEN d + make_interval(days => trunc(n)::int)
        WHEN 'dow' THEN d + make_interval(days => trunc(n)::int)
        WHEN 'millisecond' THEN d + trunc(n) * interval '1 millisecond'
        ELSE d + trunc(n) * ('1 ' || datepart_unit(part))::interval END $$;

-- DATEDIFF counts the boundaries crossed between the two dates, as T-SQL does.
CREATE OR REPLACE FUNCTION datediff(part text, a timestamp, b timestamp) RETURNS integer LANGUAGE sql IMMUTABLE AS $$
    SELECT CASE datepart_unit(part)
        WHEN 'year' THEN (extract(year FROM b) - extract(year FROM a))::int
        WHEN 'quarter' THEN ((extract(year FROM b) - extract(year FROM a)) * 4 + extract(quarter FROM b) - extract(quarter FROM a))::int
        WHEN 'month' THEN ((extract(year FROM b) - extract(year FROM a)) * 12 + extract(month FROM b) - extract(month FROM a))::int
        WHEN 'week' THEN ((date_trunc('day', b)::date - extract(dow FROM b)::int) - (date_trunc('day', a)::date - extract(dow FROM a)::int)) / 7
        WHEN 'hour' THEN (extract(epoch FROM date_trunc('hour', b) - date_trunc('hour', a)) / 3600)::int
        WHEN 'minute' THEN (extract(epoch FROM date_trunc('minute', b) - date_trunc('minute', a)) / 60)::int
        WHEN 'second' THEN extract(epoch FROM date_trunc('second', b) - date_trunc('second', a))::int
        WHEN 'millisecond' THEN (extract(epoch FROM b - a) * 1000)::int
        ELSE (b::date - a::date) END $$;

-- integer dates count days from 1900-01-01, as in DATEADD(wk, DATEDIFF(wk, 6, GETDATE()), 0)
CREATE OR REPLACE FUNCTION dateadd(part text, n numeric, d integer) RETURNS timestamp LANGUAGE sql IMMUTABLE AS
    $$SELECT dateadd(part, n, '1900-01-01'::timestamp + d * interval '1 day')$$;
CREATE OR REPLACE FUNCTION datediff(part text, a integer, b timestamp) RETURNS integer LANGUAGE sql IMMUTABLE AS
    $$SELECT datediff(part, '1900-01-01'::timestamp + a * interval '1 day', b)$$;

-- a datetime compared with an integer: the integer counts days from 1900-01-01
CREATE OR REPLACE FUNCTION ts_ge_int(timestamp, integer) RETURNS boolean LANGUAGE sql IMMUTABLE AS $$SELECT $1 >= '1900-01-01'::timestamp + $2 * interval '1 day'$$;
CREATE OR REPLACE FUNCTION ts_gt_int(timestamp, integer) RETURNS boolean LANGUAGE sql IMMUTABLE AS $$SELECT $1 > '1900-01-01'::timestamp + $2 * interval '1 day'$$;
CREATE OR REPLACE FUNCTION ts_le_int(timestamp, integer) RETURNS boolean LANGUAGE sql IMMUTABLE AS $$SELECT $1 <= '1900-01-01'::timestamp + $2 * interval '1 day'$$;
CREATE OR REPLACE FUNCTION ts_lt_int(timestamp, integer) RETURNS boolean LANGUAGE sql IMMUTABLE AS $$SELECT $1 < '1900-01-01'::timestamp + $2 * interval '1 day'$$;
DO $$ BEGIN CREATE OPERATOR >= (LEFTARG = timestamp, RIGHTARG = integer, FUNCTION = ts_ge_int); EXCEPTION WHEN duplicate_function THEN NULL; END $$;
DO $$ BEGIN CREATE OPERATOR > (LEFTARG = timestamp, RIGHTARG = integer, FUNCTION = ts_gt_int); EXCEPTION WHEN duplicate_function THEN NULL; END $$;
DO $$ BEGIN CREATE OPERATOR <= (LEFTARG = timestamp, RIGHTARG = integer, FUNCTION = ts_le_int); EXCEPTION WHEN duplicate_function THEN NULL; END $$;
DO $$ BEGIN CREATE OPERATOR < (LEFTARG = timestamp, RIGHTARG = integer, FUNCTION = ts_lt_int); EXCEPTION WHEN duplicate_function THEN NULL; END $$;

CREATE OR REPLACE FUNCTION datepart(part text, d timestamp) RETURNS integer LANGUAGE sql IMMUTABLE AS $$
    SELECT CASE datepart_unit(part)
        WHEN 'dow' THEN extract(dow FROM d)::int + 1
        WHEN 'millisecond' THEN (extract(milliseconds FROM d)::int % 1000)
        ELSE date_part(datepart_unit(part), d)::int END $$;
CREATE OR REPLACE FUNCTION datename(part text, d timestamp) RETURNS text LANGUAGE sql IMMUTABLE AS $$
    SELECT CASE datepart_unit(part) WHEN 'month' THEN trim(to_char(d, 'Month')) WHEN 'dow' THEN trim(to_char(d, 'Day'))
        ELSE datepart(part, d)::text END $$;
CREATE OR REPLACE FUNCTION year(d timestamp) RETURNS integer LANGUAGE sql IMMUTABLE AS 'SELECT extract(year FROM d)::int';
CREATE OR REPLACE FUNCTION month(d timestamp) RETURNS integer LANGUAGE sql IMMUTABLE AS 'SELECT extract(month FROM d)::int';
CREATE OR REPLACE FUNCTION day(d timestamp) RETURNS integer LANGUAGE sql IMMUTABLE AS 'SELECT extract(day FROM d)::int';
CREATE OR REPLACE FUNCTION eomonth(d timestamp) RETURNS date LANGUAGE sql IMMUTABLE AS
    $$SELECT (date_trunc('month', d) + interval '1 month' - interval '1 day')::date$$;

-- CONVERT(varchar, date, style) for the styles T-SQL code commonly uses.
CREATE OR REPLACE FUNCTION convert_style(v anyelement, style integer) RETURNS text LANGUAGE plpgsql STABLE AS $$
BEGIN
    IF pg_typeof(v) IN ('timestamp without time zone'::regtype, 'date'::regtype, 'timestamp with time zone'::regtype) THEN
        RETURN to_char(v::timestamp, CASE style
            WHEN 104 THEN 'DD.MM.YYYY' WHEN 103 THEN 'DD/MM/YYYY' WHEN 101 THEN 'MM/DD/YYYY' WHEN 102 THEN 'YYYY.MM.DD'
            WHEN 112 THEN 'YYYYMMDD' WHEN 108 THEN 'HH24:MI:SS' WHEN 23 THEN 'YYYY-MM-DD' WHEN 120 THEN 'YYYY-MM-DD HH24:MI:SS'
            WHEN 121 THEN 'YYYY-MM-DD HH24:MI:SS.MS' WHEN 126 THEN 'YYYY-MM-DD"T"HH24:MI:SS.MS'
            ELSE 'YYYY-MM-DD HH24:MI:SS' END);
    END IF;
    RETURN v::text;
END $$;

-- ISNULL: the type of the first argument wins, and a bit column may default to 0/1.
CREATE OR REPLACE FUNCTION isnull(anycompatible, anycompatible) RETURNS anycompatible
    LANGUAGE sql IMMUTABLE AS 'SELECT coalesce($1, $2)';
CREATE OR REPLACE FUNCTION isnull(boolean, integer) RETURNS boolean
    LANGUAGE sql IMMUTABLE AS 'SELECT coalesce($1, $2 <> 0)';

-- strings
CREATE OR REPLACE FUNCTION len(text) RETURNS integer LANGUAGE sql IMMUTABLE AS 'SELECT length(rtrim($1))';
CREATE OR REPLACE FUNCTION charindex(text, text) RETURNS integer LANGUAGE sql IMMUTABLE AS 'SELECT strpos($2, $1)';
CREATE OR REPLACE FUNCTION charindex(text, text, integer) RETURNS integer LANGUAGE sql IMMUTABLE AS $$
    SELECT CASE WHEN strpos(substr($2, greatest($3, 1)), $1) = 0 THEN 0 ELSE strpos(substr($2, greatest($3, 1)), $1) + greatest($3, 1) - 1 END $$;
CREATE OR REPLACE FUNCTION space(integer) RETURNS text LANGUAGE sql IMMUTABLE AS $$SELECT repeat(' ', $1)$$;
CREATE OR REPLACE FUNCTION replicate(text, integer) RETURNS text LANGUAGE sql IMMUTABLE AS 'SELECT repeat($1, $2)';
CREATE OR REPLACE FUNCTION str(numeric) RETURNS text LANGUAGE sql IMMUTABLE AS 'SELECT lpad(round($1)::text, 10)';

-- numbers and ids
CREATE OR REPLACE FUNCTION newid() RETURNS uuid LANGUAGE sql VOLATILE AS 'SELECT gen_random_uuid()';
CREATE OR REPLACE FUNCTION round(double precision, integer) RETURNS numeric
    LANGUAGE sql IMMUTABLE AS 'SELECT round($1::numeric, $2)';
-- ROUND(x, n, 1) truncates, as T-SQL's third argument asks
CREATE OR REPLACE FUNCTION round(numeric, integer, integer) RETURNS numeric
    LANGUAGE sql IMMUTABLE AS 'SELECT CASE WHEN $3 = 0 THEN round($1, $2) ELSE trunc($1, $2) END';
CREATE OR REPLACE FUNCTION isnumeric(text) RETURNS integer LANGUAGE sql IMMUTABLE AS
    $$SELECT CASE WHEN $1 ~ '^\s*[-+]?([0-9]+\.?[0-9]*|\.[0-9]+)\s*$' THEN 1 ELSE 0 END$$;

-- SCOPE_IDENTITY() / @@IDENTITY: the last identity value this session generated (numeric, as in T-SQL).
CREATE OR REPLACE FUNCTION scope_identity() RETURNS numeric LANGUAGE plpgsql VOLATILE AS $$
BEGIN
    RETURN lastval();
EXCEPTION WHEN object_not_in_prerequisite_state THEN
    RETURN NULL;
END $$;

-- OBJECT_ID('name') and OBJECT_ID('tempdb..#name')
CREATE OR REPLACE FUNCTION object_id(name text) RETURNS integer LANGUAGE sql STABLE AS $$
    SELECT CASE WHEN name ILIKE 'tempdb..%' THEN to_regclass('"' || lower(trim(substr(name, 9))) || '"')::oid::int
                ELSE to_regclass(lower(replace(replace(replace(name, 'dbo.', ''), '[', ''), ']', '')))::oid::int END $$;

-- sp_helptext: the source of a routine, one line a row
CREATE OR REPLACE FUNCTION sp_helptext(objname text) RETURNS TABLE ("Text" text) LANGUAGE sql STABLE AS $$
    SELECT line FROM pg_proc p, regexp_split_to_table(pg_get_functiondef(p.oid), E'\n') AS line
     WHERE p.proname = lower(objname) AND pg_function_is_visible(p.oid) $$;

-- sys.dm_tran_current_transaction
CREATE SCHEMA IF NOT EXISTS sys;
CREATE OR REPLACE VIEW sys.dm_tran_current_transaction AS SELECT txid_current() AS transaction_id;

-- sys.database_files and FILEPROPERTY(name, 'SpaceUsed'): the database as one data file, sizes in
-- 8 KB pages as in SQL Server (the size is the database's size, the space used that of its relations)
CREATE OR REPLACE VIEW sys.database_files AS
    SELECT current_database()::varchar AS name, (pg_database_size(current_database()) / 8192)::integer AS size;
CREATE OR REPLACE FUNCTION fileproperty(name text, property text) RETURNS integer LANGUAGE sql STABLE AS $$
    SELECT CASE WHEN lower(property) = 'spaceused' AND name = current_database() THEN
        (SELECT sum(pg_relation_size(c.oid)) / 8192 FROM pg_class c WHERE c.relpersistence <> 't')::integer END $$;
