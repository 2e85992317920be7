/*
 * Prints the stocktaking list from a request file with no dialog input. The start method reads the
 * file's four lines into the al field. Taisyo_Hozon_to_Work reads al again and copies matching
 * m_syohin rows into the work table w_zaiko_tanaoroshi_list. The start method then selects those
 * rows with their code names, holds them in a DataSet, empties the work table through
 * Delete_from_Work and passes the DataSet to silent_zaiko_tanaoroshi_print. Product code and
 * stocktaking date filters are applied while copying and the group filter while selecting, with
 * sql_atai turning every value into an SQL literal; each step opens and closes its own SqlCe
 * connection and reports failures in a message box as a false result.
 */
using System;
using System.IO;
using System.Collections;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlServerCe;

namespace TanaKanri2014
{
    /// <summary>サイレント印刷要求（在庫棚卸リスト）の処理画面</summary>
    class silent_zaiko_tanaoroshi : Form
    {
        //データの種類（文字列型）
        private const int DataKata_String = 1;
        //データの種類（数値型）
        private const int DataKata_Int = 2;
        //データの種類（コード型）
        private const int DataKata_Code = 3;
        //データの種類（日付型）
        private const int DataKata_Date = 4;

        //情報ファイルの内容格納 リスト　(_ajust:調整用 _bot:終了)
        private ArrayList al = new ArrayList();

        /// <summary>サイレント印刷要求（在庫棚卸リスト）の処理画面を生成します。</summary>
        public silent_zaiko_tanaoroshi()
        {
            //初期処理
        }

