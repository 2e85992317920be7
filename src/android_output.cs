/*
 * Exports the latest stock data for Android devices: on OK it rebuilds a numbered work table from
 * the product master in the SQL Server Compact database, reads it back with display-ready columns,
 * empties the work table again, and writes the products, the code master and one settings row into
 * a SQLite database. It then copies that SQLite file to a mapped share drive. Each helper opens
 * its own connection and transaction and returns false after showing its own error box, so
 * btn_ok_Click only adds a summary message and closes the form. The order matters: the work table
 * must be filled before the SELECT and emptied only after the rows are held in memory.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlServerCe;
using System.Data.SQLite;

namespace TanaKanri2014
{
    /// <summary>
    /// Android端末向けデータの出力
    /// </summary>
    public partial class android_output : Form
    {
        #region 初期処理
        /// <summary>
        /// 初期処理
        /// </summary>
        public android_output()
        {
            InitializeComponent();

        }
        #endregion

        #region キャンセルボタンをクリック
        /// <summary>
        /// キャンセルボタンをクリック
        /// </summary>
        private void btn_cancel_Click(object sender, EventArgs e)
        {
            // Cancel only closes the dialog; nothing is written to either database.
            this.Close();

        }
        #endregion

        #region OKボタンをクリック
        /// <summary>
        /// OKボタンをクリック
        /// </summary>
        private void btn_ok_Click(object sender, EventArgs e)
        {
            // The wait cursor is reset to Default on each exit path below before the form closes.
            Cursor.Current = Cursors.WaitCursor;

            // This connection is used only for the two reads below; the helpers open separate
            // connections of their own.
            SqlCeConnection conn_ce = new SqlCeConnection(ConnStr_Class.get_conn_string());

            try
            {
                // An exception from Open, or from a helper's Open or BeginTransaction (those run
                // outside the helpers' try blocks), lands in the catch below and is shown as an
                // error box.
                conn_ce.Open();

                bool flag = false;

                // 一時テーブルへ対象データを保存
                flag = Taisyo_Hozon_to_Work();
                if (flag == false)
                {
                    MessageBox.Show(this, "データ出力に失敗しました。", "確認",
                                   MessageBoxButtons.OK,
                                   MessageBoxIcon.Information);

                    if (conn_ce != null)
                    {
                        conn_ce.Close();
                        conn_ce.Dispose();
                    }

                    Cursor.Current = Cursors.Default;

                    this.Close();

                    return;
                }

                // 商品情報
                DataSet ds = new DataSet();

                // Trailing zeros are stripped textually, so 12.00 becomes 12 while 12.50 is left
                // unchanged. The surplus rate is -(1 - stock / proper stock) * 100: stock 15
                // against proper stock 10 gives -(1 - 1.5) * 100 = 50, stock 5 gives -50, and
                // NULLIF turns a proper stock of 0 into NULL instead of a division error. Style
                // 111 renders dates as yyyy/mm/dd, and the day count is measured from the last
                // stock change to now.
                string sql = "SELECT\r\n" +
                             "w_zaiko_tanaoroshi_list.no as データ番号,\r\n" +
                             "w_zaiko_tanaoroshi_list.syohin_cd as 商品コード,\r\n" +
                             "w_zaiko_tanaoroshi_list.jan_cd as ＪＡＮコード,\r\n" +
                             "w_zaiko_tanaoroshi_list.syohin_name as 商品名,\r\n" +
                             "m_code_1.meisyo as グループ名,\r\n" +
                             "m_code.meisyo as 荷姿,\r\n" +
                             "replace(w_zaiko_tanaoroshi_list.zaiko_suryou, '.00','') as 在庫数量,\r\n" +
                             "replace(w_zaiko_tanaoroshi_list.genka, '.00','') as 原価,\r\n" +
                             "replace(w_zaiko_tanaoroshi_list.tekisei_zaiko_suryou, '.00','') as 適正在庫数量,\r\n" +
                             "CONVERT(NVARCHAR(30), w_zaiko_tanaoroshi_list.saisyu_zaiko_hendou_bi, 111) as 最終在庫変動日,\r\n" +
                             "CONVERT(NVARCHAR(30), w_zaiko_tanaoroshi_list.tanaoroshi_bi, 111) as 棚卸日,\r\n" +
                             "replace(w_zaiko_tanaoroshi_list.genka * w_zaiko_tanaoroshi_list.zaiko_suryou, '.0000','') as 在庫資産金額,\r\n" +
                             "replace(-(1.00 - w_zaiko_tanaoroshi_list.zaiko_suryou / NULLIF(w_zaiko_tanaoroshi_list.tekisei_zaiko_suryou, 0)) * 100, '.000000000','.0') as 在庫過剰率,\r\n" +
                             "DATEDIFF(day, w_zaiko_tanaoroshi_list.saisyu_zaiko_hendou_bi, GETDATE()) as 在庫滞留日数,\r\n" +
                             "w_zaiko_tanaoroshi_list.data_sakusei_bi as データ作成日,\r\n" +
                             "w_zaiko_tanaoroshi_list.data_koushin_bi as データ更新日\r\n" +
                             "FROM w_zaiko_tanaoroshi_list\r\n" +
                             "LEFT OUTER JOIN m_code ON w_zaiko_tanaoroshi_list.nisugata_cd = m_code.code AND m_code.bunrui = N'101'\r\n" +
                             "LEFT OUTER JOIN m_code AS m_code_1 ON w_zaiko_tanaoroshi_list.group_cd = m_code_1.code AND m_code_1.bunrui = N'100'\r\n" +
                             "WHERE 1 = 1\r\n" +
                             "ORDER BY w_zaiko_tanaoroshi_list.no\r\n";

                using (SqlCeDataAdapter da = new SqlCeDataAdapter(sql, conn_ce))
                {
                    // The rows are copied into the DataSet here, which is why the work table can
                    // be emptied before they are written to SQLite.
                    da.Fill(ds);
                }

                // An empty result means there is no product. The work table is left filled in that
                // case.
                if (!(ds.Tables[0].Rows.Count > 0))
                {
                    MessageBox.Show(this, "対象データが見つかりませんでした。", "確認",
                                   MessageBoxButtons.OK,
                                   MessageBoxIcon.Information);

                    if (conn_ce != null)
                    {
                        conn_ce.Close();
                        conn_ce.Dispose();
                    }

                    Cursor.Current = Cursors.Default;

                    this.Close();

                    return;
                }

                // 一時テーブルから対象データを削除
                flag = Delete_from_Work();
                if (flag == false)
                {
                    MessageBox.Show(this, "データ出力に失敗しました。", "確認",
                                   MessageBoxButtons.OK,
                                   MessageBoxIcon.Information);

                    if (conn_ce != null)
                    {
                        conn_ce.Close();
                        conn_ce.Dispose();
                    }

                    Cursor.Current = Cursors.Default;

                    this.Close();

                    return;
                }

                if (ds.Tables[0].Rows.Count > 0)
                {
                    // コードマスタ
                    DataSet ds2 = new DataSet();

                    // The entire code master is copied so the device can resolve every
                    // classification, not only those referenced by the exported products.
                    string sql2 = "SELECT\r\n" +
                                  "bunrui as 分類,\r\n" +
                                  "code as コード,\r\n" +
                                  "meisyo as 名称\r\n" +
                                  "FROM m_code\r\n" +
                                  "ORDER BY bunrui, code\r\n";

                    using (SqlCeDataAdapter da = new SqlCeDataAdapter(sql2, conn_ce))
                    {
                        da.Fill(ds2);
                    }

                    // On failure, data_out_sqlite has already shown its own error or warning, and
                    // this adds the summary.
                    if (data_out_sqlite(ds.Tables[0], ds2.Tables[0]))
                    {
                        MessageBox.Show(this, "データ出力に成功しました。", "確認",
                                       MessageBoxButtons.OK,
                                       MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show(this, "データ出力に失敗しました。", "確認",
                                       MessageBoxButtons.OK,
                                       MessageBoxIcon.Information);
                    }
                }
                else
                {
                    MessageBox.Show(this, "出力データが見つかりませんでした。", "確認",
                                   MessageBoxButtons.OK,
                                   MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                // Any exception not handled inside a helper, including SQL errors from the two
                // SELECTs, is reported here; the form still closes afterwards.
                MessageBox.Show(this, ex.Message, "エラー",
                               MessageBoxButtons.OK,
                               MessageBoxIcon.Error);
            }
            finally
            {
                // The finally block also runs on the early returns above, after those branches
                // have already closed the connection themselves.
                if (conn_ce != null)
                {
                    conn_ce.Close();
                    conn_ce.Dispose();
                }
            }

            Cursor.Current = Cursors.Default;

            // The dialog closes after every outcome, whether success, failure or error.
            this.Close();

        }
        #endregion

        #region データ作成
        /// <summary>
        /// データ作成
        /// </summary>
        private bool Taisyo_Hozon_to_Work()
        {
            // The result stays false unless all three statements run and the transaction commits.
            bool flag = false;

            SqlCeConnection conn_ce = new SqlCeConnection(ConnStr_Class.get_conn_string());

            // Open and BeginTransaction sit outside the try, so their exceptions go to the
            // caller's catch instead of triggering a rollback here.
            conn_ce.Open();

            SqlCeTransaction ce_tran = conn_ce.BeginTransaction();

            SqlCeCommand comm = conn_ce.CreateCommand();
            comm.Transaction = ce_tran;

            try
            {
                // DELETE FROM w_zaiko_tanaoroshi_list
                string sql1 = "DELETE FROM w_zaiko_tanaoroshi_list\r\n";

                comm.CommandText = sql1;
                // The table is emptied first so numbering starts fresh on every export.
                comm.ExecuteNonQuery();

                // ALTER TABLE w_zaiko_tanaoroshi_list ALTER COLUMN no IDENTITY (1,1)
                string sql2 = "ALTER TABLE w_zaiko_tanaoroshi_list ALTER COLUMN no IDENTITY (1,1)\r\n";

                comm.CommandText = sql2;
                // Reseeding the identity column to (1,1) restarts the no column at 1 after the
                // delete, so the first inserted product gets number 1.
                comm.ExecuteNonQuery();

                // INSERT INTO w_zaiko_tanaoroshi_list
                string sql3 = "INSERT INTO w_zaiko_tanaoroshi_list\r\n" +
                              "(\r\n" +
                              "syohin_cd,\r\n" +
                              "jan_cd,\r\n" +
                              "syohin_name,\r\n" +
                              "group_cd,\r\n" +
                              "nisugata_cd,\r\n" +
                              "zaiko_suryou,\r\n" +
                              "genka,\r\n" +
                              "tekisei_zaiko_suryou,\r\n" +
                              "tanaoroshi_bi,\r\n" +
                              "saisyu_zaiko_hendou_bi,\r\n" +
                              "data_sakusei_bi,\r\n" +
                              "data_koushin_bi\r\n" +
                              ")\r\n" +
                              "SELECT\r\n" +
                              "syohin_cd,\r\n" +
                              "jan_cd,\r\n" +
                              "syohin_name,\r\n" +
                              "group_cd,\r\n" +
                              "nisugata_cd,\r\n" +
                              "zaiko_suryou,\r\n" +
                              "genka,\r\n" +
                              "tekisei_zaiko_suryou,\r\n" +
                              "tanaoroshi_bi,\r\n" +
                              "saisyu_zaiko_hendou_bi,\r\n" +
                              "data_sakusei_bi,\r\n" +
                              "data_koushin_bi\r\n" +
                              "FROM m_syohin\r\n" +
                              "ORDER BY syohin_cd\r\n";

                comm.CommandText = sql3;
                comm.ExecuteNonQuery();

                // All three steps commit together, and a failure in any of them is rolled back,
                // leaving the previous work table contents in place.
                ce_tran.Commit();

                flag = true;

            }
            catch (Exception ex)
            {
                // The error is shown here and false is returned, so the caller shows only a
                // summary and stops.
                ce_tran.Rollback();
                MessageBox.Show(this, ex.Message, "エラー",
                               MessageBoxButtons.OK,
                               MessageBoxIcon.Error);

            }
            finally
            {
                if (conn_ce != null)
                {
                    conn_ce.Close();
                    conn_ce.Dispose();
                }
            }

            return flag;
        }
        #endregion

        #region データ削除
        /// <summary>
        /// データ削除
        /// </summary>
        private bool Delete_from_Work()
        {
            bool flag = false;

            // This uses a separate connection and transaction from the caller's read connection.
            SqlCeConnection conn_ce = new SqlCeConnection(ConnStr_Class.get_conn_string());

            conn_ce.Open();

            SqlCeTransaction ce_tran = conn_ce.BeginTransaction();

            SqlCeCommand comm = conn_ce.CreateCommand();
            comm.Transaction = ce_tran;

            try
            {
                // DELETE FROM w_zaiko_tanaoroshi_list
                string sql1 = "DELETE FROM w_zaiko_tanaoroshi_list\r\n";

                comm.CommandText = sql1;
                comm.ExecuteNonQuery();

                // After commit the work table is empty, while the DataSet the caller already
                // filled is unaffected.
                ce_tran.Commit();

                flag = true;

            }
            catch (Exception ex)
            {
                // On rollback the work table keeps its rows, and the caller aborts before anything
                // is written to SQLite.
                ce_tran.Rollback();
                MessageBox.Show(this, ex.Message, "エラー",
                               MessageBoxButtons.OK,
                               MessageBoxIcon.Error);

            }
            finally
            {
                if (conn_ce != null)
                {
                    conn_ce.Close();
                    conn_ce.Dispose();
                }
            }

            return flag;
        }
        #endregion

        #region SQLite更新
        /// <summary>
        /// SQLite更新
        /// </summary>
        private bool data_out_sqlite(DataTable dt, DataTable dt_code)
        {
            // Set to true only when the SQLite transaction commits; the file copy afterwards can
            // still reset it to false.
            bool flag = false;

            // The SQLite database uses a second connection string, separate from the SQL Server
            // Compact one.
            SQLiteConnection conn_sl = new SQLiteConnection(ConnStr_Class.get_conn_string2());

            // As in the other helpers, Open and BeginTransaction run outside the try block.
            conn_sl.Open();

            SQLiteTransaction sl_tran = conn_sl.BeginTransaction();

            SQLiteCommand comm = conn_sl.CreateCommand();
            comm.Transaction = sl_tran;

            try
            {
                // DELETE FROM m_syohin
                string sql1 = "DELETE FROM m_syohin\r\n";

                // All four device tables are cleared inside the transaction, so a failure anywhere
                // restores their previous contents on rollback.
                comm.CommandText = sql1;
                comm.ExecuteNonQuery();

                // DELETE FROM m_code
                string sql2 = "DELETE FROM m_code\r\n";

                comm.CommandText = sql2;
                comm.ExecuteNonQuery();

                // DELETE FROM m_settei
                string sql4 = "DELETE FROM m_settei\r\n";

                comm.CommandText = sql4;
                comm.ExecuteNonQuery();

                // DELETE FROM t_tanaoroshi
                string sql5 = "DELETE FROM t_tanaoroshi\r\n";

                // t_tanaoroshi is only cleared and never refilled, which leaves the device with no
                // count records after an export.
                comm.CommandText = sql5;
                comm.ExecuteNonQuery();

                // INSERT INTO m_syohin
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // A DBNull date converts to an empty string via ToString, so products without
                    // a count date get a NULL flag from sql_atai.
                    string tan_flag = "";

                    // 棚卸日
                    if (string.IsNullOrEmpty(dt.Rows[i]["棚卸日"].ToString()) == false)
                    {
                        // Any non-empty count date marks the product as already counted.
                        tan_flag = "済";
                    }

                    // Text columns use mode 1 (quoted) and numbers use mode 2 (raw). The book
                    // stock quantity is written twice, so the actual-count quantity starts out
                    // equal to it; for example a 在庫数量 of 12 yields 12 in both zaiko_suryou and
                    // jitsu_zaiko_suryou.
                    string sql3 = "INSERT INTO m_syohin (\r\n" +
                                  "syohin_cd,\r\n" +
                                  "jan_cd,\r\n" +
                                  "syohin_name,\r\n" +
                                  "group_name,\r\n" +
                                  "nisugata_name,\r\n" +
                                  "zaiko_suryou,\r\n" +
                                  "genka,\r\n" +
                                  "tekisei_zaiko_suryou,\r\n" +
                                  "jitsu_zaiko_suryou,\r\n" +
                                  "tanaoroshi_bi,\r\n" +
                                  "tanaoroshi_flag\r\n" +
                                  ") values (\r\n" +
                                  sql_atai(dt.Rows[i]["商品コード"].ToString(), 1) + ",\r\n" +
                                  sql_atai(dt.Rows[i]["ＪＡＮコード"].ToString(), 1) + ",\r\n" +
                                  sql_atai(dt.Rows[i]["商品名"].ToString(), 1) + ",\r\n" +
                                  sql_atai(dt.Rows[i]["グループ名"].ToString(), 1) + ",\r\n" +
                                  sql_atai(dt.Rows[i]["荷姿"].ToString(), 1) + ",\r\n" +
                                  sql_atai(dt.Rows[i]["在庫数量"].ToString(), 2) + ",\r\n" +
                                  sql_atai(dt.Rows[i]["原価"].ToString(), 2) + ",\r\n" +
                                  sql_atai(dt.Rows[i]["適正在庫数量"].ToString(), 2) + ",\r\n" +
                                  sql_atai(dt.Rows[i]["在庫数量"].ToString(), 2) + ",\r\n" +
                                  sql_atai(dt.Rows[i]["棚卸日"].ToString(), 1) + ",\r\n" +
                                  sql_atai(tan_flag, 1) + "\r\n" +
                                  ")\r\n";

                    comm.CommandText = sql3;
                    // Each row gets its own INSERT statement on the shared command, all within the
                    // single transaction.
                    comm.ExecuteNonQuery();
                }

                // INSERT INTO m_code
                for (int i = 0; i < dt_code.Rows.Count; i++)
                {
                    string sql3 = "INSERT INTO m_code (\r\n" +
                                  "bunrui,\r\n" +
                                  "code,\r\n" +
                                  "meisyo\r\n" +
                                  ") values (\r\n" +
                                  sql_atai(dt_code.Rows[i]["分類"].ToString(), 1) + ",\r\n" +
                                  sql_atai(dt_code.Rows[i]["コード"].ToString(), 1) + ",\r\n" +
                                  sql_atai(dt_code.Rows[i]["名称"].ToString(), 1) + "\r\n" +
                                  ")\r\n";

                    comm.CommandText = sql3;
                    comm.ExecuteNonQuery();
                }

                // INSERT INTO m_settei
                string sql6 = "INSERT INTO m_settei (\r\n" +
                              "id,\r\n" +
                              "host_ip,\r\n" +
                              "setuzoku_id,\r\n" +
                              "setuzoku_password,\r\n" +
                              "kyoyu_folder,\r\n" +
                              "sd_card_hozonsaki\r\n" +
                              ") values (\r\n" +
                              "'01',\r\n" +
                              sql_atai(Properties.Settings.Default.Kyoyu_IP, 1) + ",\r\n" +
                              sql_atai(Properties.Settings.Default.Kyoyu_USER, 1) + ",\r\n" +
                              sql_atai(Properties.Settings.Default.Kyoyu_PASS, 1) + ",\r\n" +
                              sql_atai(Properties.Settings.Default.Kyoyu_FOLDER, 1) + ",\r\n" +
                              sql_atai(Properties.Settings.Default.Kyoyu_SD_Card_Hozonsaki, 1) + "\r\n" +
                              ")\r\n";

                comm.CommandText = sql6;
                comm.ExecuteNonQuery();

                // Commit happens only after every delete and insert has succeeded.
                sl_tran.Commit();

                flag = true;

            }
            catch (Exception ex)
            {
                // The rollback restores the SQLite tables, and the false result skips the file
                // copy below.
                sl_tran.Rollback();
                MessageBox.Show(this, ex.Message, "エラー",
                               MessageBoxButtons.OK,
                               MessageBoxIcon.Error);

            }
            finally
            {
                // The connection is closed before the copy below, which copies the database file
                // itself.
                if (conn_sl != null)
                {
                    conn_sl.Close();
                    conn_sl.Dispose();
                }
            }

            // The file copy is attempted only after a successful commit.
            if (flag == true)
            {
                // SQLiteを共有フォルダへコピー
                try
                {
                    // The first candidate file is tanakanri.db under a fixed subfolder of the
                    // user's roaming ApplicationData folder.
                    string file1 = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData),
                                   "EVNENIA.JP", "棚卸管理システム", "tanakanri.db");

                    if (System.IO.File.Exists(file1) == true)
                    {
                        // コピー先ドライブ割当確認
                        if (System.IO.Directory.Exists(Properties.Settings.Default.Kyoyu_DRIVE + ":\\") == true)
                        {
                            // The overwrite flag true replaces any earlier export already on the
                            // share.
                            System.IO.File.Copy(file1, System.IO.Path.Combine(Properties.Settings.Default.Kyoyu_DRIVE + ":\\", "tanakanri.db"), true);
                        }
                        else
                        {
                            MessageBox.Show(this, "共有フォルダが見つかりません。\n" +
                                                  "システム設定を確認してください。", "エラー",
                                                  MessageBoxButtons.OK, MessageBoxIcon.Warning);

                            // Setting false here makes the caller show its failure message after
                            // this warning.
                            flag = false;
                        }
                    }
                    else
                    {
                        // コピー先ドライブ割当確認
                        if (System.IO.Directory.Exists(Properties.Settings.Default.Kyoyu_DRIVE + ":\\") == true)
                        {
                            // When the ApplicationData file is missing, a relative tanakanri.db is
                            // copied instead, resolved against the process's current directory.
                            System.IO.File.Copy("tanakanri.db", System.IO.Path.Combine(Properties.Settings.Default.Kyoyu_DRIVE + ":\\", "tanakanri.db"), true);
                        }
                        else
                        {
                            MessageBox.Show(this, "共有フォルダが見つかりません。\n" +
                                                  "システム設定を確認してください。", "エラー",
                                                  MessageBoxButtons.OK, MessageBoxIcon.Warning);

                            flag = false;
                        }

                    }
                }
                catch (Exception ex) 
                {
                    MessageBox.Show(this, ex.Message, "エラー",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);

                    // Copy errors (missing source, access denied, I/O) also turn the result into a
                    // failure.
                    flag = false;
                }
            }

            return flag;
        }
        #endregion

        #region SQL文の値を作成
        /// <summary>
        /// SQL文の値を作成
        /// </summary>
        private string sql_atai(object atai, int mode)
        {
            string ret = "";

            // Null, empty or whitespace-only input becomes the unquoted SQL literal null; for
            // example, "  " yields null because TrimEnd(null) strips whitespace.
            if (atai == null || string.IsNullOrEmpty(atai.ToString()) == true || atai.ToString().TrimEnd(null).Length == 0)
            {
                return "null";
            }

            switch (mode)
            {
                case 1:
                    // Mode 1 doubles single quotes inside a quoted literal, so O'Neil becomes
                    // 'O''Neil'.
                    ret = "'" + atai.ToString().Replace("'", "''") + "'";
                    break;
                case 2:
                    // Mode 2 inserts the text unquoted, so it must already be numeric SQL text,
                    // such as the 12 produced by the caller's '.00' stripping.
                    ret = atai.ToString();
                    break;
                case 3:
                    ret = "'" + atai.ToString().Replace("'", "''") + "'";
                    break;
                case 4:
                    // Mode 4 throws FormatException if the text does not parse as a date.
                    DateTime dt = DateTime.Parse(atai.ToString());

                    // ToShortDateString follows the current culture, so the date text depends on
                    // the machine's regional settings.
                    ret = "'" + dt.ToShortDateString() + "'";
                    break;
                default:
                    // Unknown modes quote the value the same way as mode 1.
                    ret = "'" + atai.ToString().Replace("'", "''") + "'";
                    break;
            }

            return ret;
        }
        #endregion

    }
}
