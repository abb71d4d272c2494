// Stand-in for SQL Server: the PostgreSQL that each new database gets once, so that translated
// T-SQL behaves as on SQL Server: citext strings, day-first dates, SQL Server's operators between
// strings, numbers and dates, its builtins (tsql_*), DDL helpers and the catalog views
// (sysobjects, sys.*, INFORMATION_SCHEMA.*) that the translator maps those names onto.
using System.Text;

namespace SqlServerStandIn.Engine
{
    public static partial class Translator
    {
        public static string DatabaseSetup()
        {
            var sb = new StringBuilder(SetupHead);
            // Strings against numbers compare as numbers; strings against dates as dates (SQL Server's precedence).
            foreach (var op in new[] { "=", "<>", "<", ">", "<=", ">=" })
            {
                foreach (var num in new[] { "numeric", "double precision" })
                {
                    sb.Append(Operator(op, "citext", num, "$1::" + num + " " + op + " $2", "boolean"));
                    sb.Append(Operator(op, num, "citext", "$1 " + op + " $2::" + num, "boolean"));
                }
                sb.Append(Operator(op, "timestamp", "citext", "$1 " + op + " tsql_todate($2::text)", "boolean"));
                sb.Append(Operator(op, "citext", "timestamp", "tsql_todate($1::text) " + op + " $2", "boolean"));
            }
            // + concatenates strings (NULL when either is NULL); a string with a number in arithmetic is
            // taken as a number; + and - add days to a datetime.
            sb.Append(Operator("+", "citext", "citext", "($1::text || $2::text)::citext", "citext"));
            sb.Append(Operator("+", "text", "text", "($1 || $2)::citext", "citext"));
            foreach (var op in new[] { "+", "-", "*", "/" })
                foreach (var num in new[] { "numeric", "double precision" })
                {
                    sb.Append(Operator(op, "citext", num, "$1::" + num + " " + op + " $2", num));
                    sb.Append(Operator(op, num, "citext", "$1 " + op + " $2::" + num, num));
                }
            sb.Append(Operator("+", "timestamp", "numeric", "$1 + $2 * interval '1 day'", "timestamp"));
            sb.Append(Operator("-", "timestamp", "numeric", "$1 - $2 * interval '1 day'", "timestamp"));
            // A string goes into a number or date column as SQL Server converts it: '' is 0 (1900-01-01 for a date).
            foreach (var t in new[] { "smallint", "integer", "bigint", "numeric", "double precision", "real", "timestamp", "date" })
            {
                string fn = "tsql_citext_to_" + t.Replace(" ", "_");
                // A blank string becomes 0 here for every numeric type, numeric included. SQL
                // Server gives 0 for '' only when casting to an integer, float or real type, and
                // raises a conversion error when '' is cast to decimal or numeric.
                string body = t == "timestamp" ? "tsql_todate(s::text)" : t == "date" ? "tsql_todate(s::text)::date"
                    : "CASE WHEN btrim(s::text) = '' THEN 0 ELSE btrim(s::text)::" + t + " END";
                sb.Append("CREATE OR REPLACE FUNCTION " + fn + "(s citext) RETURNS " + t + " LANGUAGE sql STABLE STRICT AS $f$ SELECT " + body + " $f$;\n");
                sb.Append("DO $$ BEGIN IF NOT EXISTS (SELECT 1 FROM pg_cast WHERE castsource = 'citext'::regtype AND casttarget = '" + t
                    + "'::regtype AND castmethod = 'f') THEN DROP CAST IF EXISTS (citext AS " + t + "); CREATE CAST (citext AS " + t + ") WITH FUNCTION "
                    + fn + "(citext) AS ASSIGNMENT; END IF; END $$;\n");
            }
            sb.Append("DO $$ BEGIN CREATE CAST (citext AS uuid) WITH INOUT AS ASSIGNMENT; EXCEPTION WHEN duplicate_object THEN NULL; END $$;\n");
            // Among the appended builtins, tsql_datepart always counts Sunday as weekday 1,
            // whereas SQL Server follows SET DATEFIRST. tsql_isnumeric gives 0 for a lone '.',
            // '+', '-' or '$' and for currency signs other than $, all of which SQL Server's
            // ISNUMERIC reports as 1.
            sb.Append(SetupFunctions).Append(SetupCatalog);
            return sb.ToString();
        }

        static string Operator(string op, string left, string right, string body, string result)
        {
            string word = op == "=" ? "eq" : op == "<>" ? "ne" : op == "<" ? "lt" : op == ">" ? "gt" : op == "<=" ? "le" : op == ">=" ? "ge"
                : op == "+" ? "add" : op == "-" ? "sub" : op == "*" ? "mul" : "div";
            string fn = "tsql_" + word + "_" + left.Replace(" ", "") + "_" + right.Replace(" ", "");
            return "CREATE OR REPLACE FUNCTION " + fn + "(" + left + ", " + right + ") RETURNS " + result
                + " LANGUAGE sql IMMUTABLE STRICT AS $f$ SELECT " + body + " $f$;\n"
                + "DO $$ BEGIN CREATE OPERATOR " + op + " (LEFTARG = " + left + ", RIGHTARG = " + right + ", FUNCTION = " + fn
                + "); EXCEPTION WHEN duplicate_function OR duplicate_object THEN NULL; END $$;\n";
        }

        /// <summary>
        /// Unlike SQL Server's CONVERT, tsql_todate uses the style only for 1, 101, 10, 110, 11,
        /// 111, 12 and 112. Any other style, 103 and 120 among them, is ignored and the text is
        /// parsed in the fixed day-first order. That order never follows SET DATEFORMAT or SET
        /// LANGUAGE as it does on SQL Server.
        /// </summary>
        const string SetupHead = @"
CREATE EXTENSION IF NOT EXISTS citext;
SET datestyle = 'ISO, DMY';
DO $$ BEGIN EXECUTE format('ALTER DATABASE %I SET datestyle = %L', current_database(), 'ISO, DMY'); END $$;
CREATE TABLE IF NOT EXISTS tsql_procedures (name citext PRIMARY KEY, definition text, created timestamp, modified timestamp);
CREATE TABLE IF NOT EXISTS tsql_default_constraints (name citext PRIMARY KEY, table_name citext NOT NULL, column_name citext NOT NULL);
CREATE OR REPLACE FUNCTION tsql_todate(s text, style integer DEFAULT 0) RETURNS timestamp LANGUAGE plpgsql STABLE
SET datestyle = 'ISO, DMY' AS $f$
BEGIN
  IF s IS NULL THEN RETURN NULL; END IF;
  s := btrim(s);
  IF s = '' THEN RETURN timestamp '1900-01-01'; END IF;
  IF style IN (1, 101, 10, 110) THEN RETURN to_timestamp(s, 'MM/DD/YYYY HH24:MI:SS')::timestamp; END IF;
  IF style IN (11, 111) THEN RETURN to_timestamp(s, 'YYYY/MM/DD')::timestamp; END IF;
  IF style IN (12, 112) THEN RETURN to_timestamp(s, 'YYYYMMDD')::timestamp; END IF;
  RETURN s::timestamp;
EXCEPTION WHEN others THEN
  RAISE EXCEPTION 'Conversion failed when converting date and/or time from character string.' USING HINT = 'tsql:241';
END $f$;
";

