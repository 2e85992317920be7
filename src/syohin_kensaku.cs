/*
 * A product search form that lists products from the m_code and m_syohin tables in a grid and
 * returns the chosen row to its caller. On load, it fills a group list with two fixed entries and
 * the group names with bunrui 100, then selects the first entry. Every selection change runs
 * set_DGV, which builds a parameterised WHERE clause from the list selection and from the
 * user_search_* fields the caller sets before showing the form. Choosing a row copies its cells
 * into the searched_* fields and closes the form, so the caller reads them afterwards. The window
 * state is saved in the settings on closing and restored on load.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using System.Data.SqlServerCe;
using System.Data.OleDb;

namespace TanaKanri2014
{
    public class syohin_kensaku : Form
    {
        /// <summary>
        /// Display text for the user search condition, shown read-only in txt_user_search_jyouken
        /// on load.
        /// </summary>
        public string user_search_jyouken = "";              //ユーザー検索条件（表示用）
        /// <summary>
        /// The three user_search_* fields are set by the caller and are used only when the "ユーザー検索"
        /// entry is selected. An empty field adds no condition.
        /// </summary>
        public string user_search_syohin_code = "";          //ユーザー検索条件：商品コード
        public string user_search_jan_code = "";             //ユーザー検索条件：JANコード
        public string user_search_syohin_name = "";          //ユーザー検索条件：商品名
        /// <summary>
        /// The searched_* fields are filled only by btn_ok_Click or a double-click. If the form
        /// closes any other way, they keep their empty initial values.
        /// </summary>
        public string searched_syohin_code = "";            //画面から戻る検索値：商品コード
        public string searched_jan_code = "";               //画面から戻る検索値：JANコード
        public string searched_syohin_name = "";         //画面から戻る検索値：商品名
        public string searched_zaiko_suryou = "";          //画面から戻る検索値：在庫数量
        public string searched_genka = "";          //画面から戻る検索値：原価
        public string searched_tekisei_zaiko_suryou = "";          //画面から戻る検索値：適正在庫数量
        public string searched_group = "";          //画面から戻る検索値：グループ名
        public string searched_nisugata = "";          //画面から戻る検索値：荷姿
        public syohin_kensaku()
        {
            InitializeComponent();
        }

        private void syohin_kensaku_Load(object sender, EventArgs e)
        {
			//カーソルを待機アイコンにする
            Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            // GamenSyokika sets SelectedIndex to 0, which raises lst_group_SelectedIndexChanged
            // and runs set_DGV. The call below then runs the same query a second time.
            this.GamenSyokika();

            this.set_DGV();

            //保存されているプロパティ設定を反映
            switch (TanaKanri2014.Properties.Settings.Default.WindowsState)
            {
                case "NORMAL":
                    this.WindowState = FormWindowState.Normal;
                    break;
                case "MINIMIZED":
                    this.WindowState = FormWindowState.Minimized;
                    break;
                case "MAXIMIZED":
                    this.WindowState = FormWindowState.Maximized;
                    break;
                default:
                    this.WindowState = FormWindowState.Normal;
                    break;
            }

            //ユーザー検索条件
            this.txt_user_search_jyouken.Text = this.user_search_jyouken;

            //カーソルを通常に戻す
            Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// DGVに値を設定する
        /// </summary>
        /// <returns></returns>
        private bool set_DGV()
        {
            SqlCeConnection conn = new SqlCeConnection(ConnStr_Class.get_conn_string());

            bool ret = false;

            try
            {

                string jyouken = "";
                List<SqlCeParameter> prms = new List<SqlCeParameter>();

                bool group_kensaku_flg = false; //グループ検索の有無
                bool zen_flg = false; //全開制限の有無
                bool user_flg = false; //ユーザー検索の有無

                //選択条件の排他チェック
                if (this.lst_group.SelectedItems.Count > 0)
                {
                    for (int i = 0; i < this.lst_group.SelectedItems.Count; i++)
                    {
                        switch (this.lst_group.SelectedItems[i].ToString().Trim())
                        {
                            case "ユーザー検索":
                                user_flg = true;
                                break;
                            case "全商品":
                                zen_flg = true;
                                break;
                            default:
                                group_kensaku_flg = true;
                                break;
                        }
                    }
                }

                //ユーザー検索と他の選択条件は排他
                if (user_flg)
                {
                    if (group_kensaku_flg || zen_flg)
                    {
                        MessageBox.Show(this, "ユーザー検索と他の項目を同時に選択することはできません。",
                            "確認",
                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return ret;
                    }
                }

                //全開と他の選択条件は排他
                if (zen_flg)
                {
                    if (user_flg || group_kensaku_flg)
                    {
                        MessageBox.Show(this, "全商品と他の項目を同時に選択することはできません。",
                            "確認",
                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return ret;
                    }
                }


                //ユーザー検索
                if (user_flg)
                {
                    //商品コード
                    if (!String.IsNullOrEmpty(this.user_search_syohin_code))
                    {
                        if (!String.IsNullOrEmpty(jyouken))
                        {
                            jyouken += " AND ";
                        }
                        jyouken += "syohin_cd = @syohin_cd";
                        prms.Add(new SqlCeParameter("@syohin_cd", this.user_search_syohin_code));
                    }

                    //JANコード
                    if (!String.IsNullOrEmpty(this.user_search_jan_code))
                    {
                        if (!String.IsNullOrEmpty(jyouken))
                        {
                            jyouken += " AND ";
                        }
                        jyouken += "jan_cd = @jan_cd";
                        prms.Add(new SqlCeParameter("@jan_cd", this.user_search_jan_code));
                    }

                    //商品名
                    if (!String.IsNullOrEmpty(this.user_search_syohin_name))
                    {
                        if (!String.IsNullOrEmpty(jyouken))
                        {
                            jyouken += " AND ";
                        }
                        jyouken += "syohin_name like @syohin_name";
                        prms.Add(new SqlCeParameter("@syohin_name", "%" + this.user_search_syohin_name + "%"));
                    }

                    if (!String.IsNullOrEmpty(jyouken))
                    {
                        jyouken = "AND " + jyouken + "\r\n";
                    }

                }

                //グループで検索
                if (group_kensaku_flg)
                {
                    if (this.lst_group.SelectedItems.Count > 0)
                    {
                        jyouken += "  AND (";
                        for (int i = 0; i < this.lst_group.SelectedItems.Count; i++)
                        {
                            if (i >= 1)
                            {
                                jyouken += "\r\n    OR ";
                            }

                            jyouken += "m_code_1.meisyo = @group" + i;
                            prms.Add(new SqlCeParameter("@group" + i, this.lst_group.SelectedItems[i].ToString().Trim()));
                        }

                        if (!String.IsNullOrEmpty(jyouken))
                        {
                            jyouken += "\r\n  )\r\n";
                        }
                    }
                }

                // SQL文生成
                String sql = "";
                // WHERE 1 = 1 lets each optional condition start with AND. The LEFT JOINs keep
                // products with no matching group (bunrui 100) or packaging (bunrui 101) code, and
                // those columns come back as null. replace removes the text .00, so 12.00 shows as
                // 12 while 12.50 is unchanged. CONVERT style 111 gives yyyy/mm/dd. The Japanese
                // aliases are the column names that the grid code and btn_ok_Click look up, so
                // renaming one breaks those lookups.
                sql = "SELECT\r\n"
                    + "m_syohin.syohin_cd as 商品コード,\r\n"
                    + "m_syohin.jan_cd as ＪＡＮコード,\r\n"
                    + "m_syohin.syohin_name as 商品名,\r\n"
                    + "m_code_1.meisyo as グループ名,\r\n"
                    + "m_code.meisyo as 荷姿,\r\n"
                    + "replace(m_syohin.zaiko_suryou, '.00','') as 在庫数量,\r\n"
                    + "replace(m_syohin.genka, '.00','') as 原価,\r\n"
                    + "replace(m_syohin.tekisei_zaiko_suryou, '.00','') as 適正在庫数量,\r\n"
                    + "CONVERT(NVARCHAR(30), m_syohin.saisyu_zaiko_hendou_bi, 111) as 最終在庫変動日,\r\n"
                    + "CONVERT(NVARCHAR(30), m_syohin.tanaoroshi_bi, 111) as 棚卸日,\r\n"
                    + "m_syohin.data_sakusei_bi as データ作成日,\r\n"
                    + "m_syohin.data_koushin_bi as データ更新日\r\n"
                    + "FROM m_syohin\r\n"
                    + "LEFT OUTER JOIN m_code ON m_syohin.nisugata_cd = m_code.code AND m_code.bunrui = N'101'\r\n"
                    + "LEFT OUTER JOIN m_code AS m_code_1 ON m_syohin.group_cd = m_code_1.code AND m_code_1.bunrui = N'100'\r\n"
                    + "WHERE 1 = 1\r\n"
                    + jyouken
                    + "ORDER BY m_syohin.syohin_cd\r\n";

                conn.Open();
                DataSet ds = new DataSet();
                using (SqlCeDataAdapter da = new SqlCeDataAdapter(sql, conn))
                {
                    da.SelectCommand.Parameters.AddRange(prms.ToArray());
                    da.Fill(ds);
                    da.Dispose();
                }

                // The column settings below rely on the aliases in the query above. A missing
                // alias makes the indexer return null and throw, which the catch block reports.
                dgv_ichiran.DataSource = ds.Tables[0];

                //ヘッダーの幅を設定する
                dgv_ichiran.RowHeadersWidth = 22;

                //列幅を設定する
                dgv_ichiran.Columns["商品コード"].Width = 110;
                dgv_ichiran.Columns["ＪＡＮコード"].Width = 110;
                dgv_ichiran.Columns["商品名"].Width = 440;
                dgv_ichiran.Columns["グループ名"].Width = 110;
                dgv_ichiran.Columns["荷姿"].Width = 110;
                dgv_ichiran.Columns["在庫数量"].Width = 110;
                dgv_ichiran.Columns["原価"].Width = 110;
                dgv_ichiran.Columns["適正在庫数量"].Width = 110;
                dgv_ichiran.Columns["最終在庫変動日"].Width = 120;
                dgv_ichiran.Columns["棚卸日"].Width = 120;
                dgv_ichiran.Columns["データ作成日"].Width = 120;
                dgv_ichiran.Columns["データ更新日"].Width = 120;

                dgv_ichiran.Columns["データ作成日"].Visible = false;
                dgv_ichiran.Columns["データ更新日"].Visible = false;

                dgv_ichiran.Columns["在庫数量"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgv_ichiran.Columns["原価"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgv_ichiran.Columns["適正在庫数量"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                ret = true;
            }
            catch (Exception err)
            {
                MessageBox.Show(this, err.Message,
                    "エラー",
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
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
        /// SQL文の値を生成する
        /// </summary>
        /// <param name="atai"></param>
        /// <param name="mode"></param>
        /// <returns></returns>
        private string sql_atai(Object atai, Int32 mode)
        {
            string restr = "";

            if (atai == null || String.IsNullOrEmpty(atai.ToString()) || atai.ToString().TrimEnd().Length == 0)
            {
                return "null";
            }
            else
            {
                switch (mode)
                {
                    case 1:
                        //文字列型のSQL文の値
                        restr = "'" + atai.ToString() + "'";
                        break;
                    case 2:
                        //数値型のSQL文の値
                        restr = atai.ToString();
                        break;
                    case 3:
                        // '型（String）のSQL文の値
                        restr = "'" + atai.ToString() + "'";
                        break;
                    case 4:
                        //日付型のSQL文の値
                        DateTime dt = DateTime.Parse(atai.ToString());	//DateTime型にキャスト
                        restr = "'" + dt.ToShortDateString() + "'";
                        break;
                    default:
                        //文字列型のSQL文の値
                        restr = "'" + atai.ToString() + "'";
                        break;
                }
                return restr;
            }
        }

        /// <summary>
        /// Resets the grid to its designer position and size, then fills the group list. Only if
        /// that succeeds does it select index 0, the user search entry, which triggers the first
        /// query.
        /// </summary>
        private void GamenSyokika()
        {
            //DataGridViewの初期サイズ
            this.dgv_ichiran.Location = new System.Drawing.Point(238, 68);
            this.dgv_ichiran.Size = new System.Drawing.Size(619, 390);

            if (this.group_list() == false)
            {

            }
            else
            {
                this.lst_group.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// グループのリスト設定
        /// </summary>
        /// <returns></returns>
        private bool group_list()
        {

            bool ret = false;
            SqlCeConnection conn = new SqlCeConnection(ConnStr_Class.get_conn_string());

            try
            {
                // 開けないときもエラーの画面を出す
                conn.Open();
                String sql = "";
                sql = "SELECT\r\n"
                    + "meisyo AS 名称\r\n"
                    + "FROM m_code\r\n"
                    + "WHERE bunrui = '100'\r\n"
                    + "ORDER BY code\r\n" ;
                DataSet ds = new DataSet();
                using (SqlCeDataAdapter da = new SqlCeDataAdapter(sql, conn))
                {
                    da.Fill(ds);
                    da.Dispose();
                }

                this.lst_group.Items.Clear();
                lst_group.Items.Add("ユーザー検索");
                lst_group.Items.Add("全商品");
                for(int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    this.lst_group.Items.Add("　　" + ds.Tables[0].Rows[i]["名称"].ToString());
                }


                ret = true;
            }
            catch (Exception err)
            {
                MessageBox.Show(this, err.Message,
                    "エラー",
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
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
        /// Copies the current row's cells into the searched_* fields and closes the form. A null
        /// cell (DBNull) becomes an empty string through ToString.
        /// </summary>
        private void btn_ok_Click(object sender, EventArgs e)
        {
            //何か選択していなかったら何もしない
            if(this.dgv_ichiran.SelectedRows.Count < 1)
            {
                return ;
            }

            this.searched_syohin_code = this.dgv_ichiran.CurrentRow.Cells["商品コード"].Value.ToString();
            this.searched_jan_code = this.dgv_ichiran.CurrentRow.Cells["ＪＡＮコード"].Value.ToString();
            this.searched_syohin_name = this.dgv_ichiran.CurrentRow.Cells["商品名"].Value.ToString();
            this.searched_zaiko_suryou = this.dgv_ichiran.CurrentRow.Cells["在庫数量"].Value.ToString();
            this.searched_genka = this.dgv_ichiran.CurrentRow.Cells["原価"].Value.ToString();
            this.searched_tekisei_zaiko_suryou = this.dgv_ichiran.CurrentRow.Cells["適正在庫数量"].Value.ToString();
            this.searched_group = this.dgv_ichiran.CurrentRow.Cells["グループ名"].Value.ToString();
            this.searched_nisugata = this.dgv_ichiran.CurrentRow.Cells["荷姿"].Value.ToString();


            //閉じる
            this.Close();
        }

        /// <summary>
        /// Does the same as btn_ok_Click, so the two stay consistent only if both are edited
        /// together.
        /// </summary>
        private void dgv_ichiran_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            //何か選択していなかったら何もしない
            if (this.dgv_ichiran.SelectedRows.Count < 1)
            {
                return;
            }

            this.searched_syohin_code = this.dgv_ichiran.CurrentRow.Cells["商品コード"].Value.ToString();
            this.searched_jan_code = this.dgv_ichiran.CurrentRow.Cells["ＪＡＮコード"].Value.ToString();
            this.searched_syohin_name = this.dgv_ichiran.CurrentRow.Cells["商品名"].Value.ToString();
            this.searched_zaiko_suryou = this.dgv_ichiran.CurrentRow.Cells["在庫数量"].Value.ToString();
            this.searched_genka = this.dgv_ichiran.CurrentRow.Cells["原価"].Value.ToString();
            this.searched_tekisei_zaiko_suryou = this.dgv_ichiran.CurrentRow.Cells["適正在庫数量"].Value.ToString();
            this.searched_group = this.dgv_ichiran.CurrentRow.Cells["グループ名"].Value.ToString();
            this.searched_nisugata = this.dgv_ichiran.CurrentRow.Cells["荷姿"].Value.ToString();

            //閉じる
            this.Close();

        }

        /// <summary>
        /// Treats 900×580 as the base form size and moves or stretches the controls by the extra
        /// width and height, clamped at zero. Example: at a size of 1000×700 the shift is 100,120,
        /// the grid becomes 719×510, and the buttons move to y 597.
        /// </summary>
        private void syohin_kensaku_Resize(object sender, EventArgs e)
        {
            int move_x = 0;
            int move_y = 0;

            move_x = this.Size.Width - 900;
            move_y = this.Size.Height - 580;

            if (move_x < 0)
            {
                move_x = 0;
            }

            if (move_y < 0)
            {
                move_y = 0;
            }

            this.dgv_ichiran.Size = new System.Drawing.Size(619 + move_x, 390 + move_y);
            this.lst_group.Size = new System.Drawing.Size(201, 388 + move_y);
            this.lbl_user_search.Location = new System.Drawing.Point(402 + move_x, 26);
            this.txt_user_search_jyouken.Location = new System.Drawing.Point(517 + move_x, 23);
            this.btn_ok.Location = new System.Drawing.Point(635 + move_x, 477 + move_y);
            this.btn_cancel.Location = new System.Drawing.Point(761 + move_x, 477 + move_y);
        }

        private void lst_group_SelectedIndexChanged(object sender, EventArgs e)
        {
			//カーソルを待機アイコンにする
            Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            this.set_DGV();

            //カーソルを通常に戻す
            Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Every branch saves immediately, so syohin_kensaku_Load sees the value on its next run.
        /// </summary>
        private void syohin_kensaku_FormClosing(object sender, FormClosingEventArgs e)
        {
            //閉じる前にフォーム位置は保存しておく
            switch (this.WindowState)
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


        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(syohin_kensaku));
            this.dgv_ichiran = new System.Windows.Forms.DataGridView();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.btn_ok = new System.Windows.Forms.Button();
            this.lab_title = new System.Windows.Forms.Label();
            this.pic_title = new System.Windows.Forms.PictureBox();
            this.lbl_user_search = new System.Windows.Forms.Label();
            this.txt_user_search_jyouken = new System.Windows.Forms.TextBox();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.lst_group = new System.Windows.Forms.ListBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_ichiran)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_title)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgv_ichiran
            // 
            this.dgv_ichiran.AllowUserToAddRows = false;
            this.dgv_ichiran.AllowUserToDeleteRows = false;
            this.dgv_ichiran.AllowUserToOrderColumns = true;
            this.dgv_ichiran.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_ichiran.EnableHeadersVisualStyles = false;
            this.dgv_ichiran.Location = new System.Drawing.Point(238, 68);
            this.dgv_ichiran.MultiSelect = false;
            this.dgv_ichiran.Name = "dgv_ichiran";
            this.dgv_ichiran.ReadOnly = true;
            this.dgv_ichiran.RowTemplate.Height = 21;
            this.dgv_ichiran.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_ichiran.Size = new System.Drawing.Size(619, 390);
            this.dgv_ichiran.TabIndex = 4;
            this.dgv_ichiran.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_ichiran_CellDoubleClick);
            // 
            // btn_cancel
            // 
            this.btn_cancel.Location = new System.Drawing.Point(761, 477);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(75, 23);
            this.btn_cancel.TabIndex = 6;
            this.btn_cancel.Text = "閉じる";
            this.btn_cancel.UseVisualStyleBackColor = true;
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            // 
            // btn_ok
            // 
            this.btn_ok.Location = new System.Drawing.Point(635, 477);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(75, 23);
            this.btn_ok.TabIndex = 5;
            this.btn_ok.Text = "選択";
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // lab_title
            // 
            this.lab_title.AutoSize = true;
            this.lab_title.BackColor = System.Drawing.Color.SpringGreen;
            this.lab_title.Font = new System.Drawing.Font("メイリオ", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lab_title.Location = new System.Drawing.Point(90, 14);
            this.lab_title.Name = "lab_title";
            this.lab_title.Size = new System.Drawing.Size(135, 36);
            this.lab_title.TabIndex = 0;
            this.lab_title.Text = "商品の検索";
            // 
            // pic_title
            // 
            this.pic_title.BackColor = System.Drawing.Color.SpringGreen;
            this.pic_title.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic_title.Location = new System.Drawing.Point(12, 12);
            this.pic_title.Name = "pic_title";
            this.pic_title.Size = new System.Drawing.Size(296, 40);
            this.pic_title.TabIndex = 80;
            this.pic_title.TabStop = false;
            // 
            // lbl_user_search
            // 
            this.lbl_user_search.AutoSize = true;
            this.lbl_user_search.Location = new System.Drawing.Point(402, 26);
            this.lbl_user_search.Name = "lbl_user_search";
            this.lbl_user_search.Size = new System.Drawing.Size(99, 12);
            this.lbl_user_search.TabIndex = 1;
            this.lbl_user_search.Text = "ユーザー検索条件：";
            // 
            // txt_user_search_jyouken
            // 
            this.txt_user_search_jyouken.Location = new System.Drawing.Point(517, 23);
            this.txt_user_search_jyouken.Name = "txt_user_search_jyouken";
            this.txt_user_search_jyouken.ReadOnly = true;
            this.txt_user_search_jyouken.Size = new System.Drawing.Size(286, 19);
            this.txt_user_search_jyouken.TabIndex = 2;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 519);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(884, 22);
            this.statusStrip1.TabIndex = 7;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(123, 17);
            this.toolStripStatusLabel1.Text = "処理を選択してください。";
            // 
            // lst_group
            // 
            this.lst_group.FormattingEnabled = true;
            this.lst_group.ItemHeight = 12;
            this.lst_group.Location = new System.Drawing.Point(24, 68);
            this.lst_group.Name = "lst_group";
            this.lst_group.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lst_group.Size = new System.Drawing.Size(201, 388);
            this.lst_group.TabIndex = 3;
            this.lst_group.SelectedIndexChanged += new System.EventHandler(this.lst_group_SelectedIndexChanged);
            // 
            // syohin_kensaku
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(884, 541);
            this.Controls.Add(this.lst_group);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.txt_user_search_jyouken);
            this.Controls.Add(this.lbl_user_search);
            this.Controls.Add(this.lab_title);
            this.Controls.Add(this.pic_title);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.dgv_ichiran);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "syohin_kensaku";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "商品の検索";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.syohin_kensaku_FormClosing);
            this.Load += new System.EventHandler(this.syohin_kensaku_Load);
            this.Resize += new System.EventHandler(this.syohin_kensaku_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_ichiran)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_title)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView dgv_ichiran;
        private System.Windows.Forms.Button btn_cancel;
        private System.Windows.Forms.Button btn_ok;
        private System.Windows.Forms.Label lab_title;
        private System.Windows.Forms.PictureBox pic_title;
        private System.Windows.Forms.Label lbl_user_search;
        private System.Windows.Forms.TextBox txt_user_search_jyouken;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        /// <summary>
        /// MultiExtended selection allows several groups to be chosen with Shift or Ctrl. Each
        /// change of selection raises SelectedIndexChanged, which requeries the grid.
        /// </summary>
        private System.Windows.Forms.ListBox lst_group;

    }
}
