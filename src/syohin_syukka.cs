/*
 * Runs the shipment screen: scanned products are gathered in a grid, the user types a shipping
 * quantity for each, and confirming writes them to the shipment table and subtracts the quantities
 * from product stock. On load set_DGV binds the grid to an empty table shaped like t_syukka,
 * btn_barcode_Click appends rows to that same bound DataTable, and Hozon_to_DB later reads the
 * grid rows back, using an empty 番号 cell to tell unsaved rows from ones already written. Each
 * database routine opens its own SQL Server Compact connection from ConnStr_Class and closes it in
 * a finally block. Two helpers shape values: sql_atai builds literal SQL text and sql_param builds
 * parameter values. Printing and clearing work on every row stored in t_syukka, not only on the
 * rows in the grid.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlServerCe;
using System.Drawing;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace TanaKanri2014
{
    public partial class syohin_syukka : Form
    {
        public syohin_syukka()
        {
            InitializeComponent();
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            //閉じる
            Close();
        }

        /// <summary>
        /// Repeats scan-and-lookup until the reader dialog returns no barcode, so several products
        /// can be added in one session; each found product becomes one new grid row, and scanning
        /// the same product twice adds two rows.
        /// </summary>
        private void btn_barcode_Click(object sender, EventArgs e)
        {
            // バーコード処理
            bool barcode_loop = true;

            while (barcode_loop)    // ループ
            {
                // A fresh reader form is created on every pass and disposed at the end of that
                // pass, so barcode_data never carries over from the previous scan.
                barcode_read read_Form = new barcode_read();

                //商品のバーコードの読み取り
                read_Form.ShowDialog(this);

                //商品のバーコードが読み込めたとき
                if (!string.IsNullOrEmpty(read_Form.barcode_data))
                {
                    //該当商品の検索
                    SqlCeConnection cn1 = new SqlCeConnection(ConnStr_Class.get_conn_string());

                    try
                    {
                        cn1.Open();

                        string strWhere1 = "";

                        // Length alone picks the lookup column: a 13-character value such as a JAN
                        // code is matched against jan_cd, and anything else, for example an
                        // 8-character code, is matched against syohin_cd. A product code that is
                        // itself 13 characters long would therefore be matched against jan_cd.
                        if (read_Form.barcode_data.Length == 13)
                        {
                            //読み取ったバーコードが１３桁のとき（ＪＡＮコード）
                            // WHERE文の作成
                            strWhere1 = "WHERE jan_cd = @barcode\r\n";
                        }
                        else
                        {
                            //読み取ったバーコードが１３桁以外のとき（商品コード）
                            // WHERE文の作成
                            strWhere1 = "WHERE syohin_cd = @barcode\r\n";
                        }

                        // 項目名の作成
                        string strSQL1 = "SELECT\r\n" +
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
                                             "FROM m_syohin\r\n" + strWhere1 +
                                             "ORDER BY syohin_cd\r\n";
                        // 仮想テーブルにレコードを格納
                        DataSet ds1 = new DataSet();

                        // The barcode is passed as a parameter built by sql_param in text mode;
                        // this branch runs only for non-empty barcodes, so the value is never
                        // DBNull here. The replace calls in the query strip a trailing '.00', so a
                        // stored stock of 12.00 is read as 12.
                        using (SqlCeDataAdapter da1 = new SqlCeDataAdapter(strSQL1, cn1))
                        {
                            da1.SelectCommand.Parameters.AddWithValue("@barcode", sql_param(read_Form.barcode_data, 1));

                            // データアダプタから仮想テーブルへ反映
                            da1.Fill(ds1);
                        }

                        // データベースのデータを取得できたかチェック
                        if (ds1.Tables[0].Rows.Count > 0)
                        {
                            //商品のレコードが見つかったとき

                            //表示用テーブルの宣言
                            // The grid is bound to the DataTable built in set_DGV, so the scanned
                            // row is added to that table and must carry its column names; the
                            // product columns it lacks (group, packing, cost) are not copied.
                            DataTable dt2 = (DataTable)dgv_ichiran.DataSource;

                            //行の追加
                            DataRow dr2 = dt2.NewRow();

                            //読み取ったデータを出荷する商品に代入
                            dr2["商品コード"] = ds1.Tables[0].Rows[0]["商品コード"].ToString();
                            // Only code, JAN code, name and current stock are copied, and only
                            // from the first matching row in syohin_cd order. 番号 stays empty,
                            // which marks the row as unsaved for Hozon_to_DB, and 出荷数量 stays empty
                            // until the user types it.
                            dr2["ＪＡＮコード"] = ds1.Tables[0].Rows[0]["ＪＡＮコード"].ToString();
                            dr2["商品名"] = ds1.Tables[0].Rows[0]["商品名"].ToString();
                            dr2["現在庫数量"] = ds1.Tables[0].Rows[0]["現在庫数量"].ToString();

                            // Adding to the bound DataTable makes the grid show the row at once,
                            // with no rebinding.
                            dt2.Rows.Add(dr2);

                            // Index 5 is 出荷数量 in the column order of set_DGV's query (番号, 商品コード,
                            // ＪＡＮコード, 商品名, 現在庫数量, 出荷数量), so the cursor lands on the first row's
                            // quantity cell; the guard avoids indexing an empty grid.
                            if (dgv_ichiran.RowCount > 0)
                            {
                                dgv_ichiran.CurrentCell = dgv_ichiran[5, 0];
                            }
                        }
                        else
                        {
                            //商品が登録されていないとき
                            MessageBox.Show(this, "商品が登録されていません。", "確認",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                    catch (Exception ex)
                    {
                        // A lookup or database failure is reported and the loop then goes on to
                        // the next scan instead of ending.
                        MessageBox.Show(this, ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    finally
                    {
                        // Closing in finally releases the connection whether the lookup succeeded
                        // or threw.
                        if (cn1 != null)
                        {
                            // データベースを閉じる
                            cn1.Close();
                            cn1.Dispose();
                        }
                    }
                }
                else
                {
                    // An empty read ends the loop and gives focus back to the grid so quantities
                    // can be typed.
                    dgv_ichiran.Focus();
                    barcode_loop = false;
                }

                read_Form.Close();
                read_Form.Dispose();
            }
        }

        /// <summary>
        /// Prints every row stored in t_syukka, ordered by no, rather than the unsaved rows in the
        /// grid; nothing is printed after a Cancel answer or when the table is empty.
        /// </summary>
        private void btn_print_Click(object sender, EventArgs e)
        {
            // 商品出荷一覧表印刷
            DialogResult result = MessageBox.Show(this, "商品出荷一覧表を印刷します。\r\nよろしいですか？", "確認", MessageBoxButtons.OKCancel,
                    MessageBoxIcon.Question);

            if (result != DialogResult.OK)
            {
                return;
            }

            // The wait cursor is set only after the user has confirmed the print.
            Cursor.Current = Cursors.WaitCursor;

            //SQL接続クラスのインスタンス化
            SqlCeConnection cn = new SqlCeConnection(ConnStr_Class.get_conn_string());

            try
            {
                cn.Open();

                // 項目名の作成
                string strSQL = "SELECT\r\n" +

                                     "no as データ番号,\r\n" +
                                     "syohin_cd as 商品コード,\r\n" +
                                     "jan_cd as ＪＡＮコード,\r\n" +
                                     "syohin_name as 商品名,\r\n" +
                                     "zaiko_suryou as 現在庫数量,\r\n" +
                                     "syukka_suryou as 出荷数量,\r\n" +
                                     "syukka_bi as 出荷日\r\n" +
                                     "FROM t_syukka\r\n" +
                                     "ORDER BY no\r\n";
                // 仮想テーブルにレコードを格納
                DataSet ds = new DataSet();

                // Unlike the grid queries, this one applies no replace, so quantities reach the
                // print form in their stored form.
                using (SqlCeDataAdapter da = new SqlCeDataAdapter(strSQL, cn))
                {
                    // データアダプタから仮想テーブルへ反映
                    da.Fill(ds);
                }

                // データベースのデータを取得できたかチェック
                if (ds.Tables[0].Rows.Count > 0)
                {
                    //印刷
                    syohin_syukka_print print_Form = new syohin_syukka_print(ds.Tables[0]);

                    // The print form receives the filled DataTable and is disposed once its modal
                    // dialog closes.
                    print_Form.ShowDialog(this);
                    print_Form.Dispose();
                }
                else
                {
                    MessageBox.Show(this, "商品出荷データが登録されていません。", "確認",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                if (cn != null)
                {
                    // データベースを閉じる
                    cn.Close();
                    cn.Dispose();
                }
            }
        }

        /// <summary>
        /// Binds the grid to an empty table that carries the t_syukka columns, then sets widths,
        /// visibility, alignment and editability; returns true only when all of this finished
        /// without an exception.
        /// </summary>
        private bool set_DGV()
        {
            bool ret = false;

            // 接続文字列を使用して、SQL接続クラスのインスタンス化
            SqlCeConnection cn = new SqlCeConnection(ConnStr_Class.get_conn_string());

            try
            {
                cn.Open();

                // 項目名の作成
                string strSQL = "SELECT\r\n" +
                                     "no as 番号,\r\n" +
                                     "syohin_cd as 商品コード,\r\n" +
                                     "jan_cd as ＪＡＮコード,\r\n" +
                                     "syohin_name as 商品名,\r\n" +
                                     "replace(zaiko_suryou, '.00','') as 現在庫数量,\r\n" +
                                     "replace(syukka_suryou, '.00','') as 出荷数量,\r\n" +
                                     "syukka_bi as 出荷日\r\n" +
                                     "FROM t_syukka\r\n" +
                                     "WHERE no = null\r\n" +
                                     "ORDER BY no\r\n";
                // 仮想テーブルにレコードを格納
                DataSet ds = new DataSet();

                // The condition no = null is never true in SQL, so Fill returns no rows but still
                // creates the full column set, which the scan handler and Hozon_to_DB then index
                // by name.
                using (SqlCeDataAdapter da = new SqlCeDataAdapter(strSQL, cn))
                {
                    // データアダプタから仮想テーブルへ反映
                    da.Fill(ds);
                }

                // This DataTable is the one the scan, save and clear handlers later cast back from
                // DataSource, so binding anything else to the grid would break those casts.
                dgv_ichiran.DataSource = ds.Tables[0];

                //ヘッダーセル
                dgv_ichiran.RowHeadersWidth = 22;

                //幅の設定
                dgv_ichiran.Columns["番号"].Width = 110;
                dgv_ichiran.Columns["商品コード"].Width = 110;
                dgv_ichiran.Columns["ＪＡＮコード"].Width = 110;
                dgv_ichiran.Columns["商品名"].Width = 440;
                dgv_ichiran.Columns["現在庫数量"].Width = 110;
                dgv_ichiran.Columns["出荷数量"].Width = 110;
                dgv_ichiran.Columns["出荷日"].Width = 110;

                //非表示（読み取りのみ）
                dgv_ichiran.Columns["番号"].Visible = false;
                // 番号 stays hidden but remains in the table, because whether it is empty decides if
                // Hozon_to_DB inserts the row.
                dgv_ichiran.Columns["出荷日"].Visible = false;

                //セルに入力される値の右詰め
                dgv_ichiran.Columns["現在庫数量"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgv_ichiran.Columns["出荷数量"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                //各列の初期設定
                for (int i = 0; i < dgv_ichiran.Columns.Count; i++)
                {
                    //編集禁止
                    dgv_ichiran.Columns[i].ReadOnly = true;
                }

                //出荷数量（書き込み可能）
                dgv_ichiran.Columns["出荷数量"].ReadOnly = false;

                // All columns are locked first and 出荷数量 is then reopened, so the quantity is the
                // only value a user can edit. At load there are no rows, so the guard skips
                // setting the current cell.
                if (dgv_ichiran.RowCount > 0)
                {
                    dgv_ichiran.CurrentCell = dgv_ichiran[5, 0];
                }

                ret = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                if (cn != null)
                {
                    // データベースを閉じる
                    cn.Close();
                    cn.Dispose();
                }
            }

            return ret;
        }

        /// <summary>
        /// Turns a value into SQL literal text for statements built by concatenation. Null, empty
        /// or all-blank input becomes the bare word null. Mode 2 returns the text unquoted, modes 1
        /// and 3 and any other mode wrap it in single quotes, and mode 4 parses it as a date and
        /// quotes its short date form. For example (5, 2) gives 5 and ("A01", 1) gives 'A01'.
        /// </summary>
        private string sql_atai(Object atai, int mode)
        {
            //------------------------------
            //mode
            //1:文字  2:数値  3:日時  4:日付  その他:文字
            //------------------------------

            string stratai = "";

            if (atai == null || string.IsNullOrEmpty(atai.ToString()) || atai.ToString().TrimEnd().Length == 0)
            {
                return "null";
            }

            switch (mode)
            {
                case 1:
                    stratai = "'" + atai.ToString() + "'";
                    break;

                case 2:
                    stratai = atai.ToString();
                    break;

                // Mode 3 quotes the value's ToString(), so a DateTime is written in the current
                // culture's default date and time format.
                case 3:
                    stratai = "'" + atai.ToString() + "'";
                    break;

                // DateTime.Parse throws on text that is not a date, so callers of mode 4 must pass
                // a date-like value; the short date form also follows the current culture.
                case 4:
                    //日付
                    DateTime bidate = DateTime.Parse(atai.ToString());
                    stratai = "'" + bidate.ToShortDateString() + "'";
                    break;

                default:
                    stratai = "'" + atai.ToString() + "'";
                    break;
            }

            return stratai;
        }

        /// <summary>
        /// Builds a value for a command parameter: blank input becomes DBNull.Value, mode 2 returns
        /// a decimal when the text parses ("12" gives 12m), and every other case, including mode 2
        /// text that does not parse such as "12a", returns the text itself.
        /// </summary>
        private object sql_param(Object atai, int mode)
        {
            //------------------------------
            //パラメータ値の作成
            //mode
            //2:数値  その他:文字
            //------------------------------

            if (atai == null || string.IsNullOrEmpty(atai.ToString()) || atai.ToString().TrimEnd().Length == 0)
            {
                return DBNull.Value;
            }

            if (mode == 2)
            {
                decimal suuchi;

                if (decimal.TryParse(atai.ToString(), out suuchi))
                {
                    return suuchi;
                }
            }

            return atai.ToString();
        }

        /// <summary>
        /// Puts the grid back at the same position and size that the designer gives it.
        /// </summary>
        private void GamenSyokika()
        {
            //画面の初期化

            //各オブジェクトの配置
            dgv_ichiran.Location = new Point(24, 68);
            dgv_ichiran.Size = new Size(920, 501);

        }

        /// <summary>
        /// Layout is reset before set_DGV runs, so the grid is already bound and configured when
        /// the form is first shown.
        /// </summary>
        private void syohin_syukka_Load(object sender, EventArgs e)
        {
            //メイン画面ロード

            Cursor.Current = Cursors.WaitCursor;

            GamenSyokika();

            set_DGV();

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Returns false, after a warning and moving focus to the grid, when the grid has no rows
        /// or any row's 出荷数量 is empty; otherwise returns true.
        /// </summary>
        private bool Nyuryoku_Check()
        {
            //入力チェック
            if (dgv_ichiran.Rows.Count > 0)
            {
                //1行以上のとき

                for (int i = 0; i < dgv_ichiran.Rows.Count; i++)
                {
                    // An empty cell holds DBNull, whose ToString() is an empty string, so a
                    // skipped quantity is caught here. Only emptiness is checked; whether the text
                    // is a whole number is settled later by int.Parse in Hozon_to_DB.
                    if (string.IsNullOrEmpty(dgv_ichiran.Rows[i].Cells["出荷数量"].Value.ToString()))
                    {
                        //出荷数量が入力されていない場合
                        MessageBox.Show(this, "出荷数量が入力されていない行が存在します。", "確認",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        dgv_ichiran.Focus();

                        return false;
                    }
                }
            }
            else
            {
                //1行もないとき
                MessageBox.Show(this, "１つも商品が入力されていません。", "確認",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                dgv_ichiran.Focus();

                return false;
            }

            return true;
        }

        /// <summary>
        /// Raised when a typed value cannot be stored in the bound column's type; the message names
        /// 出荷数量 because it is the only editable column.
        /// </summary>
        private void dgv_ichiran_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            //DataGridViewのデータ入力時のエラーハンドラ
            MessageBox.Show(this, "出荷数量が正しく入力されていません。", "確認",
                MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Validates the grid, then saves; the message shown tells whether the save transaction
        /// committed.
        /// </summary>
        private void btn_ok_Click(object sender, EventArgs e)
        {
            // 入力チェック
            Cursor.Current = Cursors.WaitCursor;
            //入力画面のチェック
            if (Nyuryoku_Check() == false)
            {
                return;
            }

            //DBに保存
            if (Hozon_to_DB())
            {
                MessageBox.Show(this, "出荷を確定しました。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show(this, "出荷をキャンセルしました。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Gives consecutive numbers starting at MAX(no)+1 to each grid row whose 番号 is empty,
        /// inserts those rows into t_syukka and subtracts each quantity from m_syohin.zaiko_suryou,
        /// all in one transaction. Rows that already have a number were saved by an earlier confirm
        /// and are skipped, so pressing the button twice does not insert them again.
        /// </summary>
        private bool Hozon_to_DB()
        {
            bool ret_t = false;

            //2015/07/22 追加　新規作成対応
            bool ret_t1 = false;
            Int64 new_no = 0;

            //SQLSERVER接続
            SqlCeConnection cn = new SqlCeConnection(ConnStr_Class.get_conn_string());
            // The connection opened here serves both the numbering query and the transaction, so
            // the first finally closes it only when numbering failed; otherwise the second finally
            // closes it.
            cn.Open();

            //新規分のデータ挿入（更新日の記録）
            DateTime reg_date = DateTime.Now;

            //2015/07/22 追加　新規作成対応
            try
            {
                //出荷の番号を取得
                DataSet ds11 = new DataSet();

                // MAX(no)+1 is null on an empty table; its ToString() is then empty and new_no
                // becomes 1. With rows numbered up to 7 the query gives 8, and a result that does
                // not parse as Int64 also falls back to 1.
                using (SqlCeDataAdapter da11 = new SqlCeDataAdapter("SELECT MAX(no) + 1 FROM t_syukka", cn))
                {
                    da11.Fill(ds11);
                }

                //値がnull出ないとき
                if (!string.IsNullOrEmpty(ds11.Tables[0].Rows[0][0].ToString()))
                {
                    //値が0以上の数値のとき
                    if (Int64.TryParse(ds11.Tables[0].Rows[0][0].ToString(), out new_no) == false)
                    {
                        new_no = 1;
                    }
                }
                else
                {
                    new_no = 1;
                }

                ret_t1 = true;
            }
            catch (Exception ex1)
            {
                MessageBox.Show(this, ex1.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // ここで終わるときは接続を閉じる
                if (ret_t1 == false)
                {
                    cn.Close();
                    cn.Dispose();
                }
            }

            // Stops if the next number could not be read.
            if (ret_t1 == false)
            {
                // Returning false here makes btn_ok_Click report the shipment as cancelled.
                return ret_t;
            }

            //DBのトランザクションを開始する
            SqlCeTransaction cms = cn.BeginTransaction();

            //コマンド実行の準備
            SqlCeCommand cm1 = cn.CreateCommand();

            //コマンドにトランザクションをかませる
            cm1.Transaction = cms;

            //この確定で番号を振った行
            List<int> saiban_gyou = new List<int>();
            // saiban_gyou holds each row that received a number in this call, so a rollback can
            // clear just those numbers and leave rows saved earlier untouched.
            try
            {
                //出荷のレコードを挿入
                if (dgv_ichiran.RowCount >= 1)
                {
                    //各行の処理
                    for (int i = 0; i < dgv_ichiran.RowCount; i++)
                    {
                        //テーブルに新規で入れた行は、番号が未記入
                        if (string.IsNullOrEmpty(dgv_ichiran.Rows[i].Cells["番号"].Value.ToString()))
                        {
                            //取得したnoから入力するよう入力してもらう
                            dgv_ichiran.Rows[i].Cells["番号"].Value = new_no;
                            // The number is written into the grid cell before the INSERT, which
                            // then reads it back from that cell; the row index is kept for the
                            // rollback path.
                            saiban_gyou.Add(i);

                            // no and syukka_bi go into the text through sql_atai, while the
                            // product fields go through parameters built by sql_param; the
                            // quantities use mode 2, so numeric text is sent as a decimal.
                            cm1.CommandText = "INSERT INTO t_syukka (\r\n" +
                                                   "no,\r\n" +
                                                   "syohin_cd,\r\n" +
                                                   "jan_cd,\r\n" +
                                                   "syohin_name,\r\n" +
                                                   "zaiko_suryou,\r\n" +
                                                   "syukka_suryou,\r\n" +
                                                   "syukka_bi\r\n" +
                                                   ") VALUES (\r\n" +
                                                   sql_atai(dgv_ichiran.Rows[i].Cells["番号"].Value.ToString(), 2) + ",\r\n" +
                                                   "@syohin_cd,\r\n" +
                                                   "@jan_cd,\r\n" +
                                                   "@syohin_name,\r\n" +
                                                   "@zaiko_suryou,\r\n" +
                                                   "@syukka_suryou,\r\n" +
                                                   sql_atai(reg_date, 3) + "\r\n)";
                            // Parameters are cleared before each statement because one command
                            // object is reused for the INSERT and the UPDATE of every row.
                            cm1.Parameters.Clear();
                            cm1.Parameters.AddWithValue("@syohin_cd", sql_param(dgv_ichiran.Rows[i].Cells["商品コード"].Value.ToString(), 1));
                            cm1.Parameters.AddWithValue("@jan_cd", sql_param(dgv_ichiran.Rows[i].Cells["ＪＡＮコード"].Value.ToString(), 1));
                            cm1.Parameters.AddWithValue("@syohin_name", sql_param(dgv_ichiran.Rows[i].Cells["商品名"].Value.ToString(), 1));
                            cm1.Parameters.AddWithValue("@zaiko_suryou", sql_param(dgv_ichiran.Rows[i].Cells["現在庫数量"].Value.ToString(), 2));
                            cm1.Parameters.AddWithValue("@syukka_suryou", sql_param(dgv_ichiran.Rows[i].Cells["出荷数量"].Value.ToString(), 2));
                            // Once this insert runs, the quantity is parsed with int.Parse; text
                            // such as 2.5 throws there, and the catch rolls back every insert
                            // already made in this transaction.
                            cm1.ExecuteNonQuery();

                            //在庫数の計算（データベースの在庫から引くので、同じ商品の行が続いてもそれぞれ引く）
                            int syukka_suryou = int.Parse(dgv_ichiran.Rows[i].Cells["出荷数量"].Value.ToString());

                            //商品の日付更新と在庫数量計算
                            cm1.CommandText = "UPDATE m_syohin SET\r\n" +
                                                       "zaiko_suryou = zaiko_suryou - " + sql_atai(syukka_suryou, 2) + ",\r\n" +
                                                       "saisyu_zaiko_hendou_bi = " + sql_atai(reg_date, 3) + ",\r\n" +
                                                       "data_koushin_bi = " + sql_atai(reg_date, 3) + "\r\n" +
                                                       "WHERE\r\n" +
                                                       "syohin_cd = @syohin_cd\r\n";
                            cm1.Parameters.Clear();
                            cm1.Parameters.AddWithValue("@syohin_cd", sql_param(dgv_ichiran.Rows[i].Cells["商品コード"].Value.ToString(), 1));
                            // Each row subtracts its own quantity from the stored stock, so two
                            // rows for one product with quantities 3 and 2 lower its stock by 5.
                            cm1.ExecuteNonQuery();

                            //次のnoの検索用
                            new_no++;
                        }
                    }
                }

                // 成功
                cms.Commit();
                // The commit comes only after every unsaved row has been inserted and its stock
                // updated; when no row is unsaved, the empty transaction still commits and true is
                // returned.
                ret_t = true;

            }
            catch (Exception ex)
            {
                // The rollback undoes every insert and stock change of this call, and the numbers
                // given to grid rows are reset to DBNull so those rows count as unsaved on the
                // next attempt.
                cms.Rollback();
                //番号を振った行を未保存に戻す
                foreach (int i in saiban_gyou) dgv_ichiran.Rows[i].Cells["番号"].Value = DBNull.Value;
                MessageBox.Show(this, ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                if (cn != null)
                {
                    //DBを閉じる
                    cn.Close();
                    cn.Dispose();
                }
            }

            return ret_t;
        }

        /// <summary>
        /// Deletes every stored shipment row and, on success, empties the grid's bound table, which
        /// also drops any scanned rows not yet confirmed.
        /// </summary>
        private void btn_clear_Click(object sender, EventArgs e)
        {
            // テーブルから全消去
            DialogResult result = MessageBox.Show(this, "これまで確定した出荷データをすべて消去します。\r\nよろしいですか？", "確認", MessageBoxButtons.OKCancel,
                    MessageBoxIcon.Question);

            if (result != DialogResult.OK)
            {
                return;
            }

            Cursor.Current = Cursors.WaitCursor;
            //DBから削除
            if (Delete_from_DB())
            {

                DataTable dt = (DataTable)dgv_ichiran.DataSource;

                //行のクリア
                dt.Clear();

                MessageBox.Show(this, "出荷確定データを削除しました。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Deletes all rows of t_syukka in one transaction after first checking that at least one
        /// exists; returns false when the table is empty, when the check throws, or when the delete
        /// is rolled back.
        /// </summary>
        private bool Delete_from_DB()
        {
            bool ret_t = false;

            //2015/07/22 追加　新規作成対応
            bool ret_t1 = false;

            //SQLSERVER接続
            SqlCeConnection cn = new SqlCeConnection(ConnStr_Class.get_conn_string());
            // As in Hozon_to_DB, the connection stays open past the check only when a deletion
            // will follow; the later finally then closes it.
            cn.Open();

            //2015/07/22 追加　新規作成対応
            try
            {
                //出荷データの取得
                DataSet ds11 = new DataSet();

                // The whole table is read only to count its rows; an empty result shows a warning
                // and ends the call without starting a transaction.
                using (SqlCeDataAdapter da11 = new SqlCeDataAdapter("SELECT * FROM t_syukka", cn))
                {
                    da11.Fill(ds11);
                }

                //データが無いとき
                if (ds11.Tables[0].Rows.Count == 0)
                {
                    MessageBox.Show(this, "商品出荷データが登録されていません。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    ret_t1 = true;
                }
            }
            catch (Exception ex1)
            {
                MessageBox.Show(this, ex1.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // ここで終わるときは接続を閉じる
                if (ret_t1 == false)
                {
                    cn.Close();
                    cn.Dispose();
                }
            }

            if (ret_t1 == false)
            {
                return ret_t;
            }

            //DBのトランザクションを開始する
            SqlCeTransaction cms = cn.BeginTransaction();

            //コマンド実行の準備
            SqlCeCommand cm1 = cn.CreateCommand();

            //コマンドにトランザクションをかませる
            cm1.Transaction = cms;

            try
            {
                // The DELETE has no condition, so every confirmed shipment is removed, and the
                // stock in m_syohin is left as it is.
                cm1.CommandText = "DELETE FROM t_syukka";
                cm1.ExecuteNonQuery();

                // 成功
                cms.Commit();
                ret_t = true;

            }
            catch (Exception ex)
            {
                // On failure the rollback keeps every row, the caller leaves the grid unchanged,
                // and the error text is shown.
                cms.Rollback();
                MessageBox.Show(this, ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                if (cn != null)
                {
                    //DBを閉じる
                    cn.Close();
                    cn.Dispose();
                }
            }

            return ret_t;
        }
    }
}