        /// <summary>
        /// tsql_getdate keeps whole milliseconds, whereas SQL Server's datetime moves in steps of
        /// .000, .003 and .007 seconds. With a nonzero style, tsql_str writes a float in
        /// PostgreSQL's own text form; SQL Server's styles 1 and 2 always give 8 and 16 significant
        /// digits in exponent form. tsql_substring turns a negative length into an empty result,
        /// where SQL Server raises an invalid-length error.
        /// </summary>
        const string SetupFunctions = @"
CREATE OR REPLACE FUNCTION tsql_todate(d timestamp, style integer DEFAULT 0) RETURNS timestamp LANGUAGE sql IMMUTABLE AS $f$ SELECT d $f$;
CREATE OR REPLACE FUNCTION tsql_todate(n numeric, style integer DEFAULT 0) RETURNS timestamp LANGUAGE sql IMMUTABLE AS $f$ SELECT timestamp '1900-01-01' + n * interval '1 day' $f$;
CREATE OR REPLACE FUNCTION tsql_getdate() RETURNS timestamp LANGUAGE sql STABLE AS $f$ SELECT statement_timestamp()::timestamp(3) $f$;

CREATE OR REPLACE FUNCTION tsql_str(d timestamp, style integer DEFAULT 0) RETURNS text LANGUAGE sql IMMUTABLE AS $f$
SELECT CASE
  WHEN style IN (0, 100) OR style IS NULL THEN to_char(d, 'Mon') || ' ' || lpad(extract(day from d)::int::text, 2) || ' ' || to_char(d, 'YYYY') || ' ' || lpad(to_char(d, 'FMHH12:MI'), 5) || to_char(d, 'AM')
  WHEN style = 1 THEN to_char(d, 'MM/DD/YY')   WHEN style = 101 THEN to_char(d, 'MM/DD/YYYY')
  WHEN style = 2 THEN to_char(d, 'YY.MM.DD')   WHEN style = 102 THEN to_char(d, 'YYYY.MM.DD')
  WHEN style = 3 THEN to_char(d, 'DD/MM/YY')   WHEN style = 103 THEN to_char(d, 'DD/MM/YYYY')
  WHEN style = 4 THEN to_char(d, 'DD.MM.YY')   WHEN style = 104 THEN to_char(d, 'DD.MM.YYYY')
  WHEN style = 5 THEN to_char(d, 'DD-MM-YY')   WHEN style = 105 THEN to_char(d, 'DD-MM-YYYY')
  WHEN style = 6 THEN to_char(d, 'DD Mon YY')  WHEN style = 106 THEN to_char(d, 'DD Mon YYYY')
  WHEN style = 7 THEN to_char(d, 'Mon DD, YY') WHEN style = 107 THEN to_char(d, 'Mon DD, YYYY')
  WHEN style IN (8, 108, 24) THEN to_char(d, 'HH24:MI:SS')
  WHEN style = 10 THEN to_char(d, 'MM-DD-YY')  WHEN style = 110 THEN to_char(d, 'MM-DD-YYYY')
  WHEN style = 11 THEN to_char(d, 'YY/MM/DD')  WHEN style = 111 THEN to_char(d, 'YYYY/MM/DD')
  WHEN style = 12 THEN to_char(d, 'YYMMDD')    WHEN style = 112 THEN to_char(d, 'YYYYMMDD')
  WHEN style IN (20, 120) THEN to_char(d, 'YYYY-MM-DD HH24:MI:SS')
  WHEN style IN (21, 121, 25) THEN to_char(d, 'YYYY-MM-DD HH24:MI:SS.MS')
  WHEN style = 23 THEN to_char(d, 'YYYY-MM-DD')
  WHEN style = 126 THEN to_char(d, 'YYYY-MM-DD""T""HH24:MI:SS.MS')
  WHEN style IN (9, 109) THEN to_char(d, 'Mon DD YYYY HH12:MI:SS:MSAM')
  WHEN style IN (13, 113) THEN to_char(d, 'DD Mon YYYY HH24:MI:SS:MS')
  WHEN style IN (14, 114) THEN to_char(d, 'HH24:MI:SS:MS')
  ELSE to_char(d, 'YYYY-MM-DD HH24:MI:SS') END $f$;
CREATE OR REPLACE FUNCTION tsql_str(d date, style integer DEFAULT 0) RETURNS text LANGUAGE sql IMMUTABLE AS $f$
SELECT CASE WHEN coalesce(style, 0) IN (0, 100) THEN to_char(d, 'YYYY-MM-DD') ELSE tsql_str(d::timestamp, style) END $f$;
CREATE OR REPLACE FUNCTION tsql_str(n numeric, style integer DEFAULT 0) RETURNS text LANGUAGE sql IMMUTABLE AS $f$ SELECT n::text $f$;
CREATE OR REPLACE FUNCTION tsql_str(n integer, style integer DEFAULT 0) RETURNS text LANGUAGE sql IMMUTABLE AS $f$ SELECT n::text $f$;
CREATE OR REPLACE FUNCTION tsql_str(n bigint, style integer DEFAULT 0) RETURNS text LANGUAGE sql IMMUTABLE AS $f$ SELECT n::text $f$;
CREATE OR REPLACE FUNCTION tsql_str(n smallint, style integer DEFAULT 0) RETURNS text LANGUAGE sql IMMUTABLE AS $f$ SELECT n::text $f$;
-- float and real as SQL Server writes them by default: six significant digits, 1.23457e+006 from a million up.
CREATE OR REPLACE FUNCTION tsql_str(n double precision, style integer DEFAULT 0) RETURNS text LANGUAGE plpgsql IMMUTABLE AS $f$
DECLARE e int; m numeric; r text;
BEGIN
  IF n IS NULL THEN RETURN NULL; END IF;
  IF n = 0 THEN RETURN '0'; END IF;
  IF coalesce(style, 0) <> 0 THEN RETURN n::text; END IF;
  e := floor(log(abs(n)::numeric));
  m := round((abs(n)::numeric / power(10::numeric, e)), 5);
  IF m >= 10 THEN e := e + 1; m := round(abs(n)::numeric / power(10::numeric, e), 5); END IF;
  IF e >= 6 OR e < -4 THEN
    r := rtrim(rtrim(m::text, '0'), '.') || 'e' || (CASE WHEN e < 0 THEN '-' ELSE '+' END) || lpad(abs(e)::text, 3, '0');
  ELSE
    r := round(abs(n)::numeric, 5 - e)::text;
    IF strpos(r, '.') > 0 THEN r := rtrim(rtrim(r, '0'), '.'); END IF;
  END IF;
  RETURN CASE WHEN n < 0 THEN '-' || r ELSE r END;
END $f$;
CREATE OR REPLACE FUNCTION tsql_str(n real, style integer DEFAULT 0) RETURNS text LANGUAGE sql IMMUTABLE AS $f$ SELECT tsql_str(n::double precision, style) $f$;
CREATE OR REPLACE FUNCTION tsql_str(s text, style integer DEFAULT 0) RETURNS text LANGUAGE sql IMMUTABLE AS $f$ SELECT s $f$;
CREATE OR REPLACE FUNCTION tsql_str(s citext, style integer DEFAULT 0) RETURNS text LANGUAGE sql IMMUTABLE AS $f$ SELECT s::text $f$;
CREATE OR REPLACE FUNCTION tsql_str(u uuid, style integer DEFAULT 0) RETURNS text LANGUAGE sql IMMUTABLE AS $f$ SELECT upper(u::text) $f$;
CREATE OR REPLACE FUNCTION tsql_str(b bytea, style integer DEFAULT 0) RETURNS text LANGUAGE sql IMMUTABLE AS $f$ SELECT convert_from(b, 'UTF8') $f$;

CREATE OR REPLACE FUNCTION tsql_trunc(n numeric) RETURNS numeric LANGUAGE sql IMMUTABLE AS $f$ SELECT trunc(n) $f$;
CREATE OR REPLACE FUNCTION tsql_trunc(n double precision) RETURNS double precision LANGUAGE sql IMMUTABLE AS $f$ SELECT trunc(n) $f$;
CREATE OR REPLACE FUNCTION tsql_trunc(n integer) RETURNS integer LANGUAGE sql IMMUTABLE AS $f$ SELECT n $f$;
CREATE OR REPLACE FUNCTION tsql_trunc(n smallint) RETURNS smallint LANGUAGE sql IMMUTABLE AS $f$ SELECT n $f$;
CREATE OR REPLACE FUNCTION tsql_trunc(n bigint) RETURNS bigint LANGUAGE sql IMMUTABLE AS $f$ SELECT n $f$;
CREATE OR REPLACE FUNCTION tsql_trunc(s text) RETURNS numeric LANGUAGE plpgsql IMMUTABLE AS $f$
BEGIN
  RETURN btrim(s)::numeric;
EXCEPTION WHEN others THEN
  RAISE EXCEPTION 'Conversion failed when converting the varchar value ''%'' to data type int.', s USING HINT = 'tsql:245';
END $f$;
CREATE OR REPLACE FUNCTION tsql_bit(n numeric) RETURNS smallint LANGUAGE sql IMMUTABLE AS $f$ SELECT CASE WHEN n IS NULL THEN NULL WHEN n <> 0 THEN 1 ELSE 0 END::smallint $f$;
CREATE OR REPLACE FUNCTION tsql_bit(b boolean) RETURNS smallint LANGUAGE sql IMMUTABLE AS $f$ SELECT b::int::smallint $f$;
CREATE OR REPLACE FUNCTION tsql_bit(s text) RETURNS smallint LANGUAGE sql IMMUTABLE AS $f$
SELECT CASE lower(btrim(s)) WHEN 'true' THEN 1 WHEN 'false' THEN 0 ELSE tsql_bit(btrim(s)::numeric) END::smallint $f$;

CREATE OR REPLACE FUNCTION tsql_sum_int2(st integer, v smallint) RETURNS integer LANGUAGE sql IMMUTABLE AS $f$
SELECT CASE WHEN v IS NULL THEN st WHEN st IS NULL THEN v ELSE st + v END $f$;
DO $$ BEGIN
  -- SUM as SQL Server types it: int for tinyint, smallint and int (PostgreSQL's gives bigint or numeric).
  CREATE AGGREGATE tsql_sum(integer) (SFUNC = int4pl, STYPE = integer);
  CREATE AGGREGATE tsql_sum(smallint) (SFUNC = tsql_sum_int2, STYPE = integer);
  CREATE AGGREGATE tsql_sum(bigint) (SFUNC = int8pl, STYPE = bigint);
  CREATE AGGREGATE tsql_sum(numeric) (SFUNC = numeric_add, STYPE = numeric);
  CREATE AGGREGATE tsql_sum(double precision) (SFUNC = float8pl, STYPE = double precision);
  CREATE AGGREGATE tsql_sum(real) (SFUNC = float4pl, STYPE = real);
EXCEPTION WHEN duplicate_function OR duplicate_object THEN NULL; END $$;
CREATE OR REPLACE FUNCTION tsql_avg_int(st bigint[]) RETURNS integer LANGUAGE sql IMMUTABLE AS $f$
SELECT CASE WHEN st[1] = 0 THEN NULL ELSE (st[2] / st[1])::integer END $f$;
DO $$ BEGIN
  -- AVG as SQL Server types it: an int average of ints, truncated.
  CREATE AGGREGATE tsql_avg(integer) (SFUNC = int4_avg_accum, STYPE = bigint[], FINALFUNC = tsql_avg_int, INITCOND = '{0,0}');
  CREATE AGGREGATE tsql_avg(smallint) (SFUNC = int2_avg_accum, STYPE = bigint[], FINALFUNC = tsql_avg_int, INITCOND = '{0,0}');
  CREATE AGGREGATE tsql_avg(numeric) (SFUNC = numeric_avg_accum, STYPE = internal, FINALFUNC = numeric_avg);
  CREATE AGGREGATE tsql_avg(double precision) (SFUNC = float8_accum, STYPE = double precision[], FINALFUNC = float8_avg, INITCOND = '{0,0,0}');
  CREATE AGGREGATE tsql_avg(real) (SFUNC = float4_accum, STYPE = double precision[], FINALFUNC = float8_avg, INITCOND = '{0,0,0}');
EXCEPTION WHEN duplicate_function OR duplicate_object THEN NULL; END $$;
CREATE OR REPLACE FUNCTION tsql_len(s text) RETURNS integer LANGUAGE sql IMMUTABLE AS $f$ SELECT length(rtrim(s, ' ')) $f$;
CREATE OR REPLACE FUNCTION tsql_substring(s text, st numeric, ln numeric) RETURNS citext LANGUAGE sql IMMUTABLE AS $f$
SELECT substring(s from st::int for greatest(ln::int, 0))::citext $f$;
CREATE OR REPLACE FUNCTION tsql_charindex(f text, s text, st numeric DEFAULT 1) RETURNS integer LANGUAGE sql IMMUTABLE AS $f$
SELECT CASE WHEN f IS NULL OR s IS NULL THEN NULL WHEN f = '' THEN 0 ELSE
  (SELECT CASE WHEN p = 0 THEN 0 ELSE p + b - 1 END FROM (SELECT strpos(lower(substr(s, b)), lower(f)) AS p, b FROM (SELECT greatest(coalesce(st, 1)::int, 1) AS b) x) y) END $f$;
CREATE OR REPLACE FUNCTION tsql_like_regex(pat text) RETURNS text LANGUAGE plpgsql IMMUTABLE AS $f$
DECLARE r text := ''; i int := 1; ch text; n int := length(pat);
BEGIN
  WHILE i <= n LOOP
    ch := substr(pat, i, 1);
    IF ch = '%' THEN r := r || '.*';
    ELSIF ch = '_' THEN r := r || '.';
    ELSIF ch = '[' AND strpos(substr(pat, i + 1), ']') > 0 THEN
      r := r || '[' || replace(substr(pat, i + 1, strpos(substr(pat, i + 1), ']') - 1), '\', '\\') || ']';
      i := i + strpos(substr(pat, i + 1), ']');
    ELSIF ch ~ '[.^$*+?(){}|\\\[\]]' THEN r := r || '\' || ch;
    ELSE r := r || ch; END IF;
    i := i + 1;
  END LOOP;
  RETURN r;
END $f$;
CREATE OR REPLACE FUNCTION tsql_like(s text, pat text) RETURNS boolean LANGUAGE sql IMMUTABLE AS $f$
SELECT s ~* ('^' || tsql_like_regex(pat) || '$') $f$;
CREATE OR REPLACE FUNCTION tsql_patindex(pat text, s text) RETURNS integer LANGUAGE sql IMMUTABLE AS $f$
SELECT CASE WHEN pat IS NULL OR s IS NULL THEN NULL ELSE regexp_instr(s,
  (CASE WHEN left(pat, 1) = '%' THEN '' ELSE '^' END) ||
  tsql_like_regex(substr(pat, CASE WHEN left(pat, 1) = '%' THEN 2 ELSE 1 END,
    length(pat) - (CASE WHEN left(pat, 1) = '%' THEN 1 ELSE 0 END) - (CASE WHEN length(pat) > 1 AND right(pat, 1) = '%' THEN 1 ELSE 0 END))) ||
  (CASE WHEN length(pat) > 1 AND right(pat, 1) = '%' THEN '' ELSE '$' END), 1, 1, 0, 'i') END $f$;
CREATE OR REPLACE FUNCTION tsql_replace(s text, f text, r text) RETURNS citext LANGUAGE sql IMMUTABLE AS $f$
SELECT CASE WHEN f = '' THEN s ELSE regexp_replace(s, regexp_replace(f, '([.^$*+?(){}|\\\[\]])', '\\\1', 'g'), replace(r, '\', '\\'), 'gi') END::citext $f$;
CREATE OR REPLACE FUNCTION tsql_stuff(s text, st numeric, ln numeric, ins text) RETURNS citext LANGUAGE sql IMMUTABLE AS $f$
SELECT CASE WHEN st < 1 OR st > length(s) OR ln < 0 THEN NULL ELSE overlay(s placing coalesce(ins, '') from st::int for ln::int) END::citext $f$;
CREATE OR REPLACE FUNCTION tsql_strn(n numeric, ln numeric, dp numeric) RETURNS citext LANGUAGE sql IMMUTABLE AS $f$
SELECT (CASE WHEN length(v) > ln THEN repeat('*', ln::int) ELSE lpad(v, ln::int) END)::citext
FROM (SELECT round(n, least(dp, 16)::int)::text AS v) x $f$;

CREATE OR REPLACE FUNCTION tsql_dateadd(part text, n numeric, d timestamp) RETURNS timestamp LANGUAGE sql IMMUTABLE AS $f$
SELECT d + CASE part
  WHEN 'year' THEN make_interval(years => trunc(n)::int) WHEN 'quarter' THEN make_interval(months => 3 * trunc(n)::int)
  WHEN 'month' THEN make_interval(months => trunc(n)::int) WHEN 'week' THEN make_interval(weeks => trunc(n)::int)
  WHEN 'hour' THEN make_interval(hours => trunc(n)::int) WHEN 'minute' THEN make_interval(mins => trunc(n)::int)
  WHEN 'second' THEN make_interval(secs => trunc(n)) WHEN 'millisecond' THEN make_interval(secs => trunc(n) / 1000.0)
  ELSE make_interval(days => trunc(n)::int) END $f$;
CREATE OR REPLACE FUNCTION tsql_datepart(part text, d timestamp) RETURNS integer LANGUAGE sql IMMUTABLE AS $f$
SELECT CASE part
  WHEN 'year' THEN extract(year from d) WHEN 'quarter' THEN extract(quarter from d) WHEN 'month' THEN extract(month from d)
  WHEN 'dayofyear' THEN extract(doy from d) WHEN 'day' THEN extract(day from d)
  WHEN 'week' THEN floor((extract(doy from d) - 1 + extract(dow from date_trunc('year', d))) / 7) + 1
  WHEN 'weekday' THEN extract(dow from d) + 1 WHEN 'hour' THEN extract(hour from d) WHEN 'minute' THEN extract(minute from d)
  WHEN 'second' THEN floor(extract(second from d)) WHEN 'millisecond' THEN floor(extract(milliseconds from d)) - 1000 * floor(extract(second from d))
  END::integer $f$;
CREATE OR REPLACE FUNCTION tsql_datename(part text, d timestamp) RETURNS citext LANGUAGE sql IMMUTABLE AS $f$
SELECT CASE part WHEN 'month' THEN to_char(d, 'FMMonth') WHEN 'weekday' THEN to_char(d, 'FMDay') ELSE tsql_datepart(part, d)::text END::citext $f$;
CREATE OR REPLACE FUNCTION tsql_datediff(part text, a timestamp, b timestamp) RETURNS integer LANGUAGE sql IMMUTABLE AS $f$
SELECT (CASE part
  WHEN 'year' THEN extract(year from b) - extract(year from a)
  WHEN 'quarter' THEN (extract(year from b) * 4 + extract(quarter from b)) - (extract(year from a) * 4 + extract(quarter from a))
  WHEN 'month' THEN (extract(year from b) * 12 + extract(month from b)) - (extract(year from a) * 12 + extract(month from a))
  WHEN 'week' THEN ((b::date - extract(dow from b)::int) - (a::date - extract(dow from a)::int)) / 7
  WHEN 'hour' THEN (extract(epoch from date_trunc('hour', b)) - extract(epoch from date_trunc('hour', a))) / 3600
  WHEN 'minute' THEN (extract(epoch from date_trunc('minute', b)) - extract(epoch from date_trunc('minute', a))) / 60
  WHEN 'second' THEN extract(epoch from date_trunc('second', b)) - extract(epoch from date_trunc('second', a))
  WHEN 'millisecond' THEN (extract(epoch from b) - extract(epoch from a)) * 1000
  ELSE b::date - a::date END)::integer $f$;
-- A date given as a string (a varchar variable or column) is converted, as SQL Server does.
CREATE OR REPLACE FUNCTION tsql_dateadd(part text, n numeric, d text) RETURNS timestamp LANGUAGE sql STABLE AS $f$ SELECT tsql_dateadd(part, n, tsql_todate(d)) $f$;
CREATE OR REPLACE FUNCTION tsql_datepart(part text, d text) RETURNS integer LANGUAGE sql STABLE AS $f$ SELECT tsql_datepart(part, tsql_todate(d)) $f$;
CREATE OR REPLACE FUNCTION tsql_datename(part text, d text) RETURNS citext LANGUAGE sql STABLE AS $f$ SELECT tsql_datename(part, tsql_todate(d)) $f$;
CREATE OR REPLACE FUNCTION tsql_datediff(part text, a text, b timestamp) RETURNS integer LANGUAGE sql STABLE AS $f$ SELECT tsql_datediff(part, tsql_todate(a), b) $f$;
CREATE OR REPLACE FUNCTION tsql_datediff(part text, a timestamp, b text) RETURNS integer LANGUAGE sql STABLE AS $f$ SELECT tsql_datediff(part, a, tsql_todate(b)) $f$;
CREATE OR REPLACE FUNCTION tsql_datediff(part text, a text, b text) RETURNS integer LANGUAGE sql STABLE AS $f$ SELECT tsql_datediff(part, tsql_todate(a), tsql_todate(b)) $f$;
CREATE OR REPLACE FUNCTION tsql_isdate(s text) RETURNS integer LANGUAGE plpgsql STABLE SET datestyle = 'ISO, DMY' AS $f$
BEGIN
  IF s IS NULL OR btrim(s) = '' OR btrim(s) ~ '^[0-9]{1,3}$' THEN RETURN 0; END IF;
  PERFORM btrim(s)::timestamp;
  RETURN 1;
EXCEPTION WHEN others THEN RETURN 0;
END $f$;
CREATE OR REPLACE FUNCTION tsql_isnumeric(s text) RETURNS integer LANGUAGE sql IMMUTABLE AS $f$
SELECT CASE WHEN s ~ '^\s*[-+$]?\s*([0-9]+\.?[0-9]*|\.[0-9]+)([eEdD][-+]?[0-9]+)?\s*$' THEN 1 ELSE 0 END $f$;
CREATE OR REPLACE FUNCTION tsql_round(n numeric, p integer, f integer DEFAULT 0) RETURNS numeric LANGUAGE sql IMMUTABLE AS $f$
SELECT CASE WHEN coalesce(f, 0) <> 0 THEN trunc(n, p) ELSE round(n, p) END $f$;
CREATE OR REPLACE FUNCTION tsql_round(n double precision, p integer, f integer DEFAULT 0) RETURNS double precision LANGUAGE sql IMMUTABLE AS $f$
SELECT tsql_round(n::numeric, p, f)::double precision $f$;
CREATE OR REPLACE FUNCTION tsql_round(n integer, p integer, f integer DEFAULT 0) RETURNS integer LANGUAGE sql IMMUTABLE AS $f$
SELECT tsql_round(n::numeric, p, f)::integer $f$;
CREATE OR REPLACE FUNCTION tsql_round(n bigint, p integer, f integer DEFAULT 0) RETURNS bigint LANGUAGE sql IMMUTABLE AS $f$
SELECT tsql_round(n::numeric, p, f)::bigint $f$;

CREATE OR REPLACE FUNCTION tsql_identity() RETURNS numeric(38,0) LANGUAGE plpgsql VOLATILE AS $f$
BEGIN RETURN lastval(); EXCEPTION WHEN others THEN RETURN NULL; END $f$;
CREATE OR REPLACE FUNCTION tsql_ident_current(tbl text) RETURNS numeric(38,0) LANGUAGE plpgsql VOLATILE AS $f$
DECLARE seq text; v numeric;
BEGIN
  SELECT pg_get_serial_sequence(quote_ident(c.relname), a.attname) INTO seq FROM pg_attribute a JOIN pg_class c ON c.oid = a.attrelid
   WHERE c.oid = to_regclass(quote_ident(lower(tsql_base_name(tbl)))) AND a.attidentity <> '' LIMIT 1;
  IF seq IS NULL THEN RETURN NULL; END IF;
  EXECUTE 'SELECT last_value FROM ' || seq INTO v;
  RETURN v;
END $f$;
CREATE OR REPLACE FUNCTION tsql_identity_resync(tbl text) RETURNS void LANGUAGE plpgsql VOLATILE AS $f$
DECLARE r record; m numeric; lv numeric; called boolean;
BEGIN
  FOR r IN SELECT a.attname, pg_get_serial_sequence(tbl, a.attname) AS seq FROM pg_attribute a
            WHERE a.attrelid = tbl::regclass AND a.attnum > 0 AND a.attidentity <> '' LOOP
    EXECUTE format('SELECT max(%I) FROM %s', r.attname, tbl) INTO m;
    EXECUTE 'SELECT last_value, is_called FROM ' || r.seq INTO lv, called;
    IF m IS NOT NULL AND m > (CASE WHEN called THEN lv ELSE lv - 1 END) THEN PERFORM setval(r.seq::regclass, m::bigint, true); END IF;
  END LOOP;
END $f$;
CREATE OR REPLACE FUNCTION tsql_identity_resync_cols(tbl text, cols text[]) RETURNS void LANGUAGE plpgsql VOLATILE AS $f$
BEGIN
  IF EXISTS (SELECT 1 FROM pg_attribute a WHERE a.attrelid = tbl::regclass AND a.attnum > 0 AND a.attidentity <> ''
             AND lower(a.attname) IN (SELECT lower(x) FROM unnest(cols) x)) THEN
    PERFORM tsql_identity_resync(tbl);
  END IF;
END $f$;
CREATE OR REPLACE FUNCTION tsql_checkident(tbl text, n numeric) RETURNS void LANGUAGE plpgsql VOLATILE AS $f$
DECLARE col name; seq text; called boolean; nxt bigint;
BEGIN
  SELECT a.attname, pg_get_serial_sequence(tbl, a.attname) INTO col, seq FROM pg_attribute a
   WHERE a.attrelid = tbl::regclass AND a.attnum > 0 AND a.attidentity <> '' LIMIT 1;
  IF col IS NULL THEN
    RAISE EXCEPTION '''%'' does not contain an identity column.', btrim(tbl, '""') USING HINT = 'tsql:7997';
  END IF;
  IF n IS NULL THEN RETURN; END IF;
  EXECUTE 'SELECT is_called FROM ' || seq INTO called;
  -- A reseed leaves the sequence not called (RESTART): a table that holds rows has had rows all the same.
  IF NOT called THEN EXECUTE 'SELECT EXISTS (SELECT 1 FROM ' || tbl || ')' INTO called; END IF;
  -- SQL Server: the next value is n on a table that never had a row, n + increment otherwise.
  nxt := CASE WHEN called THEN n + (SELECT seqincrement FROM pg_sequence WHERE seqrelid = seq::regclass) ELSE n END;
  EXECUTE format('ALTER TABLE %s ALTER COLUMN %I SET MINVALUE %s RESTART WITH %s', tbl, col,
    least(nxt, (SELECT seqmin FROM pg_sequence WHERE seqrelid = seq::regclass)), nxt);
END $f$;
CREATE OR REPLACE FUNCTION tsql_insert_select(tbl text, q text, p text[]) RETURNS SETOF integer LANGUAGE plpgsql VOLATILE AS $f$
DECLARE cols text[]; types text[]; n bigint;
BEGIN
  SELECT array_agg(quote_ident(attname) ORDER BY attnum), array_agg(format_type(atttypid, atttypmod) ORDER BY attnum) INTO cols, types
    FROM pg_attribute WHERE attrelid = tbl::regclass AND attnum > 0 AND NOT attisdropped AND attidentity = '' AND attgenerated = '';
  BEGIN
    EXECUTE 'INSERT INTO ' || tbl || ' (' || array_to_string(cols, ', ') || ') ' || q USING p;
  EXCEPTION WHEN syntax_error THEN
    RAISE EXCEPTION 'Column name or number of supplied values does not match table definition.' USING HINT = 'tsql:213';
  WHEN datatype_mismatch THEN
    -- SQL Server converts each value to its column's type; PostgreSQL leaves a literal of a DISTINCT or UNION query text.
    BEGIN
      EXECUTE 'INSERT INTO ' || tbl || ' (' || array_to_string(cols, ', ') || ') SELECT '
        || (SELECT string_agg(format('tsql_s.c%s::%s', i, t), ', ' ORDER BY i) FROM unnest(types) WITH ORDINALITY AS u(t, i))
        || ' FROM (' || q || ') AS tsql_s(' || (SELECT string_agg('c' || i, ', ') FROM generate_series(1, array_length(cols, 1)) i) || ')' USING p;
    EXCEPTION WHEN syntax_error OR invalid_column_reference THEN
      RAISE EXCEPTION 'Column name or number of supplied values does not match table definition.' USING HINT = 'tsql:213';
    END;
  END;
  GET DIAGNOSTICS n = ROW_COUNT;
  -- One row for each inserted row, so the statement's row count is the INSERT's.
  RETURN QUERY SELECT 1 FROM generate_series(1, n);
END $f$;
CREATE OR REPLACE FUNCTION tsql_drop_trigger(tname text, ifexists boolean) RETURNS void LANGUAGE plpgsql VOLATILE AS $f$
DECLARE r record; n int := 0;
BEGIN
  FOR r IN SELECT t.tgname, t.tgrelid::regclass AS rel FROM pg_trigger t
            WHERE NOT t.tgisinternal AND (t.tgname = lower(tname) OR t.tgname LIKE lower(tname) || '\_\_%') LOOP
    EXECUTE format('DROP TRIGGER %I ON %s', r.tgname, r.rel);
    n := n + 1;
  END LOOP;
  IF n = 0 AND NOT ifexists THEN
    RAISE EXCEPTION 'Cannot drop the trigger ''%'', because it does not exist or you do not have permission.', tname USING HINT = 'tsql:3701';
  END IF;
  EXECUTE format('DROP FUNCTION IF EXISTS %I()', 'tsql_trg_' || lower(tname));
END $f$;
CREATE OR REPLACE FUNCTION tsql_insert_values(tbl text, vals text[], defaults integer[] DEFAULT '{}') RETURNS void LANGUAGE plpgsql VOLATILE AS $f$
DECLARE cols text[]; sql text;
BEGIN
  SELECT array_agg(quote_ident(attname) ORDER BY attnum) INTO cols FROM pg_attribute
   WHERE attrelid = tbl::regclass AND attnum > 0 AND NOT attisdropped AND attidentity = '' AND attgenerated = '';
  IF coalesce(array_length(cols, 1), 0) <> coalesce(array_length(vals, 1), 0) THEN
    RAISE EXCEPTION 'Column name or number of supplied values does not match table definition.' USING HINT = 'tsql:213';
  END IF;
  SELECT 'INSERT INTO ' || tbl || ' (' || array_to_string(cols, ', ') || ') VALUES (' ||
         string_agg(CASE WHEN i = ANY (defaults) THEN 'DEFAULT' WHEN btrim(v) = '' THEN quote_literal(v) || '::citext' ELSE quote_nullable(v) END, ', ' ORDER BY i) || ')'
    INTO sql FROM unnest(vals) WITH ORDINALITY AS u(v, i);
  EXECUTE sql;
END $f$;
CREATE OR REPLACE FUNCTION tsql_citext_columns(tbl text) RETURNS void LANGUAGE plpgsql VOLATILE AS $f$
DECLARE r record;
BEGIN
  FOR r IN SELECT attname FROM pg_attribute WHERE attrelid = tbl::regclass AND attnum > 0 AND NOT attisdropped
            AND atttypid IN ('text'::regtype, 'varchar'::regtype, 'bpchar'::regtype) LOOP
    EXECUTE format('ALTER TABLE %s ALTER COLUMN %I TYPE citext', tbl, r.attname);
  END LOOP;
END $f$;
CREATE OR REPLACE FUNCTION tsql_alter_column(tbl text, col text, pgtype text, tsqltype text, nullable boolean) RETURNS void LANGUAGE plpgsql VOLATILE AS $f$
DECLARE num int; def text; inpk boolean;
BEGIN
  SELECT attnum INTO num FROM pg_attribute WHERE attrelid = tbl::regclass AND attname = col AND NOT attisdropped;
  IF num IS NULL THEN
    RAISE EXCEPTION 'ALTER TABLE ALTER COLUMN failed because column ''%'' does not exist in table ''%''.', col, btrim(tbl, '""') USING HINT = 'tsql:4924';
  END IF;
  SELECT pg_get_expr(adbin, adrelid) INTO def FROM pg_attrdef WHERE adrelid = tbl::regclass AND adnum = num;
  IF def IS NOT NULL THEN EXECUTE format('ALTER TABLE %s ALTER COLUMN %I DROP DEFAULT', tbl, col); END IF;
  EXECUTE format('ALTER TABLE %s ALTER COLUMN %I TYPE %s USING %I::%s', tbl, col, pgtype, col, pgtype);
  IF def IS NOT NULL THEN
    BEGIN EXECUTE format('ALTER TABLE %s ALTER COLUMN %I SET DEFAULT %s', tbl, col, def); EXCEPTION WHEN others THEN NULL; END;
  END IF;
  -- A primary-key or identity column stays NOT NULL, as in SQL Server.
  SELECT EXISTS (SELECT 1 FROM pg_constraint WHERE conrelid = tbl::regclass AND contype = 'p' AND num = ANY (conkey))
      OR EXISTS (SELECT 1 FROM pg_attribute WHERE attrelid = tbl::regclass AND attnum = num AND attidentity <> '') INTO inpk;
  IF nullable AND NOT inpk THEN EXECUTE format('ALTER TABLE %s ALTER COLUMN %I DROP NOT NULL', tbl, col);
  ELSIF NOT nullable THEN
    BEGIN
      EXECUTE format('ALTER TABLE %s ALTER COLUMN %I SET NOT NULL', tbl, col);
    EXCEPTION WHEN not_null_violation THEN
      RAISE EXCEPTION 'Cannot insert the value NULL into column ''%'', table ''%''; column does not allow nulls. UPDATE fails.', col, btrim(tbl, '""') USING HINT = 'tsql:515';
    END;
  END IF;
  EXECUTE format('COMMENT ON COLUMN %s.%I IS %L', tbl, col, tsqltype);
END $f$;
CREATE OR REPLACE FUNCTION tsql_drop_constraint(tbl text, cname text, ifexists boolean) RETURNS void LANGUAGE plpgsql VOLATILE AS $f$
DECLARE d record; real_name name;
BEGIN
  SELECT * INTO d FROM tsql_default_constraints WHERE name = cname::citext;
  -- A DEFAULT constraint by its name (the table it was recorded on may have been renamed since).
  IF FOUND AND EXISTS (SELECT 1 FROM pg_attribute WHERE attrelid = tbl::regclass AND attname = lower(d.column_name) AND NOT attisdropped) THEN
    EXECUTE format('ALTER TABLE %s ALTER COLUMN %I DROP DEFAULT', tbl, lower(d.column_name));
    DELETE FROM tsql_default_constraints WHERE name = cname::citext;
    RETURN;
  END IF;
  SELECT conname INTO real_name FROM pg_constraint WHERE conrelid = tbl::regclass AND lower(conname) = lower(cname);
  IF real_name IS NOT NULL THEN
    EXECUTE format('ALTER TABLE %s DROP CONSTRAINT %I', tbl, real_name);
  ELSIF NOT ifexists THEN
    RAISE EXCEPTION '''%'' is not a constraint.', cname USING HINT = 'tsql:3728';
  END IF;
END $f$;
CREATE OR REPLACE FUNCTION tsql_base_name(s text) RETURNS text LANGUAGE sql IMMUTABLE AS $f$
SELECT btrim(regexp_replace(s, '^.*\.', ''), '[]"" ') $f$;
CREATE OR REPLACE FUNCTION tsql_sp_rename(objname text, newname text, objtype text DEFAULT NULL) RETURNS integer LANGUAGE plpgsql VOLATILE AS $f$
DECLARE parts text[]; t text; c text; nn text := lower(tsql_base_name(newname)); kind text := upper(coalesce(objtype, ''));
BEGIN
  parts := string_to_array(replace(replace(replace(objname, '[', ''), ']', ''), '""', ''), '.');
  -- SQL Server takes blanks around the dots ('table .column').
  parts := ARRAY(SELECT btrim(p) FROM unnest(parts) p);
  IF kind = 'COLUMN' THEN
    t := lower(parts[array_length(parts, 1) - 1]); c := lower(parts[array_length(parts, 1)]);
    -- columns named like a PostgreSQL system column are stored with a trailing '_'
    IF c ~ '^(ctid|xmin|xmax|cmin|cmax|tableoid)$' THEN c := c || '_'; END IF;
    IF nn ~ '^(ctid|xmin|xmax|cmin|cmax|tableoid)$' THEN nn := nn || '_'; END IF;
    IF array_length(parts, 1) < 2 OR to_regclass(quote_ident(t)) IS NULL OR NOT EXISTS (SELECT 1 FROM pg_attribute
        WHERE attrelid = to_regclass(quote_ident(t)) AND attname = c AND attnum > 0 AND NOT attisdropped) THEN
      RAISE EXCEPTION 'Either the parameter @objname is ambiguous or the claimed @objtype (%) is wrong.', objtype USING HINT = 'tsql:15248';
    END IF;
    EXECUTE format('ALTER TABLE %I RENAME COLUMN %I TO %I', t, c, nn);
    UPDATE tsql_default_constraints SET column_name = nn WHERE table_name = t::citext AND column_name = c::citext;
  ELSIF kind = 'INDEX' THEN
    c := lower(parts[array_length(parts, 1)]);
    IF to_regclass(quote_ident(c)) IS NULL THEN
      RAISE EXCEPTION 'Either the parameter @objname is ambiguous or the claimed @objtype (%) is wrong.', objtype USING HINT = 'tsql:15248';
    END IF;
    EXECUTE format('ALTER INDEX %I RENAME TO %I', c, nn);
  ELSE
    t := lower(parts[array_length(parts, 1)]);
    IF to_regclass(quote_ident(t)) IS NOT NULL AND (SELECT relkind FROM pg_class WHERE oid = to_regclass(quote_ident(t))) IN ('r', 'v', 'p') THEN
      EXECUTE format('ALTER TABLE %I RENAME TO %I', t, nn);
      UPDATE tsql_default_constraints SET table_name = nn WHERE table_name = t::citext;
    ELSIF EXISTS (SELECT 1 FROM pg_constraint WHERE lower(conname) = t) THEN
      EXECUTE (SELECT format('ALTER TABLE %s RENAME CONSTRAINT %I TO %I', conrelid::regclass, conname, nn) FROM pg_constraint WHERE lower(conname) = t LIMIT 1);
    ELSIF EXISTS (SELECT 1 FROM tsql_default_constraints WHERE name = t::citext) THEN
      UPDATE tsql_default_constraints SET name = newname WHERE name = t::citext;
    ELSIF EXISTS (SELECT 1 FROM tsql_procedures WHERE name = t::citext) THEN
      UPDATE tsql_procedures SET name = newname, modified = localtimestamp WHERE name = t::citext;
    ELSE
      RAISE EXCEPTION 'No item by the name of ''%'' could be found in the current database ''%'', given that @itemtype was input as ''%''.',
        objname, current_database(), coalesce(objtype, '(null)') USING HINT = 'tsql:15225';
    END IF;
  END IF;
  RETURN 0;
END $f$;
";

        /// <summary>
        /// These views list only the database's own tables, views, constraints, triggers,
        /// procedures and defaults, with no system objects, and is_ms_shipped and IsMSShipped are
        /// always 0. Create and modify dates are the time of the query, except for procedures,
        /// which use their stored creation time; SQL Server stores when each object was made.
        /// sys.schemas holds dbo alone. sys.indexes numbers indexes by row position, not SQL
        /// Server's 0 for a heap and 1 for the clustered index. INFORMATION_SCHEMA.COLUMNS gives
        /// ntext 2147483647 rather than SQL Server's 1073741823, and gives real no precision rather
        /// than 24.
        /// </summary>
        const string SetupCatalog = @"
CREATE OR REPLACE FUNCTION tsql_name_id(n text) RETURNS integer LANGUAGE sql IMMUTABLE AS $f$ SELECT (hashtext(lower(n)) & 2147483647) | 1073741824 $f$;
CREATE OR REPLACE FUNCTION tsql_coltype(rel oid, num smallint) RETURNS text LANGUAGE sql STABLE AS $f$
SELECT coalesce(col_description(rel, num), (SELECT CASE t.typname
  WHEN 'int4' THEN 'int' WHEN 'int2' THEN 'smallint' WHEN 'int8' THEN 'bigint' WHEN 'float8' THEN 'float' WHEN 'float4' THEN 'real'
  WHEN 'numeric' THEN 'decimal' WHEN 'timestamp' THEN 'datetime' WHEN 'date' THEN 'date' WHEN 'bytea' THEN 'varbinary(max)'
  WHEN 'uuid' THEN 'uniqueidentifier' WHEN 'bool' THEN 'bit' ELSE 'varchar(max)' END
  FROM pg_attribute a JOIN pg_type t ON t.oid = a.atttypid WHERE a.attrelid = rel AND a.attnum = num)) $f$;
CREATE OR REPLACE FUNCTION tsql_max_length(data_type text, args text) RETURNS integer LANGUAGE sql IMMUTABLE AS $f$
SELECT CASE lower(data_type)
  WHEN 'varchar' THEN CASE WHEN args = 'max' THEN -1 ELSE coalesce(args, '1')::int END
  WHEN 'char' THEN coalesce(args, '1')::int WHEN 'varbinary' THEN CASE WHEN args = 'max' THEN -1 ELSE coalesce(args, '1')::int END
  WHEN 'nvarchar' THEN CASE WHEN args = 'max' THEN -1 ELSE 2 * coalesce(args, '1')::int END WHEN 'nchar' THEN 2 * coalesce(args, '1')::int
  WHEN 'text' THEN 16 WHEN 'ntext' THEN 16 WHEN 'image' THEN 16 WHEN 'int' THEN 4 WHEN 'smallint' THEN 2 WHEN 'tinyint' THEN 1
  WHEN 'bigint' THEN 8 WHEN 'bit' THEN 1 WHEN 'money' THEN 8 WHEN 'smallmoney' THEN 4 WHEN 'float' THEN 8 WHEN 'real' THEN 4
  WHEN 'datetime' THEN 8 WHEN 'smalldatetime' THEN 4 WHEN 'date' THEN 3 WHEN 'uniqueidentifier' THEN 16
  WHEN 'decimal' THEN CASE WHEN coalesce(split_part(args, ',', 1), '18')::int <= 9 THEN 5 WHEN coalesce(split_part(args, ',', 1), '18')::int <= 19 THEN 9 ELSE 13 END
  WHEN 'numeric' THEN CASE WHEN coalesce(split_part(args, ',', 1), '18')::int <= 9 THEN 5 WHEN coalesce(split_part(args, ',', 1), '18')::int <= 19 THEN 9 ELSE 13 END
  ELSE 8 END $f$;
CREATE OR REPLACE VIEW tsql_columns_base AS
SELECT c.oid::int AS object_id, c.relname::citext AS table_name, regexp_replace(a.attname, '^(ctid|xmin|xmax|cmin|cmax|tableoid)_$', '\1')::citext AS name, a.attnum::int AS column_id,
       split_part(tsql_coltype(c.oid, a.attnum), '(', 1)::citext AS data_type,
       CASE WHEN tsql_coltype(c.oid, a.attnum) LIKE '%(%' THEN rtrim(split_part(tsql_coltype(c.oid, a.attnum), '(', 2), ')') END AS type_args,
       NOT a.attnotnull AS is_nullable, a.attidentity <> '' AS is_identity, pg_get_expr(d.adbin, d.adrelid) AS column_default
  FROM pg_class c JOIN pg_namespace n ON n.oid = c.relnamespace JOIN pg_attribute a ON a.attrelid = c.oid
  LEFT JOIN pg_attrdef d ON d.adrelid = c.oid AND d.adnum = a.attnum
 WHERE n.nspname = 'public' AND c.relkind IN ('r', 'v', 'p') AND a.attnum > 0 AND NOT a.attisdropped AND c.relname !~ '^tsql_';
CREATE OR REPLACE VIEW tsql_sysobjects AS
SELECT c.relname::citext AS name, c.oid::int AS id, (CASE c.relkind WHEN 'v' THEN 'V' ELSE 'U' END)::citext AS xtype,
       (CASE c.relkind WHEN 'v' THEN 'V' ELSE 'U' END)::citext AS type, 1::smallint AS uid, 0 AS parent_obj, localtimestamp(3) AS crdate
  FROM pg_class c JOIN pg_namespace n ON n.oid = c.relnamespace
 WHERE n.nspname = 'public' AND c.relkind IN ('r', 'v', 'p') AND c.relname !~ '^tsql_'
UNION ALL
SELECT p.name, tsql_name_id(p.name), 'P'::citext, 'P'::citext, 1::smallint, 0, p.created::timestamp(3) FROM tsql_procedures p
UNION ALL
SELECT k.conname::citext, k.oid::int, (CASE k.contype WHEN 'p' THEN 'PK' WHEN 'u' THEN 'UQ' WHEN 'f' THEN 'F' ELSE 'C' END)::citext,
       (CASE k.contype WHEN 'p' THEN 'K' WHEN 'u' THEN 'K' WHEN 'f' THEN 'F' ELSE 'C' END)::citext, 1::smallint, k.conrelid::int, localtimestamp(3)
  FROM pg_constraint k JOIN pg_namespace n ON n.oid = k.connamespace WHERE n.nspname = 'public' AND k.contype IN ('p', 'u', 'f', 'c')
   AND k.conrelid::regclass::text !~ '^tsql_'
UNION ALL
SELECT t.tgname::citext, t.oid::int, 'TR'::citext, 'TR'::citext, 1::smallint, t.tgrelid::int, localtimestamp(3)
  FROM pg_trigger t WHERE NOT t.tgisinternal AND t.tgname NOT LIKE '%\_\_%'
UNION ALL
SELECT d.name, tsql_name_id(d.name), 'D'::citext, 'D'::citext, 1::smallint, coalesce(to_regclass(quote_ident(lower(d.table_name)))::oid::int, 0), localtimestamp(3)
  FROM tsql_default_constraints d;
CREATE OR REPLACE VIEW tsql_sys_objects AS
SELECT name, id AS object_id, NULL::int AS principal_id, 1 AS schema_id, parent_obj AS parent_object_id, xtype AS type,
       (CASE xtype WHEN 'U' THEN 'USER_TABLE' WHEN 'V' THEN 'VIEW' WHEN 'P' THEN 'SQL_STORED_PROCEDURE' WHEN 'PK' THEN 'PRIMARY_KEY_CONSTRAINT'
        WHEN 'UQ' THEN 'UNIQUE_CONSTRAINT' WHEN 'F' THEN 'FOREIGN_KEY_CONSTRAINT' WHEN 'D' THEN 'DEFAULT_CONSTRAINT' ELSE 'CHECK_CONSTRAINT' END)::citext AS type_desc,
       crdate AS create_date, crdate AS modify_date, 0::smallint AS is_ms_shipped
  FROM tsql_sysobjects;
CREATE OR REPLACE VIEW tsql_sys_tables AS SELECT * FROM tsql_sys_objects WHERE type = 'U';
CREATE OR REPLACE VIEW tsql_sys_views AS SELECT * FROM tsql_sys_objects WHERE type = 'V';
CREATE OR REPLACE VIEW tsql_sys_procedures AS SELECT * FROM tsql_sys_objects WHERE type = 'P';
CREATE OR REPLACE VIEW tsql_sys_default_constraints AS SELECT o.*, (SELECT column_id FROM tsql_columns_base b WHERE b.object_id = o.parent_object_id
       AND b.name = d.column_name) AS parent_column_id FROM tsql_sys_objects o JOIN tsql_default_constraints d ON d.name = o.name WHERE o.type = 'D';
CREATE OR REPLACE VIEW tsql_sys_key_constraints AS SELECT * FROM tsql_sys_objects WHERE type IN ('PK', 'UQ');
CREATE OR REPLACE VIEW tsql_sys_foreign_keys AS SELECT * FROM tsql_sys_objects WHERE type = 'F';
CREATE OR REPLACE VIEW tsql_sys_schemas AS SELECT 'dbo'::citext AS name, 1 AS schema_id, 1 AS principal_id;
CREATE OR REPLACE VIEW tsql_sys_indexes AS
SELECT i.indrelid::int AS object_id, c.relname::citext AS name, row_number() OVER (PARTITION BY i.indrelid)::int AS index_id,
       i.indisunique::int::smallint AS is_unique, i.indisprimary::int::smallint AS is_primary_key
  FROM pg_index i JOIN pg_class c ON c.oid = i.indexrelid JOIN pg_namespace n ON n.oid = c.relnamespace WHERE n.nspname = 'public';
CREATE OR REPLACE VIEW tsql_sys_columns AS
SELECT object_id, name, column_id,
       (CASE lower(data_type) WHEN 'int' THEN 56 WHEN 'smallint' THEN 52 WHEN 'tinyint' THEN 48 WHEN 'bigint' THEN 127 WHEN 'bit' THEN 104
        WHEN 'decimal' THEN 106 WHEN 'numeric' THEN 108 WHEN 'money' THEN 60 WHEN 'smallmoney' THEN 122 WHEN 'float' THEN 62 WHEN 'real' THEN 59
        WHEN 'datetime' THEN 61 WHEN 'smalldatetime' THEN 58 WHEN 'date' THEN 40 WHEN 'char' THEN 175 WHEN 'varchar' THEN 167 WHEN 'nchar' THEN 239
        WHEN 'nvarchar' THEN 231 WHEN 'text' THEN 35 WHEN 'ntext' THEN 99 WHEN 'image' THEN 34 WHEN 'varbinary' THEN 165
        WHEN 'uniqueidentifier' THEN 36 ELSE 167 END)::smallint AS system_type_id,
       tsql_max_length(data_type, type_args)::smallint AS max_length,
       is_nullable::int::smallint AS is_nullable, is_identity::int::smallint AS is_identity
  FROM tsql_columns_base;
CREATE OR REPLACE VIEW tsql_syscolumns AS SELECT name, object_id AS id, column_id::smallint AS colid, max_length AS length, is_nullable AS isnullable FROM tsql_sys_columns;
CREATE OR REPLACE VIEW tsql_is_tables AS
SELECT current_database()::citext AS table_catalog, 'dbo'::citext AS table_schema, name AS table_name,
       (CASE xtype WHEN 'V' THEN 'VIEW' ELSE 'BASE TABLE' END)::citext AS table_type
  FROM tsql_sysobjects WHERE xtype IN ('U', 'V');
CREATE OR REPLACE VIEW tsql_is_views AS
SELECT current_database()::citext AS table_catalog, 'dbo'::citext AS table_schema, name AS table_name FROM tsql_sysobjects WHERE xtype = 'V';
CREATE OR REPLACE VIEW tsql_is_columns AS
SELECT current_database()::citext AS table_catalog, 'dbo'::citext AS table_schema, table_name, name AS column_name, column_id AS ordinal_position,
       column_default::citext AS column_default, (CASE WHEN is_nullable THEN 'YES' ELSE 'NO' END)::citext AS is_nullable, data_type,
       (CASE WHEN lower(data_type) IN ('char', 'varchar', 'nchar', 'nvarchar') THEN (CASE WHEN type_args = 'max' THEN -1 ELSE coalesce(type_args, '1')::int END)
             WHEN lower(data_type) IN ('text', 'ntext') THEN 2147483647 END) AS character_maximum_length,
       (CASE lower(data_type) WHEN 'int' THEN 10 WHEN 'smallint' THEN 5 WHEN 'tinyint' THEN 3 WHEN 'bigint' THEN 19 WHEN 'money' THEN 19 WHEN 'float' THEN 53
        WHEN 'decimal' THEN coalesce(split_part(type_args, ',', 1), '18')::int WHEN 'numeric' THEN coalesce(split_part(type_args, ',', 1), '18')::int END)::smallint AS numeric_precision,
       (CASE WHEN lower(data_type) IN ('decimal', 'numeric') THEN coalesce(nullif(split_part(type_args, ',', 2), ''), '0')::int
             WHEN lower(data_type) IN ('int', 'smallint', 'tinyint', 'bigint') THEN 0 WHEN lower(data_type) = 'money' THEN 4 END) AS numeric_scale
  FROM tsql_columns_base;
CREATE OR REPLACE VIEW tsql_is_routines AS
SELECT p.name AS specific_name, current_database()::citext AS routine_catalog, 'dbo'::citext AS routine_schema, p.name AS routine_name,
       'PROCEDURE'::citext AS routine_type, p.definition::citext AS routine_definition, p.created::timestamp(3) AS created,
       p.modified::timestamp(3) AS last_altered
  FROM tsql_procedures p;
CREATE OR REPLACE VIEW tsql_is_table_constraints AS
SELECT current_database()::citext AS constraint_catalog, 'dbo'::citext AS constraint_schema, k.conname::citext AS constraint_name,
       current_database()::citext AS table_catalog, 'dbo'::citext AS table_schema, c.relname::citext AS table_name,
       (CASE k.contype WHEN 'p' THEN 'PRIMARY KEY' WHEN 'u' THEN 'UNIQUE' WHEN 'f' THEN 'FOREIGN KEY' ELSE 'CHECK' END)::citext AS constraint_type,
       'NO'::citext AS is_deferrable, 'NO'::citext AS initially_deferred
  FROM pg_constraint k JOIN pg_class c ON c.oid = k.conrelid JOIN pg_namespace n ON n.oid = c.relnamespace
 WHERE n.nspname = 'public' AND k.contype IN ('p', 'u', 'f', 'c') AND c.relname !~ '^tsql_';
CREATE OR REPLACE FUNCTION tsql_object_type(objid integer) RETURNS text LANGUAGE plpgsql STABLE AS $f$
DECLARE k ""char"";
BEGIN
  IF objid IS NULL OR objid <= 0 THEN RETURN NULL; END IF;
  SELECT relkind INTO k FROM pg_class WHERE oid = objid::oid AND relkind IN ('r', 'v', 'p');
  IF FOUND THEN RETURN CASE k WHEN 'v' THEN 'V' ELSE 'U' END; END IF;
  SELECT contype INTO k FROM pg_constraint WHERE oid = objid::oid;
  IF FOUND THEN RETURN CASE k WHEN 'p' THEN 'PK' WHEN 'u' THEN 'UQ' WHEN 'f' THEN 'F' ELSE 'C' END; END IF;
  IF EXISTS (SELECT 1 FROM pg_trigger WHERE oid = objid::oid) THEN RETURN 'TR'; END IF;
  IF EXISTS (SELECT 1 FROM tsql_procedures WHERE tsql_name_id(name) = objid) THEN RETURN 'P'; END IF;
  IF EXISTS (SELECT 1 FROM tsql_default_constraints WHERE tsql_name_id(name) = objid) THEN RETURN 'D'; END IF;
  RETURN NULL;
END $f$;
CREATE OR REPLACE FUNCTION tsql_object_id(objname text, objtype text DEFAULT NULL) RETURNS integer LANGUAGE plpgsql STABLE AS $f$
DECLARE n text := lower(tsql_base_name(objname)); t text := upper(btrim(objtype)); r integer;
BEGIN
  IF n IS NULL THEN RETURN NULL; END IF;
  IF t IS NULL OR t IN ('U', 'V') THEN
    SELECT c.oid::int INTO r FROM pg_class c JOIN pg_namespace s ON s.oid = c.relnamespace
     WHERE s.nspname = 'public' AND c.relname = n AND c.relkind IN ('r', 'v', 'p') AND (t IS NULL OR (t = 'V') = (c.relkind = 'v'));
    IF r IS NOT NULL THEN RETURN r; END IF;
  END IF;
  IF (t IS NULL OR t = 'P') AND EXISTS (SELECT 1 FROM tsql_procedures WHERE name = n::citext) THEN RETURN tsql_name_id(n); END IF;
  IF t IS NULL OR t IN ('PK', 'UQ', 'F', 'C') THEN
    SELECT k.oid::int INTO r FROM pg_constraint k JOIN pg_namespace s ON s.oid = k.connamespace
     WHERE s.nspname = 'public' AND lower(k.conname) = n
       AND (t IS NULL OR t = CASE k.contype WHEN 'p' THEN 'PK' WHEN 'u' THEN 'UQ' WHEN 'f' THEN 'F' ELSE 'C' END) LIMIT 1;
    IF r IS NOT NULL THEN RETURN r; END IF;
  END IF;
  IF t IS NULL OR t = 'TR' THEN
    SELECT oid::int INTO r FROM pg_trigger WHERE tgname = n AND NOT tgisinternal LIMIT 1;
    IF r IS NOT NULL THEN RETURN r; END IF;
  END IF;
  IF (t IS NULL OR t = 'D') AND EXISTS (SELECT 1 FROM tsql_default_constraints WHERE name = n::citext) THEN RETURN tsql_name_id(n); END IF;
  RETURN NULL;
END $f$;
CREATE OR REPLACE FUNCTION tsql_object_name(objid integer) RETURNS citext LANGUAGE sql STABLE AS $f$
SELECT name FROM tsql_sysobjects WHERE id = objid LIMIT 1 $f$;
CREATE OR REPLACE FUNCTION tsql_objectproperty(objid integer, prop text) RETURNS integer LANGUAGE sql STABLE AS $f$
SELECT CASE WHEN x IS NULL THEN NULL ELSE CASE lower(prop)
  WHEN 'istable' THEN (x = 'U')::int WHEN 'isusertable' THEN (x = 'U')::int WHEN 'isview' THEN (x = 'V')::int
  WHEN 'isprocedure' THEN (x = 'P')::int WHEN 'isconstraint' THEN (x IN ('PK', 'UQ', 'F', 'C', 'D'))::int
  WHEN 'isprimarykey' THEN (x = 'PK')::int WHEN 'isdefaultcnst' THEN (x = 'D')::int WHEN 'isforeignkey' THEN (x = 'F')::int
  WHEN 'istrigger' THEN (x = 'TR')::int WHEN 'ismsshipped' THEN 0 END END
  FROM (SELECT tsql_object_type(objid) AS x) t $f$;
CREATE OR REPLACE FUNCTION tsql_col_length(tbl text, col text) RETURNS integer LANGUAGE sql STABLE AS $f$
SELECT max_length::int FROM tsql_sys_columns WHERE object_id = tsql_object_id(tbl) AND name = col::citext $f$;
";
    }
}
