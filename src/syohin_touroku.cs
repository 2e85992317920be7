/*
 * Registers or changes one row of m_syohin through a form. On load, two combo boxes are filled
 * from m_code rows of a given bunrui. The search button opens syohin_kensaku modally and copies
 * the chosen row back into the fields. The OK button runs Nyuryoku_Check, asks for confirmation,
 * then calls Hozon_to_DB, which tries an UPDATE keyed on syohin_cd and falls back to an INSERT
 * when no row matched. Each database method opens and closes its own connection and shows errors
 * in a message box instead of rethrowing them.
 */
using System;
using System.Data;
using System.Data.SqlServerCe;
using System.Globalization;
using System.Windows.Forms;

namespace TanaKanri2014
{
    /// <summary>
    /// 商品在庫データの登録（m_syohin を1件ずつ登録・変更・削除する）
    /// </summary>
    public partial class syohin_touroku : Form
    {
        public syohin_touroku()
        {
            InitializeComponent();
        }

        private void syohin_touroku_Load(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            //グループと荷姿の選択肢
            code_list(cmb_group, "100");
            code_list(cmb_nisugata, "101");
            Cursor.Current = Cursors.Default;
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 商品を検索し、選んだ商品を変更できるように表示する
        /// </summary>
        private void btn_kensaku_Click(object sender, EventArgs e)
        {
            syohin_kensaku kensakuForm = new syohin_kensaku();
            // The current field contents, trimmed, become the search criteria, so an empty field
            // is passed as an empty string; user_search_jyouken only joins the three values into
            // one label string.
            kensakuForm.user_search_syohin_code = txt_syohin_cd.Text.Trim();
            kensakuForm.user_search_jan_code = txt_jan_cd.Text.Trim();
            kensakuForm.user_search_syohin_name = txt_syohin_name.Text.Trim();
            kensakuForm.user_search_jyouken = "商品コード：" + kensakuForm.user_search_syohin_code
                + "　ＪＡＮコード：" + kensakuForm.user_search_jan_code
                + "　商品名：" + kensakuForm.user_search_syohin_name;
            // ShowDialog blocks until the search form closes, so its searched_* properties can be
            // read right after.
            kensakuForm.ShowDialog(this);

            //選ばずに閉じた場合
            if (string.IsNullOrEmpty(kensakuForm.searched_syohin_code))
            {
                return;
            }
            txt_syohin_cd.Text = kensakuForm.searched_syohin_code;
            txt_jan_cd.Text = kensakuForm.searched_jan_code;
            txt_syohin_name.Text = kensakuForm.searched_syohin_name;
            // The search returns group and nisugata as the meisyo that code_sentaku compares with
            // each item's Name; if nothing matches, the combo keeps its previous selection.
            code_sentaku(cmb_group, kensakuForm.searched_group);
            code_sentaku(cmb_nisugata, kensakuForm.searched_nisugata);
            txt_zaiko_suryou.Text = kensakuForm.searched_zaiko_suryou;
            txt_genka.Text = kensakuForm.searched_genka;
            txt_tekisei_zaiko_suryou.Text = kensakuForm.searched_tekisei_zaiko_suryou;
        }

        /// <summary>
        /// 登録ボタンクリック（同じ商品コードがあれば変更、なければ追加）
        /// </summary>
        private void btn_ok_Click(object sender, EventArgs e)
        {
            // Validation runs before the confirmation dialog, so the user is only asked about
            // input that passed every check.
            if (!Nyuryoku_Check())
            {
                return;
            }
            if (MessageBox.Show(this, "商品在庫データを登録します。\r\nよろしいですか？", "確認", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
            {
                return;
            }
            Cursor.Current = Cursors.WaitCursor;
            // Hozon_to_DB has already shown its own error when it returns false, so only success
            // needs a message here.
            if (Hozon_to_DB())
            {
                MessageBox.Show(this, "商品在庫データを登録しました。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// 入力チェック（必須項目と不正な値は、商品在庫データのＣＳＶ入力と同じ）
        /// </summary>
        private bool Nyuryoku_Check()
        {
            // Checks run top to bottom and stop at the first failure, which shows a message and
            // focuses that control. Example: JAN "490123456789" is numeric but 12 characters long,
            // so it fails the length-13 test with ＪＡＮコードが不正. Genka is the only optional numeric
            // field: empty passes, and non-empty must satisfy Validation.IsNumeric.
            string syohin_cd = txt_syohin_cd.Text.Trim();
            string jan_cd = txt_jan_cd.Text.Trim();
            if (string.IsNullOrEmpty(syohin_cd))
            {
                return nyuryoku_error(txt_syohin_cd, "商品コードなし");
            }
            if (syohin_cd.Length > 10)
            {
                return nyuryoku_error(txt_syohin_cd, "商品コードが不正");
            }
            if (string.IsNullOrEmpty(jan_cd))
            {
                return nyuryoku_error(txt_jan_cd, "ＪＡＮコードなし");
            }
            if (!Validation.IsNumeric(jan_cd) || jan_cd.Length != 13)
            {
                return nyuryoku_error(txt_jan_cd, "ＪＡＮコードが不正");
            }
            if (string.IsNullOrEmpty(txt_syohin_name.Text.Trim()))
            {
                return nyuryoku_error(txt_syohin_name, "商品名なし");
            }
            if (cmb_group.SelectedItem == null)
            {
                return nyuryoku_error(cmb_group, "グループ名なし");
            }
            if (cmb_nisugata.SelectedItem == null)
            {
                return nyuryoku_error(cmb_nisugata, "荷姿なし");
            }
            if (string.IsNullOrEmpty(txt_zaiko_suryou.Text.Trim()))
            {
                return nyuryoku_error(txt_zaiko_suryou, "在庫数量なし");
            }
            if (!Validation.IsNumeric(txt_zaiko_suryou.Text.Trim()))
            {
                return nyuryoku_error(txt_zaiko_suryou, "在庫数量が不正");
            }
            if (!string.IsNullOrEmpty(txt_genka.Text.Trim()) && !Validation.IsNumeric(txt_genka.Text.Trim()))
            {
                return nyuryoku_error(txt_genka, "原価が不正");
            }
            if (string.IsNullOrEmpty(txt_tekisei_zaiko_suryou.Text.Trim()))
            {
                return nyuryoku_error(txt_tekisei_zaiko_suryou, "適正在庫数量なし");
            }
            if (!Validation.IsNumeric(txt_tekisei_zaiko_suryou.Text.Trim()))
            {
                return nyuryoku_error(txt_tekisei_zaiko_suryou, "適正在庫数量が不正");
            }
            return true;
        }

        /// <summary>
        /// Returns false every time so each check can end with return nyuryoku_error(...) as its
        /// result.
        /// </summary>
        private bool nyuryoku_error(Control ctl, string naiyou)
        {
            MessageBox.Show(this, "エラー：" + naiyou, "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            ctl.Focus();
            return false;
        }

        /// <summary>
        /// 画面の内容を m_syohin に保存する
        /// </summary>
        private bool Hozon_to_DB()
        {
            // ret becomes true only after the UPDATE, and the INSERT if needed, ran without
            // throwing.
            bool ret = false;
            SqlCeConnection conn = new SqlCeConnection(ConnStr_Class.get_conn_string());
            try
            {
                conn.Open();

                SqlCeCommand cmd = conn.CreateCommand();
                // Both the UPDATE and the INSERT use every parameter, so the set is built once.
                // Combo items are cast to public_class.MyComboBoxItem and their Id stored as the
                // code; Nyuryoku_Check has already ensured both combos have a selection.
                cmd.Parameters.AddWithValue("@syohin_cd", txt_syohin_cd.Text.Trim());
                cmd.Parameters.AddWithValue("@jan_cd", txt_jan_cd.Text.Trim());
                cmd.Parameters.AddWithValue("@syohin_name", txt_syohin_name.Text.Trim());
                cmd.Parameters.AddWithValue("@group_cd", ((public_class.MyComboBoxItem)cmb_group.SelectedItem).Id);
                cmd.Parameters.AddWithValue("@nisugata_cd", ((public_class.MyComboBoxItem)cmb_nisugata.SelectedItem).Id);
                // sql_param turns an empty field into DBNull; a parse failure throws inside this
                // try and is reported by the catch below.
                cmd.Parameters.AddWithValue("@zaiko_suryou", sql_param(txt_zaiko_suryou.Text));
                cmd.Parameters.AddWithValue("@genka", sql_param(txt_genka.Text));
                cmd.Parameters.AddWithValue("@tekisei_zaiko_suryou", sql_param(txt_tekisei_zaiko_suryou.Text));
                // One timestamp goes to data_koushin_bi on update or to data_sakusei_bi on insert,
                // never both; the other date column is not touched by this method.
                cmd.Parameters.AddWithValue("@hiduke", DateTime.Now);

                //登録済みの商品なら変更（データ更新日を記録）
                cmd.CommandText = "UPDATE m_syohin SET\r\n" +
                                  "jan_cd = @jan_cd,\r\n" +
                                  "syohin_name = @syohin_name,\r\n" +
                                  "group_cd = @group_cd,\r\n" +
                                  "nisugata_cd = @nisugata_cd,\r\n" +
                                  "zaiko_suryou = @zaiko_suryou,\r\n" +
                                  "genka = @genka,\r\n" +
                                  "tekisei_zaiko_suryou = @tekisei_zaiko_suryou,\r\n" +
                                  "data_koushin_bi = @hiduke\r\n" +
                                  "WHERE\r\n" +
                                  "syohin_cd = @syohin_cd\r\n";
                // ExecuteNonQuery returns the number of rows updated; zero means no row has this
                // syohin_cd. For example, a new code "A001" updates nothing and falls through to
                // the INSERT with the same parameters.
                if (cmd.ExecuteNonQuery() == 0)
                {
                    //未登録の商品なら追加（データ作成日を記録）
                    cmd.CommandText = "INSERT INTO m_syohin (\r\n" +
                                      "syohin_cd,\r\n" +
                                      "jan_cd,\r\n" +
                                      "syohin_name,\r\n" +
                                      "group_cd,\r\n" +
                                      "nisugata_cd,\r\n" +
                                      "zaiko_suryou,\r\n" +
                                      "genka,\r\n" +
                                      "tekisei_zaiko_suryou,\r\n" +
                                      "data_sakusei_bi\r\n" +
                                      ") VALUES (\r\n" +
                                      "@syohin_cd,\r\n" +
                                      "@jan_cd,\r\n" +
                                      "@syohin_name,\r\n" +
                                      "@group_cd,\r\n" +
                                      "@nisugata_cd,\r\n" +
                                      "@zaiko_suryou,\r\n" +
                                      "@genka,\r\n" +
                                      "@tekisei_zaiko_suryou,\r\n" +
                                      "@hiduke\r\n" +
                                      ")";
                    cmd.ExecuteNonQuery();
                }

                ret = true;
            }
            catch (Exception ex)
            {
                // Any failure, from opening the connection to either statement, ends here with ret
                // still false.
                MessageBox.Show(this, ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // The finally block closes and disposes the connection on both success and error.
                conn.Close();
                conn.Dispose();
            }
            return ret;
        }

        //数値のパラメータ値（空欄は null）
        private object sql_param(string atai)
        {
            // Example: " 12.5 " trims to "12.5" and parses as 12.5m with the invariant culture, so
            // "." is the decimal separator regardless of the machine's locale. NumberStyles.Float
            // also accepts an exponent, so "1e3" gives 1000, while "1,000" throws. An empty or
            // all-space field gives DBNull.
            if (string.IsNullOrEmpty(atai.Trim()))
            {
                return DBNull.Value;
            }
            return decimal.Parse(atai.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// コードマスタの指定した分類をコンボボックスに設定する
        /// </summary>
        private void code_list(ComboBox cmb, string bunrui)
        {
            SqlCeConnection conn = new SqlCeConnection(ConnStr_Class.get_conn_string());
            try
            {
                conn.Open();
                DataSet ds = new DataSet();
                // The bunrui value is sent as a parameter, and rows come back sorted by code,
                // which is the order the items appear in the combo.
                using (SqlCeDataAdapter da = new SqlCeDataAdapter("SELECT code, meisyo FROM m_code WHERE bunrui = @bunrui ORDER BY code", conn))
                {
                    da.SelectCommand.Parameters.AddWithValue("@bunrui", bunrui);
                    da.Fill(ds);
                }
                // Items are cleared only after the fill succeeded, so a failed query keeps any
                // earlier items.
                cmb.Items.Clear();
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    // Each row becomes a MyComboBoxItem built from its code and meisyo text;
                    // Hozon_to_DB later reads Id and code_sentaku reads Name.
                    cmb.Items.Add(new public_class.MyComboBoxItem(ds.Tables[0].Rows[i]["code"].ToString(), ds.Tables[0].Rows[i]["meisyo"].ToString()));
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                conn.Close();
                conn.Dispose();
            }
        }

        //名称が一致する項目を選ぶ
        private void code_sentaku(ComboBox cmb, string meisyo)
        {
            // The loop does not stop at a match, so if several items share a name the last one
            // ends up selected; no match leaves SelectedItem unchanged.
            foreach (public_class.MyComboBoxItem item in cmb.Items)
            {
                if (item.Name == meisyo)
                {
                    cmb.SelectedItem = item;
                }
            }
        }
    }
}
