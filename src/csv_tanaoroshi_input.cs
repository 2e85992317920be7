/*
 * Reads a Shift_JIS CSV of product stock data, checks each row against code master data from a SQL
 * Server CE database, and lists the rows in a read-only grid with a status column. A second step
 * writes the rows whose status is "正常" into m_syohin, inserting or updating inside one
 * transaction. Between the two steps the grid is the only shared state: the import binds a
 * DataTable to dgv_ichiran, and the update reads every value back from the grid cells. The import
 * must therefore run first, and the update refuses an empty grid. Window state is saved on close
 * and restored on load through user settings.
 */
using System;
using System.Data;
using System.Data.SqlServerCe;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.Globalization;
using System.Text.RegularExpressions;
using Microsoft.VisualBasic.FileIO;

namespace TanaKanri2014
{
    /// <summary>
    /// Form for importing stock CSV data; the import button must be used before the update button
    /// has anything to write.
    /// </summary>
    public class csv_tanaoroshi_input : Form
    {
        /// <summary>
        /// InitializeComponent creates every control and also wires the Click, Load, Shown, Resize
        /// and FormClosing handlers, so none of them fire without this call.
        /// </summary>
        public csv_tanaoroshi_input()
        {
            InitializeComponent();
        }

        #region "プライベートメソッド群"

        /// <summary>
        /// Closing the form here also raises FormClosing, which saves the current window state.
        /// </summary>
        private void btn_cancel_Click(System.Object sender, System.EventArgs e)
        {
            //ダイアログボックス閉じる
            Close();
        }

