/*
 * Runs the goods-receipt screen: the user adds products to the grid by scanning barcodes, types a
 * received quantity per row, and then commits the rows. The grid is bound to a DataTable that
 * set_DGV builds from t_nyuka's columns, and btn_barcode_Click appends rows to that same table
 * after looking each code up in m_syohin. On commit, Nyuryoku_Check validates the rows, then
 * Hozon_to_DB numbers each unsaved row, inserts it into t_nyuka and adds its quantity to m_syohin
 * stock in one transaction. An empty 番号 cell marks a row as not yet written. Printing reads
 * t_nyuka back, and clearing deletes it and empties the grid.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.Data.SqlServerCe;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using System.Drawing.Printing;

namespace TanaKanri2014
{
    public partial class syohin_nyuka : Form
    {
        public syohin_nyuka()
        {
            InitializeComponent();
        }

        #region ボタンクリックイベント

        /// <summary>
        /// 閉じるボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_cancel_Click(object sender, EventArgs e)
        {
            Close();
        }



        /// <summary>
        /// バーコードの`読取デバイスから読み取るボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_barcode_Click(object sender, EventArgs e)
        {
            // The loop keeps reopening the scan dialog so several products can be added in one go;
            // it stops only when the dialog returns an empty barcode_data, which is treated as
            // cancel.
            bool syouhin_add = true;
            while (syouhin_add)
            {
                //バーコードナンバー読み取り
                barcode_read ss = new barcode_read();
                // The dialog is modal, so barcode_data is read only after the user finishes or
                // cancels it.
                ss.ShowDialog(this);
                //中止していない場合
                if (!string.IsNullOrEmpty(ss.barcode_data))
                {
                    //DBから品名他取得
                    SqlCeConnection conn = new SqlCeConnection(ConnStr_Class.get_conn_string());
                    try
                    {
                        conn.Open();

                        string syouhin = "";
                        // Picks the lookup column by length: a 13-character code such as
                        // "4901234567894" is matched against jan_cd, and any other length against
                        // syohin_cd.
                        if (ss.barcode_data.Length == 13)
                        {
                            syouhin = "WHERE jan_cd = " + sql_atai(ss.barcode_data, 1);
                        }
                        else
                        {
                            syouhin = "WHERE syohin_cd = " + sql_atai(ss.barcode_data, 1);
                        }


                        // The replace calls turn stored values like "12.00" into "12" for display,
                        // while "12.50" is left as it is. The query selects more columns than the
                        // grid needs; only four of them are copied below.
                        string sqlstr = "SELECT\r\n" +
                                        "syohin_cd as 商品コード,\r\n" +
                                        "jan_cd as ＪＡＮコード,\r\n" +
                                        "syohin_name as 商品名,\r\n" +
                                        "group_cd as グループ名,\r\n" +
                                        "nisugata_cd as 荷姿,\r\n" +
                                        "replace(zaiko_suryou, '.00','') as 現在庫数量,\r\n" +
                                        "replace(genka, '.00','') as 原価,\r\n" +
                                        "replace(tekisei_zaiko_suryou, '.00','') as 適正現在庫数量,\r\n" +
                                        "tanaoroshi_bi as 棚卸日,\r\n" +
                                        "saisyu_zaiko_hendou_bi as 最終在庫変動日,\r\n" +
                                        "data_sakusei_bi as データ作成日,\r\n" +
                                        "data_koushin_bi as データ更新日\r\n" +
                                        "FROM m_syohin\r\n" +
                                        syouhin +
                                        "ORDER BY syohin_cd\r\n";

                        DataSet ds = new DataSet();
                        using (SqlCeDataAdapter da = new SqlCeDataAdapter(sqlstr, conn))
                        {
                            da.Fill(ds);
                        }

                        // Only the first matching product is used, even if the code matches
                        // several rows.
                        if (ds.Tables[0].Rows.Count > 0)
                        {
                            // Adds to the table the grid is bound to, so the new row appears in
                            // the grid at once. Its 番号 cell stays DBNull, which Hozon_to_DB reads
                            // as not yet saved, and its 入荷数量 cell is left empty for the user to
                            // fill in.
                            DataTable dt = (DataTable)dgv_ichiran.DataSource;
                            DataRow dr = dt.NewRow();
                            dr["商品コード"] = ds.Tables[0].Rows[0]["商品コード"].ToString();
                            dr["ＪＡＮコード"] = ds.Tables[0].Rows[0]["ＪＡＮコード"].ToString();
                            dr["商品名"] = ds.Tables[0].Rows[0]["商品名"].ToString();
                            dr["現在庫数量"] = ds.Tables[0].Rows[0]["現在庫数量"].ToString();
                            dt.Rows.Add(dr);

                            if (dgv_ichiran.RowCount > 0)
                            {
                                // Column 5 is 入荷数量 in set_DGV's column order (番号, 商品コード, ＪＡＮコード,
                                // 商品名, 現在庫数量, 入荷数量), so this puts the cursor on the first row's
                                // quantity cell.
                                dgv_ichiran.CurrentCell = dgv_ichiran[5, 0];
                            }
                        }
                        else
                        {
                            // An unknown code only warns; the loop goes on and opens the scan
                            // dialog again.
                            MessageBox.Show(this, "商品が登録されていません。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(this, ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    finally
                    {
                        // Runs for each scanned code, so every lookup opens and closes its own
                        // connection.
                        if (conn != null)
                        {
                            conn.Close();
                            conn.Dispose();
                        }
                    }
                }
                else
                {
                    dgv_ichiran.Focus();
                    syouhin_add = false;
                }
                // The dialog is created again on each pass, so each instance is closed and
                // disposed here, including on the pass that ends the loop.
                ss.Close();
                ss.Dispose();
            }
        }


        /// <summary>
        /// 商品入荷一覧表の印刷ボタンクリック
        /// 帳票印刷
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_print_Click(object sender, EventArgs e)
        {
            // Anything other than OK, including closing the box, cancels printing before any
            // database work starts.
            if (!(MessageBox.Show(this, "商品入荷一覧表を印刷します。\r\nよろしいですか？", "確認", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK))
            {
                return;
            }
            Cursor.Current = Cursors.WaitCursor;

            SqlCeConnection conn = new SqlCeConnection(ConnStr_Class.get_conn_string());
            try
            {
                conn.Open();

                // Reads every committed receipt row in number order. Unlike the grid query,
                // quantities are passed without the '.00' stripping.
                string sqlstr = "SELECT\r\n" +
                                "no as データ番号,\r\n" +
                                "syohin_cd as 商品コード,\r\n" +
                                "jan_cd as ＪＡＮコード,\r\n" +
                                "syohin_name as 商品名,\r\n" +
                                "zaiko_suryou as 現在庫数量,\r\n" +
                                "nyuka_suryou as 入荷数量,\r\n" +
                                "nyuka_bi as 入荷日\r\n" +
                                "FROM t_nyuka\r\n" +
                                "ORDER BY no\r\n";

                DataSet ds = new DataSet();
                using (SqlCeDataAdapter da = new SqlCeDataAdapter(sqlstr, conn))
                {
                    da.Fill(ds);
                }


                // The print form opens only when t_nyuka has at least one row; with zero rows the
                // user gets a warning instead.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    syohin_nyuka_print form = new syohin_nyuka_print(ds.Tables[0]);
                    form.ShowDialog(this);
                    form.Dispose();


                }
                else
                {
                    MessageBox.Show(this, "商品入荷データが登録されていません。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                    conn.Dispose();
                }
            }

        }

        #endregion

        #region 置き場

        /// <summary>
        /// dgvに表示するメソッド
        /// </summary>
        /// <returns></returns>
        private bool set_DGV()
        {
            SqlCeConnection conn = new SqlCeConnection(ConnStr_Class.get_conn_string());
            bool ret = false;
            try 
	        {
                conn.Open();

                // The WHERE clause compares with null, and in SQL that comparison is never true,
                // so the table comes back with the t_nyuka columns and no rows. That empty but
                // typed table becomes the grid's data source, and btn_barcode_Click adds rows to
                // it.
                string sqlstr = "SELECT\r\n" +
                "no as 番号,\r\n" +
                "syohin_cd as 商品コード,\r\n" +
                "jan_cd as ＪＡＮコード,\r\n" +
                "syohin_name as 商品名,\r\n" +
                "replace(zaiko_suryou, '.00','') as 現在庫数量,\r\n" +
                "replace(nyuka_suryou, '.00','') as 入荷数量,\r\n" +
                "nyuka_bi as 入荷日\r\n" +
                "FROM t_nyuka\r\n" +
                "WHERE no = null\r\n" +    
                "ORDER BY no\r\n";

                DataSet ds = new DataSet();
                using (SqlCeDataAdapter da = new SqlCeDataAdapter(sqlstr, conn))
                {
                    da.Fill(ds);
                }
                //そして、datagrindviewに表示する
                dgv_ichiran.DataSource = ds.Tables[0];
                // The column lookups by name below depend on the aliases in the query above;
                // changing an alias means changing these lines too.
                dgv_ichiran.RowHeadersWidth = 22;
		        dgv_ichiran.Columns["番号"].Width = 110;
		        dgv_ichiran.Columns["商品コード"].Width = 110;
		        dgv_ichiran.Columns["ＪＡＮコード"].Width = 110;
		        dgv_ichiran.Columns["商品名"].Width = 440;
                dgv_ichiran.Columns["現在庫数量"].Width = 110;
                dgv_ichiran.Columns["入荷数量"].Width = 110;
                dgv_ichiran.Columns["入荷日"].Width = 110;
                // 番号 is hidden but kept in the table, because Hozon_to_DB uses its empty or filled
                // state to decide which rows still need inserting.
                dgv_ichiran.Columns["番号"].Visible = false;
                dgv_ichiran.Columns["入荷日"].Visible = false;
                dgv_ichiran.Columns["現在庫数量"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgv_ichiran.Columns["入荷数量"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                // Every column is first made read-only, and then only 入荷数量 is opened for editing,
                // so the quantity is the one value the user can type.
                for (int i = 0; i < dgv_ichiran.Columns.Count; i++)
                {
                    dgv_ichiran.Columns[i].ReadOnly = true;
                }
                dgv_ichiran.Columns["入荷数量"].ReadOnly = false;

                // With the empty result from this query this branch does not run on load; it
                // matters only if the table arrives with rows.
                if (dgv_ichiran.RowCount > 0)
                {
                    dgv_ichiran.CurrentCell = dgv_ichiran[5, 0];
                }

                // ret stays false on any exception, and the caller syohin_nyuka_Load ignores the
                // result.
                ret = true;
	        }
	        catch (Exception ex)
	        {
                MessageBox.Show(this, ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
	        }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                    conn.Dispose();
                }
            }
            return ret;
        }

        /// <summary>
        /// データベースに格納するための変換メソッド
        /// 文字列型の場合として返す
        /// </summary>
        /// <param name="atai"></param>
        /// <param name="mode">モード　1.文字列のアポストロフィ＋　2.数値　3.日付</param>
        /// <returns></returns>
        private string sql_atai(Object atai, int mode)
        {
            // Builds a SQL literal as text for direct insertion into a statement. Mode 1 (and any
            // unlisted mode) quotes the value and doubles apostrophes, so O'Neil becomes
            // 'O''Neil'. Mode 2 leaves a number unquoted. Mode 3 quotes ToString. Mode 4 parses a
            // date and quotes its short form.
            string ret = "";

            // Null, empty and all-blank input, for example "   ", become the unquoted word null,
            // whatever the mode.
            if (atai == null || string.IsNullOrEmpty(atai.ToString()) || atai.ToString().TrimEnd().Length == 0)
            {
                ret = "null";
                return ret;
            }
            else
            {
                switch (mode)
                {
                    case 1:
                        ret = "'" + atai.ToString().Replace("'", "''") + "'";
                        break;
                    case 2:
                        decimal suuchi;
                        // The parse is only a test: the original text is emitted, so "12.5"
                        // becomes 12.5 and "abc" falls back to the quoted 'abc'. The invariant
                        // culture means a comma decimal such as "12,5" is not read as 12.5.
                        if (decimal.TryParse(atai.ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out suuchi))
                        {
                            ret = atai.ToString();
                        }
                        else
                        {
                            ret = "'" + atai.ToString().Replace("'", "''") + "'";
                        }
                        break;
                    // For a DateTime such as DateTime.Now, this quotes its ToString output, so the
                    // stored text follows the machine's current culture format.
                    case 3:
                        ret = "'" + atai.ToString().Replace("'", "''") + "'";
                        break;
                    case 4:
                        // DateTime.Parse throws on text that is not a date, and nothing in this
                        // method catches it.
                        DateTime dt = DateTime.Parse(atai.ToString());
                        ret = "'" + dt.ToShortDateString() + "'";
                        break;
                    default:
                        ret = "'" + atai.ToString().Replace("'", "''") + "'";
                        break;
                }
                return ret;
            }
        }





        /// <summary>
        /// 画面の初期化
        /// </summary>
        private void GamenSyokika()
        {
            // Sets the grid to the same position and size the designer gives it.
            dgv_ichiran.Location = new Point(24, 68);
            dgv_ichiran.Size = new Size(920, 501);
        }

        #endregion


        /// <summary>
        /// フォームロードイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void syohin_nyuka_Load(object sender, EventArgs e)
        {
            // GamenSyokika must run before set_DGV; set_DGV then binds the grid and shapes its
            // columns.
            Cursor.Current = Cursors.WaitCursor;
            //画面初期化
            GamenSyokika();
            //dgvに表示
            set_DGV();
            Cursor.Current = Cursors.Default;
        }


        /// <summary>
        /// 入荷数量が入力されていることを確認する
        /// </summary>
        /// <returns></returns>
        private bool Nyuryoku_Check()
        {
            //表示してない場合もあるので、rowsで数えることでたぶんエラー無&rows=1も許可
            if (dgv_ichiran.Rows.Count > 0)
            {
                // Rows.Count is used because the grid does not allow a new-row placeholder
                // (AllowUserToAddRows is false), so every counted row is real data.
                for (int i = 0;  i < dgv_ichiran.Rows.Count;  i++)
                {
                    //入荷数量が空欄ならメッセ＋false
                    if (string.IsNullOrEmpty(dgv_ichiran.Rows[i].Cells["入荷数量"].Value.ToString()))
                    {
                        MessageBox.Show(this, "入荷数量が入力されていない行が存在します。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        dgv_ichiran.Focus();
                        return false;
                    }
                }
            }
            else
            {
                MessageBox.Show(this, "１つも商品が入力されていません。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                dgv_ichiran.Focus();
                return false;
            }
            //ループ抜けたならtrue
            return true;
        }

        /// <summary>
        /// データグリッドビューに入力されているデータは正しい変換ができるか否か
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgv_ichiran_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Handling this event stops the grid from showing its own error dialog when an edited
            // value cannot be stored in the bound column; this warning is shown instead.
            MessageBox.Show(this, "入荷数量が正しく入力されていません。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }


        /// <summary>
        /// 入荷ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_ok_Click(object sender, EventArgs e)
        {
            // Validation must pass before Hozon_to_DB runs, so no transaction starts while any
            // quantity is blank.
            Cursor.Current = Cursors.WaitCursor;

            //未入力があるか確認
            if (!Nyuryoku_Check())
            {
                return;
            }

            //入荷の確定
            if (Hozon_to_DB())
            {
                //完了メッセ
                MessageBox.Show(this, "入荷を確定しました。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                //エラーメッセ
                MessageBox.Show(this, "入荷をキャンセルしました。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            Cursor.Current = Cursors.Default;

        }


        /// <summary>
        /// dgvの内容をDBに格納する
        /// </summary>
        private bool Hozon_to_DB()
        {
            // Works in two phases on one connection. The first reads the next receipt number, and
            // the second writes all unsaved rows in one transaction. kakunin_flg keeps the
            // connection open between the phases only when the first phase succeeds.
            bool ret = false;
            bool kakunin_flg = false;
            //採番用番号
            long no = 0;

            //入荷番号の最大値取得
            SqlCeConnection conn = new SqlCeConnection(ConnStr_Class.get_conn_string());
            // The connection is opened here and closed in one of two places: the first finally
            // when numbering fails, or the last finally after the transaction.
            conn.Open();
            try
            {
                DataSet ds = new DataSet();
                // On an empty table MAX returns NULL and NULL + 1 stays NULL, so the cell is
                // DBNull and its ToString is empty, which leads to the else branch and numbering
                // from 1. If the largest stored no is 7, numbering starts at 8.
                using (SqlCeDataAdapter da = new SqlCeDataAdapter("SELECT MAX(no) + 1 FROM t_nyuka", conn))
                {
                    da.Fill(ds);
                }
                if (!string.IsNullOrEmpty(ds.Tables[0].Rows[0][0].ToString()))
                {
                    if (!long.TryParse(ds.Tables[0].Rows[0][0].ToString(), out no))
                    {
                        //変換できない。ありえない
                        no = 1;
                    }
                } 
                else 
                {
                    //最初の採番
                    no = 1;
                }
                // Setting this flag keeps the connection open past the finally so the transaction
                // below can use it.
                kakunin_flg = true;

            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
		    }
            finally
            {
                // ここで終わるときは接続を閉じる
                if (!kakunin_flg)
                {
                    conn.Close();
                    conn.Dispose();
                }
            }
            // Numbering failed; the connection is already closed, so nothing was written.
            if (!kakunin_flg)
            {
                return false;
            }


            //トランザクション開始：3個以上の操作だったので
            SqlCeTransaction tr;                                        //トランザクション
            // One transaction covers the INSERT and the stock UPDATE for every row, so a failure
            // on any row undoes them all.
            tr = conn.BeginTransaction();                               //トランザクション開始
            SqlCeCommand cmd = conn.CreateCommand();                    //接続からコマンドを作成
            cmd.Transaction = tr;                                       //cmdに実行トランザクションを割り当てる
            // saiban_gyou records the row indexes numbered in this run, so a rollback can clear
            // exactly those 番号 cells and leave rows saved by earlier runs as they are.
            List<int> saiban_gyou = new List<int>();                    //この確定で番号を振った行
            try
            {
                //保存を実行
                if (dgv_ichiran.RowCount >= 1)
                {
                    //行数分
                    for (int i = 0; i < dgv_ichiran.RowCount; i++)
                    {
                        //番号が空欄（未保存の行）なら
                        if (string.IsNullOrEmpty(dgv_ichiran.Rows[i].Cells["番号"].Value.ToString()))
                        {
                            //入荷番号を設定
                            dgv_ichiran.Rows[i].Cells["番号"].Value = no;
                            // The number is written into the grid before the insert, and the
                            // insert then reads it back from the cell as its key.
                            saiban_gyou.Add(i);

                            // Quantities go in through mode 2, so "3" is stored as a number, while
                            // codes and names are quoted through mode 1.
                            cmd.CommandText = "INSERT INTO t_nyuka (\r\n" +
                                                    "no,\r\n" +
                                                    "syohin_cd,\r\n" +
                                                    "jan_cd,\r\n" +
                                                    "syohin_name,\r\n" +
                                                    "zaiko_suryou,\r\n" +
                                                    "nyuka_suryou,\r\n" +
                                                    "nyuka_bi\r\n" +
                                                    ") VALUES (\r\n" +
                                                    sql_atai(dgv_ichiran.Rows[i].Cells["番号"].Value.ToString(), 2) + ",\r\n" +
                                                    sql_atai(dgv_ichiran.Rows[i].Cells["商品コード"].Value.ToString(), 1) + ",\r\n" +
                                                    sql_atai(dgv_ichiran.Rows[i].Cells["ＪＡＮコード"].Value.ToString(), 1) + ",\r\n" +
                                                    sql_atai(dgv_ichiran.Rows[i].Cells["商品名"].Value.ToString(), 1) + ",\r\n" +
                                                    sql_atai(dgv_ichiran.Rows[i].Cells["現在庫数量"].Value.ToString(), 2) + ",\r\n" +
                                                    sql_atai(dgv_ichiran.Rows[i].Cells["入荷数量"].Value.ToString(), 2) + ",\r\n" +
                                                    sql_atai(DateTime.Now, 3) + "\r\n" +
                                                    ")";

                            // int.Parse below throws on a quantity like "2.5" or "abc"; the catch
                            // then rolls back every row written so far in this run.
                            cmd.ExecuteNonQuery();
                            //現在庫数を増やさねば……（データベースの在庫に足すので、同じ商品の行が続いてもそれぞれ足す）
                            int nyuka_suryou = int.Parse(dgv_ichiran.Rows[i].Cells["入荷数量"].Value.ToString());

                            // The stock is raised by the typed amount against the current database
                            // value, not the grid's 現在庫数量. For example, two rows of the same
                            // product with 3 and 2 add 5 in total.
                            cmd.CommandText = "UPDATE m_syohin SET\r\n" +
                                                "zaiko_suryou = zaiko_suryou + " + sql_atai(nyuka_suryou, 2) + ",\r\n" +
                                                "saisyu_zaiko_hendou_bi = " + sql_atai(DateTime.Now, 3) + ",\r\n" +
                                                "data_koushin_bi = " + sql_atai(DateTime.Now, 3) + "\r\n" +
                                                "WHERE\r\n" +
                                                "syohin_cd = " + sql_atai(dgv_ichiran.Rows[i].Cells["商品コード"].Value.ToString(), 1) + "\r\n";
                            cmd.ExecuteNonQuery();

                            // Each saved row takes the next number, so three unsaved rows starting
                            // at 8 get 8, 9 and 10.
                            no++;
                        }

                    }
                }

                // Rows that already had a number are skipped by the loop, so pressing commit again
                // writes only rows added since the last commit.
                tr.Commit();
                ret = true;

            }
            catch (Exception ex)
            {
                // Undoes every insert and stock change of this run, and the loop below clears the
                // numbers just given in the grid so those rows are retried on the next commit.
                tr.Rollback();
                //番号を振った行を未保存に戻す
                foreach (int i in saiban_gyou) dgv_ichiran.Rows[i].Cells["番号"].Value = DBNull.Value;
                MessageBox.Show(this, ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                    conn.Dispose();
                }
            }
            return ret;
        }


        /// <summary>
        /// 入荷確定情報を全消去ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_clear_Click(object sender, EventArgs e)
        {
            // Only OK proceeds; the grid is cleared only after Delete_from_DB reports that the
            // delete was committed.
            if (!(MessageBox.Show(this, "これまで確定した入荷データをすべて消去します。\r\nよろしいですか？", "確認", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK))
            {
                return;
            }
            Cursor.Current = Cursors.WaitCursor;

            //DBの入荷情報を全部削除したら
            if (Delete_from_DB())
            {
                //dgvに表示しているデータをすべて削除する = データに接続しているデータソースを全消去する
                DataTable dt = (DataTable)dgv_ichiran.DataSource;
                // Clearing the bound table empties the grid too, including rows not yet committed.
                dt.Clear();
                //完了メッセ
                MessageBox.Show(this, "入荷確定データを削除しました。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            Cursor.Current = Cursors.Default;
        }


        /// <summary>
        /// Follows the same two-phase pattern as Hozon_to_DB: first confirm t_nyuka has rows, then
        /// delete them in a transaction on the same connection. The connection is closed in the
        /// first finally unless the check set kakunin_flg.
        /// </summary>
        private bool Delete_from_DB()
        {
            bool ret = false;
            bool kakunin_flg = false;

            //入荷個別情報を消すには`入荷情報のデータがいるので先に入荷データが有るか確認
            SqlCeConnection conn = new SqlCeConnection(ConnStr_Class.get_conn_string());
            conn.Open();
            try
            {
                DataSet ds = new DataSet();
                using (SqlCeDataAdapter da = new SqlCeDataAdapter("SELECT * FROM t_nyuka", conn))
                {
                    da.Fill(ds);
                }
                // Zero rows ends here with a warning; kakunin_flg is still false, so the finally
                // closes the connection before the return takes effect.
                if (ds.Tables[0].Rows.Count == 0)
                {
                    MessageBox.Show(this, "商品入荷データが登録されていません。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                else 
                {
                    kakunin_flg = true;
                }
            }
            catch(Exception ex)
            {
                MessageBox.Show(this, ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
		    }
            finally
            {
                // ここで終わるときは接続を閉じる
                if (!kakunin_flg)
                {
                    conn.Close();
                    conn.Dispose();
                }
            }
            if (!kakunin_flg)
            {
                return false;
            }


            //トランザクション開始
            SqlCeTransaction tr;                                        //トランザクション
            tr = conn.BeginTransaction();                               //トランザクション開始
            SqlCeCommand cmd = conn.CreateCommand();                    //接続からコマンドを作成
            cmd.Transaction = tr;                                       //cmdに実行トランザクションを割り当てる
            try
            {
                // Removes every receipt row; the stock already added to m_syohin by earlier
                // commits is not changed.
                cmd.CommandText = "DELETE FROM t_nyuka";
                cmd.ExecuteNonQuery();

                tr.Commit();
                ret = true;

            }
            catch (Exception ex)
            {
                tr.Rollback();
                MessageBox.Show(this, ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                    conn.Dispose();
                }
            }
            return ret;
        }
    }
}
