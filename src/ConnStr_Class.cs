/*
 * Static accessors that return three connection strings, App_Data, App_Data2 and App_Data3, from
 * the application settings. Callers pass them straight to a connection constructor.
 */
namespace TanaKanri2014 {

    /// <summary>
    /// DBコネクションの文字列を取得するクラスです。
    /// </summary>
    class ConnStr_Class
    {
        /// <summary>
        /// DBコネクションの文字リストを取得するメソッド
        /// </summary>
        /// <returns></returns>
        public static string get_conn_string()
        {
            // The value is read from the settings on each call and is not cached here.
            return Properties.Settings.Default.App_Data;
        }

        /// <summary>
        /// DBコネクションの文字リストを取得するメソッド
        /// </summary>
        /// <returns></returns>
        public static string get_conn_string2()
        {
            return Properties.Settings.Default.App_Data2;
        }

        /// <summary>
        /// DBコネクションの文字リストを取得するメソッド
        /// </summary>
        /// <returns></returns>
        public static string get_conn_string3()
        {
            return Properties.Settings.Default.App_Data3;
        }
    }
}
