/*
 * Tells whether a string parses as a decimal under the invariant culture.
 */
using System.Globalization;

namespace TanaKanri2014
{
    /// <summary>
    /// 入力値のチェック
    /// </summary>
    class Validation
    {
        /// <summary>
        /// 数値（ＪＡＮコード、数量、原価など）として読める文字列か。
        /// 取り込み時の数値変換（NumberStyles.Float、InvariantCulture）と同じ規則で、桁区切りのカンマは認めない。
        /// </summary>
        public static bool IsNumeric(string atai)
        {
            decimal suuchi;
            // Float allows leading and trailing spaces, a sign, a decimal point and an exponent;
            // null, empty or out-of-range input returns false.
            return decimal.TryParse(atai, NumberStyles.Float, CultureInfo.InvariantCulture, out suuchi);
        }
    }
}
