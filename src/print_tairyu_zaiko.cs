/*
 * Lets the user choose product groups, an optional product code range and a day threshold, then
 * builds a slow-moving stock report and opens its print preview. On load the group list is filled
 * from m_code and the saved threshold is restored. On print the input is validated, matching
 * products are copied from m_syohin into the work table w_zaiko_tanaoroshi_list, and a report
 * query joins that table with m_code to apply the group and threshold filters. The result is kept
 * in a DataSet, the work table is emptied, and the DataSet is handed to print_tairyu_zaiko_print.
 * Each database helper opens and closes its own connection, and SQL text is built by concatenation
 * with values formatted by sql_atai.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlServerCe;


namespace TanaKanri2014
{
    public partial class print_tairyu_zaiko : Form
    {
        public print_tairyu_zaiko()
        {
            // Creates the controls and wires the Load, Shown, button Click and CheckedChanged
            // handlers below, so it must run before any of them can fire.
            InitializeComponent();
        }


        //ロード時の処理
        private void print_tairyu_zaiko_Load(Object sender, EventArgs e)
        {
            //マウスカーソルを砂時計にする
            Cursor.Current = Cursors.WaitCursor;


            //画面を初期化する
            GamenSyokika();


            //マウスカーソルを元に戻す
            Cursor.Current = Cursors.Default;
        }


        //画面の初期化
        private void GamenSyokika()
        {
            //初期値を設定する

            //商品コードの範囲(指定する・指定しない)
            rbtn_shiteishinai.Checked = true;


            //商品コードの範囲(から)
            txt_syohin_code_from.Text = "";

            //商品コードの範囲(まで)
            txt_syohin_code_to.Text = "";

            //基準値
            txt_kijyunchi.Text = Properties.Settings.Default.tairyu_nissu;


            //グループリストの作成
            if (!group_list())
            {
                // When the group query fails, the error has already been shown and the list may be
                // empty, so the method returns here; setting SelectedIndex to 0 on an empty
                // ListBox would throw.
                return;
            }



            //グループリストの初期値を設定する

            //一番目の項目を選択状態にする
            lst_group.SelectedIndex = 0;
        }


        //グループリストの作成
        private bool group_list()
        {
            // Stays false unless the query and the list build both succeed; GamenSyokika uses it
            // to decide whether to preselect the first row.
            bool ret = false;


            //データベースに接続する
            SqlCeConnection db_conn = new SqlCeConnection(
                ConnStr_Class.get_conn_string());
            // Open runs before the try, so a failure to connect propagates to the caller instead
            // of making this method return false.
            db_conn.Open();


            try
            {
                //抽出SQL文を作る
                string sql_select = "SELECT\r\n"
                                          + "meisyo AS 名称\r\n"
                                          + "FROM m_code\r\n"
                                          + "WHERE bunrui = '100'\r\n"
                                          + "ORDER BY code\r\n";


                //対象データを取得する
                DataSet ds = new DataSet();
                // The connection is already open, so the adapter uses it and leaves it open; the
                // finally block closes it.
                using (SqlCeDataAdapter adapter = new SqlCeDataAdapter(sql_select, db_conn))
                {
                    // The rows land in ds.Tables[0] with one column aliased 名称, which the loop
                    // below reads.
                    adapter.Fill(ds);
                }



                //リストをクリアしておく
                lst_group.Items.Clear();


                //一行目に「全商品」と挿入する
                lst_group.Items.Add("全商品");


                //抽出データをリストボックスに展開する
                for (int i = 0; i <= ds.Tables[0].Rows.Count - 1; i++)
                {
                    lst_group.Items.Add("　　" + ds.Tables[0].Rows[i]["名称"].ToString());
                }


                ret = true;
            }

            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "エラー", 
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            finally
            {
                if (db_conn != null)
                {
                    //データベースの切断
                    db_conn.Close();
                    db_conn.Dispose();
                }
            }

            return ret;
        }


        //ロードが完了した時のイベント
        private void print_tairyu_zaiko_Shown(object sender, EventArgs e)
        {
            //グループリストにフォーカスを合わせる
            lst_group.Focus();
        }


        //指定しない(指定しないのチェックマークの状態が変更された時のイベント)
        private void rbtn_shiteishinai_CheckedChanged(object sender, EventArgs e)
        {
            // Both radio buttons sit in grp_syohin, so checking 指定する unchecks this one and raises
            // this event too; one handler covers both. The Checked = true in GamenSyokika also
            // raises it, so the range inputs start out disabled.
            if (rbtn_shiteishinai.Checked)
            {
                //範囲項目の使用可・不可を設定する
                txt_syohin_code_from.Enabled = false;
                txt_syohin_code_to.Enabled = false;
                lbl_syohin_code_nami.Enabled = false;

            }

            else
            {
                //範囲項目の使用可・不可を設定する
                txt_syohin_code_from.Enabled = true;
                txt_syohin_code_to.Enabled = true;
                lbl_syohin_code_nami.Enabled = true;
            }
        }


        //入力チェック
        private bool Nyuryoku_Check()
        {
            // zen records whether 全商品 is among the selected rows, and hoka records whether any
            // other group is; only the two together are rejected.
            bool zen = false;
            bool hoka = false;


            //グループリストの選択項目の重複を調べる

            //全商品と他の項目が同時に選択されていないか
            if (lst_group.SelectedItems.Count > 0)
            {
                // When nothing is selected, both flags stay false and the check passes; the print
                // step then applies no group filter.
                for (int i = 0; i <= lst_group.SelectedItems.Count - 1; i++)
                {
                    // Trim strips the full-width indent, so only the 全商品 row matches the first
                    // case.
                    switch (lst_group.SelectedItems[i].ToString().Trim())
                    {
                        case "全商品":
                            zen = true;
                            break;
                        default:
                            hoka = true;
                            break;
                    }
                }
            }


            //グループの重複を調べる
            if (zen)
            {
                //他の場合
                if (hoka)
                {
                    MessageBox.Show(this, "全商品と他の項目を同時に選択することはできません。",
                        "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    lst_group.Focus();
                    return false;
                }
            }




            //商品コードを指定した範囲で検索する場合
            if (rbtn_shiteisuru.Checked)
            {
                //商品コードの範囲を指定していない場合
                if (string.IsNullOrEmpty(txt_syohin_code_from.Text) &&
                    string.IsNullOrEmpty(txt_syohin_code_to.Text))
                {
                    // This must be caught here, because with 指定する on and both boxes empty,
                    // Taisyo_Hozon_to_Work would emit WHERE with no condition after it.
                    MessageBox.Show(this, "商品コードの範囲を入力してください。",
                        "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    txt_syohin_code_from.Focus();
                    return false;
                }


                //商品コードの範囲から・まで両方を指定した場合
                if (!string.IsNullOrEmpty(txt_syohin_code_from.Text) &&
                    !string.IsNullOrEmpty(txt_syohin_code_to.Text))
                {
                    //商品コードの範囲から・までの大小関係が正しいかを、検索と同じく文字列として調べる
                    if (string.CompareOrdinal(txt_syohin_code_from.Text, txt_syohin_code_to.Text) > 0)
                    {
                        // For example, from "2" and to "10" is rejected, because "2" sorts after
                        // "1" as text. When only one bound is filled, this test is skipped and the
                        // range is open-ended on the other side.
                        MessageBox.Show(this, "商品コードの範囲指定が間違っています。\r\n" +
                            "正しい範囲を設定してください。",
                            "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                        txt_syohin_code_from.Focus();
                        return false;
                    }
                }
            }




            //基準値が空白でない時
            if (!string.IsNullOrEmpty(txt_kijyunchi.Text))
            {
                //基準値が数値でない場合
                if (!Validation.IsNumeric(txt_kijyunchi.Text))
                {
                    // The threshold is later placed into the SQL unquoted through sql_atai mode 2,
                    // so this test is the only gate on its text before the query. An empty box
                    // skips the test and means no threshold.
                    MessageBox.Show(this, "基準値が数値ではありませ。\r\n" +
                        "正しい値を設定してください。", "確認",
                         MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    txt_kijyunchi.Focus();
                    return false;
                }
            }


            return true;
        }


        //SQL文作成時に、引数の型に合わせて出力形式を整えて返す関数
        private string sql_atai(object atai, int mode)
        {
            string ret = "";


            //文字列が空の場合もNULLにして処理する
            if (atai == null || string.IsNullOrEmpty(atai.ToString()) || atai.ToString().TrimEnd().Length == 0)
            {
                // Null, empty and whitespace-only values become the unquoted SQL keyword null; for
                // example "  " gives null. The print query relies on this, so an empty label turns
                // into a NULL column.
                return "null";
            }


            // Modes 1 and 3 and any unlisted mode all produce the same quoted string form.
            switch (mode)
            {
                // Single quotes are doubled so the value stays inside its literal: O'K becomes
                // 'O''K'.
                case 1:
                    //文字列型の場合
                    ret = "'" + atai.ToString().Replace("'", "''") + "'";
                    break;

                // The text is returned as-is without quotes, so callers must validate it first;
                // "90" becomes 90.
                case 2:
                    //数値の場合
                    ret = atai.ToString();
                    break;


                case 3:
                    //テキスト型の場合
                    ret = "'" + atai.ToString().Replace("'", "''") + "'";
                    break;


                // DateTime.Parse throws on text it cannot read, and both it and ToShortDateString
                // follow the current culture, so the literal's format depends on the machine's
                // settings.
                case 4:
                    //日付型の場合
                    System.DateTime tmpd = System.DateTime.Parse(atai.ToString());
                    ret = "'" + tmpd.ToShortDateString() + "'";
                    break;


                default:
                    //初期値は文字列型の場合
                    ret = "'" + atai.ToString().Replace("'", "''") + "'";
                    break;
            }



            return ret;
        }


        //印刷対象を対象データを一時テーブルに保存する
        private bool Taisyo_Hozon_to_Work()
        {
            // Becomes true only after the delete and insert have been committed.
            bool ret = false;

            //データベースに接続する
            SqlCeConnection db_conn = new SqlCeConnection(
                ConnStr_Class.get_conn_string());
            // Open and BeginTransaction run before the try, so their exceptions reach the caller;
            // btn_ok_Click calls this inside its own try and shows them there.
            db_conn.Open();


            //トランザクション開始
            SqlCeTransaction st = db_conn.BeginTransaction();

            //コマンド変数の作成
            SqlCeCommand cmd = db_conn.CreateCommand();


            //コマンド変数でトランザクションを使用する
            cmd.Transaction = st;


            try
            {
                #region "DELETE SQL文の作成"


                //対象データを一時テーブルから削除する
                string sql_zen = "DELETE FROM w_zaiko_tanaoroshi_list\r\n";
                // Empties the whole work table so it holds only this run's products, including any
                // rows left by an earlier run that returned early.
                cmd.CommandText = sql_zen;
                cmd.ExecuteNonQuery();


                //一時テーブルのnoの値をリセットする
                sql_zen = "ALTER TABLE w_zaiko_tanaoroshi_list ALTER COLUMN no IDENTITY (1,1)\r\n";
                // The report orders by no and prints it as データ番号, so the seed is reset to make
                // this run's rows number from 1 in insertion order.
                cmd.CommandText = sql_zen;
                cmd.ExecuteNonQuery();


                #endregion






                #region "Insert用　SQL文を作る"

                // Copies twelve columns from m_syohin in one statement; the two column lists are
                // matched by position, so they must stay in the same order. Only the code range
                // filters rows here, while the group and threshold filters are applied later in
                // the report query.
                string sql_sy = "INSERT INTO w_zaiko_tanaoroshi_list\r\n" +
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


                //WHERE文の初期化
                bool sql_where = false;


                //商品コードの範囲で検索する場合
                if (rbtn_shiteisuru.Checked)
                {
                    //WHERE文
                    sql_sy = sql_sy + "WHERE\r\n";

                    //商品コードの範囲(から)
                    if (!string.IsNullOrEmpty(txt_syohin_code_from.Text))
                    {
                        // sql_where becomes true only after the first condition, so AND appears
                        // only between two conditions: from A001 to A100 gives "WHERE syohin_cd >=
                        // 'A001' AND syohin_cd <= 'A100'".
                        if (sql_where)
                        {
                            sql_sy = sql_sy + "AND\r\n";
                        }

                        // The range bounds are quoted as strings, so syohin_cd is compared as text
                        // here, as in Nyuryoku_Check; for example '9' >= '10' is true as text.
                        sql_sy = sql_sy + "syohin_cd >= " + sql_atai(txt_syohin_code_from.Text, 1) + "\r\n";
                        sql_where = true;
                    }


                    //商品コードの範囲(まで)
                    if (!string.IsNullOrEmpty(txt_syohin_code_to.Text))
                    {
                        if (sql_where)
                        {
                            sql_sy = sql_sy + "AND\r\n";
                        }

                        // With only the upper bound filled, this is the sole condition, for
                        // example "WHERE syohin_cd <= 'A100'".
                        sql_sy = sql_sy + "syohin_cd <= " + sql_atai(txt_syohin_code_to.Text, 1) + "\r\n";
                        sql_where = true;
                    }
                }

                    //ORDER BY文
                    sql_sy = sql_sy + "ORDER BY syohin_cd\r\n";


                #endregion



                //データベースに対し、データを保存する為のSQL文を実行する
                cmd.CommandText = sql_sy;
                // The insert runs in the same transaction as the DELETE, so on failure the catch
                // rolls both back together.
                cmd.ExecuteNonQuery();


                //処理の確定を行う
                st.Commit();

                ret = true;
            }

            catch (Exception ex)
            {
                //処理を取り消す
                st.Rollback();
                MessageBox.Show(this, ex.Message, "エラー", 
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            finally
            {
                if (db_conn != null)
                {
                    //データベースとの切断
                    db_conn.Close();
                    db_conn.Dispose();
                }

            }

            return ret;
        }


        //一時テーブルから今回出力したデータを削除する
        private bool Delete_from_Work()
        {
            bool ret = false;

            //データベースに接続する
            SqlCeConnection db_conn = new SqlCeConnection(
                ConnStr_Class.get_conn_string());
            db_conn.Open();


            //トランザクション開始
            SqlCeTransaction st = db_conn.BeginTransaction();

            //コマンド変数の作成
            SqlCeCommand cmd = db_conn.CreateCommand();


            //コマンド変数でトランザクションを使用する
            cmd.Transaction = st;


            try
            {
                #region "DELETE SQL文の作成"


                //対象データを一時テーブルから削除する
                string sql_zen = "DELETE FROM w_zaiko_tanaoroshi_list\r\n";
                // Removes every row of the work table, not only this run's. btn_ok_Click calls
                // this after the report rows are already held in its DataSet.
                cmd.CommandText = sql_zen;
                cmd.ExecuteNonQuery();

                #endregion



                //処理の確定を行う
                st.Commit();


                ret = true;
            }

            catch (Exception ex)
            {
                //処理を取り消す
                st.Rollback();
                MessageBox.Show(this, ex.Message, "エラー", 
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            finally
            {
                if (db_conn != null)
                {
                    //データベースとの切断
                    db_conn.Close();
                    db_conn.Dispose();
                }
            }


            return ret;
        }


        //印刷ボタンがクリックされた時
        private void btn_ok_Click(object sender, EventArgs e)
        {
            //確認メッセージを出す
            bool result = MessageBox.Show(this,
                "滞留在庫リストを印刷します。\r\nよろしいですか？", "確認", MessageBoxButtons.OKCancel,
                MessageBoxIcon.Question) == DialogResult.OK;

            // Confirmation comes before validation, so invalid input is reported only after the
            // user presses OK.
            if (result)
            {

                //マウスカーソルを砂時計にする
                Cursor.Current = Cursors.WaitCursor;


                //入力チェック
                result = Nyuryoku_Check();

                if (!result)
                {
                    // Each early return restores the cursor itself, because returning skips the
                    // reset at the end of the method.
                    Cursor.Current = Cursors.Default;
                    return;
                }


                //データベースに接続する
                SqlCeConnection db_conn = new SqlCeConnection(
                    ConnStr_Class.get_conn_string());


                try
                {
                    // This connection is used only for the report query. The helpers open their
                    // own connections, so the work table is filled and committed on another
                    // connection before this one reads it.
                    db_conn.Open();

                    #region 印刷対象データを対象データを保存する

                    //印刷対象を一時テーブルに保存する
                    result = Taisyo_Hozon_to_Work();


                    //処理結果がNGの場合
                    if (!result)
                    {
                        MessageBox.Show(this, "滞留在庫リストの印刷に失敗しました。", 
                            "確認", MessageBoxButtons.OK, MessageBoxIcon.Information);


                        //データベースに接続中の場合
                        if (db_conn != null)
                        {
                            //データベースの切断
                            db_conn.Close();
                            // The finally block below still runs after this return.
                            db_conn.Dispose();
                        }


                        //マウスカーソルを元に戻す
                        Cursor.Current = Cursors.Default;

                        return;
                    }

                    #endregion




                    //抽出条件(WHERE文の追加分)
                    string sql_zentai = "";


                    //対象グループの項目
                    string tmp_grp = "";


                    //全商品以外のグループが選択されているかどうか
                    bool tmp_grp_hoka = false;


                    //対象グループの初期値
                    tmp_grp = "";


                    //対象グループのチェック
                    if (lst_group.SelectedItems.Count > 0)
                    {
                        // This repeats the scan in Nyuryoku_Check. Validation forbids 全商品 together
                        // with other groups, so when tmp_grp_hoka is true, tmp_grp is still empty
                        // and is rebuilt below as a list of names.
                        for (int i = 0; i <= lst_group.SelectedItems.Count - 1; i++)
                        {
                            switch (lst_group.SelectedItems[i].ToString().Trim())
                            {
                                case "全商品":
                                    tmp_grp = "全商品";
                                    break;

                                default:
                                    tmp_grp_hoka = true;
                                    break;
                            }
                        }
                    }



                    //対象グループを全商品にしない場合
                    if (tmp_grp_hoka)
                    {
                        //対象グループを選択している場合
                        if (lst_group.SelectedItems.Count > 0)
                        {
                            //WHERE文
                            sql_zentai = sql_zentai + "  AND (";

                            for (int i = 0; i <= lst_group.SelectedItems.Count - 1; i++)
                            {
                                if (i >= 1)
                                {
                                    sql_zentai = sql_zentai + "\r\n    OR ";

                                    tmp_grp = tmp_grp + ", ";
                                }

                                sql_zentai = sql_zentai + "m_code_1.meisyo = " +
                                    sql_atai(lst_group.SelectedItems[i].ToString().Trim(), 1);

                                tmp_grp = tmp_grp + lst_group.SelectedItems[i].ToString().Trim();
                            }


                            if (!string.IsNullOrEmpty(sql_zentai))
                            {
                                sql_zentai = sql_zentai + "\r\n  )\r\n";
                            }

                        }
                    }




                    //表示番号1の対象の商品コードの範囲
                    string tmp_syohin_cd_hani = "";


                    //商品コードの範囲を使用していない場合
                    if (rbtn_shiteishinai.Checked)
                    {
                        // These label strings are not filters; they are printed as constant
                        // columns in every report row.
                        tmp_syohin_cd_hani = "指定しない";
                    }

                    else
                    {
                        tmp_syohin_cd_hani = txt_syohin_code_from.Text +
                                            "　～　" + txt_syohin_code_to.Text;
                    }




                    //滞留在庫と判断する基準の値
                    string tmp_kijyunchi_syurui = "";


                    //基準値が入っている場合
                    if (!string.IsNullOrEmpty(txt_kijyunchi.Text))
                    {
                        //WHEREの条件
                        sql_zentai = sql_zentai + "AND DATEDIFF(day, " +
                                    "w_zaiko_tanaoroshi_list.saisyu_zaiko_hendou_bi, " +
                                    "GETDATE()) >= " + sql_atai(txt_kijyunchi.Text, 2) + "\r\n";

                        // The condition just added keeps rows whose last stock change is at least
                        // N days before now: with 90, a product last changed 90 or more days ago
                        // stays. A NULL change date makes DATEDIFF NULL, so the row is dropped.
                        tmp_kijyunchi_syurui = "在庫数量 の変動が " + txt_kijyunchi.Text +
                                               "日間 無かった時";
                    }

                    else
                    {
                        //WHEREの条件は指定しない
                        tmp_kijyunchi_syurui = "指定しない";
                    }



                    #region "対象データを抽出するSQL文を作る"



                    //データ抽出用SQL文を作る
                    DataSet ds = new DataSet();
                    // Joins m_code twice, with bunrui 101 for the packing name and 100 for the
                    // group, computes the days since the last change, and repeats the three
                    // condition labels in every row for the print form. "WHERE 1 = 1" lets each
                    // appended condition start with AND, and rows come out ordered by no.
                    string sql_de = "SELECT\r\n" +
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
                                    "DATEDIFF(day, w_zaiko_tanaoroshi_list.saisyu_zaiko_hendou_bi, " +
                                                   "GETDATE()) as 在庫滞留日数,\r\n" +
                                    "w_zaiko_tanaoroshi_list.data_sakusei_bi as データ作成日,\r\n" +
                                    "w_zaiko_tanaoroshi_list.data_koushin_bi as データ更新日,\r\n" +
                                    sql_atai(tmp_grp, 1) + " as 対象のグループ,\r\n" +
                                    sql_atai(tmp_syohin_cd_hani, 1) + " as 商品コードの範囲,\r\n" +
                                    sql_atai(tmp_kijyunchi_syurui, 1) + " as 滞留在庫と判断する基準\r\n" +
                                    "FROM w_zaiko_tanaoroshi_list\r\n" +
                                    "LEFT OUTER JOIN m_code ON w_zaiko_tanaoroshi_list.nisugata_cd = m_code.code AND m_code.bunrui = N'101'\r\n" +
                                    "LEFT OUTER JOIN m_code AS m_code_1 ON w_zaiko_tanaoroshi_list.group_cd = m_code_1.code AND m_code_1.bunrui = N'100'\r\n" +
                                    "WHERE 1 = 1\r\n" +
                                    sql_zentai +
                                    "ORDER BY w_zaiko_tanaoroshi_list.no\r\n";


                    //対象データを取得する
                    using (SqlCeDataAdapter adapter = new SqlCeDataAdapter(sql_de, db_conn))
                    {
                        // The result is held in memory, so the work table can be emptied next
                        // without affecting the preview.
                        adapter.Fill(ds);
                    }



                    #endregion



                    //対象データがない場合
                    if (ds.Tables[0].Rows.Count == 0)
                    {
                        // This return comes before Delete_from_Work, so the copied rows stay in
                        // the work table until the next run's DELETE clears them.
                        MessageBox.Show(this, "対象データが見つかりませんでした。", 
                            "確認", MessageBoxButtons.OK, MessageBoxIcon.Information);


                        //データベースに接続中の場合
                        if (db_conn != null)
                        {
                            //データベースの切断
                            db_conn.Close();
                            db_conn.Dispose();
                        }


                        //マウスカーソルを元に戻す
                        Cursor.Current = Cursors.Default;

                        return;
                    }



                    //処理結果がNGの場合
                    result = Delete_from_Work();

                    // If clearing the work table fails, the preview is not shown, even though the
                    // data has already been read.
                    if (!result)
                    {
                        MessageBox.Show(this, "滞留在庫リストの印刷に失敗しました。", 
                            "確認", MessageBoxButtons.OK, MessageBoxIcon.Information);


                        //データベースに接続中の場合
                        if (db_conn != null)
                        {
                            //データベースの切断
                            db_conn.Close();
                            db_conn.Dispose();
                        }


                        //マウスカーソルを元に戻す
                        Cursor.Current = Cursors.Default;

                        return;
                    }



                    //件数がある場合
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        //印刷プレビュー画面を開く
                        print_tairyu_zaiko_print print = new print_tairyu_zaiko_print(ds);
                        // ShowDialog blocks until the preview closes, and the form is disposed
                        // right after.
                        print.ShowDialog(this);
                        print.Dispose();
                    }

                    else
                    {
                        MessageBox.Show(this, "出力データが見つかりませんでした。", 
                            "確認", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }


                }

                catch (Exception ex)
                {
                    // Exceptions from the report query, and any a helper raised outside its own
                    // try (such as a failed Open), are shown here.
                    MessageBox.Show(this, ex.Message, "エラー", 
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                finally
                {
                    // The finally runs for every path inside the try, including the early returns
                    // above.
                    if (db_conn != null)
                    {
                        //データベースの切断
                        db_conn.Close();
                        db_conn.Dispose();
                    }
                }


                //マウスカーソルを元に戻す
                Cursor.Current = Cursors.Default;

            }
        }


        //閉じるボタンがクリックされた時
        private void btn_cancel_Click(object sender, EventArgs e)
        {
            //画面を閉じる前にユーザの設定を保存しておく
            TanaKanri2014.Properties.Settings.Default.tairyu_nissu =
                txt_kijyunchi.Text;


            // Persists the box's current text, as typed, so GamenSyokika restores it next time;
            // only this handler writes the setting back.
            Properties.Settings.Default.Save();


            this.Close();
        }
    }
}
