/*
 * Prepares folders, settings and SQLite databases, then runs the menu form. kidou_junbi fills any
 * empty App_Data value with a path in the working folder, saves the settings, and only then
 * creates each database file that is missing from a SQL script beside the executable. The order
 * matters because db_sakusei reads the App_Data values that were just filled.
 */
using System;
using System.Configuration;
using System.Data.SQLite;
using System.IO;
using System.Windows.Forms;

namespace TanaKanri2014
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Runs before any form exists, so the menu starts with settings and databases already
            // in place.
            kidou_junbi();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new menu());
        }

        /// <summary>
        /// 作業フォルダ、接続文字列、データベースを用意する
        /// </summary>
        public static void kidou_junbi()
        {
            // 作業フォルダ（menu.cs、android_output.cs と同じ ApplicationData\EVNENIA.JP\棚卸管理システム）
            string work_dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "EVNENIA.JP", "棚卸管理システム");
            // CreateDirectory does nothing when the folder already exists, so every start can call
            // it.
            Directory.CreateDirectory(work_dir);

            // バーコードとＱＲコードの印刷用画像の保存先
            string image_dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "TanaKanri2014");
            Directory.CreateDirectory(Path.Combine(image_dir, "バーコードイメージデータ"));
            Directory.CreateDirectory(Path.Combine(image_dir, "QRコードイメージデータ"));

            // mono の設定の保存は、値を入れていない項目（体験版の TM、NK など）を空で書き込むため、
            // すべての項目に今の値を入れ直しておく
            Properties.Settings settei = Properties.Settings.Default;
            foreach (SettingsProperty koumoku in settei.Properties)
            {
                settei[koumoku.Name] = settei[koumoku.Name];
            }

            // すべての接続が読む App_Data～App_Data3 が空なら、既定の接続文字列のファイルを作業フォルダに置く
            if (string.IsNullOrEmpty(settei.App_Data))
            {
                settei.App_Data = data_source(settei.TanaKanriDBConnectionString, work_dir);
            }
            if (string.IsNullOrEmpty(settei.App_Data2))
            {
                settei.App_Data2 = data_source(settei.TanaKanriDBConnectionString2, work_dir);
            }
            if (string.IsNullOrEmpty(settei.App_Data3))
            {
                settei.App_Data3 = data_source(settei.TanaKanriDBConnectionString3, work_dir);
            }
            // Saved before the databases are created, so the filled paths are kept even if a
            // schema script throws.
            settei.Save();

            // データベースがなければスキーマから作る
            db_sakusei(settei.App_Data, "TanaKanriDB.sql");
            db_sakusei(settei.App_Data2, "tanakanri.sql");
        }

        // Data Source=|DataDirectory|\TanaKanriDB.sdf → Data Source=<作業フォルダ>/TanaKanriDB.sdf
        private static string data_source(string conn_string, string work_dir)
        {
            // Keeps only the text after the last backslash; with no backslash, LastIndexOf gives
            // -1, the substring starts at 0 and the whole string is kept.
            return "Data Source=" + Path.Combine(work_dir, conn_string.Substring(conn_string.LastIndexOf('\\') + 1));
        }

        private static void db_sakusei(string conn_string, string sql_file)
        {
            // An existing file is left untouched, so each script runs only once, on the first
            // start that finds its database file missing; App_Data3 has no script here.
            if (File.Exists(new SQLiteConnectionStringBuilder(conn_string).DataSource))
            {
                return;
            }
            using (SQLiteConnection conn = new SQLiteConnection(conn_string))
            {
                // Opening creates the empty database file, then the whole script runs as a single
                // command text.
                conn.Open();
                SQLiteCommand cmd = conn.CreateCommand();
                cmd.CommandText = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sql", sql_file));
                cmd.ExecuteNonQuery();
            }
        }
    }
}
