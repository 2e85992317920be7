/*
 * Prints a list of products whose stock is above their target stock by a chosen percentage. On
 * load the form fills the group list from m_code rows with bunrui '100', puts 全商品 first, and
 * restores the threshold from application settings. On 印刷, Nyuryoku_Check validates the inputs,
 * and Taisyo_Hozon_to_Work copies m_syohin rows into the work table w_zaiko_tanaoroshi_list,
 * limited by the product-code range if one is set. A SELECT then joins that table to m_code with
 * the group and threshold filters, Delete_from_Work empties the table again, and the filled
 * DataSet goes to print_kajyo_zaiko_print. All SQL is built as text, and sql_atai turns each value
 * into a literal.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlServerCe;

namespace TanaKanri2014
{
    public partial class print_kajyo_zaiko : Form
    {
        public print_kajyo_zaiko()
        {
            InitializeComponent();
        }

        //閉じるボタン
        private void btn_cancel_Click(object sender, EventArgs e)
        {
            //基準値を記録しておく
            TanaKanri2014.Properties.Settings.Default.kajyou_percent = txt_kijyunchi.Text;
            // The threshold text is saved to the application settings on the 閉じる click, and
            // GamenSyokika reads it back into txt_kijyunchi the next time the form loads; an empty
            // box is saved as empty.
            TanaKanri2014.Properties.Settings.Default.Save();

            Close();
        }

        //印刷ボタン
        private void btn_ok_Click(object sender, EventArgs e)
        {
            // cn is declared outside the try so the finally block can close it. It runs only the
            // final SELECT, because Taisyo_Hozon_to_Work and Delete_from_Work each open their own
            // connection.
            SqlCeConnection cn = null;

            DialogResult result = MessageBox.Show(this, "過剰在庫リストを印刷します。\r\nよろしいですか？",
                                                        "確認",
                                                        MessageBoxButtons.OKCancel,
                                                        MessageBoxIcon.Question);
            // Any answer other than OK stops here, before the wait cursor is set or the database
            // is touched.
            if (result != DialogResult.OK)
            {
                return;
            }

            // Each early return below resets the cursor to Default itself, because it leaves
            // before the reset at the end of the method.
            Cursor.Current = Cursors.WaitCursor;

            //入力チェック
            if (!Nyuryoku_Check())
            {
                Cursor.Current = Cursors.Default;
                return;
            }

            try
            {
                // Taisyo_Hozon_to_Work commits its copy on a separate connection before the SELECT
                // below runs on this one, so the work table already holds the rows when they are
                // read.
                cn = new SqlCeConnection(ConnStr_Class.get_conn_string());
                cn.Open();

                //出力対象をワークテーブルに保存する
                if (!Taisyo_Hozon_to_Work())
                {
                    MessageBox.Show(this, "過剰在庫リストの印刷に失敗しました。",
                                    "確認",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Information);

                    if (cn != null)
                    {
                        cn.Close();
                        cn.Dispose();
                    }

                    Cursor.Current = Cursors.Default;
                    return;
                }

                //SQL文を生成する
                string gSQL = "";
                // groupChk becomes true when any selected entry is a real group rather than 全商品.
                // Nyuryoku_Check has already rejected a mix of the two, so the selection is 全商品
                // alone, groups only, or nothing.
                bool groupChk = false;
                // If nothing is selected, taisyou_group stays empty, no group filter is added, and
                // sql_atai later turns the empty text into null for the 対象のグループ column.
                string taisyou_group = "";

                if (lst_group.SelectedItems.Count > 0)
                {
                    for (int i = 0; i < lst_group.SelectedItems.Count; i++)
                    {
                        // Trim removes the two full-width spaces that group_list puts before each
                        // group name, so the text can match 全商品 or m_code_1.meisyo.
                        string gGroup = lst_group.SelectedItems[i].ToString().Trim();
                        switch (gGroup)
                        {
                            case "全商品":
                                taisyou_group = "全商品";
                                break;
                            default:
                                groupChk = true;
                                break;
                        }
                    }
                }
                if (groupChk)
                {
                    if (lst_group.SelectedItems.Count > 0)
                    {
                        // Each selected group adds an OR term inside one parenthesised AND, and
                        // the same names are joined with commas for the report heading. For groups
                        // A and B, gSQL becomes AND (m_code_1.meisyo = 'A' OR m_code_1.meisyo =
                        // 'B' ) over several lines, and taisyou_group becomes A, B.
                        gSQL = gSQL + "  AND (";
                        for (int i = 0; i < lst_group.SelectedItems.Count; i++)
                        {
                            if (i >= 1)
                            {
                                gSQL = gSQL + "\r\n    OR ";
                                taisyou_group += ", ";
                            }
                            gSQL = gSQL + "m_code_1.meisyo = " + this.sql_atai(lst_group.SelectedItems[i].ToString().Trim(), 1);
                            taisyou_group += lst_group.SelectedItems[i].ToString().Trim();
                        }

                        if (!string.IsNullOrEmpty(gSQL))
                        {
                            gSQL = gSQL + "\r\n  )\r\n";
                        }
                    }
                }

                //商品コードの範囲を探す
                string taisyouSyohinCDRange = "";
                if (rbtn_shiteishinai.Checked)
                {
                    taisyouSyohinCDRange = "指定しない";

                }
                else
                {
                    taisyouSyohinCDRange = txt_syohin_code_from.Text + "　～　" + txt_syohin_code_to.Text;
                }

                //過剰在庫と判断する基準
                string taisyouKijyuntiSettei = "";
                // An empty threshold adds no rate filter, so every work-table row that passes the
                // group filter is listed, and the heading reads 指定しない.
                if (!string.IsNullOrEmpty(txt_kijyunchi.Text))
                {
                    // The over-stock rate is (stock / target − 1) × 100. With stock 150 and target
                    // 100 it gives −(1 − 1.5) × 100 = 50, so a threshold of 30 keeps the row and a
                    // threshold of 60 drops it. A target of 0 gives no rate (null), so that row is
                    // dropped. The same expression is repeated as the 在庫過剰率 column below, so
                    // change both together.
                    gSQL += "AND -(1.00 - w_zaiko_tanaoroshi_list.zaiko_suryou / NULLIF(w_zaiko_tanaoroshi_list.tekisei_zaiko_suryou, 0)) * 100 >= " + this.sql_atai(txt_kijyunchi.Text, 2) + "\r\n";
                    // For a threshold of 30 the heading reads 在庫数量 が 適正在庫数量 を 30％ 上回る時.
                    taisyouKijyuntiSettei = "在庫数量 が 適正在庫数量 を " + txt_kijyunchi.Text + "％ 上回る時";
                }
                else
                {
                    taisyouKijyuntiSettei = "指定しない";
                }

                DataSet ds = new DataSet();
                // WHERE 1 = 1 lets every fragment in gSQL start with AND, however many fragments
                // there are. sql_atai writes the three heading values as quoted literals, so each
                // row carries the same values, or null when a value is empty. The aliases become
                // the DataTable column names passed to print_kajyo_zaiko_print.
                string sql = "SELECT\r\n" +
                            "w_zaiko_tanaoroshi_list.no as データ番号,\r\n" +
                            "w_zaiko_tanaoroshi_list.syohin_cd as 商品コード,\r\n" +
                            "w_zaiko_tanaoroshi_list.jan_cd as ＪＡＮコード,\r\n" +
                            "w_zaiko_tanaoroshi_list.syohin_name as 商品名,\r\n" +
                            "m_code_1.meisyo as グループ名,\r\n" +
                            "m_code_1.code as グループコード,\r\n" +
                            "m_code.meisyo as 荷姿,\r\n" +
                            "w_zaiko_tanaoroshi_list.zaiko_suryou as 在庫数量,\r\n" +
                            "w_zaiko_tanaoroshi_list.genka as 原価,\r\n" +
                            "w_zaiko_tanaoroshi_list.tekisei_zaiko_suryou as 適正在庫数量,\r\n" +
                            "w_zaiko_tanaoroshi_list.tanaoroshi_bi as 棚卸日,\r\n" +
                            "w_zaiko_tanaoroshi_list.saisyu_zaiko_hendou_bi as 最終在庫変動日,\r\n" +
                            "-(1.00 - w_zaiko_tanaoroshi_list.zaiko_suryou / NULLIF(w_zaiko_tanaoroshi_list.tekisei_zaiko_suryou, 0)) * 100 as 在庫過剰率,\r\n" +
                            "w_zaiko_tanaoroshi_list.data_sakusei_bi as データ作成日,\r\n" +
                            "w_zaiko_tanaoroshi_list.data_koushin_bi as データ更新日,\r\n" +

                           this.sql_atai(taisyou_group, 1) + " as 対象のグループ,\r\n" +
                           this.sql_atai(taisyouSyohinCDRange, 1) + " as 商品コードの範囲,\r\n" +
                           this.sql_atai(taisyouKijyuntiSettei, 1) + " as 過剰在庫と判断する基準\r\n" +

                    "FROM w_zaiko_tanaoroshi_list\r\n" +
                    "LEFT OUTER JOIN m_code ON w_zaiko_tanaoroshi_list.nisugata_cd = m_code.code AND m_code.bunrui = N'101'\r\n" +
                    "LEFT OUTER JOIN m_code AS m_code_1 ON w_zaiko_tanaoroshi_list.group_cd = m_code_1.code AND m_code_1.bunrui = N'100'\r\n" +
                    "WHERE 1 = 1\r\n" +
                    gSQL +
                    "ORDER BY w_zaiko_tanaoroshi_list.no\r\n";

                // Both m_code joins are restricted by bunrui in their ON clause, so a product
                // whose packing or group code has no matching row is kept.
                using (SqlCeDataAdapter da = new SqlCeDataAdapter(sql, cn))
                {
                    //DataSetにデータを流し込む
                    da.Fill(ds);
                }

                //データが１つも見つからなかった場合
                if (ds.Tables[0].Rows.Count == 0)
                {
                    // This return happens before Delete_from_Work, so the copied rows stay in the
                    // work table. The next print starts by deleting them in Taisyo_Hozon_to_Work.
                    MessageBox.Show(this, "対象データが見つかりませんでした。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    if (cn != null)
                    {
                        cn.Close();
                        cn.Dispose();
                    }

                    Cursor.Current = Cursors.Default;
                    return;
                }

                //ワークテーブルの中身をを削除する
                if (!Delete_from_Work())
                {
                    // The data is already in ds at this point, so the work table can be emptied
                    // before printing. If that delete fails, the print is abandoned.
                    MessageBox.Show(this, "過剰在庫リストの印刷に失敗しました。",
                                    "確認",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Information);

                    if (cn != null)
                    {
                        cn.Close();
                        cn.Dispose();
                    }

                    Cursor.Current = Cursors.Default;
                    return;
                }

                if (ds.Tables[0].Rows.Count > 0) //データがあれば
                {
                    //過剰在庫リストを印刷
                    print_kajyo_zaiko_print kajyo_zaiko_print = new print_kajyo_zaiko_print(ds);
                    // ShowDialog blocks until print_kajyo_zaiko_print closes. The form is disposed
                    // right afterwards because a form shown with ShowDialog is not disposed when
                    // it closes.
                    kajyo_zaiko_print.ShowDialog(this);
                    kajyo_zaiko_print.Dispose();
                }
                else
                {
                    MessageBox.Show(this, "出力データが見つかりませんでした。",
                                "確認",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                // This catch shows the message of any exception from the steps above. That
                // includes a failure to open cn, and an exception that Taisyo_Hozon_to_Work or
                // Delete_from_Work raise while opening their connection or starting their
                // transaction, which happens outside their own try blocks.
                System.Windows.Forms.MessageBox.Show(this, ex.Message,
                                "エラー",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
            }
            finally
            {
                if (cn != null)
                {
                    cn.Close();
                    cn.Dispose();
                }
            }

            Cursor.Current = Cursors.Default;

        }

        //入力チェック
        private bool Nyuryoku_Check()
        {
            //グループの選択をしているかチェック
            Boolean flg_zensyouhin = false;
            // The selection is scanned once, setting one flag for 全商品 and another for any real
            // group. Choosing both is rejected; choosing nothing passes.
            Boolean flg_group = false;
            if (lst_group.SelectedItems.Count > 0)
            {
                for (int i = 0; i < lst_group.SelectedItems.Count; i++)
                {
                    string mGroup = lst_group.SelectedItems[i].ToString().Trim();
                    switch (mGroup)
                    {
                        case "全商品":
                            flg_zensyouhin = true;
                            break;
                        default:
                            flg_group = true;
                            break;
                    }
                }
            }
            if (flg_zensyouhin)
            {
                if (flg_group)
                {
                    MessageBox.Show(this, "全商品と他の項目を同時に選択することはできません。",
                                    "確認",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning);
                    lst_group.Focus();
                    return false;
                }
            }

            //商品コードの範囲に関するチェック
            if (rbtn_shiteisuru.Checked)
            {
                // With 指定する chosen, at least one end of the range is required. A single end gives
                // an open range, which Taisyo_Hozon_to_Work turns into a single >= or <=
                // condition.
                if (string.IsNullOrEmpty(txt_syohin_code_from.Text) && string.IsNullOrEmpty(txt_syohin_code_to.Text))
                {
                    MessageBox.Show(this, "商品コードの範囲を入力してください。",
                                    "確認",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning);
                    txt_syohin_code_from.Focus();
                    return false;
                }

                // The range is compared as text, as the query compares it, only when both ends are
                // filled. An open-ended range skips this check.
                if (!string.IsNullOrEmpty(txt_syohin_code_from.Text) && !string.IsNullOrEmpty(txt_syohin_code_to.Text))
                {
                    // CompareOrdinal compares character codes one by one. So a range from 90 to
                    // 100 is rejected, because '9' sorts after '1'.
                    if (string.CompareOrdinal(txt_syohin_code_from.Text, txt_syohin_code_to.Text) > 0)
                    {
                        MessageBox.Show(this, "商品コードの範囲指定が間違っています。\r\n正しい範囲を設定してください。",
                                "確認",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);
                        txt_syohin_code_from.Focus();
                        return false;
                    }
                }
            }

            //基準値に関するのチェック
            if (!string.IsNullOrEmpty(txt_kijyunchi.Text))
            {
                // The threshold is checked only when the box is filled; an empty box is allowed
                // and means no rate filter. btn_ok_Click passes this value to sql_atai with mode 2
                // only after this check has passed.
                if (Validation.IsNumeric(txt_kijyunchi.Text) == false)
                {
                    MessageBox.Show(this, "基準値が数値ではありませ。\r\n正しい値を設定してください。",
                                    "確認",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning);
                    txt_kijyunchi.Focus();
                    return false;
                }
            }
            return true;
        }

        //データベースに保存するとき
        private string sql_atai(object atai, int mode)
        {
            string sClean = "";

            // null, an empty string and whitespace-only text all become the unquoted SQL keyword
            // null before mode is looked at; for example, a value of two spaces gives null.
            if (((atai == null) || string.IsNullOrEmpty(atai.ToString())) || (atai.ToString().TrimEnd().Length == 0))
            {
                return "null";
            }

            switch (mode)
            {
                // Modes 1 and 3, and any unknown mode, wrap the text in single quotes and double
                // each quote inside it, so it's becomes 'it''s'.
                case 1: // NVARCHAR
                    sClean = "'" + atai.ToString().Replace("'", "''") + "'";
                    break;

                case 2: // INT
                    // Mode 2 writes the text as it is, without quotes, so a threshold of 30
                    // appears in the SQL as 30.
                    sClean = atai.ToString();
                    break;

                case 3: // DB TEXT only - MEMO 使用不可
                    sClean = "'" + atai.ToString().Replace("'", "''") + "'";
                    break;

                case 4: //日付のSQL文
                    // Mode 4 parses the text with DateTime.Parse, which throws on text that is not
                    // a date. It writes the date back with ToShortDateString, whose format follows
                    // the current culture.
                    System.DateTime d1 = DateTime.Parse(atai.ToString());
                    sClean = "'" + d1.ToShortDateString() + "'";
                    break;

                default:
                    sClean = "'" + atai.ToString().Replace("'", "''") + "'";
                    break;
            }

            return sClean;
        }

        //起動時
        private void print_kajyo_zaiko_Load(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            GamenSyokika();

            Cursor.Current = Cursors.Default;
        }

        //画面初期化
        private void GamenSyokika()
        {
            // Checking 指定しない raises rbtn_shiteishinai_CheckedChanged, which disables the range
            // boxes, so the form opens with them greyed out.
            rbtn_shiteishinai.Checked = true;
            txt_syohin_code_from.Text = "";
            txt_syohin_code_to.Text = "";
            // The threshold comes back from the setting that btn_cancel_Click saves.
            txt_kijyunchi.Text = TanaKanri2014.Properties.Settings.Default.kajyou_percent;

            // If the groups fail to load, the method returns here and the list is left without a
            // selection.
            if (!group_list())
            {
                return;
            }

            // Index 0 is the 全商品 entry that group_list adds first, so by default every group is
            // printed.
            lst_group.SelectedIndex = 0;
        }

        //「グループ名」の一覧
        private bool group_list()
        {
            bool ret = false;

            SqlCeConnection cn = null;
            // The connection is opened before the try, so a failure to open it is not caught or
            // reported by this method.
            cn = new SqlCeConnection(ConnStr_Class.get_conn_string());
            cn.Open();

            try
            {
                //SQL文
                string sql =
                "SELECT\r\n" +
                "meisyo AS 名称\r\n" +
                "FROM m_code\r\n" +
                "WHERE bunrui = '100'\r\n" +
                "ORDER BY code\r\n";

                DataSet ds = new DataSet();
                using (SqlCeDataAdapter da = new SqlCeDataAdapter(sql, cn))
                {
                    //DataSetにデータを流し込む
                    da.Fill(ds);
                }

                //この時点で、テーブル[0]に結果が入っています
                //全ての行がクリアーされる。
                lst_group.Items.Clear();
                // 全商品 goes first, followed by the group names in code order, each indented with
                // two full-width spaces. btn_ok_Click and Nyuryoku_Check Trim that indent before
                // comparing.
                lst_group.Items.Add("全商品");
                for (int c = 0; c < ds.Tables[0].Rows.Count; c++)
                {
                    lst_group.Items.Add("　　" + ds.Tables[0].Rows[c]["名称"].ToString());
                }
                ret = true;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(this, ex.Message,
                                "エラー",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
            }
            finally
            {
                if (cn != null)
                {
                    cn.Close();
                    cn.Dispose();
                }
            }

            return ret;
        }

        //出力対象をワークテーブルに保存する
        private bool Taisyo_Hozon_to_Work()
        {
            bool ret = false;

            SqlCeConnection cn = null;
            // The delete, the identity reset and the insert share one transaction on this method's
            // own connection. If any step fails, the transaction is rolled back and false is
            // returned.
            cn = new SqlCeConnection(ConnStr_Class.get_conn_string());
            cn.Open();

            SqlCeTransaction objSqlTran = null;//トランザクションオブジェクト
            SqlCeCommand objCmd = null;//コマンドオブジェクト

            //トランザクションの取得（データベース接続開始）
            objSqlTran = cn.BeginTransaction();
            objCmd = cn.CreateCommand();
            objCmd.Transaction = objSqlTran;

            try
            {
                //ワークテーブルの中を消す
                string sql1 =
                "DELETE FROM w_zaiko_tanaoroshi_list\r\n";
                objCmd.CommandText = sql1;
                objCmd.ExecuteNonQuery();

                //「no」の初期値を1から再スタートさせる
                string sql2 =
                "ALTER TABLE w_zaiko_tanaoroshi_list ALTER COLUMN no IDENTITY (1,1)\r\n";

                // After the delete, the identity of no is reset, so the copied rows are numbered
                // from 1 again. btn_ok_Click shows no as データ番号 and sorts the report by it.
                objCmd.CommandText = sql2;
                objCmd.ExecuteNonQuery();

                //在庫リストの作成

                string sql =
                        "INSERT INTO w_zaiko_tanaoroshi_list\r\n" +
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
                        "FROM m_syohin\r\n";

                //「商品コードの範囲」指定する場合
                bool syouhinJoukenTuika = false;
                // Without 指定する, the INSERT has no WHERE clause and copies every row of m_syohin.
                if (rbtn_shiteisuru.Checked)
                {
                    sql += "WHERE\r\n";

                    //商品コードの範囲を指定する場合
                    if (rbtn_shiteisuru.Checked)
                    {
                        if (!string.IsNullOrEmpty(txt_syohin_code_from.Text))
                        {
                            // syouhinJoukenTuika puts AND between the two bounds only when both
                            // are present. From 100 and to 200 give WHERE syohin_cd >= '100' AND
                            // syohin_cd <= '200'; a from value alone gives only the >= line. The
                            // bounds are quoted with mode 1, so they are compared as text.
                            if (syouhinJoukenTuika)
                            {
                                sql += "AND\r\n";
                            }
                            sql += "syohin_cd >= " + this.sql_atai(txt_syohin_code_from.Text, 1) + "\r\n";
                            syouhinJoukenTuika = true;
                        }

                        if (!string.IsNullOrEmpty(txt_syohin_code_to.Text))
                        {
                            if (syouhinJoukenTuika)
                            {
                                sql += "AND\r\n";
                            }
                            sql += "syohin_cd <= " + this.sql_atai(txt_syohin_code_to.Text, 1) + "\r\n";
                            syouhinJoukenTuika = true;
                        }
                    }
                }

                sql += "ORDER BY syohin_cd\r\n";

                objCmd.CommandText = sql;
                objCmd.ExecuteNonQuery();

                // The commit is reached only after the delete, the reset and the insert have all
                // run without an exception.
                objSqlTran.Commit();//コミット

                ret = true;
            }
            catch (Exception ex)
            {
                // On failure, the transaction is rolled back and the error is shown here. The
                // false return makes btn_ok_Click report a failed print.
                objSqlTran.Rollback();//ロールバック
                System.Windows.Forms.MessageBox.Show(this, ex.Message,
                                "エラー",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
            }
            finally
            {
                if (cn != null)
                {
                    cn.Close();
                    cn.Dispose();
                }
            }

            return ret;
        }

        //ワークテーブルの中身をを削除する
        private bool Delete_from_Work()
        {
            bool ret = false;

            SqlCeConnection cn = null;
            cn = new SqlCeConnection(ConnStr_Class.get_conn_string());
            // Follows the same pattern as Taisyo_Hozon_to_Work: its own connection, one
            // transaction, and rollback with false on failure. It runs after btn_ok_Click has read
            // the rows into its DataSet, so emptying the table does not change what is printed.
            cn.Open();

            SqlCeTransaction objSqlTran = null;//トランザクションオブジェクト
            SqlCeCommand objCmd = null;//コマンドオブジェクト

            //トランザクションの取得（データベース接続開始）
            objSqlTran = cn.BeginTransaction();
            objCmd = cn.CreateCommand();
            objCmd.Transaction = objSqlTran;

            try
            {
                //ワークテーブルの中を消す
                string sql =
                    "DELETE FROM w_zaiko_tanaoroshi_list\r\n";
                objCmd.CommandText = sql;
                objCmd.ExecuteNonQuery();

                objSqlTran.Commit();//コミット

                ret = true;
            }
            catch (Exception ex)
            {
                objSqlTran.Rollback();//ロールバック
                System.Windows.Forms.MessageBox.Show(this, ex.Message,
                                "エラー",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
            }
            finally
            {
                if (cn != null)
                {
                    cn.Close();
                    cn.Dispose();
                }
            }

            return ret;
        }

        private void print_kajyo_zaiko_Shown(object sender, EventArgs e)
        {
            // Focus takes effect only once the form is visible, so it is set in Shown rather than
            // in Load.
            lst_group.Focus();
        }

        //「指定しない」ラジオボタン
        private void rbtn_shiteishinai_CheckedChanged(object sender, EventArgs e)
        {
            // The two radio buttons in grp_syohin uncheck each other, so this handler also runs
            // when the user picks 指定する. In that case it re-enables the range boxes and the ～
            // label.
            if (rbtn_shiteishinai.Checked)
            {
                txt_syohin_code_from.Enabled = false;
                txt_syohin_code_to.Enabled = false;
                lbl_syohin_code_nami.Enabled = false;
            }
            else
            {
                txt_syohin_code_from.Enabled = true;
                txt_syohin_code_to.Enabled = true;
                lbl_syohin_code_nami.Enabled = true;
            }
        }
    }

}