        /// <summary>
        /// Runs the whole import in this order: confirmation, file choice, grid reset, CSV parse,
        /// master lookup load, header check, row validation, then binding and counts. A failure at
        /// any step after the grid reset returns early and leaves the grid empty, so Hozon_to_DB
        /// refuses to run until an import succeeds.
        /// </summary>
        private void btn_csv_in_Click(System.Object sender, System.EventArgs e)
        {

            //確認メッセージ
            if (MessageBox.Show(this, "商品在庫データの取り込みを行います。\r\nよろしいですか？", "確認", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.OK)
            {
                // Cancel here leaves the grid and the counts exactly as they were.
                return;
            }

            //ファイル選択ダイアログ

            openFileDialog1.FileName = "商品在庫データ.csv";
            // The second filter entry lets files with other extensions be chosen; they are still
            // parsed as CSV and are rejected by the header check if the names do not match.
            openFileDialog1.Filter = "CSVファイル(*.csv)|*.csv|すべてのファイル(*.*)|*.*";
            openFileDialog1.Title = "商品在庫データを指定してください。";
            // The dialog rejects paths whose folder does not exist before returning OK.
            openFileDialog1.CheckPathExists = true;
            // Restores the process's current directory after the dialog closes, so later relative
            // paths are not affected by the folder the user browsed to.
            openFileDialog1.RestoreDirectory = true;
            if (openFileDialog1.ShowDialog() != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }
            // Only this single path is read; the dialog is not set to allow multiple selection.
            string filepath = openFileDialog1.FileName;

            //カーソルを砂時計にする
            Cursor.Current = Cursors.WaitCursor;

            //表のクリア
            set_DGV();

            // Holds one string[] per CSV record, with the header at index 0 and data rows from
            // index 1.
            System.Collections.ArrayList readData;
            // Reused first for the header row and then for each data row in the validation loop.
            string[] field;
            readData = new System.Collections.ArrayList();
            //ファイルを開く
            //textFieldParserオブジェクトの取得
            // Code page 932 is Shift_JIS. The file must be in that encoding, or the Japanese
            // header names will not match the check below.
            Microsoft.VisualBasic.FileIO.TextFieldParser tfp = new Microsoft.VisualBasic.FileIO.TextFieldParser(filepath, System.Text.Encoding.GetEncoding(932));
            // Delimited mode with a comma separator; with quotes enabled, a field such as "a,b" in
            // double quotes stays one field.
            tfp.TextFieldType = Microsoft.VisualBasic.FileIO.FieldType.Delimited;
            tfp.Delimiters = new string[] { "," };
            tfp.HasFieldsEnclosedInQuotes = true;
            // Spaces around each field are removed by the parser, and the fields are trimmed again
            // when copied into the row.
            tfp.TrimWhiteSpace = true;

            try
            {
                // Every record is read into memory before any check runs, so a malformed line
                // anywhere aborts the import before the header is looked at.
                while (!tfp.EndOfData)
                {
                    string[] fields = tfp.ReadFields();
                    // Records are stored as read; rows of different lengths are not detected here.
                    readData.Add(fields);
                }
            }
            catch (Exception ex)
            {
                // 読めない行（閉じていない「"」など）
                MessageBox.Show(this, ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // The finally block still closes the parser after this return, and the grid stays
                // cleared.
                return;
            }
            finally
            {
                //後始末
                tfp.Close();
            }

            //グループ、内容量の一覧をＤＢから取得
            // SqlCeコネクションのインスタンス生成~SqlCeコネクションの接続文字列設定
            SqlCeConnection con = new SqlCeConnection(ConnStr_Class.get_conn_string());
            // Set to true only after Fill succeeds, so any failure while opening or querying leads
            // to the abort message below.
            bool kekka = false;
            // Filled once per import and then searched linearly for every CSV row's group and
            // packing names.
            DataSet ds = new DataSet();
            // SqlCeトランザクション~SqlCeコマンド
            try
            {
                // SqlCeコネクションが未接続なら接続
                con.Open();
                // SqlCeトランザクション~SqlCeコマンド

                string sql = "";
                // Self-join of m_code: each child row whose bunrui equals a parent's code comes
                // back with the parent's meisyo as 分類, plus the child's own code and meisyo. The
                // lookups below keep only the rows whose 分類 is "グループ" or "荷姿".
                sql = sql + "SELECT" + "\r\n";
                sql = sql + "m_code.meisyo AS 分類," + "\r\n";
                sql = sql + "m_code_1.code AS コード," + "\r\n";
                sql = sql + "m_code_1.meisyo AS 名称" + "\r\n";
                sql = sql + "FROM" + "\r\n";
                sql = sql + "m_code INNER JOIN m_code AS m_code_1 ON m_code.code = m_code_1.bunrui" + "\r\n";
                sql = sql + "ORDER BY m_code_1.bunrui, m_code_1.code" + "\r\n";

                // The adapter opens no connection of its own here, since con is already open, and
                // Fill puts the result in ds.Tables[0].
                SqlCeDataAdapter adp = new SqlCeDataAdapter(sql, con);
                using (adp)
                {
                    adp.Fill(ds);
                }
                kekka = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Runs on success and on failure, so the connection is never left open by this
                // lookup.
                con.Close();
            }
            // The exception text has already been shown by the catch; this second message tells
            // the user that the import stopped.
            if (!kekka)
            {
                MessageBox.Show(this, "内部ＤＢエラーが発生したため、処理を中止しました。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            //フォーマットチェック
            field = readData.Count > 0 ? (string[])readData[0] : new string[0];

            // Only the header row is checked here, and only its first 16 names, in this fixed
            // order. Extra columns after them are accepted. A header with fewer than 16 fields, or
            // an empty file, gets the same message.
            if (field.Length < 16 || field[0] != "データ番号" || field[1] != "商品コード" || field[2] != "ＪＡＮコード" || field[3] != "商品名" || field[4] != "グループ名" || field[5] != "荷姿"
                || field[6] != "在庫数量" || field[7] != "原価" || field[8] != "適正在庫数量" || field[9] != "最終在庫変動日" || field[10] != "棚卸日" || field[11] != "在庫資産金額"
                || field[12] != "在庫過剰率" || field[13] != "在庫滞留日数" || field[14] != "データ作成日" || field[15] != "データ更新日")
            {
                MessageBox.Show(this, "このファイルは商品在庫データではないため、\r\n取り込むことができませんでした。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            //テーブルを作成して列を追加していきます。列の追加が完了したら、行を追加します。
            DataTable dt = new DataTable();
            // All 16 CSV columns are stored as text in header order, so column index n holds CSV
            // field n. The last three columns hold the status and the resolved group and packing
            // codes.
            dt.Columns.Add("データ番号", typeof(String));
            dt.Columns.Add("商品コード", typeof(String));
            dt.Columns.Add("ＪＡＮコード", typeof(String));
            dt.Columns.Add("商品名", typeof(String));
            dt.Columns.Add("グループ名", typeof(String));
            dt.Columns.Add("荷姿", typeof(String));
            dt.Columns.Add("在庫数量", typeof(String));
            dt.Columns.Add("原価", typeof(String));
            dt.Columns.Add("適正在庫数量", typeof(String));
            dt.Columns.Add("最終在庫変動日", typeof(String));
            dt.Columns.Add("棚卸日", typeof(String));
            dt.Columns.Add("在庫資産金額", typeof(String));
            dt.Columns.Add("在庫過剰率", typeof(String));
            dt.Columns.Add("在庫滞留日数", typeof(String));
            dt.Columns.Add("データ作成日", typeof(String));
            dt.Columns.Add("データ更新日", typeof(String));
            dt.Columns.Add("ステータス", typeof(String));
            dt.Columns.Add("グループCD", typeof(String));
            dt.Columns.Add("荷姿CD", typeof(String));

            // Shared by the loop and the catch: each row resets it, and the catch sets it when
            // processing stops part way.
            bool err_flg = false;
            try
            {
                // Starts at 1 so the header row is not imported.
                for (int i = 1; i < readData.Count; i++)
                {
                    err_flg = false;
                    field = (string[])readData[i];
                    DataRow dr = dt.NewRow();
                    // A data row with fewer than 16 fields throws IndexOutOfRangeException at
                    // these lines, which ends the whole loop through the catch below.
                    dr[0] = field[0].Trim();
                    dr[1] = field[1].Trim();
                    dr[2] = field[2].Trim();
                    dr[3] = field[3].Trim();
                    dr[4] = field[4].Trim();
                    dr[5] = field[5].Trim();
                    // Only a trailing ".00" is removed, so "12.00" becomes "12". "12.50" and "1.005"
                    // are kept as they are. The in-range and numeric checks further down run on the
                    // raw field, not on this shortened value.
                    dr[6] = Regex.Replace(field[6].Trim(), @"\.00$", "");
                    dr[7] = Regex.Replace(field[7].Trim(), @"\.00$", "");
                    dr[8] = Regex.Replace(field[8].Trim(), @"\.00$", "");
                    dr[9] = field[9].Trim();
                    dr[10] = field[10].Trim();
                    dr[11] = field[11].Trim();
                    dr[12] = field[12].Trim();
                    dr[13] = field[13].Trim();
                    dr[14] = field[14].Trim();
                    dr[15] = field[15].Trim();

                    // The checks run in a fixed order and each one overwrites ステータス, so only the
                    // last failing check is shown. For example, a row with an empty 商品コード and a
                    // 12-digit JAN code first gets 商品コードなし and then ＪＡＮコードが不正.
                    if (string.IsNullOrEmpty(field[0].Trim()))
                    {
                        dr["ステータス"] = "エラー：データ番号なし";
                        err_flg = true;
                    }
                    if (string.IsNullOrEmpty(field[1].Trim()))
                    {
                        dr["ステータス"] = "エラー：商品コードなし";
                        err_flg = true;
                    }
                    if (string.IsNullOrEmpty(field[2].Trim()))
                    {
                        dr["ステータス"] = "エラー：ＪＡＮコードなし";
                        err_flg = true;
                    }
                    if (string.IsNullOrEmpty(field[3].Trim()))
                    {
                        dr["ステータス"] = "エラー：商品名なし";
                        err_flg = true;
                    }
                    if (string.IsNullOrEmpty(field[4].Trim()))
                    {
                        dr["ステータス"] = "エラー：グループ名なし";
                        err_flg = true;
                    }
                    else
                    {
                        //グループ名からグループCDを特定
                        bool s_flg = false;
                        // Scans every master row and takes the first one whose 分類 is グループ and
                        // whose 名称 matches the trimmed CSV text exactly; its コード becomes グループCD.
                        for (int i2 = 0; i2 < ds.Tables[0].Rows.Count; i2++)
                        {
                            if (ds.Tables[0].Rows[i2]["分類"].ToString() == "グループ")
                            {
                                if (ds.Tables[0].Rows[i2]["名称"].ToString() == field[4].Trim())
                                {
                                    dr["グループCD"] = ds.Tables[0].Rows[i2]["コード"].ToString();
                                    s_flg = true;
                                    break;
                                }
                            }
                        }
                        // A name present in the CSV but absent from the master leaves グループCD empty
                        // and marks the row as an error.
                        if (!s_flg)
                        {
                            dr["ステータス"] = "エラー：グループ名該当なし";
                            err_flg = true;
                        }
                    }
                    if (string.IsNullOrEmpty(field[5].Trim()))
                    {
                        dr["ステータス"] = "エラー：荷姿なし";
                        err_flg = true;
                    }
                    else
                    {
                        //荷姿からCDを特定
                        bool s_flg = false;
                        // Same lookup as for the group, restricted to master rows whose 分類 is 荷姿,
                        // and it fills 荷姿CD.
                        for (int i2 = 0; i2 < ds.Tables[0].Rows.Count; i2++)
                        {
                            if (ds.Tables[0].Rows[i2]["分類"].ToString() == "荷姿")
                            {
                                if (ds.Tables[0].Rows[i2]["名称"].ToString() == field[5].Trim())
                                {
                                    dr["荷姿CD"] = ds.Tables[0].Rows[i2]["コード"].ToString();
                                    s_flg = true;
                                    break;
                                }
                            }
                        }
                        if (!s_flg)
                        {
                            dr["ステータス"] = "エラー：荷姿該当なし";
                            err_flg = true;
                        }
                    }
                    // Only 在庫数量 and 適正在庫数量 are required among the numeric fields; an empty 原価
                    // passes and is later written as SQL null.
                    if (string.IsNullOrEmpty(field[6].Trim()))
                    {
                        dr["ステータス"] = "エラー：在庫数量なし";
                        err_flg = true;
                    }
                    if (string.IsNullOrEmpty(field[8].Trim()))
                    {
                        dr["ステータス"] = "エラー：適正在庫数量なし";
                        err_flg = true;
                    }

                    // Format checks skip empty fields, so an empty value gets only the earlier
                    // "なし" message and not a second one.
                    if (!string.IsNullOrEmpty(field[0].Trim()) && !Validation.IsNumeric(field[0].Trim()))
                    {
                        dr["ステータス"] = "エラー：データ番号が不正";
                        err_flg = true;
                    }
                    // Only the length is limited, to 10 characters; any characters are allowed.
                    if (!string.IsNullOrEmpty(field[1].Trim()) && field[1].Trim().Length > 10)
                    {
                        dr["ステータス"] = "エラー：商品コードが不正";
                        err_flg = true;
                    }
                    // Requires exactly 13 characters that Validation.IsNumeric accepts. For
                    // example, a 12-digit code fails on length.
                    if (!string.IsNullOrEmpty(field[2].Trim()) && (!Validation.IsNumeric(field[2].Trim()) || field[2].Trim().Length != 13))
                    {
                        dr["ステータス"] = "エラー：ＪＡＮコードが不正";
                        err_flg = true;
                    }
                    if (!string.IsNullOrEmpty(field[6].Trim()) && !Validation.IsNumeric(field[6].Trim()))
                    {
                        dr["ステータス"] = "エラー：在庫数量が不正";
                        err_flg = true;
                    }
                    if (!string.IsNullOrEmpty(field[7].Trim()) && !Validation.IsNumeric(field[7].Trim()))
                    {
                        dr["ステータス"] = "エラー：原価が不正";
                        err_flg = true;
                    }
                    if (!string.IsNullOrEmpty(field[8].Trim()) && !Validation.IsNumeric(field[8].Trim()))
                    {
                        dr["ステータス"] = "エラー：適正在庫数量が不正";
                        err_flg = true;
                    }

                    // The exact text "正常" is what Hozon_to_DB compares against when it chooses
                    // rows to write.
                    if (!err_flg)
                    {
                        dr["ステータス"] = "正常";
                    }
                    // Rows with errors are still added, so they appear in the grid and are counted
                    // below.
                    dt.Rows.Add(dr);
                }
            }
            catch (Exception ex)
            {
                // Rows added before the failing row are kept and shown, rows after it are never
                // read, and err_flg forces the error message.
                MessageBox.Show(this, ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                err_flg = true;
            }
            // Counts every row in the table, error rows included.
            lbl_torikomi_kensu.Text = dt.Rows.Count.ToString();

            int error_kensu = 0;

            // A row counts as an error when its status begins with エラー; all error statuses set
            // above start that way.
            for (int i2 = 0; i2 < dt.Rows.Count; i2++)
            {
                if (dt.Rows[i2]["ステータス"].ToString().StartsWith("エラー"))
                {
                    error_kensu = error_kensu + 1;
                }
            }
            lbl_error_kensu.Text = error_kensu.ToString();

            // Replaces the empty table that set_DGV bound earlier; Hozon_to_DB reads its values
            // from this table through the grid.
            dgv_ichiran.DataSource = dt;


            // err_flg is reset at the start of each row, so the error count decides the message
            // as well.
            if (err_flg || error_kensu > 0)
            {
                MessageBox.Show(this, "商品在庫データの取り込みでエラーが発生しました。\r\n次画面でエラーの内容を確認してください。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show(this, "商品在庫データの取り込みが完了しました。\r\n引き続き更新処理を行ってください。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            // The cursor is only reset at the end of a full run.
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Runs Hozon_to_DB, which shows its own messages for an empty grid, a cancel or a failure,
        /// so only success needs a message here.
        /// </summary>
        private void btn_update_Click(System.Object sender, System.EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            if (Hozon_to_DB())
            {
                //完了メッセージ
                MessageBox.Show(this, "更新しました。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Builds the empty grid layout first and then applies the window state saved by
        /// csv_tanaoroshi_input_FormClosing.
        /// </summary>
        private void csv_tanaoroshi_input_Load(System.Object sender, System.EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            //カラムの設定
            set_DGV();
            //前回終了時の状態にする。
            switch (TanaKanri2014.Properties.Settings.Default.WindowsState)
            {
                case "NORMAL":
                    WindowState = FormWindowState.Normal;
                    break;
                case "MINIMIZED":
                    WindowState = FormWindowState.Minimized;
                    break;
                case "MAXIMIZED":
                    WindowState = FormWindowState.Maximized;
                    break;
                default:
                    WindowState = FormWindowState.Normal;
                    break;
            }
            Cursor.Current = Cursors.Default;
        }
        /// <summary>
        /// Runs after the form is first displayed, so the grid gets keyboard focus.
        /// </summary>
        private void csv_tanaoroshi_input_Shown(System.Object sender, System.EventArgs e)
        {
            dgv_ichiran.Focus();
        }

        #endregion

        #region "DB更新処理"

        /// <summary>
        /// Writes the 正常 rows from the grid into m_syohin on one connection and in one transaction.
        /// It returns true only after the commit; a cancel, a lookup failure or an exception
        /// returns false, and nothing from this run is committed.
        /// </summary>
        private bool Hozon_to_DB()
        {
            bool kekka = false;

            // RowCount is zero before any import and after an import that failed once the grid was
            // cleared.
            if (dgv_ichiran.RowCount == 0)
            {
                MessageBox.Show(this, "商品在庫データの取り込みを行ってください。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            // SqlCeコネクションのインスタンス生成~SqlCeコネクションの接続文字列設定
            SqlCeConnection con = new SqlCeConnection(ConnStr_Class.get_conn_string());
            // SqlCeコネクションが未接続なら接続
            con.Open();
            // SqlCeトランザクション~SqlCeコマンド
            SqlCeTransaction trn = con.BeginTransaction();
            // One command object is bound to the transaction and reused for the DELETE and for
            // every UPDATE and INSERT, with its CommandText replaced each time.
            SqlCeCommand cmd = con.CreateCommand();
            cmd.Transaction = trn;

            try
            {

                //更新確認メッセージ
                if (MessageBox.Show(this, "商品在庫データを更新します。" + "\r\n" + "\r\n" + "*ステータスが「正常」のデータのみ更新されます。" + "\r\n" + "\r\n" + "よろしいですか？", "確認", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.OK)
                {
                    // Returning here still runs the finally block below, which closes the
                    // connection without a commit.
                    return false;
                }

                // When the old rows are deleted, every 正常 row is inserted and the existence check
                // result is ignored.
                bool delflg = false;
                //既存のテーブル削除確認メッセージ
                if (MessageBox.Show(this, "更新前に過去の商品在庫データを消去してもよろしいですか？", "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Yes)
                {
                    // The delete runs inside the transaction, so if a later row fails it is rolled
                    // back together with the inserts and updates.
                    cmd.CommandText = "DELETE FROM m_syohin";
                    cmd.ExecuteNonQuery();
                    delflg = true;
                }

                for (int i = 0; i < dgv_ichiran.RowCount; i++)
                {
                    // Rows with any エラー status are skipped silently; the confirmation message
                    // tells the user this.
                    if (dgv_ichiran.Rows[i].Cells["ステータス"].Value.ToString() == "正常")
                    {
                        bool kakunin_flg = false;
                        bool ins_upd = false;
                        try
                        {
                            DataSet ds_c = new DataSet();
                            // Checks whether the product code already exists, with the code quoted
                            // through sql_atai as text.
                            SqlCeDataAdapter adp_c = new SqlCeDataAdapter("SELECT * FROM m_syohin WHERE syohin_cd = " + this.sql_atai(dgv_ichiran.Rows[i].Cells["商品コード"].Value.ToString(), 1), con);
                            using (adp_c)
                            {
                                adp_c.Fill(ds_c);
                            }
                            // Any number of matching rows, one or more, selects the UPDATE path.
                            if (ds_c.Tables[0].Rows.Count > 0)
                            {
                                ins_upd = true;
                            }
                            kakunin_flg = true;
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(this, ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        finally
                        {
                        }
                        // The lookup error has already been shown; returning skips the commit and
                        // closes the connection in finally.
                        if (!kakunin_flg)
                        {
                            return false;
                        }
                        //既存のデータに商品コードがあり、かつデータを削除していない場合、updateをかける。
                        if (ins_upd && !delflg)
                        {
                            // Overwrites every stored column of the existing product with the grid
                            // values. Mode 1 quotes text, mode 2 writes a decimal, and mode 3
                            // quotes the date text exactly as it appears in the CSV, without
                            // parsing.
                            cmd.CommandText = "UPDATE m_syohin SET" + "\r\n";
                            cmd.CommandText = cmd.CommandText + "jan_cd = " + this.sql_atai(dgv_ichiran.Rows[i].Cells["ＪＡＮコード"].Value.ToString(), 1) + "," + "\r\n";
                            cmd.CommandText = cmd.CommandText + "syohin_name = " + this.sql_atai(dgv_ichiran.Rows[i].Cells["商品名"].Value.ToString(), 1) + "," + "\r\n";
                            cmd.CommandText = cmd.CommandText + "group_cd = " + this.sql_atai(dgv_ichiran.Rows[i].Cells["グループCD"].Value.ToString(), 1) + "," + "\r\n";
                            cmd.CommandText = cmd.CommandText + "nisugata_cd = " + this.sql_atai(dgv_ichiran.Rows[i].Cells["荷姿CD"].Value.ToString(), 1) + "," + "\r\n";
                            // The numbers come from the grid, where a trailing ".00" was already
                            // removed. If decimal.Parse rejects the text, the exception reaches
                            // the outer catch and the whole transaction is rolled back.
                            cmd.CommandText = cmd.CommandText + "zaiko_suryou = " + this.sql_atai(dgv_ichiran.Rows[i].Cells["在庫数量"].Value.ToString(), 2) + "," + "\r\n";
                            cmd.CommandText = cmd.CommandText + "genka = " + this.sql_atai(dgv_ichiran.Rows[i].Cells["原価"].Value.ToString(), 2) + "," + "\r\n";
                            cmd.CommandText = cmd.CommandText + "tekisei_zaiko_suryou = " + this.sql_atai(dgv_ichiran.Rows[i].Cells["適正在庫数量"].Value.ToString(), 2) + "," + "\r\n";
                            cmd.CommandText = cmd.CommandText + "tanaoroshi_bi = " + this.sql_atai(dgv_ichiran.Rows[i].Cells["棚卸日"].Value.ToString(), 3) + "," + "\r\n";
                            cmd.CommandText = cmd.CommandText + "saisyu_zaiko_hendou_bi = " + this.sql_atai(dgv_ichiran.Rows[i].Cells["最終在庫変動日"].Value.ToString(), 3) + "," + "\r\n";
                            cmd.CommandText = cmd.CommandText + "data_sakusei_bi = " + this.sql_atai(dgv_ichiran.Rows[i].Cells["データ作成日"].Value.ToString(), 3) + "," + "\r\n";
                            cmd.CommandText = cmd.CommandText + "data_koushin_bi = " + this.sql_atai(dgv_ichiran.Rows[i].Cells["データ更新日"].Value.ToString(), 3) + "\r\n";
                            cmd.CommandText = cmd.CommandText + "WHERE" + "\r\n";
                            cmd.CommandText = cmd.CommandText + "syohin_cd = " + this.sql_atai(dgv_ichiran.Rows[i].Cells["商品コード"].Value.ToString(), 1) + "\r\n";
                            cmd.ExecuteNonQuery();
                        }
                        else
                        {
                            // The column list and the VALUES list below are in the same order; a
                            // change to one must be matched in the other.
                            cmd.CommandText = "INSERT INTO m_syohin (" + "\r\n";
                            cmd.CommandText = cmd.CommandText + "syohin_cd," + "\r\n";
                            cmd.CommandText = cmd.CommandText + "jan_cd," + "\r\n";
                            cmd.CommandText = cmd.CommandText + "syohin_name," + "\r\n";
                            cmd.CommandText = cmd.CommandText + "group_cd," + "\r\n";
                            cmd.CommandText = cmd.CommandText + "nisugata_cd," + "\r\n";
                            cmd.CommandText = cmd.CommandText + "zaiko_suryou," + "\r\n";
                            cmd.CommandText = cmd.CommandText + "genka," + "\r\n";
                            cmd.CommandText = cmd.CommandText + "tekisei_zaiko_suryou," + "\r\n";
                            cmd.CommandText = cmd.CommandText + "tanaoroshi_bi," + "\r\n";
                            cmd.CommandText = cmd.CommandText + "saisyu_zaiko_hendou_bi," + "\r\n";
                            cmd.CommandText = cmd.CommandText + "data_sakusei_bi," + "\r\n";
                            cmd.CommandText = cmd.CommandText + "data_koushin_bi" + "\r\n";
                            cmd.CommandText = cmd.CommandText + ") VALUES (" + "\r\n";
                            cmd.CommandText = cmd.CommandText + this.sql_atai(dgv_ichiran.Rows[i].Cells["商品コード"].Value.ToString(), 1) + ",\r\n";
                            cmd.CommandText = cmd.CommandText + this.sql_atai(dgv_ichiran.Rows[i].Cells["ＪＡＮコード"].Value.ToString(), 1) + ",\r\n";
                            cmd.CommandText = cmd.CommandText + this.sql_atai(dgv_ichiran.Rows[i].Cells["商品名"].Value.ToString(), 1) + ",\r\n";
                            cmd.CommandText = cmd.CommandText + this.sql_atai(dgv_ichiran.Rows[i].Cells["グループCD"].Value.ToString(), 1) + ",\r\n";
                            cmd.CommandText = cmd.CommandText + this.sql_atai(dgv_ichiran.Rows[i].Cells["荷姿CD"].Value.ToString(), 1) + ",\r\n";
                            cmd.CommandText = cmd.CommandText + this.sql_atai(dgv_ichiran.Rows[i].Cells["在庫数量"].Value.ToString(), 2) + ",\r\n";
                            cmd.CommandText = cmd.CommandText + this.sql_atai(dgv_ichiran.Rows[i].Cells["原価"].Value.ToString(), 2) + ",\r\n";
                            cmd.CommandText = cmd.CommandText + this.sql_atai(dgv_ichiran.Rows[i].Cells["適正在庫数量"].Value.ToString(), 2) + ",\r\n";
                            cmd.CommandText = cmd.CommandText + this.sql_atai(dgv_ichiran.Rows[i].Cells["棚卸日"].Value.ToString(), 3) + ",\r\n";
                            cmd.CommandText = cmd.CommandText + this.sql_atai(dgv_ichiran.Rows[i].Cells["最終在庫変動日"].Value.ToString(), 3) + ",\r\n";
                            cmd.CommandText = cmd.CommandText + this.sql_atai(dgv_ichiran.Rows[i].Cells["データ作成日"].Value.ToString(), 3) + ",\r\n";
                            cmd.CommandText = cmd.CommandText + this.sql_atai(dgv_ichiran.Rows[i].Cells["データ更新日"].Value.ToString(), 3) + "\r\n" + ")";
                            cmd.ExecuteNonQuery();
                        }
                    }
                }
                // Reached only after every 正常 row has been written, so the delete and all writes
                // become permanent together.
                trn.Commit();
                kekka = true;
            }
            catch (Exception ex)
            {
                //DbTransactionをロールバック
                trn.Rollback();
                // After the rollback, m_syohin is as it was before this run, including any rows
                // that the DELETE had removed.
                MessageBox.Show(this, ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Closes and disposes the connection on every path, including the returns after
                // the cancelled confirmation and the failed lookup.
                if (con != null)
                {
                    con.Close();
                    con.Dispose();
                }
            }
            return kekka;
        }

        /// <summary>
        /// Turns a grid value into SQL literal text for the queries built by string concatenation.
        /// A null, empty or whitespace-only value becomes an unquoted null whatever the mode.
        /// </summary>
        private string sql_atai(object atai, int mode)
        {
            string rtn = "";

            // TrimEnd(null) removes trailing white space, so "   " counts as empty and becomes
            // null.
            if (atai == null || string.IsNullOrEmpty(atai.ToString()) || atai.ToString().TrimEnd(null).Length == 0)
            {
                return "null";
            }

            //値のフォーマット
            switch (mode)
            {
                // Single quotes are doubled inside the quotes. For example, O'Neil becomes
                // 'O''Neil'.
                case 1:
                    //文字列型 ex:aaaaa
                    rtn = "'" + atai.ToString().Replace("'", "''") + "'";
                    break;
                // Parses with the invariant culture and NumberStyles.Float, so "0012" becomes 12
                // and "1e3" becomes 1000; text it cannot parse throws FormatException to the
                // caller.
                case 2:
                    //数値型 ex:10
                    rtn = decimal.Parse(atai.ToString(), NumberStyles.Float, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
                    break;
                // Handled the same way as text: the date string is quoted and not checked.
                case 3:
                    //日付型 ex:2017/12/05
                    rtn = "'" + atai.ToString().Replace("'", "''") + "'";
                    break;
                // Parses with the current culture and writes that culture's short date format, so
                // the output depends on the machine's regional settings.
                case 4:
                    //日付型 ex:2017/12/05
                    DateTime d = DateTime.Parse(atai.ToString());
                    rtn = "'" + d.ToShortDateString() + "'";
                    break;
                // Any other mode is quoted as text.
                default:
                    rtn = "'" + atai.ToString().Replace("'", "''") + "'";
                    break;
            }
            return rtn;
        }

        /// <summary>
        /// Binds an empty table with the same 19 column names as the import table, then sets
        /// widths, order, visibility and alignment. It always returns true.
        /// </summary>
        private bool set_DGV()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("データ番号", typeof(Decimal));
            dt.Columns.Add("商品コード", typeof(String));
            dt.Columns.Add("ＪＡＮコード", typeof(String));
            dt.Columns.Add("商品名", typeof(String));
            dt.Columns.Add("グループ名", typeof(String));
            dt.Columns.Add("荷姿", typeof(String));
            dt.Columns.Add("在庫数量", typeof(String));
            dt.Columns.Add("原価", typeof(String));
            dt.Columns.Add("適正在庫数量", typeof(String));
            dt.Columns.Add("最終在庫変動日", typeof(String));
            dt.Columns.Add("棚卸日", typeof(String));
            dt.Columns.Add("在庫資産金額", typeof(String));
            dt.Columns.Add("在庫過剰率", typeof(String));
            dt.Columns.Add("在庫滞留日数", typeof(String));
            dt.Columns.Add("データ作成日", typeof(String));
            dt.Columns.Add("データ更新日", typeof(String));
            dt.Columns.Add("ステータス", typeof(String));
            //コード項目
            dt.Columns.Add("グループCD", typeof(String));
            dt.Columns.Add("荷姿CD", typeof(String));


            // The grid creates its columns from the bound table, so the column settings below can
            // only follow this binding.
            dgv_ichiran.DataSource = dt;

            //GRIDの列幅調整
            //データ保持行の列幅調整
            dgv_ichiran.RowHeadersWidth = 22;

            dgv_ichiran.Columns["データ番号"].Width = 90;
            dgv_ichiran.Columns["商品コード"].Width = 90;
            dgv_ichiran.Columns["ＪＡＮコード"].Width = 90;
            dgv_ichiran.Columns["商品名"].Width = 300;
            dgv_ichiran.Columns["グループ名"].Width = 90;
            dgv_ichiran.Columns["荷姿"].Width = 90;
            dgv_ichiran.Columns["在庫数量"].Width = 90;
            dgv_ichiran.Columns["原価"].Width = 90;
            dgv_ichiran.Columns["適正在庫数量"].Width = 110;
            dgv_ichiran.Columns["最終在庫変動日"].Width = 120;
            dgv_ichiran.Columns["棚卸日"].Width = 120;
            dgv_ichiran.Columns["在庫資産金額"].Width = 120;
            dgv_ichiran.Columns["在庫過剰率"].Width = 120;
            dgv_ichiran.Columns["在庫滞留日数"].Width = 120;
            dgv_ichiran.Columns["データ作成日"].Width = 120;
            dgv_ichiran.Columns["データ更新日"].Width = 120;
            dgv_ichiran.Columns["ステータス"].Width = 150;
            dgv_ichiran.Columns["グループCD"].Width = 90;
            dgv_ichiran.Columns["荷姿CD"].Width = 90;

            // Moves the status column to the far left of the grid.
            dgv_ichiran.Columns["ステータス"].DisplayIndex = 0;

            //コードは非表示
            dgv_ichiran.Columns["データ番号"].Visible = false;
            dgv_ichiran.Columns["データ作成日"].Visible = false;
            dgv_ichiran.Columns["データ更新日"].Visible = false;
            dgv_ichiran.Columns["グループCD"].Visible = false;
            dgv_ichiran.Columns["荷姿CD"].Visible = false;
            //活用しないコードは非表示
            dgv_ichiran.Columns["在庫過剰率"].Visible = false;
            dgv_ichiran.Columns["在庫滞留日数"].Visible = false;

            //数値フォーマット
            dgv_ichiran.Columns["在庫数量"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgv_ichiran.Columns["原価"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgv_ichiran.Columns["適正在庫数量"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgv_ichiran.Columns["在庫資産金額"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgv_ichiran.Columns["在庫過剰率"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgv_ichiran.Columns["在庫滞留日数"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            return true;
        }

        /// <summary>
        /// Grows the grid and moves the labels and buttons by however much the form exceeds the
        /// designed 986x694 size. For example, at 1186x794, W=200 and H=100, so the grid becomes
        /// 1122x603 and the buttons move to y=690. A smaller form clamps both values to 0 and keeps
        /// the designer layout.
        /// </summary>
        private void csv_tanaoroshi_input_Resize(object sender, EventArgs e)
        {
            int W = Size.Width - 986;
            int H = Size.Height - 694;
            if (W < 0)
            {
                W = 0;
            }
            if (H < 0)
            {
                H = 0;
            }
            dgv_ichiran.Size = new Size(922 + W, 503 + H);

            lbl_torikomi_title.Location = new Point(631 + W, 50);
            lbl_torikomi_kensu.Location = new Point(715 + W, 50);
            lbl_error_title.Location = new Point(808 + W, 50);
            lbl_error_kensu.Location = new Point(876 + W, 50);

            btn_csv_in.Location = new Point(604 + W, 590 + H);
            btn_update.Location = new Point(730 + W, 590 + H);
            btn_cancel.Location = new Point(856 + W, 590 + H);
        }
        #endregion
        #region "ウィンドウズフォームデザイナで生成されたコード"
        //Form は、Dispose をオーバーライドしてコンポーネント一覧を消去します。

        protected override void Dispose(bool disposing)
        {
            // Releases the designer's component container as well as the form's own resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //Windows フォーム デザイナで必要です。
        private System.ComponentModel.IContainer components = null;
        //メモ : 以下のプロシージャは Windows フォーム デザイナで必要です。
        //Windows フォーム デザイナを使用して変更できます。  
        //コード エディタを使って変更しないでください。
        private System.Windows.Forms.Label lab_title;
        private System.Windows.Forms.PictureBox pic_title;
        /// <summary>
        /// Read-only grid with no user adds or deletes, so its rows come only from the import
        /// table.
        /// </summary>
        private System.Windows.Forms.DataGridView dgv_ichiran;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.Button btn_cancel;
        private System.Windows.Forms.Button btn_update;
        private System.Windows.Forms.Button btn_csv_in;
        private System.Windows.Forms.Label lbl_torikomi_title;
        private System.Windows.Forms.Label lbl_error_title;
        private System.Windows.Forms.Label lbl_torikomi_kensu;
        private System.Windows.Forms.Label lbl_error_kensu;
        /// <summary>
        /// Its FileName, Filter and Title are set again at the start of each import.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        /// <summary>
        /// Designer layout: it creates the controls, sets their positions and texts, and attaches
        /// the event handlers; the positions here are the base positions that
        /// csv_tanaoroshi_input_Resize offsets.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(csv_tanaoroshi_input));
            this.lab_title = new System.Windows.Forms.Label();
            this.dgv_ichiran = new System.Windows.Forms.DataGridView();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.btn_update = new System.Windows.Forms.Button();
            this.btn_csv_in = new System.Windows.Forms.Button();
            this.pic_title = new System.Windows.Forms.PictureBox();
            this.lbl_torikomi_title = new System.Windows.Forms.Label();
            this.lbl_error_title = new System.Windows.Forms.Label();
            this.lbl_torikomi_kensu = new System.Windows.Forms.Label();
            this.lbl_error_kensu = new System.Windows.Forms.Label();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_ichiran)).BeginInit();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_title)).BeginInit();
            this.SuspendLayout();
            // 
            // lab_title
            // 
            this.lab_title.AutoSize = true;
            this.lab_title.BackColor = System.Drawing.Color.SpringGreen;
            this.lab_title.Font = new System.Drawing.Font("メイリオ", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lab_title.Location = new System.Drawing.Point(30, 14);
            this.lab_title.Name = "lab_title";
            this.lab_title.Size = new System.Drawing.Size(327, 36);
            this.lab_title.TabIndex = 0;
            this.lab_title.Text = "商品在庫データのＣＳＶ入力";
            // 
            // dgv_ichiran
            // 
            this.dgv_ichiran.AllowUserToAddRows = false;
            this.dgv_ichiran.AllowUserToDeleteRows = false;
            this.dgv_ichiran.AllowUserToOrderColumns = true;
            this.dgv_ichiran.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_ichiran.EnableHeadersVisualStyles = false;
            this.dgv_ichiran.Location = new System.Drawing.Point(24, 68);
            this.dgv_ichiran.MultiSelect = false;
            this.dgv_ichiran.Name = "dgv_ichiran";
            this.dgv_ichiran.ReadOnly = true;
            this.dgv_ichiran.RowTemplate.Height = 21;
            this.dgv_ichiran.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_ichiran.Size = new System.Drawing.Size(922, 503);
            this.dgv_ichiran.TabIndex = 5;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 633);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(970, 22);
            this.statusStrip1.TabIndex = 10;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(123, 17);
            this.toolStripStatusLabel1.Text = "処理を選択してください。";
            // 
            // btn_cancel
            // 
            this.btn_cancel.Location = new System.Drawing.Point(856, 590);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(75, 23);
            this.btn_cancel.TabIndex = 9;
            this.btn_cancel.Text = "閉じる";
            this.btn_cancel.UseVisualStyleBackColor = true;
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            // 
            // btn_update
            // 
            this.btn_update.Location = new System.Drawing.Point(730, 590);
            this.btn_update.Name = "btn_update";
            this.btn_update.Size = new System.Drawing.Size(75, 23);
            this.btn_update.TabIndex = 8;
            this.btn_update.Text = "更新";
            this.btn_update.UseVisualStyleBackColor = true;
            this.btn_update.Click += new System.EventHandler(this.btn_update_Click);
            // 
            // btn_csv_in
            // 
            this.btn_csv_in.Location = new System.Drawing.Point(604, 590);
            this.btn_csv_in.Name = "btn_csv_in";
            this.btn_csv_in.Size = new System.Drawing.Size(75, 23);
            this.btn_csv_in.TabIndex = 7;
            this.btn_csv_in.Text = "ＣＳＶ入力";
            this.btn_csv_in.UseVisualStyleBackColor = true;
            this.btn_csv_in.Click += new System.EventHandler(this.btn_csv_in_Click);
            // 
            // pic_title
            // 
            this.pic_title.BackColor = System.Drawing.Color.SpringGreen;
            this.pic_title.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic_title.Location = new System.Drawing.Point(12, 12);
            this.pic_title.Name = "pic_title";
            this.pic_title.Size = new System.Drawing.Size(360, 40);
            this.pic_title.TabIndex = 96;
            this.pic_title.TabStop = false;
            // 
            // lbl_torikomi_title
            // 
            this.lbl_torikomi_title.AutoSize = true;
            this.lbl_torikomi_title.Location = new System.Drawing.Point(631, 50);
            this.lbl_torikomi_title.Name = "lbl_torikomi_title";
            this.lbl_torikomi_title.Size = new System.Drawing.Size(78, 12);
            this.lbl_torikomi_title.TabIndex = 1;
            this.lbl_torikomi_title.Text = "取り込み件数：";
            // 
            // lbl_error_title
            // 
            this.lbl_error_title.AutoSize = true;
            this.lbl_error_title.Location = new System.Drawing.Point(808, 50);
            this.lbl_error_title.Name = "lbl_error_title";
            this.lbl_error_title.Size = new System.Drawing.Size(62, 12);
            this.lbl_error_title.TabIndex = 3;
            this.lbl_error_title.Text = "エラー件数：";
            // 
            // lbl_torikomi_kensu
            // 
            this.lbl_torikomi_kensu.AutoSize = true;
            this.lbl_torikomi_kensu.Location = new System.Drawing.Point(715, 50);
            this.lbl_torikomi_kensu.Name = "lbl_torikomi_kensu";
            this.lbl_torikomi_kensu.Size = new System.Drawing.Size(23, 12);
            this.lbl_torikomi_kensu.TabIndex = 2;
            this.lbl_torikomi_kensu.Text = "0件";
            // 
            // lbl_error_kensu
            // 
            this.lbl_error_kensu.AutoSize = true;
            this.lbl_error_kensu.Location = new System.Drawing.Point(876, 50);
            this.lbl_error_kensu.Name = "lbl_error_kensu";
            this.lbl_error_kensu.Size = new System.Drawing.Size(23, 12);
            this.lbl_error_kensu.TabIndex = 4;
            this.lbl_error_kensu.Text = "0件";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // csv_tanaoroshi_input
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(970, 655);
            this.Controls.Add(this.lbl_error_kensu);
            this.Controls.Add(this.lbl_torikomi_kensu);
            this.Controls.Add(this.lbl_error_title);
            this.Controls.Add(this.lbl_torikomi_title);
            this.Controls.Add(this.btn_csv_in);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_update);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.lab_title);
            this.Controls.Add(this.pic_title);
            this.Controls.Add(this.dgv_ichiran);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "csv_tanaoroshi_input";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "商品在庫データのＣＳＶ入力";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.csv_tanaoroshi_input_FormClosing);
            this.Load += new System.EventHandler(this.csv_tanaoroshi_input_Load);
            this.Shown += new System.EventHandler(this.csv_tanaoroshi_input_Shown);
            this.Resize += new System.EventHandler(csv_tanaoroshi_input_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_ichiran)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_title)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Stores the window state as one of three strings that csv_tanaoroshi_input_Load reads
        /// back, and saves the settings on every close.
        /// </summary>
        private void csv_tanaoroshi_input_FormClosing(object sender, FormClosingEventArgs e)
        {
            //終了時のステータスを保存する。
            switch (WindowState)
            {
                case FormWindowState.Normal:
                    TanaKanri2014.Properties.Settings.Default.WindowsState = "NORMAL";
                    TanaKanri2014.Properties.Settings.Default.Save();
                    break;
                case FormWindowState.Minimized:
                    TanaKanri2014.Properties.Settings.Default.WindowsState = "MINIMIZED";
                    TanaKanri2014.Properties.Settings.Default.Save();
                    break;
                case FormWindowState.Maximized:
                    TanaKanri2014.Properties.Settings.Default.WindowsState = "MAXIMIZED";
                    TanaKanri2014.Properties.Settings.Default.Save();
                    break;
                default:
                    TanaKanri2014.Properties.Settings.Default.WindowsState = "NORMAL";
                    TanaKanri2014.Properties.Settings.Default.Save();
                    break;
            }
        }
    }
}