        /// <summary>在庫棚卸リストの印刷要求情報ファイルの情報を基に在庫棚卸リストの印刷を開始します。</summary>
        /// <param name="file_name">在庫棚卸リストの印刷要求情報ファイル名（パス込み）</param>
        /// <returns>在庫棚卸リストの印刷に成功したか否かの値を返します。</returns>
        public bool silent_zaiko_tanaoroshi_start(string file_name)
        {
            //　返り値用変数に　失敗:false　を設定（初期値）
            bool result = false;

            //マウスポインタを砂時計にする
            Cursor.Current = Cursors.WaitCursor;

            // StreamReader の新しいインスタンスを生成する
            string sLine = "";
            // The file is read as UTF-8 and each line is appended to al, where
            // Taisyo_Hozon_to_Work later reads the Syohin and Tana lines by index.
            using (System.IO.StreamReader sr = new System.IO.StreamReader(file_name,
                System.Text.Encoding.GetEncoding("utf-8")))
            {

                // 読み込んだ一行ごとをリストに入る
                while ((sLine = sr.ReadLine()) != null)
                {
                    al.Add(sLine);
                }
            }

            // Exactly four lines are expected, in the order Group, Gsub, Syohin, Tana; any other
            // count shows the read failure message and returns false without touching the
            // database.
            if (al.Count == 4)
            {
                // Group
                char[] tmpchar = new char[] { ',' };
                // The prefix is removed and the rest is split on commas, e.g. "[Group]:01,02"
                // gives {"01", "02"}, and an empty list gives no entry (every group).
                string[] group = al[0].ToString().Replace("[Group]:", "").Split(tmpchar, StringSplitOptions.RemoveEmptyEntries);

                // Gsub
                string[] gsub = al[1].ToString().Replace("[Gsub]:", "").Split(tmpchar, StringSplitOptions.RemoveEmptyEntries);

                // Syohin
                string[] syohin = al[2].ToString().Replace("[Syohin]:", "").Split(tmpchar);

                // Tana
                string[] tana = al[3].ToString().Replace("[Tana]:", "").Split(tmpchar);

                // 接続文字列をセットアップする
                SqlCeConnection cn = new SqlCeConnection(ConnStr_Class.get_conn_string());

                try
                {
                    // This connection serves only the SELECT below; Taisyo_Hozon_to_Work uses its
                    // own connection and commits before returning, and an exception from its Open
                    // lands in the catch of this method.
                    cn.Open();

                    // 印刷対象情報をシステムに一時保存する
                    if (!Taisyo_Hozon_to_Work())
                    {
                        // Each early return closes the connection and restores the cursor itself;
                        // the finally block below still runs on the way out.
                        MessageBox.Show(this, "在庫棚卸リストの印刷に失敗しました。",
                            "在庫棚卸リストの印刷要求", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        //接続を閉じる
                        if (cn != null) { cn.Close(); cn.Dispose(); }
                        //マウスポインタを元に戻す
                        Cursor.Current = Cursors.Default;
                        //失敗
                        return result;
                    }

                    // 在庫棚卸リスト情報用SQLを作成（ここから）
                    // グループ条件文を作成
                    //
                    string sql_zaiko_tanaoroshi_list_Group = "";
                    // Display text for the report, built from the gsub entries joined with ", ",
                    // so two groups give "name1, name2".
                    string hyouzi_group = "";
                    // An empty group line gives no entry, and then no group condition is added.
                    if (group.Length > 0)
                    {
                        // Starts with AND because it is appended after the fixed WHERE. Group
                        // "01,02" gives AND (group_cd = '01' OR group_cd = '02').
                        sql_zaiko_tanaoroshi_list_Group += "  AND (";
                        // group[ii] and gsub[ii] are read in step, so the Gsub line needs at least
                        // as many entries as the Group line; otherwise gsub[ii] throws and the
                        // catch below reports it.
                        for (int ii = 0; ii < group.Length; ii++)
                        {
                            // Separators go only between entries: OR in the SQL and a comma in the
                            // display text.
                            if (ii >= 1)
                            {
                                sql_zaiko_tanaoroshi_list_Group += "\r\n    OR ";
                                hyouzi_group += ", ";
                            }
                            // Each code is trimmed and then quoted by sql_atai, which doubles any
                            // single quote inside it.
                            sql_zaiko_tanaoroshi_list_Group += "w_zaiko_tanaoroshi_list.group_cd = " + sql_atai(group[ii].Trim(), DataKata_String);
                            hyouzi_group += gsub[ii].Trim();
                        }
                        if (!string.IsNullOrEmpty(sql_zaiko_tanaoroshi_list_Group))
                        {
                            sql_zaiko_tanaoroshi_list_Group += "\r\n  )\r\n";
                        }
                    }
                    
                    //
                    // 商品コード条件文を作成
                    //
                    string hyouzi_sikiri_syohin_cd = "";
                    // Syohin holds three comma fields: a flag, the lower code and the upper code.
                    // Flag "1" means no range; any other flag shows "lower ～ upper", even when
                    // both bounds are empty. If that line has fewer than three fields, the index
                    // throws and the catch below handles it.
                    if (syohin[0] == "1")
                    {
                        hyouzi_sikiri_syohin_cd = "指定しない";
                    }
                    else
                    {
                        hyouzi_sikiri_syohin_cd = syohin[1] + "　～　" + syohin[2];
                    }
                    
                    //
                    // 棚卸日条件文を作成
                    //
                    string hyouzi_sikiri_tana = "";
                    if (tana[0] == "1")
                    {
                        hyouzi_sikiri_tana = "指定しない";
                    }
                    else
                    {
                        string hyouzi_sikiri_tana_koumoku_from = "";
                        string hyouzi_sikiri_tana_koumoku_to = "";
                        // Tana uses the same three fields. The placeholder texts 開始日付 and 終了日付
                        // stand for a missing bound and are shown as empty, so a start date alone
                        // displays as "start ～ ".
                        if (tana[1] != "開始日付")
                        {
                            hyouzi_sikiri_tana_koumoku_from = tana[1];
                        }
                        if (tana[2] != "終了日付")
                        {
                            hyouzi_sikiri_tana_koumoku_to = tana[2];
                        }
                        hyouzi_sikiri_tana = hyouzi_sikiri_tana_koumoku_from + "　～　" + hyouzi_sikiri_tana_koumoku_to;
                    }
                    
                    //
                    // 棚卸リスト情報モデルを作成
                    //
                    DataSet data_set = new DataSet();

                    //
                    // トランザクションの情報用SQLを作成
                    //
                    string sql_zaiko_tanaoroshi_list =
                    @"SELECT
w_zaiko_tanaoroshi_list.no as データ番号,
w_zaiko_tanaoroshi_list.syohin_cd as 商品コード,
w_zaiko_tanaoroshi_list.jan_cd as ＪＡＮコード,
w_zaiko_tanaoroshi_list.syohin_name as 商品名,
m_code_1.meisyo as グループ名,
m_code_1.code as グループコード,
m_code.meisyo as 荷姿,
w_zaiko_tanaoroshi_list.zaiko_suryou as 在庫数量,
w_zaiko_tanaoroshi_list.genka as 原価,
w_zaiko_tanaoroshi_list.tekisei_zaiko_suryou as 適正在庫数量,
w_zaiko_tanaoroshi_list.tanaoroshi_bi as 棚卸日,
w_zaiko_tanaoroshi_list.genka * w_zaiko_tanaoroshi_list.zaiko_suryou as 在庫資産金額,
w_zaiko_tanaoroshi_list.saisyu_zaiko_hendou_bi as 最終在庫変動日,
w_zaiko_tanaoroshi_list.data_sakusei_bi as データ作成日,
w_zaiko_tanaoroshi_list.data_koushin_bi as データ更新日,
" + sql_atai(hyouzi_group, DataKata_String) + @" as 対象のグループ,
" + sql_atai(hyouzi_sikiri_syohin_cd, DataKata_String) + @" as 商品コードの範囲,
" + sql_atai(hyouzi_sikiri_tana, DataKata_String) + @" as 棚卸日の範囲
FROM w_zaiko_tanaoroshi_list
LEFT OUTER JOIN m_code ON w_zaiko_tanaoroshi_list.nisugata_cd = m_code.code AND m_code.bunrui = N'101'
LEFT OUTER JOIN m_code AS m_code_1 ON w_zaiko_tanaoroshi_list.group_cd = m_code_1.code AND m_code_1.bunrui = N'100'
WHERE 1 = 1
" + sql_zaiko_tanaoroshi_list_Group + @"ORDER BY w_zaiko_tanaoroshi_list.no
";

                    //
                    // SQL文を発行
                    //
                    SqlCeDataAdapter cmd_zaiko_tanaoroshi_list = new SqlCeDataAdapter(sql_zaiko_tanaoroshi_list, cn);
                    // The LEFT OUTER JOINs keep work rows that have no matching m_code entry,
                    // leaving the packing and group name columns null. The three display strings
                    // are added to every row as constant columns and become null when blank. Fill
                    // puts the result in the first table of data_set.
                    using (cmd_zaiko_tanaoroshi_list)
                    {

                        //
                        // データセットにファイル情報を格納する
                        //
                        cmd_zaiko_tanaoroshi_list.Fill(data_set);
                        cmd_zaiko_tanaoroshi_list.Dispose();
                    }

                    //
                    // 対象データが存在しない場合
                    //
                    if (data_set.Tables[0].Rows.Count == 0)
                    {
                        // On this path the work table stays filled; the DELETE at the start of
                        // Taisyo_Hozon_to_Work empties it on the next run.
                        MessageBox.Show(this, "対象データが見つかりませんでした。",
                            "在庫棚卸リストの印刷要求", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        //接続を閉じる
                        if (cn != null) { cn.Close(); cn.Dispose(); }
                        //マウスポインタを元に戻す
                        Cursor.Current = Cursors.Default;
                        //失敗
                        return result;
                    }

                    // システムに一時保存した印刷対象情報を削除する
                    if (!Delete_from_Work())
                    {
                        // Emptying the work table before printing is possible because the rows are
                        // already held in data_set; a failed delete stops the print and returns
                        // false.
                        MessageBox.Show(this, "在庫棚卸リストの印刷に失敗しました。",
                            "在庫棚卸リストの印刷要求", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        //接続を閉じる
                        if (cn != null) { cn.Close(); cn.Dispose(); }
                        //マウスポインタを元に戻す
                        Cursor.Current = Cursors.Default;
                        //失敗
                        return result;
                    }

                    // モデルのデータが存在する場合、印刷を行います
                    if (data_set.Tables[0].Rows.Count > 0)
                    {
                        // The print form receives the filled DataSet, and result becomes true only
                        // when its start method reports success.
                        silent_zaiko_tanaoroshi_print frm = new silent_zaiko_tanaoroshi_print(data_set);
                        if (!frm.silent_zaiko_tanaoroshi_print_Start())
                        {
                            // A print failure leaves result false, so the caller sees the request
                            // as failed.
                            MessageBox.Show(this, "印刷処理中にエラーが発生しました。",
                                "在庫棚卸リストの印刷要求", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            //成功
                            result = true;
                        }
                    }
                    else
                    {
                        MessageBox.Show(this, "出力データが見つかりませんでした。",
                            "在庫棚卸リストの印刷要求", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                catch (Exception err)
                {
                    // Exceptions from opening the connection, the SELECT, short Syohin, Tana or
                    // Gsub lines, or the print form are shown here, and the method returns false.
                    MessageBox.Show(this, err.Message, "在庫棚卸リストの印刷要求エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    //接続を閉じる
                    if (cn != null)
                    {
                        // This closes the connection on every path through the try, including the
                        // early returns.
                        cn.Close();
                        cn.Dispose();
                    }
                }
                //マウスポインタを元に戻す
                Cursor.Current = Cursors.Default;
                return result;
            }
            else
            {
                MessageBox.Show(this, "印刷要求ファイルの読み込みに失敗しました。", "在庫棚卸リストの印刷要求",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                //マウスポインタを元に戻す
                Cursor.Current = Cursors.Default;
                //失敗
                return result;
            }
        }

        /// <summary>指定したオブジェクトをSQL文で使用できる形式に変換します。</summary>
        /// <param name="atai">SQL文で使用できる形式に変換するオブジェクト</param>
        /// <param name="mode">オブジェクトに入っているデータの種類</param>
        /// <returns>オブジェクトをSQL文で使用できる形式に変換した後の式を返します。</returns>
        private string sql_atai(object atai, int mode)
        {
            string result = "";
            // Null, empty or whitespace-only values become the unquoted keyword null whatever the
            // mode, so an empty group display text yields null as 対象のグループ.
            if ((atai == null) || string.IsNullOrEmpty(atai.ToString()) || (atai.ToString().TrimEnd().Length == 0))
            {
                result = "null";
            }
            else
            {
                switch (mode)
                {
                    case DataKata_String://文字列型
                        // Text is wrapped in single quotes with embedded quotes doubled, so ab'c
                        // becomes 'ab''c' and the quote stays inside the literal.
                        result = "'" + atai.ToString().Replace("'", "''") + "'";
                        break;
                    case DataKata_Int://数値型
                        // Numbers are written as their ToString text without quotes.
                        result = atai.ToString();
                        break;
                    case DataKata_Code://コード型
                        // Code values, and any unknown mode in the default branch, are quoted
                        // exactly like text.
                        result = "'" + atai.ToString().Replace("'", "''") + "'";
                        break;
                    case DataKata_Date://日付型
                        // The value is parsed from its text, so a DateTime argument goes through
                        // ToString first. It is written back with ToShortDateString, whose layout
                        // follows the current culture. Text that is not a date throws
                        // FormatException to the caller.
                        DateTime dates = DateTime.Parse(atai.ToString());
                        result = "'" + dates.ToShortDateString() + "'";
                        break;
                    default:
                        result = "'" + atai.ToString().Replace("'", "''") + "'";
                        break;
                }
            }
            return result;
        }

        /// <summary>印刷対象情報をシステムに一時保存します。</summary>
        /// <returns>印刷対象情報をシステムに一時保存が成功したか否かの値を返します。</returns>
        private bool Taisyo_Hozon_to_Work()
        {
            //　返り値用変数に　失敗:false　を設定（初期値）
            bool result = false;

            // 接続文字列をセットアップする
            SqlCeConnection cn = new SqlCeConnection(ConnStr_Class.get_conn_string());
            // Open and BeginTransaction come before the try, so their exceptions are not handled
            // here and reach the catch in silent_zaiko_tanaoroshi_start.
            cn.Open();

            // トランザクションの確認用
            SqlCeTransaction sql_tran;
            string sql;

            // トランザクションを開始する
            sql_tran = cn.BeginTransaction();
            // Every statement below runs on this command under sql_tran, and the catch rolls the
            // transaction back on any failure.
            SqlCeCommand cmd = cn.CreateCommand();//トランザクション用
            cmd.Transaction = sql_tran;//トランザクション用

            try
            {
                // 印刷対象情報をシステムに一時保存する（ここから）
                // 印刷対象情報を削除
                sql = "DELETE FROM w_zaiko_tanaoroshi_list\r\n";
                cmd.CommandText = sql;
                // Rows left by an earlier run are removed first, so the table holds only this
                // request's rows.
                cmd.ExecuteNonQuery();

                // シードを初期化
                sql = "ALTER TABLE w_zaiko_tanaoroshi_list ALTER COLUMN no IDENTITY (1,1)\r\n";
                // Resetting the identity to seed 1, step 1 makes no start again from 1 for each
                // list; the later SELECT orders by no.
                cmd.CommandText = sql;
                cmd.ExecuteNonQuery();

                //印刷対象情報を作成
                sql = "INSERT INTO w_zaiko_tanaoroshi_list\r\n";
                // INSERT ... SELECT copies the listed columns one to one from m_syohin, with no
                // computed values.
                sql += "(\r\n";
                sql += "syohin_cd,\r\n";
                sql += "jan_cd,\r\n";
                sql += "syohin_name,\r\n";
                sql += "group_cd,\r\n";
                sql += "nisugata_cd,\r\n";
                sql += "zaiko_suryou,\r\n";
                sql += "genka,\r\n";
                sql += "tekisei_zaiko_suryou,\r\n";
                sql += "tanaoroshi_bi,\r\n";
                sql += "saisyu_zaiko_hendou_bi,\r\n";
                sql += "data_sakusei_bi,\r\n";
                sql += "data_koushin_bi\r\n";
                sql += ")\r\n";
                sql += "SELECT\r\n";
                sql += "syohin_cd,\r\n";
                sql += "jan_cd,\r\n";
                sql += "syohin_name,\r\n";
                sql += "group_cd,\r\n";
                sql += "nisugata_cd,\r\n";
                sql += "zaiko_suryou,\r\n";
                sql += "genka,\r\n";
                sql += "tekisei_zaiko_suryou,\r\n";
                sql += "tanaoroshi_bi,\r\n";
                sql += "saisyu_zaiko_hendou_bi,\r\n";
                sql += "data_sakusei_bi,\r\n";
                sql += "data_koushin_bi\r\n";
                sql += "FROM m_syohin\r\n";

                //
                // 商品コード・棚卸日条件文を作成
                //
                // 印刷要求情報から条件を取得
                string[] syohin = al[2].ToString().Replace("[Syohin]:", "").Split(',');
                // Plain Split keeps empty fields, so the Syohin and Tana lines keep their three
                // positions: flag, start and end.
                string[] tana = al[3].ToString().Replace("[Tana]:", "").Split(',');

                // 棚卸日の開始-終了日付を取得
                DateTime tanaoroshi_from = new DateTime(0);
                // new DateTime(0) marks a missing bound. A date field that is empty or holds its
                // placeholder text keeps that value; an unparsable one throws and is rolled back
                // below.
                DateTime tanaoroshi_to = new DateTime(0);
                if (!string.IsNullOrEmpty(tana[1]) && (tana[1] != "開始日付"))
                {
                    tanaoroshi_from = DateTime.Parse(tana[1]);
                }
                if (!string.IsNullOrEmpty(tana[2]) && (tana[2] != "終了日付"))
                {
                    tanaoroshi_to = DateTime.Parse(tana[2]);
                }

                //
                // 条件が一個でもあった場合
                //
                bool flg = false;
                // A WHERE is added when a product code range or a stocktaking date range with at
                // least one bound is requested.
                if (((syohin[0] == "2") && !(string.IsNullOrEmpty(syohin[1]) && string.IsNullOrEmpty(syohin[2])))
                    || ((tana[0] == "2") && ((tanaoroshi_from != new DateTime(0)) || (tanaoroshi_to != new DateTime(0)))))
                {
                    //WHERE句を追加
                    sql += "WHERE\r\n";

                    // Flag "2" turns on the code range, and each non-empty bound adds its own
                    // comparison, so a single bound gives an open-ended range.
                    if (syohin[0] == "2")
                    {
                        //商品コード開始判定　→　SQL文作成
                        if (!string.IsNullOrEmpty(syohin[1]))
                        {
                            // flg records whether a condition was already written, so AND goes
                            // before every condition but the first; an upper code X alone gives
                            // WHERE syohin_cd <= 'X'.
                            if (flg) { sql += "AND\r\n"; }
                            sql += "syohin_cd >= " + sql_atai(syohin[1], DataKata_String) + "\r\n";
                            flg = true;
                        }

                        //商品コード終了判定　→　SQL文作成
                        if (!string.IsNullOrEmpty(syohin[2]))
                        {
                            if (flg) { sql += "AND\r\n"; }
                            sql += "syohin_cd <= " + sql_atai(syohin[2], DataKata_String) + "\r\n";
                            flg = true;
                        }
                    }
                    // Date bounds are added after the code bounds and are joined to them with AND
                    // through the same flg.
                    if (tana[0] == "2")
                    {
                        //棚卸日開始日付判定　→　SQL文作成
                        if (tanaoroshi_from != new DateTime(0))
                        {
                            if (flg) { sql += "AND\r\n"; }
                            // Style 111 turns tanaoroshi_bi into yyyy/mm/dd text without the time,
                            // so this compares strings against the ToShortDateString text from
                            // sql_atai. The order holds only while both sides share that layout.
                            sql += "CONVERT(NVARCHAR(30), tanaoroshi_bi, 111) >= " + sql_atai(tanaoroshi_from, DataKata_Date) + "\r\n";
                            flg = true;
                        }

                        //棚卸日終了日付判定　→　SQL文作成
                        if (tanaoroshi_to != new DateTime(0))
                        {
                            if (flg) { sql += "AND\r\n"; }
                            sql += "CONVERT(NVARCHAR(30), tanaoroshi_bi, 111) <= " + sql_atai(tanaoroshi_to, DataKata_Date) + "\r\n";
                            flg = true;
                        }
                    }
                }

                //ORDER BY句を追加
                sql += "ORDER BY syohin_cd\r\n";

                // The INSERT runs after all conditions are appended; with none, every m_syohin row
                // is copied.
                cmd.CommandText = sql;
                cmd.ExecuteNonQuery();
                // Committing makes the copied rows visible to the separate connection in
                // silent_zaiko_tanaoroshi_start, and only then is true returned.
                sql_tran.Commit();

                result = true;
            }
            catch (Exception ex)
            {
                //ロールバックする
                sql_tran.Rollback();
                // After the rollback, the DELETE and the INSERT of this call do not take effect,
                // and false is returned after the message.
                MessageBox.Show(this, ex.Message, "在庫棚卸リストの印刷要求エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                if (cn != null)
                {
                    cn.Close();
                    cn.Dispose();
                }
            }
            return result;
        }

        /// <summary>システムに一時保存した印刷対象情報を削除します。</summary>
        /// <returns>システムに一時保存した印刷対象情報の削除が成功したか否かの値を返します。</returns>
        private bool Delete_from_Work()
        {
            //　返り値用変数に　失敗:false　を設定（初期値）
            bool result = false;

            // 接続文字列をセットアップする
            SqlCeConnection cn = new SqlCeConnection(ConnStr_Class.get_conn_string());
            // As in Taisyo_Hozon_to_Work, a failure to open or to begin the transaction is not
            // caught here and reaches the caller's catch.
            cn.Open();

            // トランザクションの確認用
            SqlCeTransaction sql_tran;
            string sql;

            // トランザクションを開始する
            sql_tran = cn.BeginTransaction();
            SqlCeCommand cmd = cn.CreateCommand();//トランザクション用
            cmd.Transaction = sql_tran;//トランザクション用

            try
            {
                // システムに一時保存した印刷対象情報を削除する
                sql = "DELETE FROM w_zaiko_tanaoroshi_list\r\n";
                cmd.CommandText = sql;
                // Every row is deleted, not only this request's; Taisyo_Hozon_to_Work has already
                // emptied the table before copying.
                cmd.ExecuteNonQuery();
                sql_tran.Commit();

                // true is returned only after the commit, and the catch turns any failure into a
                // rollback, a message and false.
                result = true;
            }
            catch (Exception ex)
            {
                //ロールバックする
                sql_tran.Rollback();
                MessageBox.Show(this, ex.Message, "在庫棚卸リストの印刷要求エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                if (cn != null) { cn.Close(); cn.Dispose(); }
            }
            return result;
        }
    }
}
