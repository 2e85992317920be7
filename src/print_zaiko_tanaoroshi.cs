/*
 * Prints a stock-count list. The form collects a group selection, a product-code range and a
 * count-date range, and Nyuryoku_Check validates them. Taisyo_Hozon_to_Work then copies the
 * matching m_syohin rows into the work table w_zaiko_tanaoroshi_list. btn_ok_Click reads those
 * rows back joined to m_code for group and packing names, Delete_from_Work empties the table, and
 * the rows go to print_zaiko_tanaoroshi_print as a DataSet. The product-code and date filters
 * apply while copying, but the group filter applies only when reading back. Each database step
 * opens its own connection from ConnStr_Class.get_conn_string(), and the work table is what
 * carries data from one step to the next.
 */
using System;
using System.Data;
using System.Data.SqlServerCe;
using System.Windows.Forms;

namespace TanaKanri2014
{
    public partial class print_zaiko_tanaoroshi : Form
    {
        public print_zaiko_tanaoroshi()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Closes the form without printing.
        /// </summary>
        private void btn_cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Runs the whole print after an OK/Cancel confirmation. Every failure path shows a
        /// message, puts the cursor back to default and returns before any report is opened.
        /// </summary>
        private void btn_ok_Click(object sender, EventArgs e)
        {
            bool flg_return;

            flg_return = (System.Windows.Forms.MessageBox.Show(this, "在庫棚卸リストを印刷します。\r\nよろしいですか？"
                                , "確認"
                                , MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK);

            if (!flg_return)
            {
                return;
            }

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            // 入力チェック
            flg_return = Nyuryoku_Check();
            if (!flg_return)
            {
                System.Windows.Forms.Cursor.Current = Cursors.Default; // マウスポインタを戻す
                return;
            }

            // DB接続
            using (SqlCeConnection cn = new SqlCeConnection(ConnStr_Class.get_conn_string()))
            {
                try
                {
                    // This connection only serves the read-back query below. Taisyo_Hozon_to_Work
                    // and Delete_from_Work open their own connections, so the copy is already
                    // committed when this connection reads it.
                    cn.Open();

                    // 出力対象データを作業用テーブルに保存
                    flg_return = Taisyo_Hozon_to_Work();
                    // A false return means the copy was rolled back and its error already shown;
                    // this message only adds that printing failed.
                    if (!flg_return)
                    {
                        System.Windows.Forms.MessageBox.Show(
                            this,
                            "在庫棚卸リストの印刷に失敗しました。",
                            "確認",
                            System.Windows.Forms.MessageBoxButtons.OK,
                            System.Windows.Forms.MessageBoxIcon.Information
                            );
                        // The finally block below also closes the connection on this return.
                        if (cn != null)
                        {
                            cn.Close(); cn.Dispose();
                        }
                        Cursor.Current = Cursors.Default;
                        return;
                    }

                    // At first sql holds only the group filter fragment; the full query further
                    // down is built around it. sel_group becomes the summary text printed on every
                    // row, and it stays empty, giving a null column, when nothing is selected.
                    string sql = "";
                    bool flg_group = false;
                    string sel_group = "";
                    // 指定グループ
                    if (lst_group.SelectedItems.Count > 0)
                    {
                        for (int i = 0; i < lst_group.SelectedItems.Count; i++)
                        {
                            // flg_group is set only when some item other than 全商品 is
                            // selected. In that case the group OR-filter is built. With only 全商品
                            // selected no group filter is added, and sel_group stays "全商品".
                            switch (lst_group.SelectedItems[i].ToString().Trim())
                            {
                                case "全商品":
                                    sel_group = "全商品";
                                    break;
                                default:
                                    flg_group = true;
                                    break;
                            }
                        }
                    }

                    if (flg_group)
                    {
                        if (lst_group.SelectedItems.Count > 0)
                        {
                            // With groups A and B selected, sql becomes "  AND (m_code_1.meisyo =
                            // 'A' OR m_code_1.meisyo = 'B')" with line breaks, and sel_group
                            // becomes "A, B".
                            sql += "  AND (";

                            for (int i = 0; i < lst_group.SelectedItems.Count; i++)
                            {
                                if (i >= 1)
                                {
                                    sql += "\r\n    OR ";
                                    sel_group += ", ";
                                }
                                // Trim strips the two ideographic spaces that group_list put
                                // before each name, so the text can equal meisyo; sql_atai mode 1
                                // quotes it and doubles any single quote.
                                sql += "m_code_1.meisyo = " + sql_atai(lst_group.SelectedItems[i].ToString().Trim(), 1);
                                sel_group += lst_group.SelectedItems[i].ToString().Trim();
                            }

                            if (!string.IsNullOrEmpty(sql))
                            {
                                sql += "\r\n  )\r\n";
                            }
                        }
                    }

                    // 指定商品コード範囲
                    string sel_syouhin = "";
                    // These strings only label the printout; the code range itself was applied
                    // when the work table was filled.
                    if (rbtn_shiteishinai.Checked)
                    {
                        sel_syouhin = "指定しない";
                    }
                    else
                    {
                        sel_syouhin = txt_syohin_code_from.Text + "　～　" + txt_syohin_code_to.Text;
                    }

                    // 指定棚卸日範囲
                    string sel_tanaoroshi = "";
                    if (rbtn_tanaoroshi_shiteishinai.Checked)
                    {
                        sel_tanaoroshi = "指定しない";
                    }
                    else
                    {
                        // DateTimePicker.Text is the formatted display text of each picker, so the
                        // label shows the dates as the user saw them.
                        sel_tanaoroshi = dtp_tanaoroshi_from.Text + "　～　" + dtp_tanaoroshi_to.Text;
                    }

                    DataSet ds = new DataSet();

                    // The three summaries are added as constant columns so every row carries them
                    // to the report. Both joins are LEFT OUTER, so a product with no matching
                    // m_code row still appears with null names, but a group filter tests
                    // m_code_1.meisyo and drops such rows. WHERE 1 = 1 lets the group fragment
                    // start with AND.
                    sql =
"SELECT\r\nw_zaiko_tanaoroshi_list.no as データ番号,\r\nw_zaiko_tanaoroshi_list.syohin_cd as 商品コード,\r\nw_zaiko_tanaoroshi_list.jan_cd as ＪＡＮコード,\r\nw_zaiko_tanaoroshi_list.syohin_name as 商品名,\r\nm_code_1.meisyo as グループ名,\r\nm_code_1.code as グループコード,\r\nm_code.meisyo as 荷姿,\r\nw_zaiko_tanaoroshi_list.zaiko_suryou as 在庫数量,\r\nw_zaiko_tanaoroshi_list.genka as 原価,\r\nw_zaiko_tanaoroshi_list.tekisei_zaiko_suryou as 適正在庫数量,\r\nw_zaiko_tanaoroshi_list.tanaoroshi_bi as 棚卸日,\r\nw_zaiko_tanaoroshi_list.genka * w_zaiko_tanaoroshi_list.zaiko_suryou as 在庫資産金額,\r\nw_zaiko_tanaoroshi_list.saisyu_zaiko_hendou_bi as 最終在庫変動日,\r\nw_zaiko_tanaoroshi_list.data_sakusei_bi as データ作成日,\r\nw_zaiko_tanaoroshi_list.data_koushin_bi as データ更新日,\r\n" +
sql_atai(sel_group, 1) + " as 対象のグループ,\r\n" +
sql_atai(sel_syouhin, 1) + " as 商品コードの範囲,\r\n" +
sql_atai(sel_tanaoroshi, 1) + " as 棚卸日の範囲\r\n" +
"FROM w_zaiko_tanaoroshi_list\r\n" +
"LEFT OUTER JOIN m_code ON w_zaiko_tanaoroshi_list.nisugata_cd = m_code.code AND m_code.bunrui = N'101'\r\n" +
"LEFT OUTER JOIN m_code AS m_code_1 ON w_zaiko_tanaoroshi_list.group_cd = m_code_1.code AND m_code_1.bunrui = N'100'\r\n" +
"WHERE 1 = 1\r\n" + sql +
"ORDER BY w_zaiko_tanaoroshi_list.no\r\n";

                    using (SqlCeDataAdapter da = new SqlCeDataAdapter(sql, cn))
                    {
                        // Fill puts the result in ds.Tables[0], which the row checks and the
                        // report use.
                        da.Fill(ds);
                        da.Dispose();
                    }

                    // No rows is reported to the user as nothing to print, and no report is
                    // opened.
                    if (ds.Tables[0].Rows.Count == 0)
                    {
                        System.Windows.Forms.MessageBox.Show(
                             this,
                             "対象データが見つかりませんでした。",
                             "確認",
                             System.Windows.Forms.MessageBoxButtons.OK,
                             System.Windows.Forms.MessageBoxIcon.Information
                             );

                        if (cn != null)
                        {
                            cn.Close(); cn.Dispose();
                        }
                        System.Windows.Forms.Cursor.Current = Cursors.Default;
                        return;
                    }

                    // 作業用テーブルのデータを削除する
                    flg_return = Delete_from_Work();
                    if (!flg_return)
                    {
                        System.Windows.Forms.MessageBox.Show(
                            this,
                            "在庫棚卸リストの印刷に失敗しました。",
                            "確認",
                            System.Windows.Forms.MessageBoxButtons.OK,
                            System.Windows.Forms.MessageBoxIcon.Information
                            );
                        if (cn != null)
                        {
                            cn.Close(); cn.Dispose();
                        }
                        Cursor.Current = Cursors.Default;
                        return;
                    }

                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        // 在庫棚卸リスト帳票を表示
                        print_zaiko_tanaoroshi_print zaiko_tanaoroshi_print = new print_zaiko_tanaoroshi_print(ds);

                        // ShowDialog blocks until the report form is closed, after which it is
                        // disposed.
                        zaiko_tanaoroshi_print.ShowDialog(this);
                        zaiko_tanaoroshi_print.Dispose();
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show(
                            this,
                            "出力データが見つかりませんでした。",
                            "確認",
                            System.Windows.Forms.MessageBoxButtons.OK,
                            System.Windows.Forms.MessageBoxIcon.Information
                            );
                    }
                }
                catch (Exception ex)
                {
                    // Any exception from opening, querying or showing the report ends here with
                    // its message.
                    System.Windows.Forms.MessageBox.Show(
                             this,
                             ex.Message,
                             "エラー",
                             System.Windows.Forms.MessageBoxButtons.OK,
                             System.Windows.Forms.MessageBoxIcon.Error
                             );
                }
                finally
                {
                    if (cn != null)
                    {
                        cn.Close(); cn.Dispose();
                    }
                }
                // Restores the cursor after the success and exception paths.
                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Validates the selections in order (groups, product codes, count dates) and stops at the
        /// first problem, warning and focusing the control at fault. Returns true when all checks
        /// pass, including when no group at all is selected.
        /// </summary>
        private bool Nyuryoku_Check()
        {
            bool flg_zensyouhin = false;
            bool flg_group = false;

            // 指定グループ
            if (lst_group.SelectedItems.Count > 0)
            {
                for (int i = 0; i < lst_group.SelectedItems.Count; i++)
                {
                    switch (lst_group.SelectedItems[i].ToString().Trim())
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

            // 全商品と、さらに他のグループが選択されていたら、エラー
            if (flg_zensyouhin)
            {
                // For example, choosing 全商品 together with any indented group name sets both flags
                // and is refused.
                if (flg_group)
                {
                    System.Windows.Forms.MessageBox.Show(this, "全商品と他の項目を同時に選択することはできません。"
                        , "確認"
                        , MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    lst_group.Focus();
                    return false;
                }
            }

            // 指定する　にチェックが入っていて、指定条件に値がなければエラー
            if (rbtn_shiteisuru.Checked)
            {
                // Only both fields empty is rejected. One side alone gives an open-ended range,
                // because Taisyo_Hozon_to_Work adds only the bounds that have text.
                if ((String.IsNullOrEmpty(txt_syohin_code_from.Text)) && (String.IsNullOrEmpty(txt_syohin_code_to.Text)))
                {
                    System.Windows.Forms.MessageBox.Show(this, "商品コードの範囲を入力してください。"
                       , "確認"
                       , MessageBoxButtons.OK, MessageBoxIcon.Warning);
                       txt_syohin_code_from.Focus();
                       return false;
                }

                // When both codes are given they are compared as text, as the query compares them.
                if ((!String.IsNullOrEmpty(txt_syohin_code_from.Text)) && (!String.IsNullOrEmpty(txt_syohin_code_to.Text)))
                {
                    // Ordinal comparison means from "100" and to "20" pass, since '1' sorts before
                    // '2'; codes are ordered as characters, not as numbers.
                    if (String.CompareOrdinal(txt_syohin_code_from.Text, txt_syohin_code_to.Text) > 0)
                    {
                        System.Windows.Forms.MessageBox.Show(this, "商品コードの範囲指定が間違っています。\r\n正しい範囲を設定してください。"
                       , "確認"
                       , MessageBoxButtons.OK, MessageBoxIcon.Warning);
                       txt_syohin_code_from.Focus();
                       return false;
                    }
                }
            }
            if (rbtn_tanaoroshi_shiteisuru.Checked)
            {
                // Equal dates pass, so a one-day range is allowed.
                if (dtp_tanaoroshi_from.Value > dtp_tanaoroshi_to.Value)
                {
                    System.Windows.Forms.MessageBox.Show(this, "棚卸日の範囲指定が間違っています。\r\n正しい範囲を設定してください。"
                       , "確認"
                       , MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    dtp_tanaoroshi_from.Focus();
                    return false;
                }
            }

            // Reached only when no check rejected the input.
            return true;
        }
                
        /// <summary>
        /// Turns a value into SQL literal text for string concatenation into a query. Null, empty
        /// or whitespace-only input yields the bare keyword null rather than a quoted empty string.
        /// This form calls it only with mode 1 (text) and mode 4 (date).
        /// </summary>
        private string sql_atai(object atai, int mode)
        {
            string syutu_atai = "";

            if ((atai == null) || (string.IsNullOrEmpty(atai.ToString())) || (atai.ToString().TrimEnd().Length <= 0))
            {
                return "null";
            }

            switch (mode)
            {
                case 1:
                    // Single quotes are doubled, so O'Neil becomes 'O''Neil' and stays one
                    // literal.
                    syutu_atai = "'" + atai.ToString().Replace("'", "''") + "'";
                    break;
                case 2:
                    // Inserted unquoted and unescaped, for values used as numbers.
                    syutu_atai = atai.ToString();
                    break;
                case 3:
                    syutu_atai = "'" + atai.ToString().Replace("'", "''") + "'";
                    break;
                case 4:
                    // Parsed and re-formatted with the current culture's short date pattern.
                    // Callers compare the result as text with CONVERT style 111 output
                    // (yyyy/mm/dd), so the two must have the same shape for the order to hold.
                    DateTime dt = DateTime.Parse(atai.ToString());
                    syutu_atai = "'" + dt.ToShortDateString() + "'";
                    break;
                default:
                    syutu_atai = "'" + atai.ToString().Replace("'", "''") + "'";
                    break;
            }

            return syutu_atai;
        }

        /// <summary>
        /// Resets the inputs and loads the group list under a wait cursor.
        /// </summary>
        private void print_zaiko_tanaoroshi_Load(object sender, EventArgs e)
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            GamenSyokika();

            System.Windows.Forms.Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Setting the two 指定しない buttons fires their CheckedChanged handlers, which disable the
        /// range inputs. 全商品, index 0, is selected only when the group list loaded.
        /// </summary>
        private void GamenSyokika()
        {
            rbtn_shiteishinai.Checked = true;
            rbtn_tanaoroshi_shiteishinai.Checked = true;
            txt_syohin_code_from.Text = "";
            txt_syohin_code_to.Text = "";
            dtp_tanaoroshi_from.Text = "";
            dtp_tanaoroshi_to.Text = "";

            if (group_list())
            {
                lst_group.SelectedIndex = 0;
            }


        }

        /// <summary>
        /// Fills the list with 全商品 followed by every m_code name with bunrui '100', in code order,
        /// each prefixed by two ideographic spaces. Returns true only after the list is filled; a
        /// query error is shown and gives false.
        /// </summary>
        private bool group_list()
        {

            bool ret = false;
            // DB接続
            using (SqlCeConnection cn = new SqlCeConnection(ConnStr_Class.get_conn_string()))
            {
                cn.Open();
                try
                {
                    string sql =
"SELECT\r\nmeisyo AS 名称\r\nFROM m_code\r\nWHERE bunrui = '100'\r\nORDER BY code\r\n";

                    DataSet ds = new DataSet();
                    using (SqlCeDataAdapter da = new SqlCeDataAdapter(sql, cn))
                    {
                        da.Fill(ds);
                        da.Dispose();
                    }
                    // The list is cleared only after the query succeeded, so a failed query leaves
                    // the earlier items in place.
                    lst_group.Items.Clear();
                    lst_group.Items.Add("全商品");
                    for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                    {
                        // The prefix indents group names under 全商品; btn_ok_Click and
                        // Nyuryoku_Check trim it away before comparing.
                        lst_group.Items.Add("　　" + ds.Tables[0].Rows[i]["名称"].ToString());
                    }

                    ret = true;
                }
                catch (Exception ex)
                {

                    System.Windows.Forms.MessageBox.Show(
                        this,
                        ex.Message,
                        "エラー",
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Error
                        );
                }
                finally
                {
                    if (cn != null)
                    {
                        cn.Close(); cn.Dispose();
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// 条件に該当した商品を、作業テーブルに保存する
        /// </summary>
        /// <returns></returns>
        private bool Taisyo_Hozon_to_Work()
        {
            // Clears, reseeds and refills the work table in one transaction. Returns true only
            // after commit. On any error it rolls back, shows the message and returns false,
            // leaving the table as it was before the call.
            bool ret = false;

            // DB接続
            using (SqlCeConnection cn = new SqlCeConnection(ConnStr_Class.get_conn_string()))
            {
                try
                {
                    cn.Open();

                    using (SqlCeTransaction sqltran = cn.BeginTransaction())
                    {
                        SqlCeCommand cm = cn.CreateCommand();
                        cm.Transaction = sqltran;

                        try
                        {
                            // 対象商品を一時的に保存しているテーブルの不要なデータを削除しておく
                            string sql = ""
                            + "DELETE FROM w_zaiko_tanaoroshi_list\r\n";

                            cm.CommandText = sql;
                            cm.ExecuteNonQuery();

                            // Resets the identity on no so the copied rows are numbered from 1
                            // again; the print query sorts by no.
                            sql = ""
                                + "ALTER TABLE w_zaiko_tanaoroshi_list ALTER COLUMN no IDENTITY (1,1)\r\n";

                            cm.CommandText = sql;
                            cm.ExecuteNonQuery();

                            // 条件に合う商品を作業テーブルに挿入
                            sql = ""
                            + "INSERT INTO w_zaiko_tanaoroshi_list\r\n"
                            + "(\r\n"
                            + "syohin_cd,\r\n"
                            + "jan_cd,\r\n"
                            + "syohin_name,\r\n"
                            + "group_cd,\r\n"
                            + "nisugata_cd,\r\n"
                            + "zaiko_suryou,\r\n"
                            + "genka,\r\n"
                            + "tekisei_zaiko_suryou,\r\n"
                            + "tanaoroshi_bi,\r\n"
                            + "saisyu_zaiko_hendou_bi,\r\n"
                            + "data_sakusei_bi,\r\n"
                            + "data_koushin_bi\r\n"
                            + ")\r\n"
                            + "SELECT\r\n"
                            + "syohin_cd,\r\n"
                            + "jan_cd,\r\n"
                            + "syohin_name,\r\n"
                            + "group_cd,\r\n"
                            + "nisugata_cd,\r\n"
                            + "zaiko_suryou,\r\n"
                            + "genka,\r\n"
                            + "tekisei_zaiko_suryou,\r\n"
                            + "tanaoroshi_bi,\r\n"
                            + "saisyu_zaiko_hendou_bi,\r\n"
                            + "data_sakusei_bi,\r\n"
                            + "data_koushin_bi\r\n"
                            + "FROM m_syohin\r\n";

                            // add_and_flag records whether a condition has already been written.
                            // Every later condition is then preceded by AND. WHERE is only added
                            // when at least one "指定する" button is checked, so an unfiltered run
                            // copies all of m_syohin.
                            bool add_and_flag = false;
                            if ((rbtn_shiteisuru.Checked == true) || (rbtn_tanaoroshi_shiteisuru.Checked == true))
                            {
                                sql += "WHERE\r\n";

                                // 商品コードの範囲を指定する場合
                                if (rbtn_shiteisuru.Checked == true)
                                {
                                    if (!string.IsNullOrEmpty(txt_syohin_code_from.Text))
                                    {
                                        if (add_and_flag)
                                        {
                                            sql += "AND\r\n";
                                        }
                                        // Product codes are compared as quoted text, matching the
                                        // ordinal check in Nyuryoku_Check.
                                        sql += "syohin_cd >= " + sql_atai(txt_syohin_code_from.Text, 1) + "\r\n";
                                        add_and_flag = true;
                                    }

                                    if (!string.IsNullOrEmpty(txt_syohin_code_to.Text))
                                    {
                                        if (add_and_flag)
                                        {
                                            sql += "AND\r\n";
                                        }
                                        sql += "syohin_cd <= " + sql_atai(txt_syohin_code_to.Text, 1) + "\r\n";
                                        add_and_flag = true;
                                    }
                                }

                                // 棚卸日の範囲を指定する場合
                                if (rbtn_tanaoroshi_shiteisuru.Checked == true)
                                {
                                    if (dtp_tanaoroshi_from.Value != null)
                                    {
                                        if (add_and_flag)
                                        {
                                            sql += "AND\r\n";
                                        }
                                        // Converting tanaoroshi_bi to date text drops the time of
                                        // day, so both bounds are whole days and a row stamped
                                        // late on the end day still passes <=.
                                        sql += "CONVERT(NVARCHAR(30), tanaoroshi_bi, 111) >= " + sql_atai(dtp_tanaoroshi_from.Value, 4) + "\r\n";
                                        add_and_flag = true;
                                    }
                                    if (dtp_tanaoroshi_to.Value != null)
                                    {
                                        if (add_and_flag)
                                        {
                                            sql += "AND\r\n";
                                        }
                                        sql += "CONVERT(NVARCHAR(30), tanaoroshi_bi, 111) <= " + sql_atai(dtp_tanaoroshi_to.Value, 4) + "\r\n";
                                        add_and_flag = true;
                                    }
                                }
                            }
                            // Rows are inserted in product-code order, and the printed order rests
                            // on no being handed out in this order.
                            sql += "ORDER BY syohin_cd\r\n";



                            cm.CommandText = sql;
                            cm.ExecuteNonQuery();

                            // Commits the delete, the reseed and the insert together, so the
                            // read-back query sees either all of them or none.
                            sqltran.Commit();

                            ret = true;
                        }
                        catch (Exception ex)
                        {
                            sqltran.Rollback();
                            System.Windows.Forms.MessageBox.Show(
                                this,
                                ex.Message,
                                "エラー",
                                System.Windows.Forms.MessageBoxButtons.OK,
                                System.Windows.Forms.MessageBoxIcon.Error
                                );
                        }
                    }
                }
                finally
                {
                    if (cn != null)
                    {
                        cn.Close(); cn.Dispose();
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// 棚卸Listの作業用テーブルのデータを削除する
        /// </summary>
        /// <returns></returns>
        private bool Delete_from_Work()
        {
            // Empties the work table in its own transaction. Returns true after commit, or false
            // after a rollback and an error message.
            bool ret = false;
            // DB接続
            using (SqlCeConnection cn = new SqlCeConnection(ConnStr_Class.get_conn_string()))
            {
                cn.Open();
                using (SqlCeTransaction sqltran = cn.BeginTransaction())
                {
                    SqlCeCommand cm = cn.CreateCommand();
                    cm.Transaction = sqltran;
                    try
                    {

                        string sql = "";

                        sql += "DELETE FROM w_zaiko_tanaoroshi_list\r\n";

                        cm.CommandText = sql;
                        cm.ExecuteNonQuery();

                        sqltran.Commit(); // トランザクションの確定
                        ret = true;
                    }
                    catch (Exception ex)
                    {
                        sqltran.Rollback(); // トランザクションの破棄　保存中になんらかのエラーが発生したらロールバックしてデータを戻す
                        System.Windows.Forms.MessageBox.Show(
                            this,
                            ex.Message,
                            "エラー",
                            System.Windows.Forms.MessageBoxButtons.OK,
                            System.Windows.Forms.MessageBoxIcon.Error
                            );
                    }
                }

            }
            return ret;
        }

        /// <summary>
        /// Focusing in Shown rather than Load works because the list is visible by then.
        /// </summary>
        private void print_zaiko_tanaoroshi_Shown(object sender, EventArgs e)
        {
            lst_group.Focus();
        }

        /// <summary>
        /// Enables the code inputs only while 指定する is chosen. The handler also runs when 指定する is
        /// clicked, since that unchecks this button in the same group box.
        /// </summary>
        private void rbtn_shiteishinai_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtn_shiteishinai.Checked == true)
            {
                this.txt_syohin_code_from.Enabled = false;
                this.txt_syohin_code_to.Enabled = false;

                this.lbl_syohin_code_nami.Enabled = false;
            }
            else
            {
                this.txt_syohin_code_from.Enabled = true;
                this.txt_syohin_code_to.Enabled = true;

                this.lbl_syohin_code_nami.Enabled = true;
            }
        }

        /// <summary>
        /// Enables the date pickers and the range mark only while 指定する is chosen for count dates.
        /// As with the code range, checking the other button fires this handler.
        /// </summary>
        private void rbtn_tanaoroshi_shiteishinai_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtn_tanaoroshi_shiteishinai.Checked == true)
            {
                this.dtp_tanaoroshi_from.Enabled = false;
                this.dtp_tanaoroshi_to.Enabled = false;

                this.lbl_tanaoroshi_nami.Enabled = false;
            }
            else
            {
                this.dtp_tanaoroshi_from.Enabled = true;
                this.dtp_tanaoroshi_to.Enabled = true;

                this.lbl_tanaoroshi_nami.Enabled = true;
            }
        }

    }
}
