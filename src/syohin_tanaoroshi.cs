/*
 * Runs a stock-count screen: the grid is bound to an empty table shaped like t_tanaoroshi, and
 * rows are added to it from barcode lookups in m_syohin or from a SQLite file copied off a shared
 * drive. The hidden 番号 cell marks a row's state: empty means not yet saved, and a number means it
 * was written in this session. Confirming writes each unsaved row to t_tanaoroshi and sets
 * m_syohin's book stock to the counted quantity, all in one transaction. Other buttons print every
 * saved t_tanaoroshi row or delete them all. set_DGV must bind the grid during Load before any
 * handler casts its DataSource to DataTable.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlServerCe;

namespace TanaKanri2014
{

    public partial class syohin_tanaoroshi : Form
    {
        public syohin_tanaoroshi()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Closes the form without saving, so grid rows whose 番号 is still empty are not written
        /// anywhere.
        /// </summary>
        private void btn_cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Repeatedly opens the barcode dialog and appends one matching product per scan to the
        /// grid, until a scan comes back empty.
        /// </summary>
        private void btn_barcode_Click(object sender, EventArgs e)
        {
            bool flg = true;

            // flg stays true while scans keep returning data, so the user can scan many items
            // without pressing the button again.
            while (flg == true)
            {

                barcode_read f01 = new barcode_read();

                f01.ShowDialog(this);

                // An empty or null barcode_data is treated as the signal to stop; any other value
                // triggers a lookup.
                if (!string.IsNullOrEmpty(f01.barcode_data))
                {
                    //制御用のSQLデータ接続の宣言
                    using (SqlCeConnection cn = new SqlCeConnection(ConnStr_Class.get_conn_string()))
                    {
                        try
                        {
                            //データベース接続を開く
                            cn.Open();

                            //動的SQL文格納用
                            string sql = "";
                            string where = "";

                            // The input length chooses the key column: "4901234567894" (13
                            // characters) is matched against jan_cd, while "A1001" or any other
                            // length is matched against syohin_cd.
                            if (f01.barcode_data.Length == 13)
                            {
                                where = "WHERE jan_cd = @code" + "\r\n";
                            }
                            else where = "WHERE syohin_cd = @code" + "\r\n";

                            sql = "SELECT" + "\r\n";
                            sql = sql + "syohin_cd as 商品コード," + "\r\n";
                            sql = sql + "jan_cd as ＪＡＮコード," + "\r\n";
                            sql = sql + "syohin_name as 商品名," + "\r\n";
                            sql = sql + "group_cd as グループ名," + "\r\n";
                            sql = sql + "nisugata_cd as 荷姿," + "\r\n";
                            // replace works on the text form of the value, so 12.00 is shown as
                            // "12", while 12.50 keeps its decimal part.
                            sql = sql + "replace(zaiko_suryou, '.00','') as 理論在庫数量," + "\r\n";
                            sql = sql + "replace(genka, '.00','') as 原価," + "\r\n";
                            sql = sql + "replace(tekisei_zaiko_suryou, '.00','') as 適正理論在庫数量," + "\r\n";
                            sql = sql + "tanaoroshi_bi as 棚卸日," + "\r\n";
                            sql = sql + "saisyu_zaiko_hendou_bi as 最終在庫変動日," + "\r\n";
                            sql = sql + "data_sakusei_bi as データ作成日," + "\r\n";
                            sql = sql + "data_koushin_bi as データ更新日" + "\r\n";
                            sql = sql + "FROM m_syohin" + "\r\n";
                            sql = sql + where + "ORDER BY syohin_cd" + "\r\n";

                            DataSet ds = new DataSet();

                            using (SqlCeDataAdapter da = new SqlCeDataAdapter(sql, cn))
                            {
                                // The scanned text is passed as a parameter, so the same statement
                                // serves both WHERE variants.
                                da.SelectCommand.Parameters.AddWithValue("@code", f01.barcode_data);

                                //データアダプタにてデータセットテーブルを初期化
                                da.Fill(ds);
                            }

                            //取得データがあるかチェック
                            if (ds.Tables[0].Rows.Count > 0)
                            {
                                // Only the first match is copied, and only four columns: 番号 stays
                                // empty so the row counts as unsaved, and 棚卸数量 is left for the
                                // user to type.
                                DataTable dt = (DataTable)this.dgv_ichiran.DataSource;
                                DataRow dr = dt.NewRow();

                                dr["商品コード"] = ds.Tables[0].Rows[0]["商品コード"].ToString();
                                dr["ＪＡＮコード"] = ds.Tables[0].Rows[0]["ＪＡＮコード"].ToString();
                                dr["商品名"] = ds.Tables[0].Rows[0]["商品名"].ToString();
                                dr["理論在庫数量"] = ds.Tables[0].Rows[0]["理論在庫数量"].ToString();

                                dt.Rows.Add(dr);

                                if (this.dgv_ichiran.RowCount > 0)
                                {
                                    // Column index 5 is 棚卸数量 in set_DGV's column order; the cursor
                                    // goes to the first row's count cell, not to the row just
                                    // added.
                                    this.dgv_ichiran.CurrentCell = this.dgv_ichiran[5, 0];
                                }
                            }
                            else
                            {
                                // When nothing matches, a warning is shown and the loop continues
                                // with another scan.
                                MessageBox.Show(this, "商品が登録されていません。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }
                        catch (Exception ex)
                        {
                            System.Windows.Forms.MessageBox.Show(this, ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        finally
                        {
                            //データベース接続を閉じる
                            cn.Close();
                        }
                    }
                }
                else
                {
                    // Leaving the loop returns focus to the grid so the counts can be typed
                    // straight away.
                    this.dgv_ichiran.Focus();

                    flg = false;
                }

                // A new dialog is created on every pass, so each one is closed and disposed before
                // the next scan.
                f01.Close();
                f01.Dispose();
            }
        }

        /// <summary>
        /// Asks for confirmation, then reads every saved t_tanaoroshi row (raw values, ordered by
        /// no) and hands them to the print form.
        /// </summary>
        private void btn_print_Click(object sender, EventArgs e)
        {
            //印刷してよいか確認する
            if (MessageBox.Show(this, "商品棚卸一覧表を印刷します。\r\nよろしいですか？", "確認", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
            {
                return;
            }

            //マウスポインタを待機中にする
            Cursor.Current = Cursors.WaitCursor;

            //制御用のSQLデータ接続の宣言
            using (SqlCeConnection cn = new SqlCeConnection(ConnStr_Class.get_conn_string()))
            {
                try
                {
                    //データベース接続を開く
                    cn.Open();

                    //動的SQL文格納用
                    string sql = "";

                    sql = "SELECT" + "\r\n";
                    sql = sql + "no as データ番号," + "\r\n";
                    sql = sql + "syohin_cd as 商品コード," + "\r\n";
                    sql = sql + "jan_cd as ＪＡＮコード," + "\r\n";
                    sql = sql + "syohin_name as 商品名," + "\r\n";
                    sql = sql + "zaiko_suryou as 理論在庫数量," + "\r\n";
                    sql = sql + "tanaoroshi_suryou as 棚卸数量," + "\r\n";
                    sql = sql + "tanaoroshi_bi as 棚卸日" + "\r\n";
                    sql = sql + "FROM t_tanaoroshi" + "\r\n";
                    sql = sql + "ORDER BY no" + "\r\n";

                    DataSet ds = new DataSet();

                    using (SqlCeDataAdapter da = new SqlCeDataAdapter(sql, cn))
                    {
                        //データアダプタにてデータセットテーブルを初期化
                        da.Fill(ds);
                    }

                    //取得データがあるかチェック
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        // The fetched table is passed to the print form's constructor and shown
                        // modally; an empty table is refused with a warning instead.
                        syohin_tanaoroshi_print f03 = new syohin_tanaoroshi_print(ds.Tables[0]);
                        f03.ShowDialog(this);
                        f03.Dispose();
                    }
                    else
                    {
                        MessageBox.Show(this, "商品棚卸データが登録されていません。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show(this, ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    //データベース接続を閉じる
                    cn.Close();
                }
            }
        }

        /// <summary>
        /// Binds the grid to an empty table whose columns match t_tanaoroshi, then sets widths,
        /// visibility and editability, returning true only if every step succeeded.
        /// </summary>
        private Boolean set_DGV()
        {
            //制御用のSQLデータ接続の宣言
            using (SqlCeConnection cn = new SqlCeConnection(ConnStr_Class.get_conn_string()))
            {
                bool flg = false;

                try
                {
                    //データベース接続を開く
                    cn.Open();

                    //データを取得するSQL文の宣言
                    string sql = "";

                    sql = "SELECT" + "\r\n";
                    sql = sql + "no as 番号," + "\r\n";
                    sql = sql + "syohin_cd as 商品コード," + "\r\n";
                    sql = sql + "jan_cd as ＪＡＮコード," + "\r\n";
                    sql = sql + "syohin_name as 商品名," + "\r\n";
                    sql = sql + "replace(zaiko_suryou, '.00','') as 理論在庫数量," + "\r\n";
                    sql = sql + "replace(tanaoroshi_suryou, '.00','') as 棚卸数量," + "\r\n";
                    sql = sql + "tanaoroshi_bi as 棚卸日" + "\r\n";
                    sql = sql + "FROM t_tanaoroshi" + "\r\n";
                    // A comparison with null is never true in SQL, so no rows come back; the Fill
                    // is run only to get the column layout for the bound table.
                    sql = sql + "WHERE no = null" + "\r\n";
                    sql = sql + "ORDER BY no" + "\r\n";

                    DataSet ds = new DataSet();

                    using (SqlCeDataAdapter da = new SqlCeDataAdapter(sql, cn))
                    {
                        //データアダプタにてデータセットテーブルを初期化
                        da.Fill(ds);
                    }


                    //データセットのデータテーブルをデータグリッドビューのデータソースにセットする
                    dgv_ichiran.DataSource = ds.Tables[0];

                    //データグリッドビューの表示形式を設定する
                    dgv_ichiran.RowHeadersWidth = 22;       //左端の空白カラムの幅を指定する

                    // The column names here are the aliases from the SELECT above, so renaming an
                    // alias there breaks these lookups.
                    dgv_ichiran.Columns["番号"].Width = 110;
                    dgv_ichiran.Columns["商品コード"].Width = 110;
                    dgv_ichiran.Columns["ＪＡＮコード"].Width = 110;
                    dgv_ichiran.Columns["商品名"].Width = 440;
                    dgv_ichiran.Columns["理論在庫数量"].Width = 110;
                    dgv_ichiran.Columns["棚卸数量"].Width = 110;
                    dgv_ichiran.Columns["棚卸日"].Width = 110;

                    // 番号 is hidden, but Hozon_to_DB still reads it to tell unsaved rows (empty)
                    // from rows already written.
                    dgv_ichiran.Columns["番号"].Visible = false;
                    dgv_ichiran.Columns["棚卸日"].Visible = false;

                    dgv_ichiran.Columns["理論在庫数量"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;     //理論在庫数量を右寄せ
                    dgv_ichiran.Columns["棚卸数量"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;   //棚卸数量を右寄せ

                    //データグリッドビューのカラムを固定する
                    for (int i = 0; i < dgv_ichiran.Columns.Count; i++)
                    {
                        // All columns are locked first, and then the next statement unlocks only
                        // the count column, so users can edit nothing else.
                        dgv_ichiran.Columns[i].ReadOnly = true;
                    }

                    dgv_ichiran.Columns["棚卸数量"].ReadOnly = false;

                    if (dgv_ichiran.RowCount > 0)
                    {
                        dgv_ichiran.CurrentCell = dgv_ichiran[5, 0];
                    }

                    // Reached only if every step above succeeded; any exception leaves flg false
                    // after the error message.
                    flg = true;
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show(this, ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    //データベース接続を閉じる
                    cn.Close();
                }

                return flg;
            }
        }

        //SQL文の中に渡す値を編集するメソッド
        private string sql_atai(object atai, int mode)
        {
            // Builds a literal to splice into SQL text; mode picks the format, and blank input
            // becomes the keyword null.
            string atai2 = ""; //値を格納する

            // null, "" and "   " all return the unquoted word null, e.g. sql_atai("  ", 1) gives
            // null rather than '  '.
            if (atai == null || String.IsNullOrEmpty(atai.ToString()) || atai.ToString().TrimEnd().Length == 0)
            {
                return "null";
            }

            switch (mode)
            {
                //文字列の場合
                case 1:
                    atai2 = "'" + atai.ToString() + "'";
                    break;

                //数値の場合
                case 2:
                    // Mode 2 inserts the text unquoted, e.g. "42" becomes 42, so the caller must
                    // pass a numeric string.
                    atai2 = atai.ToString();
                    break;

                //現在日付時刻の場合
                case 3:

                    // Mode 3 quotes DateTime's ToString output, so the text follows the current
                    // culture's date and time format.
                    atai2 = "'" + atai.ToString() + "'";

                    break;

                    //日付の場合
                case 4:
                    // DateTime.Parse throws FormatException on text it can't read, and this method
                    // does not catch it.
                    DateTime dt = DateTime.Parse(atai.ToString());
                    atai2 = "'" + dt.ToShortDateString() + "'";
                    break;
                //デフォルトは文字列
                default:
                    atai2 = "'" + atai.ToString() + "'";
                    break;
            }

            return atai2;
        }

        //SQL文のパラメータに渡す値を編集するメソッド
        private object sql_param(string atai, bool suuchi)
        {
            // Converts grid text to a parameter value: blank or whitespace-only text becomes
            // DBNull.Value, so the column is stored as NULL.
            if (string.IsNullOrEmpty(atai) || atai.TrimEnd().Length == 0)
            {
                return DBNull.Value;
            }

            if (suuchi)
            {
                // For numeric columns "8" becomes 8m; non-numeric text throws FormatException,
                // which Hozon_to_DB catches and handles by rolling back.
                return decimal.Parse(atai);
            }

            return atai;
        }

        //フォームを初期化します。
        private void GamenSyokika()
        {
            // Places the grid at (24, 68) with size 920×501.
            dgv_ichiran.Location = new System.Drawing.Point(24, 68);
            dgv_ichiran.Size = new System.Drawing.Size(920, 501);
        }

        /// <summary>
        /// Runs once when the form loads; the grid must be bound here before any button handler
        /// uses its DataSource.
        /// </summary>
        private void syohin_tanaoroshi_Load(object sender, EventArgs e)
        {
            //マウスポインタを待機中にする
            Cursor.Current = Cursors.WaitCursor;

            GamenSyokika();

            //データグリッドビューを表示する
            set_DGV();

            //マウスポインタを元に戻す
            Cursor.Current = Cursors.Default;
        }

        //入力チェックを行うメソッド
        private bool Nyuryoku_Check()
        {
            int i;

            // Fails with a warning when the grid is empty, and also when any row has no count.
            if (dgv_ichiran.Rows.Count > 0)
            {
                for (i = 0; i < dgv_ichiran.Rows.Count; i++)
                {
                    // A DBNull cell gives "" from ToString, so a row added by scan whose count was
                    // never typed is caught here.
                    if (string.IsNullOrEmpty(dgv_ichiran.Rows[i].Cells["棚卸数量"].Value.ToString()))
                    {
                        System.Windows.Forms.MessageBox.Show(this, "棚卸数量が入力されていない行が存在します。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                        dgv_ichiran.Focus();

                        return false;
                    }
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(this, "１つも商品が入力されていません。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                dgv_ichiran.Focus();

                return false;
            }

            return true;
        }

        /// <summary>
        /// Raised when typed text can't be stored in the bound column's type; the message replaces
        /// the grid's default error dialog.
        /// </summary>
        private void dgv_ichiran_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            System.Windows.Forms.MessageBox.Show(this, "棚卸数量が正しく入力されていません。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Validates the grid, then saves it; the message tells whether the transaction was
        /// committed or rolled back.
        /// </summary>
        private void btn_ok_Click(object sender, EventArgs e)
        {
            //マウスポインタを待機中にする
            Cursor.Current = Cursors.WaitCursor;

            // Saving is skipped entirely when validation fails, so the database is not touched.
            if (!Nyuryoku_Check())
            {
                return;
            }

            if (Hozon_to_DB())
            {
                MessageBox.Show(this, "棚卸を確定しました。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else MessageBox.Show(this, "棚卸をキャンセルしました。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Information);

            //マウスポインタを標準に戻す
            Cursor.Current = Cursors.Default;
        }

        //データベースにデータを保存するメソッド
        private bool Hozon_to_DB()
        {
            // flg is the overall result; flg2 records that the next number was read, and saving
            // goes ahead only if it is true.
            bool flg = false;
            bool flg2 = false;
            // no holds the next number to assign and is increased by one for each row inserted.
            long no = 0;

            using (SqlCeConnection sqlCeConnection1 = new SqlCeConnection(ConnStr_Class.get_conn_string()))
            {
                //処理中のSQLデータベース接続をエラー時に閉じるようにして開く
                sqlCeConnection1.Open();

                //番号の最大値を取得する
                using (var ds = new DataSet())
                using (var adapter = new SqlCeDataAdapter("SELECT MAX(no) + 1 FROM t_tanaoroshi", sqlCeConnection1))
                {
                    // Opening the connection is outside this try, so a failure there is not caught
                    // in this method and goes to the caller.
                    try
                    {
                        adapter.Fill(ds);

                        // MAX(no) + 1 yields NULL on an empty table, and DBNull's text is "", so
                        // numbering starts at 1; if the max is 41, the next number is 42.
                        if (!string.IsNullOrEmpty(ds.Tables[0].Rows[0][0].ToString()))
                        {
                            if (!long.TryParse(ds.Tables[0].Rows[0][0].ToString(), out no))
                            {
                                no = 1;
                            }
                        }
                        else no = 1;

                        flg2 = true;
                    }
                    catch (Exception ex)
                    {
                        System.Windows.Forms.MessageBox.Show(this, ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }

            // If the number couldn't be read, the method returns false without writing anything.
            if (!flg2)
            {
                return flg;
            }

            //トランザクションを格納する変数        
            SqlCeTransaction transaction;

            //SQLコマンドの変数
            SqlCeCommand sqlCommand;

            using (SqlCeConnection sqlCeConnection1 = new SqlCeConnection(ConnStr_Class.get_conn_string()))
            {
                //SQLデータベース接続を開く
                sqlCeConnection1.Open();

                //トランザクション開始
                transaction = sqlCeConnection1.BeginTransaction();

                //トランザクション用のSQLコマンドを作成
                sqlCommand = sqlCeConnection1.CreateCommand();
                // The command is enlisted in the transaction, so every insert and update below is
                // committed or rolled back together.
                sqlCommand.Transaction = transaction;

                //この確定で番号を振った行
                List<int> saiban_gyou = new List<int>();
                try
                {
                    if (dgv_ichiran.RowCount >= 1)
                    {
                        for (int i = 0; i < dgv_ichiran.RowCount; i++)
                        {
                            // Only rows with an empty 番号 are saved; rows numbered by an earlier
                            // successful confirm are skipped, so pressing OK again does not insert
                            // them twice.
                            if (string.IsNullOrEmpty(dgv_ichiran.Rows[i].Cells["番号"].Value.ToString()))
                            {
                                // The number is written into the grid before the insert, and the
                                // row index is recorded so the catch block can blank it again.
                                dgv_ichiran.Rows[i].Cells["番号"].Value = no;
                                saiban_gyou.Add(i);

                                // Parameters are cleared because the same command object is reused
                                // for the insert and the update of every row.
                                sqlCommand.Parameters.Clear();
                                sqlCommand.CommandText = "INSERT INTO t_tanaoroshi (" + "\r\n";
                                sqlCommand.CommandText = sqlCommand.CommandText + "no," + "\r\n";
                                sqlCommand.CommandText = sqlCommand.CommandText + "syohin_cd," + "\r\n";
                                sqlCommand.CommandText = sqlCommand.CommandText + "jan_cd," + "\r\n";
                                sqlCommand.CommandText = sqlCommand.CommandText + "syohin_name," + "\r\n";
                                sqlCommand.CommandText = sqlCommand.CommandText + "zaiko_suryou," + "\r\n";
                                sqlCommand.CommandText = sqlCommand.CommandText + "tanaoroshi_suryou," + "\r\n";
                                sqlCommand.CommandText = sqlCommand.CommandText + "tanaoroshi_bi" + "\r\n";
                                sqlCommand.CommandText = sqlCommand.CommandText + ") VALUES (" + "\r\n";
                                // The number goes into the SQL as an unquoted literal through
                                // sql_atai mode 2, while the other values are sent as parameters.
                                sqlCommand.CommandText = sqlCommand.CommandText + sql_atai(dgv_ichiran.Rows[i].Cells["番号"].Value.ToString(), 2) + ",\r\n";
                                sqlCommand.CommandText = sqlCommand.CommandText + "@syohin_cd,\r\n";
                                sqlCommand.CommandText = sqlCommand.CommandText + "@jan_cd,\r\n";
                                sqlCommand.CommandText = sqlCommand.CommandText + "@syohin_name,\r\n";
                                sqlCommand.CommandText = sqlCommand.CommandText + "@zaiko_suryou,\r\n";
                                sqlCommand.CommandText = sqlCommand.CommandText + "@tanaoroshi_suryou,\r\n";
                                // The count date is the culture-formatted text of the current
                                // time, quoted by sql_atai mode 3.
                                sqlCommand.CommandText = sqlCommand.CommandText + sql_atai(DateTime.Now, 3) + "\r\n";
                                sqlCommand.CommandText = sqlCommand.CommandText + ")";
                                sqlCommand.Parameters.AddWithValue("@syohin_cd", sql_param(dgv_ichiran.Rows[i].Cells["商品コード"].Value.ToString(), false));
                                sqlCommand.Parameters.AddWithValue("@jan_cd", sql_param(dgv_ichiran.Rows[i].Cells["ＪＡＮコード"].Value.ToString(), false));
                                sqlCommand.Parameters.AddWithValue("@syohin_name", sql_param(dgv_ichiran.Rows[i].Cells["商品名"].Value.ToString(), false));
                                // Quantities are sent as decimals, and a blank quantity is stored
                                // as NULL.
                                sqlCommand.Parameters.AddWithValue("@zaiko_suryou", sql_param(dgv_ichiran.Rows[i].Cells["理論在庫数量"].Value.ToString(), true));
                                sqlCommand.Parameters.AddWithValue("@tanaoroshi_suryou", sql_param(dgv_ichiran.Rows[i].Cells["棚卸数量"].Value.ToString(), true));
                                sqlCommand.ExecuteNonQuery();

                                // The difference is used only to decide whether the last
                                // stock-change date is touched. Both cells are read as the
                                // parameters are, so a decimal part or an empty book stock is
                                // compared as it is stored.
                                var sa = !object.Equals(sql_param(dgv_ichiran.Rows[i].Cells["理論在庫数量"].Value.ToString(), true), sql_param(dgv_ichiran.Rows[i].Cells["棚卸数量"].Value.ToString(), true));

                                string syuhen = "";

                                // For example, book stock "10" and count "8" differ, so the last
                                // stock-change date is updated; "10" and "10" leave it unchanged.
                                if (sa)
                                {
                                    syuhen = "saisyu_zaiko_hendou_bi = " + sql_atai(DateTime.Now, 3) + ",\r\n";
                                }

                                sqlCommand.Parameters.Clear();
                                sqlCommand.CommandText = "UPDATE m_syohin SET" + "\r\n";
                                // The product's book stock is overwritten with the counted
                                // quantity, and the count date and updated date are set to now.
                                sqlCommand.CommandText = sqlCommand.CommandText + "zaiko_suryou = @tanaoroshi_suryou,\r\n";
                                sqlCommand.CommandText = sqlCommand.CommandText + "tanaoroshi_bi = " + sql_atai(DateTime.Now, 3) + ",\r\n";
                                sqlCommand.CommandText = sqlCommand.CommandText + syuhen;
                                sqlCommand.CommandText = sqlCommand.CommandText + "data_koushin_bi = " + sql_atai(DateTime.Now, 3) + "\r\n";
                                sqlCommand.CommandText = sqlCommand.CommandText + "WHERE" + "\r\n";
                                // The master row is found by product code; a code with no master
                                // row updates nothing, and no error is raised.
                                sqlCommand.CommandText = sqlCommand.CommandText + "syohin_cd = @syohin_cd\r\n";
                                sqlCommand.Parameters.AddWithValue("@tanaoroshi_suryou", sql_param(dgv_ichiran.Rows[i].Cells["棚卸数量"].Value.ToString(), true));
                                sqlCommand.Parameters.AddWithValue("@syohin_cd", sql_param(dgv_ichiran.Rows[i].Cells["商品コード"].Value.ToString(), false));
                                sqlCommand.ExecuteNonQuery();

                                // Numbers are given out one by one in grid order, e.g. starting at
                                // 42, three unsaved rows get 42, 43 and 44.
                                no = no + 1;
                            }
                        }
                    }

                    //トランザクションをコミットする
                    transaction.Commit();

                    flg = true;
                }
                catch (Exception ex)                                //エラーが発生したら
                {
                    // After a rollback no row was saved, so every number given out in this attempt
                    // is cleared and those rows will be retried on the next confirm.
                    transaction.Rollback();                         //トランザクションをロールバックする
                    //番号を振った行を未保存に戻す
                    foreach (int i in saiban_gyou) dgv_ichiran.Rows[i].Cells["番号"].Value = DBNull.Value;

                    //トランザクション失敗メッセージを出す
                    System.Windows.Forms.MessageBox.Show(this, ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    //データベース接続を閉じる
                    sqlCeConnection1.Close();
                }
            }

            return flg;
        }

        /// <summary>
        /// After confirmation, deletes every saved count row and then empties the grid.
        /// </summary>
        private void btn_clear_Click(object sender, EventArgs e)
        {
            //保存されていた履歴を削除してよいかチェックする
            if (MessageBox.Show(this, "これまで確定した棚卸データをすべて消去します。\r\nよろしいですか？", "確認", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
            {
                return;
            }

            //マウスポインタを待機中にする
            Cursor.Current = Cursors.WaitCursor;

            if (Delete_from_DB())
            {
                DataTable dt = (DataTable)this.dgv_ichiran.DataSource;
                // The grid table is cleared only after the delete succeeds, and unsaved rows are
                // removed from the grid too.
                dt.Clear();

                MessageBox.Show(this, "棚卸確定データを削除しました。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            //マウスポインタを標準に戻す
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Checks that t_tanaoroshi has rows, then deletes them all in a transaction; returns true
        /// only if the delete was committed.
        /// </summary>
        private bool Delete_from_DB()
        {
            bool flg = false;
            bool flg2 = false;

            using (SqlCeConnection sqlCeConnection1 = new SqlCeConnection(ConnStr_Class.get_conn_string()))
            {
                //処理中のSQLデータベース接続をエラー時に閉じるようにして開く
                sqlCeConnection1.Open();

                //削除するデータがあるかをチェックする
                using (var ds = new DataSet())
                using (var adapter = new SqlCeDataAdapter("SELECT * FROM t_tanaoroshi", sqlCeConnection1))
                {
                    try
                    {
                        adapter.Fill(ds);

                        // If there is nothing to delete, a warning is shown and the method returns
                        // false, so the grid is left as it is.
                        if (ds.Tables[0].Rows.Count == 0)
                        {
                            MessageBox.Show(this, "商品棚卸データが登録されていません。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        else
                        {
                            flg2 = true;
                        }
                    }
                    catch (Exception ex)
                    {
                        System.Windows.Forms.MessageBox.Show(this, ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }

            if (!flg2)
            {
                return flg;
            }

            //トランザクションを格納する変数        
            SqlCeTransaction transaction;

            //SQLコマンドの変数
            SqlCeCommand sqlCommand;

            using (SqlCeConnection sqlCeConnection1 = new SqlCeConnection(ConnStr_Class.get_conn_string()))
            {
                //SQLデータベース接続を開く
                sqlCeConnection1.Open();

                //トランザクション開始
                transaction = sqlCeConnection1.BeginTransaction();

                //トランザクション用のSQLコマンドを作成
                sqlCommand = sqlCeConnection1.CreateCommand();
                sqlCommand.Transaction = transaction;

                try
                {
                    // Only t_tanaoroshi is emptied; the stock and dates already written to
                    // m_syohin by earlier confirms stay as they are.
                    sqlCommand.CommandText = "DELETE FROM t_tanaoroshi";
                    sqlCommand.ExecuteNonQuery();

                    //トランザクションをコミットする
                    transaction.Commit();

                    flg = true;
                }
                catch (Exception ex)                                //エラーが発生したら
                {
                    transaction.Rollback();                         //トランザクションをロールバックする

                    //トランザクション失敗メッセージを出す
                    System.Windows.Forms.MessageBox.Show(this, ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    //データベース接続を閉じる
                    sqlCeConnection1.Close();
                }
            }

            return flg;
        }

        /// <summary>
        /// Moves a device data file from the shared drive into a local working spot, then appends
        /// its t_tanaoroshi rows to the grid.
        /// </summary>
        private void btn_import_android_data_Click(object sender, EventArgs e)
        {
            //Android端末で保存したデータを取り込んでよいかチェックする
            if (MessageBox.Show(this, "共有フォルダにあるAndroid端末データの取り込みを行います。\r\nよろしいですか？", "確認", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
            {
                return;
            }

            // The dialog starts at the root of the drive letter from settings, e.g. a setting of Z
            // opens at Z:\.
            openFileDialog1.InitialDirectory = TanaKanri2014.Properties.Settings.Default.Kyoyu_DRIVE + ":\\";
            openFileDialog1.FileName = "";
            openFileDialog1.Filter = "在庫確認データファイル(*up_tanakanri.db)|*up_tanakanri.db";
            openFileDialog1.Title = "取り込みを行う在庫確認データファイルを指定してください。";
            openFileDialog1.CheckPathExists = true;
            openFileDialog1.RestoreDirectory = true;

            if (openFileDialog1.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            
            string FilePath = openFileDialog1.FileName;

            //マウスポインタを待機中にする
            Cursor.Current = Cursors.WaitCursor;

            try
            {
                // The working folder is a subfolder under the user's application data folder; the
                // path ends with a separator so a file name can be appended.
                string work_dir = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "EVNENIA.JP", "棚卸管理システム") + System.IO.Path.DirectorySeparatorChar; //作業フォルダ

                if (System.IO.Directory.Exists(work_dir))
                {
                    if (System.IO.File.Exists(FilePath))
                    {
                        // The file is copied under the fixed name up_tanakanri.db, overwriting any
                        // earlier copy, and the file on the shared drive is then deleted.
                        System.IO.File.Copy(FilePath, work_dir + "up_tanakanri.db", true);
                        System.IO.File.Delete(FilePath);
                    }
                    else MessageBox.Show(this, "共有フォルダが見つかりません。\nシステム設定を確認してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    if (System.IO.File.Exists(FilePath))
                    {
                        // Without the working folder, the copy goes to the process's current
                        // directory under the same name.
                        System.IO.File.Copy(FilePath, "up_tanakanri.db", true);
                        System.IO.File.Delete(FilePath);
                    }
                    else MessageBox.Show(this, "共有フォルダが見つかりません。\nシステム設定を確認してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // This read runs even when the copy above failed or only showed a warning, so it loads
            // whatever the SQLite database named by get_conn_string3 holds at that time.
            using (System.Data.SQLite.SQLiteConnection sqliteConnection1 = new System.Data.SQLite.SQLiteConnection(ConnStr_Class.get_conn_string3()))
            {
                try
                {
                    //処理中のSQLデータベース接続をエラー時に閉じるようにして開く
                    sqliteConnection1.Open();

                    //動的SQL文格納用
                    string sql = "";

                    sql = "SELECT" + "\r\n";
                    sql = sql + "no as データ番号," + "\r\n";
                    sql = sql + "syohin_cd as 商品コード," + "\r\n";
                    sql = sql + "jan_cd as ＪＡＮコード," + "\r\n";
                    sql = sql + "syohin_name as 商品名," + "\r\n";
                    sql = sql + "zaiko_suryou as 理論在庫数量," + "\r\n";
                    sql = sql + "tanaoroshi_suryou as 棚卸数量," + "\r\n";
                    sql = sql + "tanaoroshi_bi as 棚卸日" + "\r\n";
                    sql = sql + "FROM t_tanaoroshi" + "\r\n";
                    sql = sql + "ORDER BY no" + "\r\n";

                    DataSet ds = new DataSet();

                    using (System.Data.SQLite.SQLiteDataAdapter da = new System.Data.SQLite.SQLiteDataAdapter(sql, sqliteConnection1))
                    {
                        //データアダプタにてデータセットテーブルを初期化
                        da.Fill(ds);
                    }

                    //取得データがあるかチェック
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        for(int i = 0; i < ds.Tables[0].Rows.Count; i++)
                        {
                            // Imported rows get the count as well, but 番号 is left empty, so the
                            // next confirm numbers and saves them like scanned rows.
                            DataTable dt = (DataTable)this.dgv_ichiran.DataSource;
                            DataRow dr = dt.NewRow();

                            dr["商品コード"] = ds.Tables[0].Rows[i]["商品コード"].ToString();
                            dr["ＪＡＮコード"] = ds.Tables[0].Rows[i]["ＪＡＮコード"].ToString();
                            dr["商品名"] = ds.Tables[0].Rows[i]["商品名"].ToString();
                            dr["理論在庫数量"] = ds.Tables[0].Rows[i]["理論在庫数量"].ToString();
                            dr["棚卸数量"] = ds.Tables[0].Rows[i]["棚卸数量"].ToString();

                            dt.Rows.Add(dr);
                        }
                    }
                    else
                    {
                        MessageBox.Show(this, "この在庫確認データファイルには、在庫確認データが登録されていません。\nデータファイルは削除されます。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }

                    // The cursor goes to the count cell of the first grid row, so the imported
                    // counts can be reviewed from the top.
                    if (this.dgv_ichiran.RowCount > 0)
                    {
                        this.dgv_ichiran.CurrentCell = this.dgv_ichiran[5, 0];
                    }

                    dgv_ichiran.Focus();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    //データベース接続を閉じる
                    sqliteConnection1.Close();
                }
            }
        }
    }

    public partial class syohin_tanaoroshi : System.Windows.Forms.Form
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer's component container is disposed here; the base class disposes
            // the controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TanaKanri2014.syohin_tanaoroshi));
            this.lab_title = new System.Windows.Forms.Label();
            this.btn_barcode = new System.Windows.Forms.Button();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.btn_ok = new System.Windows.Forms.Button();
            this.btn_print = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.dgv_ichiran = new System.Windows.Forms.DataGridView();
            this.pic_title = new System.Windows.Forms.PictureBox();
            this.btn_clear = new System.Windows.Forms.Button();
            this.btn_import_android_data = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_ichiran)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_title)).BeginInit();
            this.SuspendLayout();
            // 
            // lab_title
            // 
            this.lab_title.AutoSize = true;
            this.lab_title.BackColor = System.Drawing.Color.SpringGreen;
            this.lab_title.Font = new System.Drawing.Font("メイリオ", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lab_title.Location = new System.Drawing.Point(90, 14);
            this.lab_title.Name = "lab_title";
            this.lab_title.Size = new System.Drawing.Size(135, 36);
            this.lab_title.TabIndex = 0;
            this.lab_title.Text = "商品の棚卸";
            // 
            // btn_barcode
            // 
            this.btn_barcode.Location = new System.Drawing.Point(38, 590);
            this.btn_barcode.Name = "btn_barcode";
            this.btn_barcode.Size = new System.Drawing.Size(149, 23);
            this.btn_barcode.TabIndex = 2;
            this.btn_barcode.Text = "バーコードで読み取り";
            this.btn_barcode.UseVisualStyleBackColor = true;
            this.btn_barcode.Click += new System.EventHandler(this.btn_barcode_Click);
            // 
            // btn_cancel
            // 
            this.btn_cancel.Location = new System.Drawing.Point(854, 590);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(75, 23);
            this.btn_cancel.TabIndex = 7;
            this.btn_cancel.Text = "閉じる";
            this.btn_cancel.UseVisualStyleBackColor = true;
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            // 
            // btn_ok
            // 
            this.btn_ok.Location = new System.Drawing.Point(761, 590);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(75, 23);
            this.btn_ok.TabIndex = 6;
            this.btn_ok.Text = "棚卸確定";
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // btn_print
            // 
            this.btn_print.Location = new System.Drawing.Point(402, 590);
            this.btn_print.Name = "btn_print";
            this.btn_print.Size = new System.Drawing.Size(149, 23);
            this.btn_print.TabIndex = 4;
            this.btn_print.Text = "商品棚卸一覧表印刷";
            this.btn_print.UseVisualStyleBackColor = true;
            this.btn_print.Click += new System.EventHandler(this.btn_print_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 633);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(970, 22);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 8;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(123, 17);
            this.toolStripStatusLabel1.Text = "処理を選択してください。";
            // 
            // dgv_ichiran
            // 
            this.dgv_ichiran.AllowUserToAddRows = false;
            this.dgv_ichiran.AllowUserToOrderColumns = true;
            this.dgv_ichiran.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_ichiran.EnableHeadersVisualStyles = false;
            this.dgv_ichiran.Location = new System.Drawing.Point(24, 68);
            this.dgv_ichiran.MultiSelect = false;
            this.dgv_ichiran.Name = "dgv_ichiran";
            this.dgv_ichiran.RowTemplate.Height = 21;
            this.dgv_ichiran.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgv_ichiran.Size = new System.Drawing.Size(920, 501);
            this.dgv_ichiran.TabIndex = 1;
            this.dgv_ichiran.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgv_ichiran_DataError);
            // 
            // pic_title
            // 
            this.pic_title.BackColor = System.Drawing.Color.SpringGreen;
            this.pic_title.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic_title.Location = new System.Drawing.Point(12, 12);
            this.pic_title.Name = "pic_title";
            this.pic_title.Size = new System.Drawing.Size(296, 40);
            this.pic_title.TabIndex = 72;
            this.pic_title.TabStop = false;
            // 
            // btn_clear
            // 
            this.btn_clear.Location = new System.Drawing.Point(568, 590);
            this.btn_clear.Name = "btn_clear";
            this.btn_clear.Size = new System.Drawing.Size(149, 23);
            this.btn_clear.TabIndex = 5;
            this.btn_clear.Text = "棚卸確定データの全消去";
            this.btn_clear.UseVisualStyleBackColor = true;
            this.btn_clear.Click += new System.EventHandler(this.btn_clear_Click);
            // 
            // btn_import_android_data
            // 
            this.btn_import_android_data.Location = new System.Drawing.Point(203, 590);
            this.btn_import_android_data.Name = "btn_import_android_data";
            this.btn_import_android_data.Size = new System.Drawing.Size(149, 23);
            this.btn_import_android_data.TabIndex = 3;
            this.btn_import_android_data.Text = "Android端末から読み取り";
            this.btn_import_android_data.UseVisualStyleBackColor = true;
            this.btn_import_android_data.Click += new System.EventHandler(this.btn_import_android_data_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // syohin_tanaoroshi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(970, 655);
            this.Controls.Add(this.btn_import_android_data);
            this.Controls.Add(this.btn_clear);
            this.Controls.Add(this.dgv_ichiran);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.btn_print);
            this.Controls.Add(this.btn_barcode);
            this.Controls.Add(this.lab_title);
            this.Controls.Add(this.pic_title);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "syohin_tanaoroshi";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "商品の棚卸";
            this.Load += new System.EventHandler(this.syohin_tanaoroshi_Load);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_ichiran)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_title)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lab_title;
        private System.Windows.Forms.PictureBox pic_title;
        private System.Windows.Forms.Button btn_barcode;
        private System.Windows.Forms.Button btn_cancel;
        private System.Windows.Forms.Button btn_ok;
        private System.Windows.Forms.Button btn_print;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        /// <summary>
        /// The main grid: bound by set_DGV, filled by the scan and import handlers, and read row by
        /// row by Nyuryoku_Check and Hozon_to_DB.
        /// </summary>
        private System.Windows.Forms.DataGridView dgv_ichiran;
        private System.Windows.Forms.Button btn_clear;
        private System.Windows.Forms.Button btn_import_android_data;
        /// <summary>
        /// Set up again on every import with the starting folder, filter and title before it is
        /// shown.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
    }
}
