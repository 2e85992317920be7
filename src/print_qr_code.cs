/*
 * Drives a form that prints QR code labels for products. The user picks groups from a list filled
 * from m_code, an optional product code range, and which fields each code should hold. On OK the
 * input is checked, the chosen pattern is saved to the application settings, matching m_syohin
 * rows are copied into the work table w_qr_code_list, and a query joins that table to m_code for
 * group and 荷姿 names and filters by the selected groups. Once the rows are in a DataSet the work
 * table is emptied, and a BackgroundWorker reads the DataSet from pDs and writes one PNG per row
 * under the user's documents folder while the now_printing dialog shows progress. Unless the run
 * was aborted or failed, print_qr_code_print is then shown with the same DataSet, and closing this
 * form deletes every PNG in that folder.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlServerCe;
using System.IO;
using System.Linq;
using System.Windows.Forms;




namespace TanaKanri2014
{
    public partial class print_qr_code : Form
    {
         /// <summary>
         /// Progress dialog for one run. btn_ok_Click creates it right after starting the worker.
         /// ProgressChanged writes to its progress control, and RunWorkerCompleted closes and
         /// disposes it, which ends the modal ShowDialog call in btn_ok_Click.
         /// </summary>
         now_printing ff;

      /// <summary>
      /// Set to true when the progress dialog returns Abort or when DoWork catches an exception.
      /// btn_ok_Click resets it before each run and reads it after the dialog closes to decide
      /// whether to open the print form.
      /// </summary>
      public  bool print_cancel = false;

         /// <summary>
         /// Result rows handed from btn_ok_Click to the worker thread. It must be assigned before
         /// RunWorkerAsync, because DoWork reads it and takes no argument.
         /// </summary>
         DataSet pDs;

        public print_qr_code()
        {
            InitializeComponent();
        }
        private void btn_cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// The wait cursor covers the database read that GamenSyokika does through group_list.
        /// </summary>
        private void print_qr_code_Load(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            GamenSyokika();

            Cursor.Current = Cursors.Default;


        }

        /// <summary>
        /// Resets the range inputs and restores the QR content pattern saved by the last OK. Any
        /// stored value other than "1", "2" or "3", including an empty one, falls back to pattern
        /// 1.
        /// </summary>
        private void GamenSyokika()
        {
            // Checking this raises rbtn_shiteishinai_CheckedChanged when the value changes, which
            // disables both code boxes and the range label.
            rbtn_shiteishinai.Checked = true;
            txt_syohin_code_from.Text = "";
            txt_syohin_code_to.Text = "";

            switch (Properties.Settings.Default.qr_code_print_naiyou)
                {
                case "1":

                    rbtn_qr_patern_1.Checked = true ;
                    break;

                case "2":

                    rbtn_qr_patern_2.Checked = true;
                    break;
                
                
                case "3":

                    rbtn_qr_patern_3.Checked = true;
                    break;

                default :

                    rbtn_qr_patern_1.Checked = true;
                    break;
            
            
            }


            // When the list could not be loaded, no item is selected. Otherwise index 0, the 全商品
            // entry added first by group_list, becomes the default choice.
            if (group_list() == false)
            {


            }
            else
            {

                lst_group.SelectedIndex = 0;



            }

        }




        /// <summary>
        /// Refills lst_group with 全商品 followed by every m_code name of bunrui '100' in code order.
        /// It returns true on success; on an exception it shows the message and returns false, and
        /// the list may then be left partly filled.
        /// </summary>
        private bool group_list()
        {
            bool ret = false;

            SqlCeConnection conn = new SqlCeConnection(ConnStr_Class.get_conn_string());
            conn.Open();

            try
            {

                string sql = "";

                sql += "SELECT\r\n";
                sql += "meisyo AS 名称\r\n";
                sql += "FROM m_code\r\n";
                sql += "WHERE bunrui = '100'\r\n";
                sql += "ORDER BY code\r\n";


                DataSet ds = new DataSet();
                using (SqlCeDataAdapter adapter = new SqlCeDataAdapter(sql, conn))
                {
                    adapter.Fill(ds);
                }


                lst_group.Items.Clear();

                // This fixed entry is always at index 0. Nyuryoku_Check and btn_ok_Click recognise
                // it by its text, not by its position.
                lst_group.Items.Add("全商品");

                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    // Group names get two full-width spaces in front for display. String.Trim
                    // treats U+3000 as white space, so the later Trim calls give back the bare
                    // name used in the SQL comparison.
                    lst_group.Items.Add("　　" + ds.Tables[0].Rows[i]["名称"].ToString());
                }



                ret = true;



            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "エラー",
                 MessageBoxButtons.OK,
                 MessageBoxIcon.Error);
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

        private void print_qr_code_Shown(object sender, EventArgs e)
        {
            lst_group.Focus();
        }

        /// <summary>
        /// The two range radio buttons share grp_syohin, so checking 指定する clears 指定しない and raises
        /// this handler as well. That lets one handler cover both buttons.
        /// </summary>
        private void rbtn_shiteishinai_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtn_shiteishinai.Checked == true)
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
        /// Runs the whole print flow on the UI thread. It asks for confirmation, validates the
        /// input, saves the pattern, fills the work table, queries it, empties it, renders the
        /// images in the background and then shows the print form.
        /// </summary>
        private void btn_ok_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(this, "ＱＲコードを印刷します。\r\nよろしいですか？", "確認",
                MessageBoxButtons.OKCancel,
                MessageBoxIcon.Question) != DialogResult.OK)
            {
                return;
            }

            Cursor.Current = Cursors.WaitCursor;

            if (Nyuryoku_Check() == false)
            {
                Cursor.Current = Cursors.Default;
                return;

            }




            // The saved setting is what DoWork reads to choose which fields go into each QR code,
            // so it must be stored before the worker starts.
            if (rbtn_qr_patern_1.Checked == true)
            {
                Properties.Settings.Default.qr_code_print_naiyou = "1";

            }
            else if (rbtn_qr_patern_2.Checked == true)
            {
                Properties.Settings.Default.qr_code_print_naiyou = "2";


            }

            else if (rbtn_qr_patern_3.Checked == true)
{
    Properties.Settings.Default.qr_code_print_naiyou = "3";


}


            else
            {
                Properties.Settings.Default.qr_code_print_naiyou = "1";
            

            }



// Saving persists the choice, so GamenSyokika selects it again the next time the form opens.
Properties.Settings.Default.Save();



            // This connection is used only for the SELECT. Taisyo_Hozon_to_Work and
            // Delete_from_Work each open and commit on their own connection, so the insert is
            // committed before this query reads it.
            SqlCeConnection conn = new SqlCeConnection(ConnStr_Class.get_conn_string());
            try
            {
                conn.Open();

                //対象商品データを一時テーブルに保存

                if ( Taisyo_Hozon_to_Work() == false)
                {


                    MessageBox.Show(this, "ＱＲコードの印刷に失敗しました。",
                    "確認",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);



                    if (conn != null)
                    {
                        conn.Close();
                        conn.Dispose();
                    }

                    Cursor.Current = Cursors.Default;
                    return;

                }



                // Builds an OR list of group names, appended after WHERE 1 = 1. When nothing is
                // selected, or only 全商品 is selected, normal_fg stays false, no filter is added,
                // and every copied product is returned.
                string where_group = "";
                bool normal_fg = false;

                if (lst_group.SelectedItems.Count > 0)
                {

                    for (int i = 0; i < lst_group.SelectedItems.Count; i++)
                    {

                        switch (lst_group.SelectedItems[i].ToString().Trim())
                        {
                            case "全商品":

                                break;
                            default:

                                normal_fg = true;

                                break;
                        }
                    }

                    // Nyuryoku_Check has already rejected a selection that mixes 全商品 with groups,
                    // so when this flag is set every selected item is a real group name.
                    if (normal_fg == true)
                    {


                        if (lst_group.SelectedItems.Count > 0)
                        {

                            where_group += "  AND (";


                            for (int i = 0; i < lst_group.SelectedItems.Count; i++)
                            {

                                if (i >= 1 )
                                {
                                    where_group += "\r\n    OR ";
                                }
                                // For groups A and B the text becomes "  AND (m_code_1.meisyo =
                                // 'A'", then "    OR m_code_1.meisyo = 'B'", then "  )". Each name
                                // passes through sql_atai, which quotes it and doubles any single
                                // quote.
                                where_group += "m_code_1.meisyo = " + sql_atai(lst_group.SelectedItems[i].ToString().Trim(), 1);


                            }

                            // where_group already holds "  AND (" at this point, so this test
                            // always passes and the parenthesis is always closed.
                            if (string.IsNullOrEmpty(where_group) == false)
                            {

                                where_group += "\r\n  )\r\n";
                            }

                        }




                    }

                }



                DataSet ds = new DataSet();


                string sql = "";

                sql += "SELECT\r\n";
                sql += "w_qr_code_list.no as データ番号,\r\n";
                sql += "w_qr_code_list.syohin_cd as 商品コード,\r\n";
                sql += "w_qr_code_list.jan_cd as ＪＡＮコード,\r\n";
                sql += "w_qr_code_list.syohin_name as 商品名,\r\n";
                sql += "m_code_1.meisyo as グループ名,\r\n";
                sql += "m_code.meisyo as 荷姿,\r\n";
                // replace drops the text '.00', so a value shown as 12.00 becomes 12 and a value
                // such as 12.50 is left unchanged.
                sql += "replace(w_qr_code_list.zaiko_suryou, '.00','') as 在庫数量,\r\n";
                sql += "replace(w_qr_code_list.genka, '.00','') as 原価,\r\n";
                sql += "replace(w_qr_code_list.tekisei_zaiko_suryou, '.00','') as 適正在庫数量,\r\n";
                // Joins the cleaned quantity and the 荷姿 name with a space, for example 12 and a 荷姿
                // name N give "12 N".
                sql += "replace(w_qr_code_list.tekisei_zaiko_suryou, '.00','') + ' ' + m_code.meisyo as 適正在庫数量_表示用,\r\n";
                sql += "w_qr_code_list.tanaoroshi_bi as 棚卸日,\r\n";
                sql += "w_qr_code_list.saisyu_zaiko_hendou_bi as 最終在庫変動日,\r\n";
                sql += "w_qr_code_list.data_sakusei_bi as データ作成日,\r\n";
                sql += "w_qr_code_list.data_koushin_bi as データ更新日,\r\n";
                sql += "w_qr_code_list.qr_code_picture_path as ＱＲコード画像パス,\r\n";



                // Adds the saved pattern as a quoted constant column, for example '2', so every
                // row carries it to the print form. An empty setting yields the SQL literal null
                // through sql_atai.
                sql += sql_atai(Properties.Settings.Default.qr_code_print_naiyou, 1) + " as 表示内容\r\n";

                sql += "FROM w_qr_code_list\r\n";
                sql += "LEFT OUTER JOIN m_code ON w_qr_code_list.nisugata_cd = m_code.code AND m_code.bunrui = N'101'\r\n";
                sql += "LEFT OUTER JOIN m_code AS m_code_1 ON w_qr_code_list.group_cd = m_code_1.code AND m_code_1.bunrui = N'100'\r\n";
                // 荷姿・グループの分類は結合の条件にあるので、コードのない商品も残る
                sql += "WHERE 1 = 1\r\n";



                // With a group filter present, products whose group_cd has no bunrui '100' name
                // get a NULL m_code_1.meisyo. They match no name and are left out.
                sql += where_group;

                sql += "ORDER BY w_qr_code_list.no\r\n";

           



                using (SqlCeDataAdapter adapter = new SqlCeDataAdapter(sql, conn))
                {
                    adapter.Fill(ds);
                }


                // No rows can come from an empty m_syohin, from a code range that matches nothing,
                // or from groups that hold no products in the range.
                if (ds.Tables[0].Rows.Count == 0)
                {

                    MessageBox.Show(this, "対象データが見つかりませんでした。",
                    "確認",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);

                    if (conn != null)
                    {
                        conn.Close();
                        conn.Dispose();
                    }

                    Cursor.Current = Cursors.Default;

                    return;

                }


                // The DataSet now holds all rows in memory, so the work table can be emptied
                // before the images are made and printed.
                if (Delete_from_Work() == false)
                {
                   

                    MessageBox.Show(this, "ＱＲコードの印刷に失敗しました。",
                    "確認",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);



                    if (conn != null)
                    {
                        conn.Close();
                        conn.Dispose();
                    }

                    Cursor.Current = Cursors.Default;
                    return;
                    
                }


                // If the worker is still busy from an earlier run, no new run starts and no dialog
                // is shown. Flow then goes straight to the print_cancel check.
                if (backgroundWorker1.IsBusy == false)
                {

                    pDs = ds;

                    print_cancel = false;

                    backgroundWorker1.RunWorkerAsync();



                    // The dialog is created after RunWorkerAsync, but ProgressChanged is
                    // marshalled to this UI thread. It cannot run until ShowDialog pumps messages,
                    // and by then ff is set.
                    ff = new now_printing();


                    // ShowDialog returns when RunWorkerCompleted closes the dialog. An Abort
                    // result marks the run as cancelled and asks the worker to stop after its
                    // current image.
                    if (ff.ShowDialog() == DialogResult.Abort)
                    {

                        if (backgroundWorker1.WorkerSupportsCancellation == true)
                        {
                            print_cancel = true;

                            backgroundWorker1.CancelAsync();
                        }



                    }



                }




                // The print form gets the same DataSet, whose ＱＲコード画像パス column names the PNG files
                // the worker wrote.
                if (print_cancel == false)
                {

                    //ＱＲコードの印刷

                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        print_qr_code_print frm = new print_qr_code_print(ds);

                        frm.ShowDialog(this);
                        frm.Dispose();
                    }
                    else
                    {
                        MessageBox.Show(this, "出力データが見つかりませんでした。",
                        "確認",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information);


                    }



                }




            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "エラー",
                 MessageBoxButtons.OK,
                 MessageBoxIcon.Error);
            }

            finally
            {

                if (conn != null)
                {
                    conn.Close();
                    conn.Dispose();
                }

            }

            Cursor.Current = Cursors.Default;
        }


        /// <summary>
        /// Returns false after showing a warning at the first rule broken. 全商品 may not be mixed
        /// with groups. When 指定する is chosen, at least one code bound must be given and a filled
        /// from may not sort after a filled to. The receipt printer name and paper width settings
        /// must not be blank.
        /// </summary>
        private bool Nyuryoku_Check()
        {

            bool zensyouhin_fg = false;
            bool normal_fg = false;


            // Selecting nothing is allowed and, like 全商品 alone, means all products.
            if (lst_group.SelectedItems.Count > 0)
            {

                for (int i = 0; i < lst_group.SelectedItems.Count; i++)
                {

                    switch (lst_group.SelectedItems[i].ToString().Trim())
                    {
                        case "全商品":

                            zensyouhin_fg = true;

                            break;
                        default:

                            normal_fg = true;

                            break;
                    }
                }

                if (zensyouhin_fg == true)
                {

                    if (normal_fg == true)
                    {

                        MessageBox.Show(this, "全商品と他の項目を同時に選択することはできません。",
                        "確認",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);


                        lst_group.Focus();
                        return false;

                    }

                }


            }





            if (rbtn_shiteisuru.Checked == true)
            {

                // A single bound is enough. Taisyo_Hozon_to_Work applies only the side that is
                // filled in.
                if (string.IsNullOrEmpty(this.txt_syohin_code_from.Text) &&
                    string.IsNullOrEmpty(this.txt_syohin_code_to.Text)
                        )
                {

                    MessageBox.Show(this, "商品コードの範囲を入力してください。",
                    "確認",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);

                    this.txt_syohin_code_from.Focus();

                    return false;


                }

                 if (string.IsNullOrEmpty(this.txt_syohin_code_from.Text) == false &&
                    string.IsNullOrEmpty(this.txt_syohin_code_to.Text) == false
                        )
                {

                    
                    {


                        // Both fields are compared as text, as the query compares them, only when
                        // both are filled in.
                        if (string.CompareOrdinal(this.txt_syohin_code_from.Text, this.txt_syohin_code_to.Text) > 0)
                        {

                            MessageBox.Show(this, "商品コードの範囲指定が間違っています。\r\n正しい範囲を設定してください。",
                            "確認",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Warning);

                            this.txt_syohin_code_from.Focus();
                            return false;


                        }


                    }



                }


            }






            // Both printer settings are checked even though they are only needed by the print
            // form, so a missing setting stops the run before any database work.
            if (string.IsNullOrEmpty(Properties.Settings.Default.Receipt_Printer.Trim()) == true)
            {

                MessageBox.Show(this, "使用するレシートプリンタが選択されていません。\r\nレシートプリンタの設定を確認してください。",
                "確認",
                MessageBoxButtons.OK,
                MessageBoxIcon.Warning);


                return false;


            }



            if (string.IsNullOrEmpty(Properties.Settings.Default.Paper_Width.Trim()) == true)
            {

                MessageBox.Show(this, "レシートプリンタの用紙幅が選択されていません。\r\nレシートプリンタの設定を確認してください。",
                "確認",
                MessageBoxButtons.OK,
                MessageBoxIcon.Warning);


                return false;


            }

            return true;
        }

        /// <summary>
        /// Formats a value as SQL literal text. Null, empty or all-blank input gives the word null
        /// without quotes. Modes 1, 3 and any unknown mode quote the text and double each single
        /// quote, so ab'c becomes 'ab''c'. Mode 2 returns the text unquoted. Mode 4 parses a date
        /// and quotes its short date form in the current culture.
        /// </summary>
        private string sql_atai(object atai, int mode)
        {


            string return_str = "";

            if (atai == null || string.IsNullOrEmpty(atai.ToString()) == true || atai.ToString().TrimEnd().Length == 0)
            {

                return "null";
            }

            switch (mode)
            {
                case 1:

                    return_str = "'" + atai.ToString().Replace("'", "''") + "'";

                    break;
                case 2:

                    return_str = atai.ToString();
                    break;

                case 3:

                    return_str = "'" + atai.ToString().Replace("'", "''") + "'";


                    break;

                case 4:

                    DateTime date = DateTime.Parse(atai.ToString());

                    return_str = "'" + date.ToShortDateString() + "'";


                    break;


                default:

                    return_str = "'" + atai.ToString().Replace("'", "''") + "'";


                    break;
            }



            return return_str;
        }




        /// <summary>
        /// Refills w_qr_code_list from m_syohin inside one transaction on its own connection. It
        /// returns true after commit, or rolls back, shows the error and returns false.
        /// </summary>
        private bool Taisyo_Hozon_to_Work()

        {

            bool ret = false;
            SqlCeConnection conn = new SqlCeConnection(ConnStr_Class.get_conn_string());
            conn.Open();

            SqlCeTransaction tran = conn.BeginTransaction();
            SqlCeCommand cmd = conn.CreateCommand();
            cmd.Transaction = tran;

            try
            {

                string sql = "";


                // Emptying the table first means the table holds only this run's selection, even
                // if an earlier run stopped before Delete_from_Work.
                sql = "DELETE FROM w_qr_code_list\r\n";

                cmd.CommandText = sql;
                cmd.ExecuteNonQuery();

                //一時テーブルの連番をリセット
                sql = "ALTER TABLE w_qr_code_list ALTER COLUMN no IDENTITY (1,1)\r\n";

                cmd.CommandText = sql;
                cmd.ExecuteNonQuery();


                //画像保存フォルダ 記憶

               string my_document_path = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);

               // Gives a prefix path Documents\TanaKanri2014\QRコードイメージデータ\qr_. The INSERT appends
               // the code and .png, so code A001 maps to ...\qr_A001.png, the file DoWork later
               // writes.
               string qr_code_picture_path = System.IO.Path.Combine(my_document_path, "TanaKanri2014", "QRコードイメージデータ", "qr_");


                //商品情報を保存
                sql = "INSERT INTO w_qr_code_list\r\n";
                sql += "(\r\n";
                sql += "syohin_cd,\r\n";
                sql += "jan_cd,\r\n";
                sql += "syohin_name,\r\n";
                sql += "group_cd,\r\n";
                sql += "nisugata_cd,\r\n";
                sql += "zaiko_suryou,\r\n";
                sql += "genka,\r\n";
                sql += "tekisei_zaiko_suryou,\r\n";
                sql += "tanaoroshi_bi,\r\n";
                sql += "saisyu_zaiko_hendou_bi,\r\n";
                sql += "data_sakusei_bi,\r\n";
                sql += "data_koushin_bi,\r\n";
                sql += "qr_code_picture_path\r\n";




                sql += ")\r\n";
                sql += "SELECT\r\n";
                sql += "syohin_cd,\r\n";
                sql += "jan_cd,\r\n";
                sql += "syohin_name,\r\n";
                sql += "group_cd,\r\n";
                sql += "nisugata_cd,\r\n";
                sql += "zaiko_suryou,\r\n";
                sql += "genka,\r\n";
                sql += "tekisei_zaiko_suryou,\r\n";
                sql += "tanaoroshi_bi,\r\n";
                sql += "saisyu_zaiko_hendou_bi,\r\n";
                sql += "data_sakusei_bi,\r\n";
                sql += "data_koushin_bi,\r\n";

                // The path prefix is embedded as a quoted literal and joined with syohin_cd in
                // SQL, so every product gets its own image file name.
                sql += sql_atai(qr_code_picture_path,1) + " + syohin_cd + '.png'\r\n";


                sql += "FROM m_syohin\r\n";

                bool start_fg = false;

                // With 指定しない chosen no WHERE is added, and every product in m_syohin is copied.
                if (rbtn_shiteisuru.Checked == true)
                {
                    sql += "WHERE\r\n";

                    if (rbtn_shiteisuru.Checked == true)
                    {

                        if (string.IsNullOrEmpty(this.txt_syohin_code_from.Text) == false)
                        {

                            // start_fg tells the second bound whether an AND is needed. From alone
                            // gives one condition, to alone gives one condition, and both give two
                            // joined by AND.
                            if (start_fg == true)
                            {
                                sql += "AND\r\n";
                            }

                            // The range is compared as text because the value is quoted, as in
                            // Nyuryoku_Check: "9" sorts after "10". When only one bound is filled
                            // in, only that side of the range is applied.
                            sql += "syohin_cd >= " + sql_atai(txt_syohin_code_from.Text, 1) + "\r\n";

                            start_fg = true;

                        }


                        if (string.IsNullOrEmpty(this.txt_syohin_code_to.Text) == false)
                        {

                            if (start_fg == true)
                            {
                                sql += "AND\r\n";
                            }

                            sql += "syohin_cd <= " + sql_atai(txt_syohin_code_to.Text, 1) + "\r\n";

                            start_fg = true;

                        }


                    }

                }


                // Rows are selected in syohin_cd order; the print query later sorts by the
                // identity column no.
                sql += "ORDER BY syohin_cd\r\n";



                cmd.CommandText = sql;
                cmd.ExecuteNonQuery();


                // ここでコミット
                tran.Commit();

                ret = true;




            }
            catch (Exception ex)
            {
                // 処理失敗したからロールバック

                tran.Rollback();
                MessageBox.Show(this, ex.Message, "エラー",
                 MessageBoxButtons.OK,
                 MessageBoxIcon.Error);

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
        /// Empties the work table in its own transaction. It returns false after a rollback and an
        /// error message.
        /// </summary>
        private bool Delete_from_Work()

        {

            bool ret = false;
            SqlCeConnection conn = new SqlCeConnection(ConnStr_Class.get_conn_string());
            conn.Open();

            SqlCeTransaction tran = conn.BeginTransaction();
            SqlCeCommand cmd = conn.CreateCommand();
            cmd.Transaction = tran;

            try
            {

                string sql = "";


                sql = "DELETE FROM w_qr_code_list\r\n";

                cmd.CommandText = sql;
                cmd.ExecuteNonQuery();



                // ここでコミット
                tran.Commit();

                ret = true;




            }
            catch (Exception ex)
            {
                // 処理失敗したからロールバック

                tran.Rollback();
                MessageBox.Show(this, ex.Message, "エラー",
                 MessageBoxButtons.OK,
                 MessageBoxIcon.Error);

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
        /// The form is never kept open here. Any error, such as a missing image folder making
        /// GetFiles throw, is shown and closing continues.
        /// </summary>
        private void print_qr_code_FormClosing(object sender, FormClosingEventArgs e)
        {


            
            
            
            try
            {


                MessageBox.Show(this, "印刷用画像データを削除している間、しばらく画面が閉じません。\r\nそのままでお待ちください。",
                    "確認",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);


                Cursor.Current = Cursors.WaitCursor;


                //保存しているＱＲコード画像を削除
                string my_document_path = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);

                //対象フォルダ
                string qr_code_picture_folder = System.IO.Path.Combine(my_document_path, "TanaKanri2014", "QRコードイメージデータ");


                // Every .png in the folder is removed, not only the ones written by this run.
                foreach (string fileName in System.IO.Directory.GetFiles(qr_code_picture_folder,"*.png"))
                {

                    File.Delete(fileName);


                }







                Cursor.Current = Cursors.Default;






            }




            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "エラー",
                 MessageBoxButtons.OK,
                 MessageBoxIcon.Error);
            }


        }

        /// <summary>
        /// Runs on a pool thread. For each row it builds comma-joined text from the saved pattern
        /// and saves it as a QR code image at the row's path: pattern 1 gives code,name; pattern 2
        /// adds the group; pattern 3 also adds 適正在庫数量. Values are joined as they are, so an empty
        /// group name leaves an empty field between commas.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {


            try
            {

                for (int i = 0; i < pDs.Tables[0].Rows.Count; i++)
                {

                    String output_txt = "";


                    String qr_code_picture_path = pDs.Tables[0].Rows[i]["ＱＲコード画像パス"].ToString();



                    switch (Properties.Settings.Default.qr_code_print_naiyou)
                    {
                         case "1":

                             output_txt = pDs.Tables[0].Rows[i]["商品コード"].ToString() + "," + pDs.Tables[0].Rows[i]["商品名"].ToString();

                             break;

                        case "2":

                             output_txt = pDs.Tables[0].Rows[i]["商品コード"].ToString() +
                                 "," + pDs.Tables[0].Rows[i]["商品名"].ToString() +
                                 "," + pDs.Tables[0].Rows[i]["グループ名"].ToString();
                             break;
                       
                        
                             case "3":

                             output_txt = pDs.Tables[0].Rows[i]["商品コード"].ToString() +
                                 "," + pDs.Tables[0].Rows[i]["商品名"].ToString() +
                                 "," + pDs.Tables[0].Rows[i]["グループ名"].ToString() +
                                 "," + pDs.Tables[0].Rows[i]["適正在庫数量"].ToString() 
                                 ;
                             break;


                             default:

                             output_txt = pDs.Tables[0].Rows[i]["商品コード"].ToString() + "," + pDs.Tables[0].Rows[i]["商品名"].ToString();

                                 break;
                    
                    
                    }





                    DotNetBarcode barcode = new DotNetBarcode(DotNetBarcode.Types.QRCode);

                    // The file is written or overwritten at the path from the work table, with 500
                    // given for both size arguments.
                    barcode.Save(output_txt, qr_code_picture_path, 500, 500);

                    // Cancellation is checked only after the current image is saved, so an abort
                    // always leaves complete files and then ends with Cancelled set for
                    // RunWorkerCompleted.
                    if (backgroundWorker1.CancellationPending == true)
                    {

                        e.Cancel = true;
                        break;
                    }


                    // Progress is an integer percentage of rows done, for example row 3 of 8
                    // (i = 2) gives (2 + 1) * 100 / 8 = 37. The multiply happens
                    // before the divide so small counts do not truncate to zero. The loop only
                    // runs when the row count is above zero, so there is no division by zero.
                    backgroundWorker1.ReportProgress((i + 1) * 100 / (pDs.Tables[0].Rows.Count));


                }



               


            }




            catch (Exception ex)
            {
                // 画像が作れなかったときは印刷画面を開かない
                print_cancel = true;
                MessageBox.Show(this, ex.Message, "エラー",
                 MessageBoxButtons.OK,
                 MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Runs on the UI thread and moves the dialog's progress control to the 0 to 100 value
        /// reported by DoWork.
        /// </summary>
        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {

            try
            {

                this.ff.prog_var.Value = e.ProgressPercentage;

            }

            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "エラー",
                 MessageBoxButtons.OK,
                 MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Reports an abort or an unhandled worker error, then closes and disposes the progress
        /// dialog, which returns control to btn_ok_Click past its ShowDialog call.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {

        

            try
            {

                if (e.Cancelled == true)
                {
                    MessageBox.Show(this, "印刷を中断しました。",
                    "確認",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);

                }
                else if (e.Error != null)
                {
                    MessageBox.Show(this, e.Error.Message,
                   "確認",
                   MessageBoxButtons.OK,
                   MessageBoxIcon.Warning);


                }



                ff.Close();

                ff.Dispose();
                //処理が完了しました。

            }


            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "エラー",
                 MessageBoxButtons.OK,
                 MessageBoxIcon.Error);
            }




        }

    }

}
