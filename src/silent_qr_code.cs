/*
 * Reads a four-line UTF-8 print request file, refills the work table w_qr_code_list from m_syohin
 * for an optional product-code range, then selects its rows with an optional group filter and
 * empties the table again. For each selected row a QR code image is written on a BackgroundWorker
 * while the modal now_printing dialog shows progress. The rows are then passed to
 * silent_qr_code_print. The list al carries the request lines into the helper methods, pDs carries
 * the query result to the worker thread, and print_cancel, set either by an aborted dialog or by a
 * worker exception, decides whether printing happens once the dialog has closed.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.SqlServerCe;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace TanaKanri2014
{
    class silent_qr_code : Form
    {
        /// <summary>
        /// Progress dialog created for each run. The worker's progress and completion handlers
        /// reach it through Invoke to move its bar and to close it.
        /// </summary>
        private now_printing ff;
        /// <summary>
        /// Query result handed to DoWork. DoWork reads the display-mode, image-path and text
        /// columns from table 0 of each row.
        /// </summary>
        private DataSet pDs;
        /// <summary>
        /// Signature used to marshal a progress update onto the dialog's thread through
        /// Control.Invoke.
        /// </summary>
        delegate void D_ProgressChanged(now_printing fm, int prog); // デリゲートを宣言

        /// <summary>
        /// Lines of the request file in file order: index 0 holds the group list, index 2 the
        /// product range and index 3 the print options; index 1 is not read here.
        /// </summary>
        ArrayList al = new ArrayList();
        private BackgroundWorker backgroundWorker1;
        /// <summary>
        /// Set true when the dialog returns Abort or when DoWork catches an exception. It is
        /// checked after ShowDialog returns, to skip printing.
        /// </summary>
        public bool print_cancel = false;

        /// <summary>
        /// Both flags must be on: ReportProgress throws when WorkerReportsProgress is false, and
        /// CancelAsync throws when WorkerSupportsCancellation is false.
        /// </summary>
        public silent_qr_code()
        {
            backgroundWorker1 = new BackgroundWorker();
            backgroundWorker1.WorkerReportsProgress = true;
            backgroundWorker1.WorkerSupportsCancellation = true;
            this.backgroundWorker1.DoWork += new DoWorkEventHandler(backgroundWorker1_DoWork);
            this.backgroundWorker1.ProgressChanged += new ProgressChangedEventHandler(backgroundWorker1_ProgressChanged);
            this.backgroundWorker1.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker1_RunWorkerCompleted);

        }

        //印刷要求ファイルをもとに、印刷する
        public bool silent_qr_code_start(string file_name)
        {
            // Stays false on every early exit and in the catch. It becomes true only when
            // silent_qr_code_print_start reports success.
            bool ret = false;
            Cursor.Current = Cursors.WaitCursor;
            string linestr = "";
            using (StreamReader PR = new StreamReader(file_name, System.Text.Encoding.GetEncoding("utf-8")))
            {
                while ((linestr = PR.ReadLine()) != null)
                {
                    al.Add(linestr);
                }
            }
            // Every line counts, blank ones included: text ending in two line breaks yields five
            // entries and is rejected here.
            if (al.Count != 4)
            {
                MessageBox.Show(this, "印刷要求ファイルの読み込みに失敗しました。", "ＱＲコードの印刷要求", MessageBoxButtons.OK, MessageBoxIcon.Information);
                Cursor.Current = Cursors.Default;
                return ret;
            }
            //パラメータとして渡された印刷対象と印刷方法（3行目から4行目）を取り出す
            //印刷対象
            string[] tmpList;
            // An empty group list gives no entry, and then no group clause is added below (every
            // group).
            tmpList = al[0].ToString().Replace("[Group]:", "").Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            //印刷方法（4行目）
            string[] print_naiyou;
            // Only element 0 is used. It goes into the SELECT as a quoted literal, so every row
            // carries the same mode; "[Print]:2,x" gives '2', and an empty value becomes SQL null,
            // which DoWork treats like mode 1.
            print_naiyou = al[3].ToString().Replace("[Print]:", "").Split(',');



            //コネクション文字列を作る
            SqlCeConnection Cn = new SqlCeConnection(ConnStr_Class.get_conn_string());
            try
            {
                // This connection serves only the SELECT below. Taisyo_Hozon_to_Work and
                // Delete_from_Work each open and commit on their own connection.
                Cn.Open();
                // Must run before the query, because the query reads only the freshly rebuilt
                // w_qr_code_list.
                if (!Taisyo_Hozon_to_Work())
                {
                    MessageBox.Show(this, "ＱＲコードの印刷に失敗しました。", "ＱＲコードの印刷要求", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    if (Cn != null)
                    {
                        Cn.Close();
                        Cn.Dispose();
                    }
                    Cursor.Current = Cursors.Default;
                    return ret;
                }

                // Example: groups "01, 02" give "  AND (w_qr_code_list.group_cd = '01'" then "
                // OR w_qr_code_list.group_cd = '02'" and a closing ")"; each code is trimmed
                // first.
                string add_where = "";
                //必要なフィールドのみ取り込む
                //商品分類の指定があったら
                if (tmpList.Length > 0)
                {
                    add_where += "  AND (";
                    for (int i = 0; i < tmpList.Length; i++)
                    {
                        if (i >= 1)
                        {
                            add_where += "\r\n    OR ";
                        }
                        add_where += "w_qr_code_list.group_cd = " + sql_atai(tmpList[i].Trim(), 1);

                    }
                    // Inside this branch add_where always starts with "  AND (", so the closing
                    // parenthesis is always appended.
                    if (!string.IsNullOrEmpty(add_where))
                    {
                        add_where += "\r\n  )\r\n";
                    }
                }
                DataSet ds = new DataSet();
                // The replace calls strip the text ".00", so '12.00' shows as '12' while '12.50'
                // is unchanged. The left joins read m_code under bunrui 101 for the packing name
                // and 100 for the group name, keeping rows with no match as null names. "WHERE 1 =
                // 1" lets add_where begin with AND.
                string sql_str = "SELECT\r\n" +
                    "w_qr_code_list.no as データ番号,\r\n" +
                    "w_qr_code_list.syohin_cd as 商品コード,\r\n" +
                    "w_qr_code_list.jan_cd as ＪＡＮコード,\r\n" +
                    "w_qr_code_list.syohin_name as 商品名,\r\n" +
                    "m_code_1.meisyo as グループ名,\r\n" +
                    "m_code.meisyo as 荷姿,\r\n" +
                    "replace(w_qr_code_list.zaiko_suryou, '.00','') as 在庫数量,\r\n" +
                    "replace(w_qr_code_list.genka, '.00','') as 原価,\r\n" +
                    "replace(w_qr_code_list.tekisei_zaiko_suryou, '.00','') as 適正在庫数量,\r\n" +
                    "replace(w_qr_code_list.tekisei_zaiko_suryou, '.00','') + ' ' + m_code.meisyo as 適正在庫数量_表示用,\r\n" +
                    "w_qr_code_list.tanaoroshi_bi as 棚卸日,\r\n" +
                    "w_qr_code_list.saisyu_zaiko_hendou_bi as 最終在庫変動日,\r\n" +
                    "w_qr_code_list.data_sakusei_bi as データ作成日,\r\n" +
                    "w_qr_code_list.data_koushin_bi as データ更新日,\r\n" +
                    "w_qr_code_list.qr_code_picture_path as ＱＲコード画像パス,\r\n" +
                    sql_atai(print_naiyou[0], 1) + " as 表示内容\r\n" +
                    "FROM w_qr_code_list\r\n" +
                    "LEFT OUTER JOIN m_code ON w_qr_code_list.nisugata_cd = m_code.code AND m_code.bunrui = N'101'\r\n" +
                    "LEFT OUTER JOIN m_code AS m_code_1 ON w_qr_code_list.group_cd = m_code_1.code AND m_code_1.bunrui = N'100'\r\n" +
                    "WHERE 1 = 1\r\n" + add_where +
                    "ORDER BY w_qr_code_list.no\r\n";
                using (SqlCeDataAdapter adapter = new SqlCeDataAdapter(sql_str, Cn))
                {
                    adapter.Fill(ds);
                }
                // Returns before Delete_from_Work, so the rebuilt rows stay in the work table
                // until the next rebuild deletes them.
                if (ds.Tables[0].Rows.Count == 0)
                {
                    MessageBox.Show(this, "対象データが見つかりませんでした。", "ＱＲコードの印刷要求", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    if (Cn != null)
                    {
                        Cn.Close();
                        Cn.Dispose();
                    }
                    Cursor.Current = Cursors.Default;
                    return ret;
                }

                // The rows already sit in ds in memory, so emptying the table here does not affect
                // the images or the printing.
                if (!Delete_from_Work())
                {
                    MessageBox.Show(this, "ＱＲコードの印刷に失敗しました。", "ＱＲコードの印刷要求", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    if (Cn != null)
                    {
                        Cn.Close();
                        Cn.Dispose();
                    }
                    Cursor.Current = Cursors.Default;
                    return ret;
                }
                //印刷の中止に備え、キャンセルを可能にする
                if (!backgroundWorker1.IsBusy)
                {
                    //QRコードの画像データをフォルダに作成する
                    pDs = ds;
                    // pDs is assigned before RunWorkerAsync because DoWork reads it on the worker
                    // thread. print_cancel is reset so that a previous run's value does not block
                    // this one.
                    print_cancel = false;
                    backgroundWorker1.RunWorkerAsync();
                    ff = new now_printing();
                    // ShowDialog blocks until the dialog closes, either through RunWorkerCompleted
                    // or by the user. Abort only requests cancellation; the worker stops after the
                    // image it is currently saving.
                    if (ff.ShowDialog() == DialogResult.Abort)
                    {
                        //印刷状況画面が閉じられたらキャンセルする
                        if (backgroundWorker1.WorkerSupportsCancellation)
                        {
                            print_cancel = true;
                            backgroundWorker1.CancelAsync();
                        }
                    }
                }

                // Also false-skipped when DoWork caught an exception, so labels are not printed
                // without their images.
                if (!print_cancel)
                {
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        //印刷
                        silent_qr_code_print qr_print;
                        // Each row's ＱＲコード画像パス column points at the image DoWork has just written.
                        qr_print = new silent_qr_code_print(ds);
                        if (!qr_print.silent_qr_code_print_start())
                        {
                            //印刷処理中のエラーメッセージ
                            MessageBox.Show(this, "印刷処理中にエラーが発生しました。", "ＱＲコードの印刷要求", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            ret = true;
                        }
                    }
                    else
                    {
                        //印刷するデータがない
                        MessageBox.Show(this, "出力データが見つかりませんでした。", "ＱＲコードの印刷要求", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }

            }
            catch (Exception fe)
            {
                // Any failure, including Open or Fill, lands here with ret still false. The
                // finally block closes the connection in every case.
                MessageBox.Show(this, fe.Message, "ＱＲコードの印刷要求エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                if (Cn != null)
                {
                    Cn.Close();
                    Cn.Dispose();
                }
            }
            Cursor.Current = Cursors.Default;
            return ret;
        }

        //値が入っていない と判定した場合はnullを返し、mode1だったらシングルクォーテーションを付ける
        private string sql_atai(object atai, int mode)
        {
            // Blank input (null, "", or trailing spaces only, such as "  ") returns the SQL word
            // null without quotes. Modes 1, 3 and the default wrap the value in quotes and double
            // the inner quotes, so O'Neil becomes 'O''Neil'. Mode 2 inserts the value as is, and
            // mode 4 parses a date and writes it as a short date in the current culture.
            string ret = "";
            if (atai == null || string.IsNullOrEmpty(atai.ToString()) || atai.ToString().TrimEnd().Length == 0)
            {
                return "null";
            }

            switch (mode)
            {
                case 1:
                    ret = "'" + atai.ToString().Replace("'", "''") + "'";
                    break;
                case 2:
                    ret = atai.ToString();
                    break;
                case 3:
                    ret = "'" + atai.ToString().Replace("'", "''") + "'";
                    break;
                case 4:
                    DateTime dt = DateTime.Parse(atai.ToString());
                    ret = "'" + dt.ToShortDateString() + "'";
                    break;
                default:
                    ret = "'" + atai.ToString().Replace("'", "''") + "'";
                    break;

            }
            return ret;
        }

        //w_qr_code_listにデータを保存する
        private bool Taisyo_Hozon_to_Work()
        {

            // Deletes, reseeds and refills w_qr_code_list in one transaction, so on any exception
            // the rollback restores the previous contents and the method returns false.
            bool ret = false;
            SqlCeConnection Cn = new SqlCeConnection(ConnStr_Class.get_conn_string());
            Cn.Open();//sqlCeConnection1を開く 
            SqlCeTransaction Ts = Cn.BeginTransaction();
            SqlCeCommand Cm = Cn.CreateCommand();
            Cm.Transaction = Ts;
            try
            {
                string sql;
                //w_qr_code_list内の残ってしまったデータを削除する
                sql = "DELETE FROM w_qr_code_list\r\n";
                Cm.CommandText = sql;
                Cm.ExecuteNonQuery();

                //w_qr_code_listのno列の連番を初期化する
                sql = "ALTER TABLE w_qr_code_list ALTER COLUMN no IDENTITY (1,1)\r\n";
                Cm.CommandText = sql;
                Cm.ExecuteNonQuery();

                //「..\Documents\TanaKanri2014\QRコードイメージデータ\qr_商品コード.png」から画像ファイルのパスを作る
                string my_document_path, picture_file_path;
                my_document_path = System.Environment.GetFolderPath(
                Environment.SpecialFolder.Personal);
                // Ends in the prefix "qr_" with no separator. The INSERT appends syohin_cd and
                // '.png' in SQL, so product A001 gives ...\QRコードイメージデータ\qr_A001.png.
                picture_file_path = Path.Combine(my_document_path, "TanaKanri2014", "QRコードイメージデータ", "qr_");

                sql = "INSERT INTO w_qr_code_list\r\n(\r\n" +
                "syohin_cd,\r\njan_cd,\r\nsyohin_name,\r\ngroup_cd,\r\nnisugata_cd,\r\nzaiko_suryou," +
                "\r\ngenka,\r\ntekisei_zaiko_suryou,\r\ntanaoroshi_bi,\r\nsaisyu_zaiko_hendou_bi,\r\ndata_sakusei_bi,\r\ndata_koushin_bi,\r\nqr_code_picture_path\r\n)\r\nSELECT\r\n" +
                "syohin_cd,\r\njan_cd,\r\nsyohin_name,\r\ngroup_cd,\r\nnisugata_cd,\r\nzaiko_suryou,\r\ngenka,\r\ntekisei_zaiko_suryou,\r\ntanaoroshi_bi,\r\nsaisyu_zaiko_hendou_bi,\r\ndata_sakusei_bi,\r\ndata_koushin_bi,\r\n"
                +
                sql_atai(picture_file_path, 1) + " + syohin_cd + '.png'\r\n" +
                "FROM m_syohin\r\n";

                //印刷要求ファイルの3行目の商品コードを取得し、where 句を作る
                string[] tmpList;
                // Format "[Syohin]:mode,from,to". If mode is "2" but fewer than three entries
                // follow, indexing throws, and the catch rolls back and returns false.
                tmpList = al[2].ToString().Replace("[Syohin]:", "").Split(',');
                //商品の指定があったら 2:50-200
                bool add_and_flag = false;
                // "2,50,200" adds WHERE syohin_cd >= '50' AND syohin_cd <= '200'. "2,,200" keeps
                // only the upper bound, and "2,," or any other mode copies every product.
                if (tmpList[0] == "2" && !(string.IsNullOrEmpty(tmpList[1]) && string.IsNullOrEmpty(tmpList[2])))
                {
                    sql += "WHERE\r\n";

                    if (tmpList[0] == "2")
                    {
                        if (!string.IsNullOrEmpty(tmpList[1]))
                        {
                            if (add_and_flag)
                            {
                                sql += "AND\r\n";
                            }
                            sql += "syohin_cd >= " + sql_atai(tmpList[1], 1) + "\r\n";
                            add_and_flag = true;
                        }
                        if (!string.IsNullOrEmpty(tmpList[2]))
                        {
                            if (add_and_flag)
                            {
                                sql += "AND\r\n";
                            }
                            sql += "syohin_cd <= " + sql_atai(tmpList[2], 1) + "\r\n";
                            add_and_flag = true;
                        }
                    }
                }
                // Orders the inserted rows by product code. The later SELECT sorts on the identity
                // column no.
                sql += "ORDER BY syohin_cd\r\n";
                Cm.CommandText = sql;
                Cm.ExecuteNonQuery();
                Ts.Commit();
                ret = true;
            }
            catch (Exception fe)
            {
                // The rollback also undoes the DELETE, so the earlier rows remain.
                Ts.Rollback();
                MessageBox.Show(this, fe.Message, "ＱＲコードの印刷要求エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                if (Cn != null)
                {
                    Cn.Close();
                    Cn.Dispose();
                }
            }
            return ret;
        }

        //w_qr_code_listを空にする
        private bool Delete_from_Work()
        {

            // Returns true only after the DELETE commits. On an exception it rolls back, shows the
            // message and returns false.
            bool ret = false;
            SqlCeConnection Cn = new SqlCeConnection(ConnStr_Class.get_conn_string());
            Cn.Open();//sqlCeConnection1を開く 
            SqlCeTransaction Ts = Cn.BeginTransaction();
            SqlCeCommand Cm = Cn.CreateCommand();
            Cm.Transaction = Ts;
            try
            {
                string sql;
                //既存のデータを削除する
                sql = "DELETE FROM w_qr_code_list\r\n";
                Cm.CommandText = sql;
                Cm.ExecuteNonQuery();
                Ts.Commit();
                ret = true;
            }
            catch (Exception fe)
            {
                Ts.Rollback();
                MessageBox.Show(this, fe.Message, "ＱＲコードの印刷要求エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                if (Cn != null)
                {
                    Cn.Close();
                    Cn.Dispose();
                }
            }
            return ret;
        }


        //画面を閉じた時 PNGの削除
        private void print_qr_code_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                MessageBox.Show(this, "印刷用画像データを削除している間、しばらく画面が閉じません。\r\nそのままでお待ちください。", "ＱＲコードの印刷要求", MessageBoxButtons.OK, MessageBoxIcon.Information);
                Cursor.Current = Cursors.WaitCursor;

                string my_document_path, picture_folder_path;
                my_document_path = System.Environment.GetFolderPath(
                Environment.SpecialFolder.Personal);
                picture_folder_path = Path.Combine(my_document_path, "TanaKanri2014", "QRコードイメージデータ");
                string[] files = Directory.GetFiles(picture_folder_path, "*.png");
                //読み込んだフォルダ内の.pngファイルをすべて処理する
                foreach (string strFile in files)
                {
                    File.Delete(strFile);
                }
                Cursor.Current = Cursors.Default;
            }
            catch (Exception fe)
            {
                MessageBox.Show(this, fe.Message, "ＱＲコードの印刷要求エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }
        //ここから処理--------------------------------------------------------
        //QRコードの画像データを作成する処理
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Text per mode: "1" gives code,name; "2" adds the group; "3" also adds the proper
                // stock quantity; anything else behaves like "1". For example, mode 3 with A001,
                // Bolt, G1 and 12 gives "A001,Bolt,G1,12", and a null group gives an empty field.
                for (int i = 0; i < pDs.Tables[0].Rows.Count; i++)
                {
                    string naiyou = "";
                    string picture_file_path = pDs.Tables[0].Rows[i]["ＱＲコード画像パス"].ToString();
                    //商品コード,商品名,グループ名
                    switch (pDs.Tables[0].Rows[i]["表示内容"].ToString())
                    {
                        case "1":
                            naiyou = pDs.Tables[0].Rows[i]["商品コード"].ToString() + ","
                                + pDs.Tables[0].Rows[i]["商品名"].ToString();
                            break;
                        case "2":
                            naiyou = pDs.Tables[0].Rows[i]["商品コード"].ToString() + ","
                                + pDs.Tables[0].Rows[i]["商品名"].ToString()
                                + "," + pDs.Tables[0].Rows[i]["グループ名"].ToString();
                            break;
                        case "3":
                            naiyou = pDs.Tables[0].Rows[i]["商品コード"].ToString() + ","
                                + pDs.Tables[0].Rows[i]["商品名"].ToString()
                                + "," + pDs.Tables[0].Rows[i]["グループ名"].ToString()
                                + "," + pDs.Tables[0].Rows[i]["適正在庫数量"].ToString();
                            break;
                        default:
                            naiyou = pDs.Tables[0].Rows[i]["商品コード"].ToString() + ","
                                + pDs.Tables[0].Rows[i]["商品名"].ToString();
                            break;
                    }
                    DotNetBarcode QrCd = new DotNetBarcode(DotNetBarcode.Types.QRCode);
                    // Overwrites the file at the row's path. The cancellation check comes after
                    // the save, so the current row's image is always written first.
                    QrCd.Save(naiyou, picture_file_path, 500f, 500f);
                    //中止要求がきていないか確認
                    if (backgroundWorker1.CancellationPending)
                    {
                        //中止要求がきていた場合
                        e.Cancel = true;
                        //処理を抜ける
                        break;
                    }
                    //進捗の表示（ProgressChangedイベント）
                    backgroundWorker1.ReportProgress(
                        (i + 1) * 100 / pDs.Tables[0].Rows.Count);
                }
            }
            catch (Exception fe)
            {
                // An exception here is shown and swallowed, so RunWorkerCompleted sees neither
                // Error nor Cancelled and closes the dialog normally; print_cancel stops the
                // printing of labels without their images.
                print_cancel = true;
                MessageBox.Show(this, fe.Message, "ＱＲコードの印刷要求エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //進捗率を表示する処理
        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            try
            {
                // Runs the bar update on the dialog's thread through Invoke. ProgressPercentage is
                // the 0 to 100 value computed in DoWork.
                ff.Invoke(new D_ProgressChanged(this.ProgressChanged), ff, e.ProgressPercentage);
            }
            catch (Exception fe)
            {
                MessageBox.Show(this, fe.Message, "ＱＲコードの印刷要求エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void ProgressChanged(now_printing fm, int prog)
        {
            fm.prog_var.Value = prog;
        }


        //アニメーションの後始末と終了の処理
        private void backgroundWorker1_RunWorkerCompleted(
            object sender, RunWorkerCompletedEventArgs e)
        {
            //別スレッドでUIを操作する場合は、Invokeを呼び出す

            try
            {
                // Cancelled is true only when DoWork set e.Cancel after CancelAsync. Error is set
                // only by an exception escaping DoWork, which its own catch prevents.
                if (e.Cancelled)
                {
                    MessageBox.Show(this, "印刷を中断しました。", "ＱＲコードの印刷要求", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else if (e.Error != null)
                {
                    MessageBox.Show(this, e.Error.Message, "ＱＲコードの印刷要求", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                // Runs whatever the outcome; closing the dialog is what releases ShowDialog in
                // silent_qr_code_start.
                ff.Invoke(new D_RunWorkerCompleted(this.RunWorkerCompleted), ff);
            }
            catch (Exception fe)
            {
                MessageBox.Show(this, fe.Message, "ＱＲコードの印刷要求エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void RunWorkerCompleted(now_printing fm)
        {
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed
            // explicitly after Close.
            fm.Close();
            fm.Dispose();
        }
        private delegate void D_RunWorkerCompleted(now_printing fm);
        //ここまで----------
    }
}
