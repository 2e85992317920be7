// SQL Server Compact の代替品の一部: フォームが書いた SQL Server Compact の SQL を、SQLite で同じ結果に
// なるように読み替え、SQLite にない関数を接続に登録します。
using System.Collections.Generic;
using System.Data.SQLite;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace System.Data.SqlServerCe
{
    internal static class SqlCeDialect
    {
        // 文字列リテラル（N'…' も含む）
        private static readonly Regex literal = new Regex(@"(\bN)?'(?:[^']|'')*'");

        internal static string translate(string sql)
        {
            // ALTER TABLE t ALTER COLUMN no IDENTITY (1,1): 次の連番を 1 に戻す
            Match identity = Regex.Match(sql, @"^\s*ALTER\s+TABLE\s+(\w+)\s+ALTER\s+COLUMN\s+\w+\s+IDENTITY\s*\(\s*1\s*,\s*1\s*\)\s*$", RegexOptions.IgnoreCase);
            if (identity.Success)
            {
                return "DELETE FROM sqlite_sequence WHERE name = '" + identity.Groups[1].Value + "'";
            }

            // INSERT m_code (…) のように INTO を省いた INSERT
            sql = Regex.Replace(sql, @"^(\s*)INSERT\s+(?!INTO\b)", "$1INSERT INTO ", RegexOptions.IgnoreCase);

            // リテラルの外側（code）と内側（literal）に分ける
            List<string> parts = new List<string>();
            int pos = 0;
            foreach (Match m in literal.Matches(sql))
            {
                parts.Add(sql.Substring(pos, m.Index - pos));
                // N'…' は '…' と同じ
                parts.Add(m.Value.TrimStart('N'));
                pos = m.Index + m.Length;
            }
            parts.Add(sql.Substring(pos));

            StringBuilder ret = new StringBuilder();
            for (int i = 0; i < parts.Count; i++)
            {
                string part = parts[i];
                if (i % 2 == 0)
                {
                    // 文字列の隣の + は文字列の連結
                    if (i > 0)
                    {
                        part = Regex.Replace(part, @"^(\s*)\+", "$1||");
                    }
                    if (i < parts.Count - 1)
                    {
                        // + becomes || only next to a literal, so column + column on strings stays
                        // numeric addition in SQLite, unlike SQL Server Compact, which
                        // concatenates.
                        part = Regex.Replace(part, @"\+(\s*)$", "||$1");
                    }
                    // CONVERT(NVARCHAR(30), x, 111) → CONVERT(x, 111)
                    part = Regex.Replace(part, @"\bCONVERT\s*\(\s*NVARCHAR\s*\(\s*\d+\s*\)\s*,", "CONVERT(", RegexOptions.IgnoreCase);
                    // DATEDIFF(day, a, b) → DATEDIFF('day', a, b)
                    part = Regex.Replace(part, @"\bDATEDIFF\s*\(\s*(\w+)\s*,", "DATEDIFF('$1',", RegexOptions.IgnoreCase);
                    // numeric どうしの割り算は小数になる（SQLite の整数の割り算は切り捨て）。
                    // 0 で割るとエラーになる（SQLite は null を返す）
                    part = Regex.Replace(part, @"/\s*(NULLIF\s*\([^()]*\)|[\w.]+)", "* 1.0 / warukazu($1)", RegexOptions.IgnoreCase);
                }
                ret.Append(part);
            }
            return ret.ToString();
        }

        internal static void bind_functions(SQLiteConnection conn)
        {
            bind(conn, "replace", 3, replace);
            bind(conn, "CONVERT", 2, convert);
            bind(conn, "DATEDIFF", 3, datediff);
            // GETDATE gives the culture-formatted text of the current time, not a datetime value
            // as in SQL Server Compact.
            bind(conn, "GETDATE", 0, (name, args) => DateTime.Now.ToString());
            bind(conn, "warukazu", 1, warukazu);
        }

        private static void bind(SQLiteConnection conn, string name, int arg_count, SQLiteInvokeDelegate func)
        {
            conn.BindFunction(new SQLiteFunctionAttribute(name, arg_count, FunctionType.Scalar), func, null);
        }

        // SQL Server Compact は numeric(…,2) を "12.00" のように桁をそろえた文字列にしてから置き換える。
        // replace(x, '.00', '') のように小数点と 0 だけの検索文字列なら、数値をその桁数の文字列にする。
        private static object replace(string name, object[] args)
        {
            if (args[0] is DBNull || args[1] is DBNull || args[2] is DBNull)
            {
                return DBNull.Value;
            }
            string find = args[1].ToString();
            string text = Convert.ToString(args[0], CultureInfo.InvariantCulture);
            if ((args[0] is long || args[0] is double) && Regex.IsMatch(find, @"^\.0+$"))
            {
                text = Convert.ToDecimal(args[0]).ToString("F" + (find.Length - 1), CultureInfo.InvariantCulture);
            }
            return text.Replace(find, args[2].ToString());
        }

        // 割る数: 0 なら SQL Server Compact と同じく 0 除算のエラーにする（例外を返すと SQL のエラーになる）
        private static object warukazu(string name, object[] args)
        {
            if ((args[0] is long || args[0] is double) && Convert.ToDouble(args[0]) == 0)
            {
                return new DivideByZeroException("Divide by zero error encountered.");
            }
            return args[0];
        }

        // CONVERT(x, 111): 日付を yyyy/mm/dd の文字列にする
        private static object convert(string name, object[] args)
        {
            // Only style 111 is handled, while SQL Server Compact accepts other styles.
            if (Convert.ToInt64(args[1]) != 111)
            {
                throw new NotSupportedException("CONVERT style " + args[1]);
            }
            if (args[0] is DBNull)
            {
                return DBNull.Value;
            }
            return to_date(args[0]).ToString("yyyy/MM/dd", CultureInfo.InvariantCulture);
        }

        // DATEDIFF('day', a, b): a から b までに日付が変わった回数
        private static object datediff(string name, object[] args)
        {
            // Only the day unit is handled, while SQL Server Compact's DATEDIFF accepts other
            // units too.
            if (!string.Equals(args[0].ToString(), "day", StringComparison.OrdinalIgnoreCase))
            {
                throw new NotSupportedException("DATEDIFF " + args[0]);
            }
            if (args[1] is DBNull || args[2] is DBNull)
            {
                return DBNull.Value;
            }
            return (long)(to_date(args[2]).Date - to_date(args[1]).Date).TotalDays;
        }

        // 日付は現在のカルチャの DateTime.ToString() の文字列で入っている
        private static DateTime to_date(object value)
        {
            return DateTime.Parse(value.ToString(), CultureInfo.CurrentCulture);
        }
    }
}
