/*
 * Collects which products to print barcodes for, makes a Code 39 image for each one on a
 * background worker, and then passes the rows to a print form. The group list and product-code
 * range are validated first. The range is copied from m_syohin into the work table w_barcode_list,
 * which is read back joined to m_code for group and packing names and filtered by the chosen
 * groups. The rows are kept in memory in pDs and the work table is emptied. The worker then writes
 * each image to the path stored in its row while the modal now_printing window held in ff shows
 * progress, and every .png in the image folder is deleted when the form closes.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlServerCe;

namespace TanaKanri2014
{
    /// <summary>
    /// バーコードの印刷
    /// </summary>
    public partial class print_barcode : Form
    {
        /// <summary>
        /// バーコードの印刷
        /// </summary>
        public print_barcode()
        {
            // Every event handler below is attached inside InitializeComponent, so this call has
            // to run before the form loads or is shown.
            InitializeComponent();
        }

        /// <summary>
        /// 印刷が中断されたかどうか
        /// </summary>
        public bool print_cancel = false;

        //印刷中画面
        private now_printing ff;

        //印刷対象データ
        private DataSet pDs;

        /// <summary>
        /// Close goes through print_barcode_FormClosing, so this button also shows the wait notice
        /// and deletes the barcode images.
        /// </summary>
        private void btn_cancel_Click(object sender, EventArgs e)
        {
            //閉じる
            this.Close();
        }
        private void print_barcode_Load(object sender, EventArgs e)
        {
            // The wait cursor covers the database read in group_list. It is reset at the end even
            // when GamenSyokika returns early.
            Cursor.Current = Cursors.WaitCursor;

            //画面初期化
            GamenSyokika();

            Cursor.Current = Cursors.Default;
        }
        /// <summary>
        /// Puts the form in its starting state: no code range, the print pattern saved by the last
        /// job, and the group list reloaded with 全商品 selected.
        /// </summary>
        private void GamenSyokika()
        {
            //商品コード指定なし
            this.rbtn_shiteishinai.Checked = true;
            // Checking 指定しない above raises rbtn_shiteishinai_CheckedChanged when it was not already
            // checked, and that handler disables both boxes and the ～ label.
            this.txt_syohin_code_from.Text = "";
            this.txt_syohin_code_to.Text = "";

            //バーコード一緒に印刷する内容
            switch (TanaKanri2014.Properties.Settings.Default.barcode_print_naiyou)
            {
                // The setting holds "1", "2" or "3" as written by btn_ok_Click. Any other value,
                // including an empty one, falls to the default branch and picks pattern 1.
                case "1":
                    this.rbtn_bc_patern_1.Checked = true;
                    break;
                case "2":
                    this.rbtn_bc_patern_2.Checked = true;
                    break;
                case "3":
                    this.rbtn_bc_patern_3.Checked = true;
                    break;
                default:
                    this.rbtn_bc_patern_1.Checked = true;
                    break;
            }

            //グループの初期表示
            if (group_list() == false) { return; }
            // Index 0 is the 全商品 entry that group_list adds before the groups, so this is valid
            // even when m_code has no group rows. When loading fails, the method returns first and
            // nothing is selected.
            this.lst_group.SelectedIndex = 0;
        }
        /// <summary>
        /// Fills lst_group with 全商品 and then every m_code name whose bunrui is '100', in code
        /// order. Returns false after showing the error if the read fails.
        /// </summary>
        private bool group_list()
        {
            //はじめに false を入れておく
            bool ret = false;

            //sqlserverCeに接続
            SqlCeConnection cs = new SqlCeConnection(ConnStr_Class.get_conn_string());
            cs.Open();

            try
            {
                //グループを一覧表示する
                string sql;
                sql = "SELECT";
                sql = sql + "\r\n" + "meisyo AS 名称";
                sql = sql + "\r\n" + "FROM m_code";
                // The same bunrui value '100' is used for the m_code_1 join in btn_ok_Click, so
                // the names listed here are the ones the group filter matches against.
                sql = sql + "\r\n" + "WHERE bunrui = '100'";
                sql = sql + "\r\n" + "ORDER BY code";
                sql = sql + "\r\n";

                DataSet Ds = new DataSet();
                using (var Da = new SqlCeDataAdapter(sql, cs))
                {
                    Da.Fill(Ds);
                }
                lst_group.Items.Clear();
                lst_group.Items.Add("全商品");
                for (int i = 0; i < Ds.Tables[0].Rows.Count; i++)
                {
                    lst_group.Items.Add("　　" + Ds.Tables[0].Rows[i]["名称"].ToString());
                }
                
                //ここまで来たら true を入れる
                ret = true;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show
                    (
                    this, ex.Message, "エラー",
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Hand
                    );
            }
            finally
            {
                //sqlserverCeに接続終了
                if (cs != null) { cs.Close(); cs.Dispose(); }
            }

            return ret;
        }
        private void print_barcode_Shown(object sender, EventArgs e)
        {
            // Shown fires after Load has filled the list, so focus lands on the list with 全商品
            // already selected.
            this.lst_group.Focus();
        }
        /// <summary>
        /// Both radio buttons sit in grp_syohin, so this one handler covers switching in either
        /// direction. The range boxes and the ～ label are enabled only while 指定する is chosen.
        /// </summary>
        private void rbtn_shiteishinai_CheckedChanged(object sender, EventArgs e)
        {
            if ((this.rbtn_shiteishinai.Checked))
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
        /// Runs the whole job in order: confirm, validate, save the pattern, rebuild the work
        /// table, read and filter it into Ds, empty the work table, make images on the worker while
        /// now_printing is shown modally, and then open print_barcode_print unless the job was
        /// cancelled.
        /// </summary>
        private void btn_ok_Click(object sender, EventArgs e)
        {
            //本当に印刷して良い?
            if (System.Windows.Forms.MessageBox.Show
                (
                this, "バーコードを印刷します。" + "\r\n" + "よろしいですか？", "確認",
                System.Windows.Forms.MessageBoxButtons.OKCancel,
                System.Windows.Forms.MessageBoxIcon.Question
                )
                == System.Windows.Forms.DialogResult.Cancel)
            {
                // Cancel returns before the wait cursor is set, so there is nothing to reset.
                return;
            }

            Cursor.Current = Cursors.WaitCursor;

            //入力チェック
            if (Nyuryoku_Check() == false) { Cursor.Current = Cursors.Default; return; }

            //バーコードの印刷内容を保存
            if (this.rbtn_bc_patern_1.Checked == true)
            { TanaKanri2014.Properties.Settings.Default.barcode_print_naiyou = "1"; }
            else if (this.rbtn_bc_patern_2.Checked == true)
            { TanaKanri2014.Properties.Settings.Default.barcode_print_naiyou = "2"; }
            else if (this.rbtn_bc_patern_3.Checked == true)
            { TanaKanri2014.Properties.Settings.Default.barcode_print_naiyou = "3"; }
            else { TanaKanri2014.Properties.Settings.Default.barcode_print_naiyou = "1"; }

            // The pattern is saved before any database work, so the choice persists even if a
            // later step fails. The SELECT below reads the value back from the settings.
            TanaKanri2014.Properties.Settings.Default.Save();

            //sqlserverCeに接続
            SqlCeConnection cs = new SqlCeConnection(ConnStr_Class.get_conn_string());

            // Taisyo_Hozon_to_Work opens its own connection and commits before it returns, so the
            // rows it inserted can be read through cs.
            try
            {
                //接続を開く
                cs.Open();

                //対象をワークに保存する
                if (Taisyo_Hozon_to_Work() == false)
                {
                    System.Windows.Forms.MessageBox.Show
                        (
                        this, "バーコードの印刷に失敗しました。", "確認",
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Information
                        );
                    if (cs != null) { cs.Close(); cs.Dispose(); }
                    Cursor.Current = Cursors.Default;
                    return;
                }

                //印刷の対象を選択（画像がない場合画像を作る）
                string sql = "";

                // AND_on becomes true as soon as one selected item is a real group. Nyuryoku_Check
                // has refused mixing groups with 全商品, so a true value means every selected item is
                // a group. With nothing selected, or only 全商品, sql stays empty and the whole work
                // table is read.
                bool AND_on = false;

                //選択された項目
                if (lst_group.SelectedItems.Count > 0)
                {
                    for (int i = 0; i < lst_group.SelectedItems.Count; i++)
                    {
                        switch (lst_group.SelectedItems[i].ToString().Trim())
                        {
                            case "全商品":
                                break;

                            default:
                                AND_on = true;
                                break;
                        }
                    }
                }

                //AND が ON なら sql に書く行を作成する
                if (AND_on == true)
                {
                    if (lst_group.SelectedItems.Count > 0)
                    {
                        // With groups A and B selected, the clause is "  AND (m_code_1.meisyo =
                        // 'A'", a line break, "    OR m_code_1.meisyo = 'B'", and then "  )" on
                        // its own line.
                        sql = sql + "  " + "AND (";

                        //リスト
                        for (int i = 0; i < lst_group.SelectedItems.Count; i++)
                        {
                            if (i >= 1)
                            {
                                sql = sql + "\r\n" + "    OR ";
                            }
                            // sql_atai mode 1 wraps the trimmed name in single quotes and doubles
                            // any quote inside it.
                            sql = sql + "m_code_1.meisyo = " + sql_atai(lst_group.SelectedItems[i].ToString().Trim(), 1);
                        }
                        if (string.IsNullOrEmpty(sql) == false)
                        {
                            sql = sql + "\r\n  )\r\n";
                        }
                    }
                }

                //対象を取得する
                DataSet Ds;
                Ds = new DataSet();

                string str_sql;
                str_sql = "SELECT";

                str_sql = str_sql + "\r\n" + "w_barcode_list.no as データ番号,";
                str_sql = str_sql + "\r\n" + "w_barcode_list.syohin_cd as 商品コード,";
                str_sql = str_sql + "\r\n" + "w_barcode_list.jan_cd as ＪＡＮコード,";
                str_sql = str_sql + "\r\n" + "w_barcode_list.syohin_name as 商品名,";
                str_sql = str_sql + "\r\n" + "m_code_1.meisyo as グループ名,";
                str_sql = str_sql + "\r\n" + "m_code.meisyo as 荷姿,";
                // replace() removes the text ".00" from the quantity, so "12.00" is shown as "12".
                str_sql = str_sql + "\r\n" + "replace(w_barcode_list.zaiko_suryou, '.00','') as 在庫数量,";
                str_sql = str_sql + "\r\n" + "replace(w_barcode_list.genka, '.00','') as 原価,";
                str_sql = str_sql + "\r\n" + "replace(w_barcode_list.tekisei_zaiko_suryou, '.00','') as 適正在庫数量,";
                // Joins the trimmed suitable-stock quantity and the packing name with a space,
                // e.g. "5" and "箱" give "5 箱".
                str_sql = str_sql + "\r\n" + "replace(w_barcode_list.tekisei_zaiko_suryou, '.00','') + ' ' + m_code.meisyo as 適正在庫数量_表示用,";              
                str_sql = str_sql + "\r\n" + "w_barcode_list.tanaoroshi_bi as 棚卸日,";
                str_sql = str_sql + "\r\n" + "w_barcode_list.saisyu_zaiko_hendou_bi as 最終在庫変動日,";
                str_sql = str_sql + "\r\n" + "w_barcode_list.data_sakusei_bi as データ作成日,";
                str_sql = str_sql + "\r\n" + "w_barcode_list.data_koushin_bi as データ更新日,";
                str_sql = str_sql + "\r\n" + "w_barcode_list.barcode_picture_path as バーコード画像パス,";
                // Every row carries the saved pattern as a quoted constant, e.g. "'2' as 表示内容", so
                // the print form gets the choice along with the data.
                str_sql = str_sql + "\r\n" + sql_atai(TanaKanri2014.Properties.Settings.Default.barcode_print_naiyou, 1) + " as 表示内容";
                str_sql = str_sql + "\r\n" + "FROM w_barcode_list";
                str_sql = str_sql + "\r\n" + "LEFT OUTER JOIN m_code ON w_barcode_list.nisugata_cd = m_code.code AND m_code.bunrui = N'101'";
                str_sql = str_sql + "\r\n" + "LEFT OUTER JOIN m_code AS m_code_1 ON w_barcode_list.group_cd = m_code_1.code AND m_code_1.bunrui = N'100'";
                // 荷姿・グループの分類は結合の条件にあるので、コードのない商品も残る
                str_sql = str_sql + "\r\n" + "WHERE 1 = 1";
                // sql is either empty or starts with AND, which is why the WHERE above has the
                // always-true 1 = 1 condition.
                str_sql = str_sql + "\r\n" + sql;
                // no is the identity value assigned during the insert and restarts at 1 for each
                // job, so rows come back in the order they were inserted.
                str_sql = str_sql + "\r\n" + "ORDER BY w_barcode_list.no";
                str_sql = str_sql + "\r\n";

                using (var Da = new SqlCeDataAdapter(str_sql, cs))
                {
                    Da.Fill(Ds);
                }

                // A range or group choice that matches no product leaves the result empty. The
                // method then stops before the work table is cleared or any image is made.
                if (Ds.Tables[0].Rows.Count == 0)
                {
                    System.Windows.Forms.MessageBox.Show
                        (
                        this, "対象データが見つかりませんでした。", "確認",
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Information
                        );
                    if (cs != null) { cs.Close(); cs.Dispose(); }
                    Cursor.Current = Cursors.Default;
                    return;
                }

                //ワークデータの削除
                if (Delete_from_Work() == false)
                {
                    // Ds already holds the rows in memory at this point, but if the work table
                    // cannot be emptied the job stops here.
                    System.Windows.Forms.MessageBox.Show
                        (
                        this, "バーコードの印刷に失敗しました。", "確認",
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Information
                        );
                    if (cs != null) { cs.Close(); cs.Dispose(); }
                    Cursor.Current = Cursors.Default;
                    return;
                }

                // When the worker is already running, no new image run or progress dialog is
                // started for this click.
                if (this.backgroundWorker1.IsBusy != true)
                {
                    // pDs passes the rows to backgroundWorker1_DoWork, so it must be set before
                    // RunWorkerAsync. print_cancel is a field that keeps its value between clicks,
                    // so it is reset for each job.
                    pDs = Ds;
                    print_cancel = false;
                    this.backgroundWorker1.RunWorkerAsync();

                    // The worker's events are raised on this UI thread, which is still running
                    // this handler. They are handled only once ShowDialog starts pumping messages,
                    // and by then ff is set. backgroundWorker1_RunWorkerCompleted closes ff, which
                    // ends ShowDialog.
                    ff = new now_printing();
                    // A DialogResult of Abort from now_printing marks the job as cancelled and
                    // asks the worker to stop. DoWork checks CancellationPending after each image.
                    if (ff.ShowDialog() == System.Windows.Forms.DialogResult.Abort)
                    {
                        if (this.backgroundWorker1.WorkerSupportsCancellation == true)
                        {
                            print_cancel = true;
                            backgroundWorker1.CancelAsync();
                        }
                    }
                }

                // print_cancel is true after an abort or after DoWork caught an error, and in
                // either case the print form is not opened.
                if (print_cancel == false)
                {
                    if (Ds.Tables[0].Rows.Count > 0)
                    {
                        //印刷画面を開く（印刷）
                        print_barcode_print f = new print_barcode_print(Ds);
                        // print_barcode_print receives the same Ds, including each row's image
                        // path and 表示内容 column.
                        f.ShowDialog(this);
                        // A form shown with ShowDialog is not disposed when it closes, so it is
                        // disposed here.
                        f.Dispose();
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show
                            (
                            this, "出力データが見つかりませんでした。", "確認",
                            System.Windows.Forms.MessageBoxButtons.OK,
                            System.Windows.Forms.MessageBoxIcon.Information
                            );

                    }
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show
                    (
                    this, ex.Message, "エラー",
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Hand
                    );
            }
            finally
            {
                //sqlserverCeに接続終了
                if (cs != null) { cs.Close(); cs.Dispose(); }
            }

            // Reached after success or after the catch. The early returns above reset the cursor
            // themselves.
            Cursor.Current = Cursors.Default;
        }
        /// <summary>
        /// Returns false after a warning for the first rule broken: 全商品 mixed with a group, a range
        /// with both bounds empty, from greater than to, or a blank receipt printer or paper width
        /// setting. Selecting nothing in the list passes the check and later means no group filter.
        /// </summary>
        private bool Nyuryoku_Check()
        {
            // flg_zensyouhin marks that "全商品" was picked; flg_group marks that some real
            // group was picked. Both being set is refused.
            bool flg_zensyouhin = false;
            bool flg_group = false;

            //リストの選択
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

            if (flg_zensyouhin == true)
            {
                if (flg_group == true)
                {
                    System.Windows.Forms.MessageBox.Show
                        (
                        this, "全商品と他の項目を同時に選択することはできません。", "確認",
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Warning
                    );

                    lst_group.Focus();

                    return false;
                }
            }

            //商品コード
            if (this.rbtn_shiteisuru.Checked == true)
            {
                // Only a range with both bounds empty is refused. A single bound is allowed and
                // becomes a one-sided condition in Taisyo_Hozon_to_Work.
                if (string.IsNullOrEmpty(txt_syohin_code_from.Text) == true
                    && string.IsNullOrEmpty(txt_syohin_code_to.Text) == true)
                {
                    System.Windows.Forms.MessageBox.Show
                        (
                        this, "商品コードの範囲を入力してください。", "確認",
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Warning
                    );

                    txt_syohin_code_from.Focus();

                    return false;
                }
                //両方入っているとき
                if(string.IsNullOrEmpty(txt_syohin_code_from.Text) == false
                    && string.IsNullOrEmpty(txt_syohin_code_to.Text) == false)
                {
                    // Compared as text only when both bounds are filled, as the query compares them.
                    if (string.CompareOrdinal(txt_syohin_code_from.Text, txt_syohin_code_to.Text) > 0)
                    {
                        // For example, from "B200" and to "B100" compare above zero and are
                        // refused. Equal bounds pass and select a single code.
                        System.Windows.Forms.MessageBox.Show
                            (
                            this, "商品コードの範囲指定が間違っています。" + "\r\n" + "正しい範囲を設定してください。", "確認",
                            System.Windows.Forms.MessageBoxButtons.OK,
                            System.Windows.Forms.MessageBoxIcon.Warning
                        );

                        txt_syohin_code_from.Focus();

                        return false;
                    }
                }

            }

            //レシートプリンター
            if (string.IsNullOrEmpty(TanaKanri2014.Properties.Settings.Default.Receipt_Printer.Trim()) == true)
            {
                // Both printer settings are checked before the work table is touched, so a job
                // with no printer configured stops without any database change.
                System.Windows.Forms.MessageBox.Show
                    (
                    this, "使用するレシートプリンタが選択されていません。" + "\r\n" + "レシートプリンタの設定を確認してください。", "確認",
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Warning
                );

                return false;
            }
            //用紙幅
            if (string.IsNullOrEmpty(TanaKanri2014.Properties.Settings.Default.Paper_Width.Trim()) == true)
            {
                System.Windows.Forms.MessageBox.Show
                    (
                    this, "レシートプリンタの用紙幅が選択されていません。" + "\r\n" + "レシートプリンタの設定を確認してください。", "確認",
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Warning
                );

                return false;
            }

            return true;
        }
        /// <summary>
        /// Turns a value into an SQL literal. Null, empty or whitespace-only input gives the
        /// unquoted word null. Mode 2 passes the text through unchanged, mode 4 parses it as a
        /// date, and modes 1, 3 and any other value quote it with inner quotes doubled. This form
        /// only calls mode 1.
        /// </summary>
        private string sql_atai(System.Object atai, int mode)
        {
            string sql_str = "";

            //入力がないなら null を返す
            if ((atai == null)
                || (string.IsNullOrEmpty(atai.ToString()))
                || (atai.ToString().TrimEnd(new char[] { }).Length == 0)
                )
            {
                // TrimEnd with an empty char array trims white space, so input made only of spaces
                // also returns null.
                return "null";
            }

            switch (mode)
            {
                // For example, O'Neil becomes 'O''Neil', so a quote in a name or code stays inside
                // the literal.
                case 1:
                    //テキストフィールド用（文字列の前後にシングルクォーテーションを付ける）
                    sql_str = "'" + atai.ToString().Replace("'", "''") + "'";
                    break;
                case 2:
                    //数値型フィールド用（シングルクォーテーションを付けず、数値の文字列をそのまま使う）
                    sql_str = atai.ToString();
                    break;
                case 3:
                    //yyyy/mm/dd 形式のYMD時刻文字列でクエリを実行できるデータベース用（※使用してませんが・・・）
                    sql_str = "'" + atai.ToString().Replace("'", "''") + "'";
                    break;
                case 4:
                    //yyyy-mm-dd 形式のYMD時刻文字列でクエリを実行できるデータベース用（SQLite で日付型を使用しているのでコチラが使える）
                    System.DateTime date = DateTime.Parse(atai.ToString());
                    // DateTime.Parse throws FormatException on text it cannot read.
                    // ToShortDateString formats with the current culture, so the literal's form
                    // follows the machine's settings.
                    sql_str = "'" + date.ToShortDateString() + "'";
                    break;
                default:
                    //テキストフィールド用（文字列の前後にシングルクォーテーションを付ける）
                    sql_str = "'" + atai.ToString().Replace("'", "''") + "'";
                    break;
            }

            return sql_str;
        }
        /// <summary>
        /// Rebuilds w_barcode_list from m_syohin in one transaction. It deletes all rows, restarts
        /// the identity of no at 1, and inserts the products in the chosen range with an image path
        /// for each. Any failure rolls back the transaction and returns false after showing the
        /// error.
        /// </summary>
        private bool Taisyo_Hozon_to_Work()
        {
            //戻り値用の初期値
            bool ret = false;

            //sqlserverCeに接続
            SqlCeConnection cs = new SqlCeConnection(ConnStr_Class.get_conn_string());

            //接続を開く
            cs.Open();

            //トランザクションを開始する
            SqlCeTransaction ts = cs.BeginTransaction();

            //トランザクションを使用する
            SqlCeCommand com = cs.CreateCommand();
            com.Transaction = ts;

            try
            {
                //ワークテーブルのすべてのデータを削除する（こうしないとID列をリセットできない）
                string str_sql;
                str_sql = "DELETE FROM w_barcode_list";
                str_sql = str_sql + "\r\n";

                com.CommandText = str_sql;
                com.ExecuteNonQuery();

                //ID列を初期値になるようにする
                str_sql = "ALTER TABLE w_barcode_list ALTER COLUMN no IDENTITY (1,1)";
                str_sql = str_sql + "\r\n";

                com.CommandText = str_sql;
                com.ExecuteNonQuery();

                // The image folder is under the user's Documents folder (SpecialFolder.Personal).
                // print_barcode_FormClosing builds the same folder path to delete the images.
                string path_main = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                // "br_" is combined as the last path segment, so it becomes a file-name prefix.
                // For product code A001 the INSERT produces
                // …\TanaKanri2014\バーコードイメージデータ\br_A001.png.
                string path_barcode = System.IO.Path.Combine(path_main, "TanaKanri2014", "バーコードイメージデータ", "br_");

                //ワークテーブルに追加するSQL文
                str_sql="INSERT INTO w_barcode_list" + "\r\n";
                str_sql=str_sql + "(" + "\r\n";
                str_sql=str_sql + "syohin_cd," + "\r\n";
                str_sql=str_sql + "jan_cd," + "\r\n";
                str_sql=str_sql + "syohin_name," + "\r\n";
                str_sql=str_sql + "group_cd," + "\r\n";
                str_sql=str_sql + "nisugata_cd," + "\r\n";
                str_sql=str_sql + "zaiko_suryou," + "\r\n";
                str_sql=str_sql + "genka," + "\r\n";
                str_sql=str_sql + "tekisei_zaiko_suryou," + "\r\n";
                str_sql=str_sql + "tanaoroshi_bi," + "\r\n";
                str_sql=str_sql + "saisyu_zaiko_hendou_bi," + "\r\n";
                str_sql=str_sql + "data_sakusei_bi," + "\r\n";
                str_sql=str_sql + "data_koushin_bi," + "\r\n";
                str_sql=str_sql + "barcode_picture_path" + "\r\n";
                str_sql = str_sql + ")" + "\r\n";
                str_sql = str_sql + "SELECT" + "\r\n";
                str_sql = str_sql + "syohin_cd," + "\r\n";
                str_sql = str_sql + "jan_cd," + "\r\n";
                str_sql = str_sql + "syohin_name," + "\r\n";
                str_sql = str_sql + "group_cd," + "\r\n";
                str_sql = str_sql + "nisugata_cd," + "\r\n";
                str_sql = str_sql + "zaiko_suryou," + "\r\n";
                str_sql = str_sql + "genka," + "\r\n";
                str_sql = str_sql + "tekisei_zaiko_suryou," + "\r\n";
                str_sql = str_sql + "tanaoroshi_bi," + "\r\n";
                str_sql = str_sql + "saisyu_zaiko_hendou_bi," + "\r\n";
                str_sql = str_sql + "data_sakusei_bi," + "\r\n";
                str_sql = str_sql + "data_koushin_bi," + "\r\n";
                // The folder-and-prefix literal is joined in SQL with syohin_cd and '.png', so
                // each row gets its own file. backgroundWorker1_DoWork saves the image to that
                // path.
                str_sql = str_sql + sql_atai(path_barcode, 1) + " + syohin_cd + '.png'";
                str_sql = str_sql + "\r\n";
                str_sql = str_sql + "FROM m_syohin" + "\r\n";

                // AND_on records whether a condition has already been written, so the second bound
                // is joined with AND. From "A001" and to "A999" give syohin_cd >= 'A001' AND
                // syohin_cd <= 'A999', and a single bound gives one condition.
                bool AND_on = false;
                //範囲
                if (this.rbtn_shiteisuru.Checked == true)
                {
                    // WHERE is written only when 指定する is chosen, and Nyuryoku_Check has made sure
                    // at least one bound is filled, so a condition always follows it.
                    str_sql=str_sql + "WHERE" + "\r\n";

                    //商品コード指定ありの場合
                    if (this.rbtn_shiteisuru.Checked == true)
                    {
                        if (string.IsNullOrEmpty(txt_syohin_code_from.Text) == false)
                        {
                            //ANDをつける判定する
                            if (AND_on == true)
                            {
                                str_sql = str_sql + "AND" + "\r\n";
                            }

                            // Both bounds are compared as quoted text, so codes of different
                            // lengths sort as strings ("9" falls after "10"), as in Nyuryoku_Check.
                            str_sql = str_sql + "syohin_cd >= " + sql_atai(txt_syohin_code_from.Text, 1) + "\r\n";

                            AND_on = true;
                        }
                        if (string.IsNullOrEmpty(txt_syohin_code_to.Text) == false)
                        {
                            //ANDをつける判定する
                            if (AND_on == true)
                            {
                                str_sql = str_sql + "AND" + "\r\n";
                            }

                            str_sql = str_sql + "syohin_cd <= " + sql_atai(txt_syohin_code_to.Text, 1) + "\r\n";

                            AND_on = true;
                        }
                    }
                }

                // Rows are inserted in product-code order and numbered by the identity that was
                // just restarted. btn_ok_Click reads them back ordered by no.
                str_sql=str_sql + "ORDER BY syohin_cd" + "\r\n";

                com.CommandText = str_sql;
                // INSERT … SELECT copies every matching product in one statement. A range that
                // matches nothing inserts zero rows without error, and btn_ok_Click reports that
                // case when it reads the table.
                com.ExecuteNonQuery();

                //トランザクション（コミット）
                ts.Commit();

                //ここまで来たら true
                ret = true;
            }
            catch (Exception ex)
            {
                //トランザクション（ロールバック）
                ts.Rollback();
                System.Windows.Forms.MessageBox.Show
                    (
                    this, ex.Message, "エラー",
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Hand
                    );
            }
            finally
            {
                //sqlserverCeに接続終了
                if (cs != null) { cs.Close(); cs.Dispose(); }
            }

            return ret;
        }
        /// <summary>
        /// Empties w_barcode_list in its own transaction once btn_ok_Click has loaded the rows into
        /// memory. Returns false after showing the error if the delete fails. The identity is not
        /// restarted here; Taisyo_Hozon_to_Work does that at the start of the next job.
        /// </summary>
        private bool Delete_from_Work()
        {
            //戻り値用の初期値
            bool ret = false;

            //sqlserverCeに接続
            SqlCeConnection cs = new SqlCeConnection(ConnStr_Class.get_conn_string());

            //接続を開く
            cs.Open();

            //トランザクションを開始する
            SqlCeTransaction ts = cs.BeginTransaction();

            //トランザクションを使用する
            SqlCeCommand com = cs.CreateCommand();
            com.Transaction = ts;

            try
            {
                //削除
                string str_sql;
                str_sql = "DELETE FROM w_barcode_list";
                str_sql = str_sql + "\r\n";

                com.CommandText = str_sql;
                com.ExecuteNonQuery();

                //トランザクション（コミット）
                ts.Commit();

                //ここまで来たら true
                ret = true;
            }
            catch (Exception ex)
            {
                //トランザクション（ロールバック）
                ts.Rollback();
                System.Windows.Forms.MessageBox.Show
                    (
                    this, ex.Message, "エラー",
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Hand
                    );
            }
            finally
            {
                //sqlserverCeに接続終了
                if (cs != null) { cs.Close(); cs.Dispose(); }
            }

            return ret;
        }
        /// <summary>
        /// Runs on every close, including the 閉じる button. The notice is shown first, then each .png
        /// in the image folder is deleted. A missing folder or a file that cannot be deleted
        /// throws, the error is shown and the remaining files are left in place, but e.Cancel is
        /// not set, so the form still closes.
        /// </summary>
        private void print_barcode_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                //終了時に
                System.Windows.Forms.MessageBox.Show
                    (
                    this, "印刷用画像データを削除している間、しばらく画面が閉じません。" + "\r\n" + "そのままでお待ちください。", "確認",
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Information
                    );

                Cursor.Current = Cursors.WaitCursor;

                //印刷したバーコードの画像を削除する
                string path_main = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                // This is the folder of the image paths built in Taisyo_Hozon_to_Work, without the
                // br_ prefix, so the pattern below matches every .png there, not just this job's.
                string path_folder = System.IO.Path.Combine(path_main, "TanaKanri2014", "バーコードイメージデータ");

                //ファイル数だけ繰り返し
                foreach (string strFile in System.IO.Directory.GetFiles(path_folder, "*.png"))
                {
                    System.IO.File.Delete(strFile);
                }

                Cursor.Current = Cursors.Default;

            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(
                this, ex.Message, "エラー",
                System.Windows.Forms.MessageBoxButtons.OK,
                System.Windows.Forms.MessageBoxIcon.Hand
                );
            }
        }
        /// <summary>
        /// Runs on the worker thread. For each row of pDs it writes a Code 39 image of the product
        /// code to the row's バーコード画像パス, reports progress after each image, and stops between images
        /// once cancellation is requested.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                //画像データ
                for (int i = 0; i < pDs.Tables[0].Rows.Count; i++)
                {
                    ////1次元
                    string msg = "";
                    string img = pDs.Tables[0].Rows[i]["バーコード画像パス"].ToString();
                    // The asterisks are the Code 39 start and stop characters around the code, so
                    // A001 is encoded as *A001*.
                    msg = "*" + pDs.Tables[0].Rows[i]["商品コード"].ToString() + "*";

                    ////基本的な 1次元 バーコード（商品コード）
                    System.DotNetBarcode brCode = new System.DotNetBarcode(System.DotNetBarcode.Types.Code39);
                    brCode.PrintCheckDigitChar = true;
                    brCode.Save(msg, img, 1000f, 500f);

                    // The check comes after Save, so the current image is finished before the loop
                    // stops. Setting e.Cancel makes RunWorkerCompleted see Cancelled.
                    if (backgroundWorker1.CancellationPending == true)
                    {
                        e.Cancel = true;
                        break;
                    }
                    else
                    {
                        //進捗状況
                        this.backgroundWorker1.ReportProgress(((i + 1) * 100) / pDs.Tables[0].Rows.Count);
                    }
                }
            }
            catch (Exception ex)
            {
                // This catch runs on the worker thread, so an error here is shown from there and
                // never reaches e.Error; print_cancel keeps the preview from opening without images.
                print_cancel = true;
                System.Windows.Forms.MessageBox.Show(
                this, ex.Message, "エラー",
                System.Windows.Forms.MessageBoxButtons.OK,
                System.Windows.Forms.MessageBoxIcon.Hand
                );
            }
        }
        /// <summary>
        /// Raised on the UI thread with (i + 1) * 100 / row count in integer division. For example,
        /// 3 rows report 33, 66 and 100, so the last image always reports 100.
        /// </summary>
        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            try
            {
                // ff is the now_printing instance that btn_ok_Click created before the dialog
                // began handling these events.
                ff.prog_var.Value = e.ProgressPercentage; //Progessを更新する
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(
                this, ex.Message, "エラー",
                System.Windows.Forms.MessageBoxButtons.OK,
                System.Windows.Forms.MessageBoxIcon.Hand
                );
            }
        }
        /// <summary>
        /// Runs on the UI thread after DoWork ends, whether it finished or was cancelled. Closing
        /// ff ends its ShowDialog, and btn_ok_Click then either opens the print form or stops,
        /// depending on print_cancel.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                //キャンセルが押された場合
                if (e.Cancelled == true)
                {
                    System.Windows.Forms.MessageBox.Show(
                    this, "印刷を中断しました。", "確認",
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Information
                    );
                }
                //エラーが起きた場合
                else if (e.Error != null)
                {
                    System.Windows.Forms.MessageBox.Show(
                    this, e.Error.Message, "確認",
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Warning
                    );
                }

                //閉じる
                ff.Close();
                // btn_ok_Click creates a new now_printing for each job, so the one shown for this
                // job is released here.
                ff.Dispose();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(
                this, ex.Message, "エラー",
                System.Windows.Forms.MessageBoxButtons.OK,
                System.Windows.Forms.MessageBoxIcon.Hand
                );
            }
        }

    }
}
