/*
 * Lets the user choose product groups, an optional product-code range and a print order, then
 * builds a barcode list and opens a print preview. On 印刷, the selections are validated and the
 * chosen order is saved in settings. Matching m_syohin rows are copied into the w_barcode_list
 * work table, read back joined with m_code for group and packing names, and the work table is
 * emptied again. A BackgroundWorker writes one Code39 PNG per row to the path stored with that row
 * while a modal now_printing dialog shows progress, and the shared pDs dataset and print_cancel
 * flag decide whether print_barcode_ichiran_print opens. Closing the form deletes the PNG files in
 * the image folder.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlServerCe;

namespace TanaKanri2014
{
    public partial class print_barcode_ichiran : Form
    {
        /// <summary>
        /// Progress dialog for the current run; it is created just before ShowDialog in
        /// btn_ok_Click and closed and disposed in backgroundWorker1_RunWorkerCompleted, which is
        /// also what lets that ShowDialog call return.
        /// </summary>
        now_printing ff;
        /// <summary>
        /// Result set of the list query, assigned right before RunWorkerAsync so DoWork can read
        /// the image path and product code of every row.
        /// </summary>
        private System.Data.DataSet pDs;
        /// <summary>
        /// Set to true when the progress dialog returns Abort or when DoWork catches an exception;
        /// btn_ok_Click opens the preview only while it is still false.
        /// </summary>
        public bool print_cancel = false;

        /// <summary>
        /// バーコード一覧表の印刷
        /// </summary>
        public print_barcode_ichiran()
        {
            InitializeComponent();
        }

        /// <summary>
        /// [閉じる]ボタン押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// フォームロード時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void print_barcode_ichiran_Load(object sender, EventArgs e)
        {
            // 初期処理
            Cursor.Current = Cursors.WaitCursor;
            // Runs under the wait cursor because building the group list reads the database.
            GamenSyokika();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// 画面初期化
        /// </summary>
        private void GamenSyokika()
        {
            // Checking this fires rbtn_shiteishinai_CheckedChanged when the state changes, which
            // disables both range boxes and the wave-dash label, so the form opens with no range
            // in effect.
            rbtn_shiteishinai.Checked = true;
            txt_syohin_code_from.Text = "";
            txt_syohin_code_to.Text = "";

            // Restores the order saved by btn_ok_Click; stored values are "1" to "4", and anything
            // else, including an unset value, falls back to pattern 1.
            switch (TanaKanri2014.Properties.Settings.Default.barcode_print_jyunjyo)
            {
                case "1":
                    rbtn_bc_patern_1.Checked = true;
                    break;
                case "2":
                    rbtn_bc_patern_2.Checked = true;
                    break;
                case "3":
                    rbtn_bc_patern_3.Checked = true;
                    break;
                case "4":
                    rbtn_bc_patern_4.Checked = true;
                    break;
                default:
                    rbtn_bc_patern_1.Checked = true;
                    break;
            }

            // グループ一覧作成
            if (!group_list()) { return; }

            // Index 0 is the 全商品 entry added by group_list, so the form starts with all products
            // selected; when the list cannot be built the method returns before this and nothing
            // is selected.
            lst_group.SelectedIndex = 0;
        }

        /// <summary>
        /// グループ一覧作成
        /// </summary>
        private bool group_list()
        {
            // 戻り値の初期化
            bool function_return = false;

            // 接続文字列作成
            using (SqlCeConnection c1 = new SqlCeConnection(ConnStr_Class.get_conn_string()))
            {
                // コネクション作成
                c1.Open();
                try
                {
                    // Reads the names of the group master rows (bunrui '100') in code order; these
                    // are the names btn_ok_Click later compares against m_code_1.meisyo.
                    string sql = "";
                    sql += "SELECT\r\n";
                    sql += "meisyo AS 名称\r\n";
                    sql += "FROM m_code\r\n";
                    sql += "WHERE bunrui = '100'\r\n";
                    sql += "ORDER BY code\r\n";

                    System.Data.DataSet ds1 = new System.Data.DataSet();

                    using (SqlCeDataAdapter da1 = new SqlCeDataAdapter(sql, c1))
                    {
                        da1.Fill(ds1);
                    }

                    // データを用意する。
                    lst_group.Items.Clear();
                    // The all-products entry is kept at index 0 so GamenSyokika can select it by
                    // index.
                    lst_group.Items.Add("全商品");
                    for (int i = 0; i < ds1.Tables[0].Rows.Count; i++)
                    {
                        // Group names are indented with two full-width spaces to set them apart
                        // from 全商品; callers Trim the item text, which removes these spaces because
                        // .NET counts them as white space, before comparing it or putting it into
                        // SQL.
                        lst_group.Items.Add("　　" + ds1.Tables[0].Rows[i]["名称"].ToString());
                    }

                    // Only reached when the query and the list fill both succeed; on an exception
                    // the message is shown and false is returned.
                    function_return = true;
                }
                catch (System.Exception e1)
                {
                    MessageBox.Show(this, e1.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    // コネクション終了
                    if (c1 != null)
                    {
                        c1.Close();
                        c1.Dispose();
                    }
                }
            }
            return function_return;
        }

        /// <summary>
        /// フォーム初期表示時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void print_barcode_ichiran_Shown(object sender, EventArgs e)
        {
            this.lst_group.Focus();
        }

        /// <summary>
        /// [指定しない]ラジオボタン変更時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbtn_shiteishinai_CheckedChanged(object sender, EventArgs e)
        {
            // Enables the range inputs only while 指定する is selected; both buttons sit in the same
            // group box, so unchecking this one means the other is checked.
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

        /// <summary>
        /// [印刷する]ボタン押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_ok_Click(object sender, EventArgs e)
        {

            // 入力内容を確認する。
            if (DialogResult.OK != MessageBox.Show(this, "バーコード一覧表を印刷します。" + "\r\n" + "よろしいですか？", "確認", MessageBoxButtons.OKCancel, MessageBoxIcon.Question)) { return; }

            // マウスポインタを砂時計に変更
            Cursor.Current = Cursors.WaitCursor;

            // 確認処理
            if (!Nyuryoku_Check())
            {
                // マウスポインタを元に戻す
                Cursor.Current = Cursors.Default;
                return;
            }

            // 印刷順番を保持させる
            if (this.rbtn_bc_patern_1.Checked)
            {
                TanaKanri2014.Properties.Settings.Default.barcode_print_jyunjyo = "1";
            }
            else if (this.rbtn_bc_patern_2.Checked)
            {
                TanaKanri2014.Properties.Settings.Default.barcode_print_jyunjyo = "2";
            }
            else if (this.rbtn_bc_patern_3.Checked)
            {
                TanaKanri2014.Properties.Settings.Default.barcode_print_jyunjyo = "3";
            }
            else if (this.rbtn_bc_patern_4.Checked)
            {
                TanaKanri2014.Properties.Settings.Default.barcode_print_jyunjyo = "4";
            }
            else
            {
                TanaKanri2014.Properties.Settings.Default.barcode_print_jyunjyo = "1";
            }

            // Saved before any database work, so the chosen order is kept even when later steps
            // fail or find no data; the same value is also written into every result row below.
            TanaKanri2014.Properties.Settings.Default.Save();

            // 接続文字列作成
            using (SqlCeConnection c1 = new SqlCeConnection(ConnStr_Class.get_conn_string()))
            {
                // c1 serves only the list query; Taisyo_Hozon_to_Work and Delete_from_Work each
                // open their own connection and commit before returning, so the query runs against
                // rows already committed.
                try
                {
                    // コネクション作成
                    c1.Open();

                    // 対象を作業テーブルへ保存
                    if (!Taisyo_Hozon_to_Work())
                    {
                        // When Taisyo_Hozon_to_Work returns false it has already rolled back and
                        // shown the exception text; this second message tells the user the whole
                        // print was abandoned.
                        MessageBox.Show(this, "バーコード一覧表の印刷に失敗しました。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        if (c1 != null)
                        {
                            c1.Close();
                            c1.Dispose();
                        }
                        Cursor.Current = Cursors.Default;
                        return;
                    }

                    // 抽出条件作成
                    string jyouken = "";
                    // グループ
                    bool flg = false;
                    // flg becomes true only if some selected item is a real group; with only 全商品
                    // selected, or nothing selected, no group filter is added and every row in the
                    // work table is listed.
                    if (lst_group.SelectedItems.Count > 0)
                    {

                        for (int i = 0; i < lst_group.SelectedItems.Count; i++)
                        {
                            switch (lst_group.SelectedItems[i].ToString().Trim())
                            {
                                case "全商品":
                                    break;
                                default:
                                    flg = true;
                                    break;
                            }
                        }
                    }

                    if (flg)
                    {

                        // Nyuryoku_Check has already rejected selections mixing 全商品 with groups,
                        // so when flg is true every selected item is a group name; groups A and B
                        // give AND (m_code_1.meisyo = 'A' OR m_code_1.meisyo = 'B'), split over
                        // lines.
                        if (lst_group.SelectedItems.Count > 0)
                        {
                            jyouken += "  AND (";
                            for (int i = 0; i < lst_group.SelectedItems.Count; i++)
                            {
                                if (i >= 1)
                                {
                                    jyouken += "\r\n    OR ";
                                }
                                jyouken += "m_code_1.meisyo = " + sql_atai(lst_group.SelectedItems[i].ToString().Trim(), 1);
                            }
                            if (!string.IsNullOrEmpty(jyouken))
                            {
                                jyouken += "\r\n  )\r\n";
                            }
                        }
                    }

                    // 並び順
                    string orderby = "";
                    // Each order button maps to the ORDER BY matching its label: group then
                    // product name, group then product code, product code only, or JAN code only;
                    // with none checked the first is used.
                    if (this.rbtn_bc_patern_1.Checked)
                    {
                        orderby = "ORDER BY m_code_1.meisyo, w_barcode_list.syohin_name\r\n";
                    }
                    else if (this.rbtn_bc_patern_2.Checked)
                    {
                        orderby = "ORDER BY m_code_1.meisyo, w_barcode_list.syohin_cd\r\n";
                    }
                    else if (this.rbtn_bc_patern_3.Checked)
                    {
                        orderby = "ORDER BY w_barcode_list.syohin_cd\r\n";
                    }
                    else if (this.rbtn_bc_patern_4.Checked)
                    {
                        orderby = "ORDER BY w_barcode_list.jan_cd\r\n";
                    }
                    else
                    {
                        orderby = "ORDER BY m_code_1.meisyo, w_barcode_list.syohin_name\r\n";
                    }

                    System.Data.DataSet ds1 = new System.Data.DataSet();
                    string sql = "";
                    sql += "SELECT\r\n";
                    sql += "w_barcode_list.no as データ番号,\r\n";
                    sql += "w_barcode_list.syohin_cd as 商品コード,\r\n";
                    sql += "w_barcode_list.jan_cd as ＪＡＮコード,\r\n";
                    sql += "w_barcode_list.syohin_name as 商品名,\r\n";
                    sql += "m_code_1.meisyo as グループ名,\r\n";
                    sql += "m_code.meisyo as 荷姿,\r\n";
                    // The numeric columns have the text ".00" removed, so a value whose text is
                    // 12.00 is shown as 12 while 12.50 keeps its decimals.
                    sql += "replace(w_barcode_list.zaiko_suryou, '.00','') as 在庫数量,\r\n";
                    sql += "replace(w_barcode_list.genka, '.00','') as 原価,\r\n";
                    sql += "replace(w_barcode_list.tekisei_zaiko_suryou, '.00','') as 適正在庫数量,\r\n";
                    sql += "w_barcode_list.tanaoroshi_bi as 棚卸日,\r\n";
                    sql += "w_barcode_list.saisyu_zaiko_hendou_bi as 最終在庫変動日,\r\n";
                    sql += "w_barcode_list.data_sakusei_bi as データ作成日,\r\n";
                    sql += "w_barcode_list.data_koushin_bi as データ更新日,\r\n";
                    // This path was written by Taisyo_Hozon_to_Work, and DoWork saves each row's
                    // image to exactly this path. The next column, 表示内容, is the saved order value
                    // as a quoted constant such as '2', identical in every row.
                    sql += "w_barcode_list.barcode_picture_path as バーコード画像パス,\r\n";
                    
                    // 印刷順序
                    sql += sql_atai(TanaKanri2014.Properties.Settings.Default.barcode_print_jyunjyo, 1) + " as 表示内容\r\n";

                    sql += "FROM w_barcode_list\r\n";
                    sql += "LEFT OUTER JOIN m_code ON w_barcode_list.nisugata_cd = m_code.code AND m_code.bunrui = N'101'\r\n";
                    // The group join uses bunrui N'100' like group_list, so names in the filter
                    // built above match the names listed in lst_group.
                    sql += "LEFT OUTER JOIN m_code AS m_code_1 ON w_barcode_list.group_cd = m_code_1.code AND m_code_1.bunrui = N'100'\r\n";

                    // 荷姿・グループの分類は結合の条件にあるので、コードのない商品も残る
                    sql += "WHERE 1 = 1\r\n";

                    // 条件
                    sql += jyouken;

                    // 並び平順
                    sql += orderby;

                    // データアダプタ作成 
                    using (SqlCeDataAdapter da1 = new SqlCeDataAdapter(sql, c1))
                    {
                        // After this fill the rows live in ds1, which is why the work table can be
                        // emptied before the images are made and the preview opens.
                        da1.Fill(ds1);
                    }

                    // 対象データの有無確認 
                    if (ds1.Tables[0].Rows.Count == 0)
                    {
                        // An empty result returns here before the work table is cleared, so the
                        // copied rows stay in w_barcode_list until the next run deletes them at
                        // its start.
                        MessageBox.Show(this, "対象データが見つかりませんでした。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        if (c1 != null)
                        {
                            c1.Close();
                            c1.Dispose();
                        }
                        Cursor.Current = Cursors.Default;
                        return;
                    }

                    // 作業テーブルのデータを削除
                    if (!Delete_from_Work())
                    {
                        MessageBox.Show(this, "バーコード一覧表の印刷に失敗しました。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        if (c1 != null)
                        {
                            c1.Close();
                            c1.Dispose();
                        }
                        Cursor.Current = Cursors.Default;
                        return;
                    }

                    // 印刷用プログレスバーを表示する
                    if (!this.backgroundWorker1.IsBusy)
                    {
                        // pDs must be set before RunWorkerAsync because DoWork reads it at once on
                        // a worker thread; print_cancel is reset so an earlier abort or error does
                        // not block this preview.
                        pDs = ds1;
                        print_cancel = false;
                        this.backgroundWorker1.RunWorkerAsync();

                        // ProgressChanged and RunWorkerCompleted use ff and are raised on this UI
                        // thread, so they run only once ShowDialog is pumping messages, by which
                        // time ff is assigned.
                        this.ff = new now_printing();

                        // ShowDialog blocks until the dialog closes, normally when
                        // RunWorkerCompleted closes it; a result of Abort means the user stopped
                        // the run.
                        if (this.ff.ShowDialog() == DialogResult.Abort)
                        {
                            if (this.backgroundWorker1.WorkerSupportsCancellation == true)
                            {
                                // CancelAsync only sets CancellationPending; DoWork checks it
                                // after each image, so the image in progress is still written
                                // before the loop stops.
                                print_cancel = true;
                                // Cancelを実行
                                this.backgroundWorker1.CancelAsync();
                            }

                        }

                    }

                    // print_cancel is set to true on Abort, or when the worker stopped on an error.
                    // A normal completion goes on to the preview.
                    if (print_cancel == false)
                    {
                        // 印刷処理
                        if (ds1.Tables[0].Rows.Count > 0)
                        {
                            // The preview gets the in-memory ds1, whose バーコード画像パス values point at
                            // the PNG files just written by the worker.
                            print_barcode_ichiran_print frm = new print_barcode_ichiran_print(ds1);
                            frm.ShowDialog(this);
                            frm.Dispose();
                        }
                        else
                        {
                            MessageBox.Show(this, "出力データが見つかりませんでした。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                }
                catch (System.Exception e1)
                {
                    MessageBox.Show(this, e1.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    // コネクション終了
                    if (c1 != null)
                    {
                        c1.Close();
                        c1.Dispose();
                    }
                }
            }

            // マウスポインタを元に戻す
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// 入力確認
        /// </summary>
        /// <returns></returns>
        private bool Nyuryoku_Check()
        {

            // グループ
            bool flg_zensyouhin = false;
            bool flg_group = false;
            // Scans the selection once, noting whether 全商品 and whether any group is selected; the
            // trimmed text is compared, so the indent added by group_list does not matter.
            // Selecting nothing passes this check.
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
            if (flg_zensyouhin)
            {
                if (flg_group)
                {
                    MessageBox.Show(this, "全商品と他の項目を同時に選択することはできません。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    this.lst_group.Focus();
                    return false;
                }
            }

            // 商品コードの範囲
            if (this.rbtn_shiteisuru.Checked)
            {
                // Only range mode needs input: at least one bound must be filled, and an empty
                // bound leaves that side open.
                if (string.IsNullOrEmpty(this.txt_syohin_code_from.Text) && string.IsNullOrEmpty(this.txt_syohin_code_to.Text))
                {
                    MessageBox.Show(this, "商品コードの範囲を入力してください。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    this.txt_syohin_code_from.Focus();
                    return false;
                }
                // Under ordinal comparison a range of 9 to 10 is rejected because '9' sorts after
                // '1', while 100 to 20 is accepted because '1' sorts before '2'.
                if (!string.IsNullOrEmpty(this.txt_syohin_code_from.Text) && !string.IsNullOrEmpty(this.txt_syohin_code_to.Text))
                {
                    //検索と同じく文字列として比べる
                    if (string.CompareOrdinal(this.txt_syohin_code_from.Text, this.txt_syohin_code_to.Text) > 0)
                    {
                        MessageBox.Show(this, "商品コードの範囲指定が間違っています。" + "\r\n" + "正しい範囲を設定してください。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        this.txt_syohin_code_from.Focus();
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// SQL発行時の値編集
        /// </summary>
        /// <param name="atai">値</param>
        /// <param name="mode">モード(1：普通に文字列に直して返します)</param>
        /// <returns></returns>
        private string sql_atai(Object atai, int mode)
        {
            // 返し値
            string ret = "";
            // Null, empty or all-blank input is returned as the unquoted SQL keyword null, so
            // callers get a NULL literal rather than an empty quoted string.
            if (atai == null || string.IsNullOrEmpty(atai.ToString()) || atai.ToString().TrimEnd().Length == 0)
            {
                return "null";
            }
            else
            {
                switch (mode)
                {
                    case 1:
                        // Single quotes are doubled so the value stays one string literal, e.g.
                        // a'b becomes 'a''b'; every call in this form uses mode 1.
                        ret = "'" + atai.ToString().Replace("'", "''") + "'";
                        break;
                    case 2:
                        // Returns the text unquoted and unescaped.
                        ret = atai.ToString();
                        break;
                    case 3:
                        ret = "'" + atai.ToString().Replace("'", "''") + "'";
                        break;
                    case 4:
                        // Parses the text as a date and writes it in the current culture's short
                        // date format; text that is not a date makes DateTime.Parse throw.
                        System.DateTime dd = System.DateTime.Parse(atai.ToString());
                        ret = "'" + dd.ToShortDateString() + "'";
                        break;
                    default:
                        ret = "'" + atai.ToString().Replace("'", "''") + "'";
                        break;
                }
            }
            return ret;
        }

        /// <summary>
        /// 対象を作業テーブルへ保存
        /// </summary>
        /// <returns></returns>
        private bool Taisyo_Hozon_to_Work()
        {
            // 戻り値の初期化
            bool function_return = false;

            // 接続文字列作成
            using (SqlCeConnection cn = new SqlCeConnection(ConnStr_Class.get_conn_string()))
            {
                // コネクション作成
                cn.Open();

                // Delete, identity reset and insert share one transaction, so a failure in any of
                // them rolls all three back and the work table keeps its previous rows.
                using (SqlCeTransaction tr = cn.BeginTransaction())
                using (SqlCeCommand cm = cn.CreateCommand())
                {
                    cm.Transaction = tr;

                    try
                    {
                        string sql_delete = "DELETE FROM w_barcode_list" + "\r\n";
                        cm.CommandText = sql_delete;
                        cm.ExecuteNonQuery();

                        // ID列シード設定の変更
                        string sql_alter = "ALTER TABLE w_barcode_list ALTER COLUMN no IDENTITY (1,1)" + "\r\n";
                        // Resets the identity of no to seed 1 and step 1, so データ番号 starts again
                        // from 1 each run instead of continuing from the last one.
                        cm.CommandText = sql_alter;
                        cm.ExecuteNonQuery();

                        string my_Folder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
                        // Path.Combine makes "br_" the last segment, giving a prefix ending in
                        // TanaKanri2014\バーコードイメージデータ\br_ under the user's documents folder; the
                        // SQL below appends syohin_cd and ".png", so product A001 gets
                        // br_A001.png.
                        string bcd_path = System.IO.Path.Combine(my_Folder, "TanaKanri2014", "バーコードイメージデータ", "br_");

                        string sql_insert = "INSERT INTO w_barcode_list" + "\r\n";
                        sql_insert += "(" + "\r\n";
                        sql_insert += "syohin_cd," + "\r\n";
                        sql_insert += "jan_cd," + "\r\n";
                        sql_insert += "syohin_name," + "\r\n";
                        sql_insert += "group_cd," + "\r\n";
                        sql_insert += "nisugata_cd," + "\r\n";
                        sql_insert += "zaiko_suryou," + "\r\n";
                        sql_insert += "genka," + "\r\n";
                        sql_insert += "tekisei_zaiko_suryou," + "\r\n";
                        sql_insert += "tanaoroshi_bi," + "\r\n";
                        sql_insert += "saisyu_zaiko_hendou_bi," + "\r\n";
                        sql_insert += "data_sakusei_bi," + "\r\n";
                        sql_insert += "data_koushin_bi," + "\r\n";
                        sql_insert += "barcode_picture_path" + "\r\n";
                        sql_insert += ")" + "\r\n";
                        sql_insert += "SELECT" + "\r\n";
                        sql_insert += "syohin_cd," + "\r\n";
                        sql_insert += "jan_cd," + "\r\n";
                        sql_insert += "syohin_name," + "\r\n";
                        sql_insert += "group_cd," + "\r\n";
                        sql_insert += "nisugata_cd," + "\r\n";
                        sql_insert += "zaiko_suryou," + "\r\n";
                        sql_insert += "genka," + "\r\n";
                        sql_insert += "tekisei_zaiko_suryou," + "\r\n";
                        sql_insert += "tanaoroshi_bi," + "\r\n";
                        sql_insert += "saisyu_zaiko_hendou_bi," + "\r\n";
                        sql_insert += "data_sakusei_bi," + "\r\n";
                        sql_insert += "data_koushin_bi," + "\r\n";
                        // The prefix goes in as a quoted literal and is concatenated with
                        // syohin_cd inside SQL, so each copied row carries its own image path.
                        sql_insert += sql_atai(bcd_path, 1) + " + syohin_cd + '.png'" + "\r\n";
                        sql_insert += "FROM m_syohin" + "\r\n";

                        bool flg = false;
                        //商品コードの範囲
                        if (this.rbtn_shiteisuru.Checked)
                        {
                            // WHERE is added only in range mode, where Nyuryoku_Check has ensured
                            // at least one bound is filled, so a condition always follows; flg
                            // inserts AND only when both bounds are present, e.g. syohin_cd >= 'A'
                            // AND syohin_cd <= 'B'.
                            sql_insert += "WHERE" + "\r\n";

                            if (this.rbtn_shiteisuru.Checked)
                            {
                                if (!string.IsNullOrEmpty(this.txt_syohin_code_from.Text))
                                {
                                    if (flg)
                                    {
                                        sql_insert += "AND" + "\r\n";
                                    }
                                    sql_insert += "syohin_cd >= " + sql_atai(this.txt_syohin_code_from.Text, 1) + "\r\n";
                                    flg = true;
                                }
                                if (!string.IsNullOrEmpty(this.txt_syohin_code_to.Text))
                                {
                                    if (flg)
                                    {
                                        sql_insert += "AND" + "\r\n";
                                    }
                                    sql_insert += "syohin_cd <= " + sql_atai(this.txt_syohin_code_to.Text, 1) + "\r\n";
                                    flg = true;
                                }
                            }
                        }
                        sql_insert += "ORDER BY syohin_cd" + "\r\n";

                        cm.CommandText = sql_insert;
                        cm.ExecuteNonQuery();

                        // トランザクションをコミットする。
                        tr.Commit();


                        // 処理終了
                        function_return = true;
                    }
                    catch (System.Exception e1)
                    {
                        // トランザクションをロールバックする。
                        tr.Rollback();
                        // After rollback the error is shown and false is returned, so btn_ok_Click
                        // stops with its own failure message.
                        MessageBox.Show(this, e1.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    finally
                    {
                        // コネクション終了
                        if (cn != null)
                        {
                            cn.Close();
                            cn.Dispose();
                        }
                    }
                }
            }
            return function_return;
        }

        /// <summary>
        /// 作業テーブルのデータを削除
        /// </summary>
        /// <returns></returns>
        private bool Delete_from_Work()
        {
            // 戻り値の初期化
            bool function_return = false;

            // 接続文字列作成
            using (SqlCeConnection cn = new SqlCeConnection(ConnStr_Class.get_conn_string()))
            {
                // コネクション作成
                cn.Open();

                // Runs after the list rows are already held in ds1, so emptying w_barcode_list
                // does not affect the data used for images and preview.
                using (SqlCeTransaction tr = cn.BeginTransaction())
                using (SqlCeCommand cm = cn.CreateCommand())
                {
                    cm.Transaction = tr;

                    try
                    {
                        string sql_delete = "DELETE FROM w_barcode_list" + "\r\n";
                        cm.CommandText = sql_delete;
                        cm.ExecuteNonQuery();

                        // トランザクションをコミットする。
                        tr.Commit();


                        // 処理終了
                        function_return = true;
                    }
                    catch (System.Exception e1)
                    {
                        // トランザクションをロールバックする。
                        tr.Rollback();
                        MessageBox.Show(this, e1.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    finally
                    {
                        // コネクション終了
                        if (cn != null)
                        {
                            cn.Close();
                            cn.Dispose();
                        }
                    }
                }
            }
            return function_return;
        }


        /// <summary>
        /// 処理のキャンセル
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void print_barcode_ichiran_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // The notice comes first because deleting many images can take a while, and the
                // form stays open until it finishes.
                MessageBox.Show(this, "印刷用画像データを削除している間、しばらく画面が閉じません。" + "\r\n" + "そのままでお待ちください。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // マウスポインタを砂時計に変更
                Cursor.Current = Cursors.WaitCursor;

                string my_Folder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
                string img_folder = System.IO.Path.Combine(my_Folder, "TanaKanri2014", "バーコードイメージデータ");

                // Deletes every PNG in the image folder, not only those of the last run, so files
                // written by earlier runs remain until the form closes. Any error, such as a
                // missing folder, is only shown; the close itself is never cancelled.
                string[] files = System.IO.Directory.GetFiles(img_folder, "*.png");
                for (int i = 0; i < files.Length; i++)
                {
                    System.IO.File.Delete(files[i]);
                }
                // マウスポインタを元に戻す
                Cursor.Current = Cursors.Default;

            }
            catch (System.Exception e1)
            {
                MessageBox.Show(this, e1.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 処理の非同期化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void backgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            try
            {
                // pDs has at least one row here, since btn_ok_Click returns before starting the
                // worker when the list is empty. Progress after row i is (i+1)*100/count in
                // integer math, so 3 rows report 33, 66 and 100.
                for (int i = 0; i < pDs.Tables[0].Rows.Count; i++)
                {
                    // 商品バーコードイメージを作成
                    string save_path = "";
                    save_path = pDs.Tables[0].Rows[i]["バーコード画像パス"].ToString();

                    //バーコードの値
                    string code = "";
                    // Asterisks are the Code39 start and stop characters, so product code A001 is
                    // encoded as *A001*.
                    code = "*" + pDs.Tables[0].Rows[i]["商品コード"].ToString() + "*";

                    //バーコードの作成
                    DotNetBarcode obj = new DotNetBarcode(DotNetBarcode.Types.Code39);
                    obj.PrintCheckDigitChar = true;
                    // Writes the image to the row's バーコード画像パス at 1000 by 500.
                    obj.Save(code, save_path, 1000, 500);


                    //処理がキャンセルされた時
                    if (this.backgroundWorker1.CancellationPending == true)
                    {
                        // Setting e.Cancel makes RunWorkerCompleted see Cancelled and show the
                        // interruption message.
                        e.Cancel = true;
                        break;
                    }

                    // プログレスバーのイベント発生
                    backgroundWorker1.ReportProgress((i + 1) * 100 / pDs.Tables[0].Rows.Count);
                }
            }
            catch (System.Exception e1)
            {
                // Errors are caught inside DoWork, so e.Error in RunWorkerCompleted stays null for
                // them; print_cancel keeps the preview from opening without images.
                print_cancel = true;
                System.Windows.Forms.MessageBox.Show(this, e1.Message, "エラー", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// プログレス進行中
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void backgroundWorker1_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            // Raised on the UI thread while the progress dialog is modal, so ff is already set and
            // its bar can be updated directly.
            try
            {
                // この中に 全体に 影響を与えないように 記述
                ff.prog_var.Value = e.ProgressPercentage;

            }
            catch (System.Exception e1)
            {
                System.Windows.Forms.MessageBox.Show(this, e1.Message, "エラー", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 処理完了時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void backgroundWorker1_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            try
            {
                // Cancelled is true only when DoWork set e.Cancel after an abort; Error is set
                // only by an exception that escapes DoWork.
                if (e.Cancelled)
                {
                    System.Windows.Forms.MessageBox.Show(this, "印刷を中断しました。", "確認", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                }
                else if (e.Error != null)
                {
                    System.Windows.Forms.MessageBox.Show(this, e.Error.Message, "確認", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                }

                // Closing the dialog ends its ShowDialog call in btn_ok_Click, which then decides
                // from print_cancel whether to open the preview.
                this.ff.Close();
                this.ff.Dispose();

            }
            catch (System.Exception e1)
            {
                System.Windows.Forms.MessageBox.Show(this, e1.Message, "エラー", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

    }
}
