/*
 * Shows a form that exports product stock data to a CSV file the user picks, narrowed by product
 * group, product code range and stocktaking date range. On the export button it checks the inputs
 * and copies matching m_syohin rows into the work table w_zaiko_tanaoroshi_list. It then reads
 * those rows back, joined to m_code for group and packing names and filtered by group with derived
 * columns added, empties the work table and writes the rows with csv_out. That work table is the
 * state shared by Taisyo_Hozon_to_Work, the SELECT in btn_ok_Click and Delete_from_Work, so the
 * fill must come before the read and the clearing after it. The group list is loaded from m_code
 * when the form loads, with 全商品 always first.
 */
namespace TanaKanri2014
{

    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Text;
    using System.Windows.Forms;

    using System.Data.SqlServerCe;
    using System.IO;

    /// <summary>
    /// Holds the filter controls and the fixed CSV output settings; each database step opens its
    /// own SqlCeConnection from ConnStr_Class.get_conn_string, so no connection object is shared
    /// between methods.
    /// </summary>
    public class csv_tanaoroshi_output : Form
    {
        private Label lab_title;
        private PictureBox pic_title;
        private GroupBox groupBox1;
        private DateTimePicker dtp_tanaoroshi_to;
        private DateTimePicker dtp_tanaoroshi_from;
        private Label lbl_tanaoroshi_nami;
        private RadioButton rbtn_tanaoroshi_shiteisuru;
        private RadioButton rbtn_tanaoroshi_shiteishinai;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private Button btn_cancel;
        private Button btn_ok;
        private Label label3;
        private GroupBox grp_syohin;
        private Label lbl_syohin_code_nami;
        private TextBox txt_syohin_code_to;
        private TextBox txt_syohin_code_from;
        private RadioButton rbtn_shiteisuru;
        private RadioButton rbtn_shiteishinai;
        private Label label2;
        private Label label1;
        private SaveFileDialog saveFileDialog1;
        private ListBox lst_group;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Separator and line-end choices read by csv_out; nothing in this class reassigns them, so
        /// every file gets commas between fields and CR LF after each line.
        /// </summary>
        string csv_out_kugiri_moji = "kanma";
        string csv_out_kaigyo_moji = "cr_lf";

        /// <summary>
        /// Encoding, quoting and header choices for csv_out; with these fixed values the file is
        /// Shift_JIS, every field is wrapped in double quotes, and a caption line comes first.
        /// </summary>
        string csv_out_moji_code = "shiftjis";
        string csv_out_double_quote = "hukasuru";
        string csv_out_header_umu = "header_ari";

        public csv_tanaoroshi_output()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// Lays out the form and wires its events. Only the two 指定しない radio buttons get
        /// CheckedChanged handlers, which is enough because checking the paired 指定する button
        /// unchecks 指定しない and so raises its handler too. lst_group uses MultiExtended so several
        /// groups can be picked, and the code boxes take at most 10 characters with the IME off.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(csv_tanaoroshi_output));
            this.lab_title = new Label();
            this.pic_title = new PictureBox();
            this.groupBox1 = new GroupBox();
            this.dtp_tanaoroshi_to = new DateTimePicker();
            this.dtp_tanaoroshi_from = new DateTimePicker();
            this.lbl_tanaoroshi_nami = new Label();
            this.rbtn_tanaoroshi_shiteisuru = new RadioButton();
            this.rbtn_tanaoroshi_shiteishinai = new RadioButton();
            this.statusStrip1 = new StatusStrip();
            this.toolStripStatusLabel1 = new ToolStripStatusLabel();
            this.btn_cancel = new Button();
            this.btn_ok = new Button();
            this.label3 = new Label();
            this.grp_syohin = new GroupBox();
            this.lbl_syohin_code_nami = new Label();
            this.txt_syohin_code_to = new TextBox();
            this.txt_syohin_code_from = new TextBox();
            this.rbtn_shiteisuru = new RadioButton();
            this.rbtn_shiteishinai = new RadioButton();
            this.label2 = new Label();
            this.label1 = new Label();
            this.saveFileDialog1 = new SaveFileDialog();
            this.lst_group = new ListBox();
            ((System.ComponentModel.ISupportInitialize)(this.pic_title)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.grp_syohin.SuspendLayout();
            this.SuspendLayout();
            // 
            // lab_title
            // 
            this.lab_title.AutoSize = true;
            this.lab_title.BackColor = Color.SpringGreen;
            this.lab_title.Font = new Font("メイリオ", 18F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.lab_title.Location = new Point(30, 14);
            this.lab_title.Name = "lab_title";
            this.lab_title.Size = new Size(327, 36);
            this.lab_title.TabIndex = 0;
            this.lab_title.Text = "商品在庫データのＣＳＶ出力";
            // 
            // pic_title
            // 
            this.pic_title.BackColor = Color.SpringGreen;
            this.pic_title.BorderStyle = BorderStyle.FixedSingle;
            this.pic_title.Location = new Point(12, 12);
            this.pic_title.Name = "pic_title";
            this.pic_title.Size = new Size(360, 40);
            this.pic_title.TabIndex = 94;
            this.pic_title.TabStop = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dtp_tanaoroshi_to);
            this.groupBox1.Controls.Add(this.dtp_tanaoroshi_from);
            this.groupBox1.Controls.Add(this.lbl_tanaoroshi_nami);
            this.groupBox1.Controls.Add(this.rbtn_tanaoroshi_shiteisuru);
            this.groupBox1.Controls.Add(this.rbtn_tanaoroshi_shiteishinai);
            this.groupBox1.Location = new Point(433, 350);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(498, 147);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            // 
            // dtp_tanaoroshi_to
            // 
            this.dtp_tanaoroshi_to.Location = new Point(299, 105);
            this.dtp_tanaoroshi_to.Name = "dtp_tanaoroshi_to";
            this.dtp_tanaoroshi_to.Size = new Size(148, 19);
            this.dtp_tanaoroshi_to.TabIndex = 4;
            // 
            // dtp_tanaoroshi_from
            // 
            this.dtp_tanaoroshi_from.Location = new Point(69, 105);
            this.dtp_tanaoroshi_from.Name = "dtp_tanaoroshi_from";
            this.dtp_tanaoroshi_from.Size = new Size(148, 19);
            this.dtp_tanaoroshi_from.TabIndex = 2;
            // 
            // lbl_tanaoroshi_nami
            // 
            this.lbl_tanaoroshi_nami.AutoSize = true;
            this.lbl_tanaoroshi_nami.Location = new Point(251, 110);
            this.lbl_tanaoroshi_nami.Name = "lbl_tanaoroshi_nami";
            this.lbl_tanaoroshi_nami.Size = new Size(17, 12);
            this.lbl_tanaoroshi_nami.TabIndex = 3;
            this.lbl_tanaoroshi_nami.Text = "～";
            // 
            // rbtn_tanaoroshi_shiteisuru
            // 
            this.rbtn_tanaoroshi_shiteisuru.AutoSize = true;
            this.rbtn_tanaoroshi_shiteisuru.Location = new Point(37, 72);
            this.rbtn_tanaoroshi_shiteisuru.Name = "rbtn_tanaoroshi_shiteisuru";
            this.rbtn_tanaoroshi_shiteisuru.Size = new Size(66, 16);
            this.rbtn_tanaoroshi_shiteisuru.TabIndex = 1;
            this.rbtn_tanaoroshi_shiteisuru.TabStop = true;
            this.rbtn_tanaoroshi_shiteisuru.Text = "指定する";
            this.rbtn_tanaoroshi_shiteisuru.UseVisualStyleBackColor = true;
            // 
            // rbtn_tanaoroshi_shiteishinai
            // 
            this.rbtn_tanaoroshi_shiteishinai.AutoSize = true;
            this.rbtn_tanaoroshi_shiteishinai.Location = new Point(37, 29);
            this.rbtn_tanaoroshi_shiteishinai.Name = "rbtn_tanaoroshi_shiteishinai";
            this.rbtn_tanaoroshi_shiteishinai.Size = new Size(76, 16);
            this.rbtn_tanaoroshi_shiteishinai.TabIndex = 0;
            this.rbtn_tanaoroshi_shiteishinai.TabStop = true;
            this.rbtn_tanaoroshi_shiteishinai.Text = "指定しない";
            this.rbtn_tanaoroshi_shiteishinai.UseVisualStyleBackColor = true;
            this.rbtn_tanaoroshi_shiteishinai.CheckedChanged += new EventHandler(this.rbtn_tanaoroshi_shiteishinai_CheckedChanged);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new ToolStripItem[] {
            this.toolStripStatusLabel1});
            this.statusStrip1.Location = new Point(0, 633);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new Size(970, 22);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 9;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new Size(123, 17);
            this.toolStripStatusLabel1.Text = "処理を選択してください。";
            // 
            // btn_cancel
            // 
            this.btn_cancel.Location = new Point(856, 590);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new Size(75, 23);
            this.btn_cancel.TabIndex = 8;
            this.btn_cancel.Text = "閉じる";
            this.btn_cancel.UseVisualStyleBackColor = true;
            this.btn_cancel.Click += new EventHandler(this.btn_cancel_Click);
            // 
            // btn_ok
            // 
            this.btn_ok.Location = new Point(730, 590);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new Size(75, 23);
            this.btn_ok.TabIndex = 7;
            this.btn_ok.Text = "ＣＳＶ出力";
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Click += new EventHandler(this.btn_ok_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(392, 320);
            this.label3.Name = "label3";
            this.label3.Size = new Size(87, 12);
            this.label3.TabIndex = 5;
            this.label3.Text = "●棚卸日の範囲";
            // 
            // grp_syohin
            // 
            this.grp_syohin.Controls.Add(this.lbl_syohin_code_nami);
            this.grp_syohin.Controls.Add(this.txt_syohin_code_to);
            this.grp_syohin.Controls.Add(this.txt_syohin_code_from);
            this.grp_syohin.Controls.Add(this.rbtn_shiteisuru);
            this.grp_syohin.Controls.Add(this.rbtn_shiteishinai);
            this.grp_syohin.Location = new Point(433, 115);
            this.grp_syohin.Name = "grp_syohin";
            this.grp_syohin.Size = new Size(498, 147);
            this.grp_syohin.TabIndex = 4;
            this.grp_syohin.TabStop = false;
            // 
            // lbl_syohin_code_nami
            // 
            this.lbl_syohin_code_nami.AutoSize = true;
            this.lbl_syohin_code_nami.Location = new Point(251, 110);
            this.lbl_syohin_code_nami.Name = "lbl_syohin_code_nami";
            this.lbl_syohin_code_nami.Size = new Size(17, 12);
            this.lbl_syohin_code_nami.TabIndex = 3;
            this.lbl_syohin_code_nami.Text = "～";
            // 
            // txt_syohin_code_to
            // 
            this.txt_syohin_code_to.ImeMode = ImeMode.Disable;
            this.txt_syohin_code_to.Location = new Point(299, 107);
            this.txt_syohin_code_to.MaxLength = 10;
            this.txt_syohin_code_to.Name = "txt_syohin_code_to";
            this.txt_syohin_code_to.Size = new Size(148, 19);
            this.txt_syohin_code_to.TabIndex = 4;
            // 
            // txt_syohin_code_from
            // 
            this.txt_syohin_code_from.ImeMode = ImeMode.Disable;
            this.txt_syohin_code_from.Location = new Point(69, 107);
            this.txt_syohin_code_from.MaxLength = 10;
            this.txt_syohin_code_from.Name = "txt_syohin_code_from";
            this.txt_syohin_code_from.Size = new Size(148, 19);
            this.txt_syohin_code_from.TabIndex = 2;
            // 
            // rbtn_shiteisuru
            // 
            this.rbtn_shiteisuru.AutoSize = true;
            this.rbtn_shiteisuru.Location = new Point(37, 72);
            this.rbtn_shiteisuru.Name = "rbtn_shiteisuru";
            this.rbtn_shiteisuru.Size = new Size(66, 16);
            this.rbtn_shiteisuru.TabIndex = 1;
            this.rbtn_shiteisuru.TabStop = true;
            this.rbtn_shiteisuru.Text = "指定する";
            this.rbtn_shiteisuru.UseVisualStyleBackColor = true;
            // 
            // rbtn_shiteishinai
            // 
            this.rbtn_shiteishinai.AutoSize = true;
            this.rbtn_shiteishinai.Location = new Point(37, 29);
            this.rbtn_shiteishinai.Name = "rbtn_shiteishinai";
            this.rbtn_shiteishinai.Size = new Size(76, 16);
            this.rbtn_shiteishinai.TabIndex = 0;
            this.rbtn_shiteishinai.TabStop = true;
            this.rbtn_shiteishinai.Text = "指定しない";
            this.rbtn_shiteishinai.UseVisualStyleBackColor = true;
            this.rbtn_shiteishinai.CheckedChanged += new EventHandler(this.rbtn_shiteishinai_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(392, 88);
            this.label2.Name = "label2";
            this.label2.Size = new Size(102, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "●商品コードの範囲";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(49, 88);
            this.label1.Name = "label1";
            this.label1.Size = new Size(89, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "●対象のグループ";
            // 
            // lst_group
            // 
            this.lst_group.FormattingEnabled = true;
            this.lst_group.ItemHeight = 12;
            this.lst_group.Location = new Point(74, 115);
            this.lst_group.Name = "lst_group";
            this.lst_group.SelectionMode = SelectionMode.MultiExtended;
            this.lst_group.Size = new Size(201, 436);
            this.lst_group.TabIndex = 2;
            // 
            // csv_tanaoroshi_output
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(970, 655);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.grp_syohin);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lab_title);
            this.Controls.Add(this.pic_title);
            this.Controls.Add(this.lst_group);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "csv_tanaoroshi_output";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "商品在庫データのＣＳＶ出力";
            this.Load += new EventHandler(this.csv_tanaoroshi_output_Load);
            this.Shown += new EventHandler(this.csv_tanaoroshi_output_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.pic_title)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.grp_syohin.ResumeLayout(false);
            this.grp_syohin.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region ボタンクリック処理

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Runs the whole export: confirmation, input checks, file choice, filling the work table,
        /// reading it back with the group filter, clearing it, and writing the CSV. Early exits
        /// show a message where needed and return before csv_out runs.
        /// </summary>
        private void btn_ok_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(this, "商品在庫データの出力を行います。" + Environment.NewLine + "よろしいですか？",
                                "確認", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
            {
                return;
            }

            Cursor.Current = Cursors.WaitCursor;

            // Nyuryoku_Check shows its own message and focuses the control to correct, so only the
            // cursor needs resetting here.
            if (!this.Nyuryoku_Check())
            {
                Cursor.Current = Cursors.Default;
                return;
            }

            // The dialog is set up again on every click; RestoreDirectory puts the current
            // directory back after the dialog closes, and CheckPathExists refuses a folder that
            // does not exist.
            saveFileDialog1.FileName = "商品在庫データ.csv";
            saveFileDialog1.Filter = "CSVファイル(*.csv)|*.csv|すべてのファイル(*.*)|*.*";
            saveFileDialog1.Title = "商品在庫データの出力先とファイル名を指定してください。";
            saveFileDialog1.CheckPathExists = true;
            saveFileDialog1.RestoreDirectory = true;

            if (saveFileDialog1.ShowDialog() != DialogResult.OK)
            {
                Cursor.Current = Cursors.Default;
                return;
            }

            Cursor.Current = Cursors.WaitCursor;

            string csv_file = saveFileDialog1.FileName;

            using (SqlCeConnection cn = new SqlCeConnection(ConnStr_Class.get_conn_string()))
            {
                try
                {
                    cn.Open();

                    // Fills w_zaiko_tanaoroshi_list from m_syohin with the code and date ranges
                    // applied. It uses its own connection and commits before returning, so the
                    // SELECT below on cn sees the new rows. On failure it has already shown the
                    // exception text, and this adds the general failure message.
                    if (!this.Taisyo_Hozon_to_Work())
                    {
                        MessageBox.Show(this, "ＣＳＶ出力に失敗しました。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        Cursor.Current = Cursors.Default;
                        return;
                    }

                    // where_group stays empty when no group filter applies, and the SQL then has
                    // WHERE 1 = 1 followed directly by ORDER BY.
                    string where_group = "";
                    List<SqlCeParameter> group_params = new List<SqlCeParameter>();

                    // taisyo_group becomes true when any selected item is a group name; selecting
                    // only 全商品, or nothing, leaves it false and exports every row whatever its
                    // group.
                    bool taisyo_group = false;
                    if (lst_group.SelectedItems.Count > 0)
                    {
                        for (int i = 0; i < lst_group.SelectedItems.Count; i++)
                        {
                            switch (lst_group.SelectedItems[i].ToString().Trim())
                            {
                                case "全商品":
                                    break;
                                default:
                                    taisyo_group = true;
                                    break;
                            }
                        }
                    }

                    //対象商品分類
                    if (taisyo_group)
                    {
                        // Nyuryoku_Check has already rejected 全商品 mixed with groups, so every
                        // selected item here is a group name and gets its own parameter. For
                        // groups A and B the clause is '  AND (m_code_1.meisyo = @group0', then '
                        // OR m_code_1.meisyo = @group1' on the next line, then the closing
                        // parenthesis on its own line.
                        if (lst_group.SelectedItems.Count > 0)
                        {
                            where_group += "  AND (";

                            for (int z = 0; z < lst_group.SelectedItems.Count; z++)
                            {
                                if (z > 0)
                                {
                                    where_group += "\r\n    OR ";
                                }

                                where_group += "m_code_1.meisyo = @group" + z;
                                // Trim drops the full-width indent that group_list puts before
                                // each name, so the value can equal m_code.meisyo; sql_atai with
                                // mode 1 returns the text, or DBNull for a blank name, which no
                                // row matches with =.
                                group_params.Add(new SqlCeParameter("@group" + z, this.sql_atai(lst_group.SelectedItems[z].ToString().Trim(), 1)));
                            }

                            if (!string.IsNullOrEmpty(where_group))
                            {
                                where_group += "\r\n  )\r\n";
                            }
                        }
                    }

                    //抽出SQL文
                    DataSet ds = new DataSet();
                    // The group clause is appended straight after the fixed WHERE line, so
                    // where_group must start with AND and end with a line break before
                    // ORDER BY.
                    string sql =
"SELECT\r\n" +
"w_zaiko_tanaoroshi_list.no as データ番号,\r\n" +
"w_zaiko_tanaoroshi_list.syohin_cd as 商品コード,\r\n" +
"w_zaiko_tanaoroshi_list.jan_cd as ＪＡＮコード,\r\n" +
"w_zaiko_tanaoroshi_list.syohin_name as 商品名,\r\n" +
"m_code_1.meisyo as グループ名,\r\n" +
"m_code.meisyo as 荷姿,\r\n" +
"replace(w_zaiko_tanaoroshi_list.zaiko_suryou, '.00','') as 在庫数量,\r\n" +
"replace(w_zaiko_tanaoroshi_list.genka, '.00','') as 原価,\r\n" +
"replace(w_zaiko_tanaoroshi_list.tekisei_zaiko_suryou, '.00','') as 適正在庫数量,\r\n" +
"CONVERT(NVARCHAR(30), w_zaiko_tanaoroshi_list.saisyu_zaiko_hendou_bi, 111) as 最終在庫変動日,\r\n" +
"CONVERT(NVARCHAR(30), w_zaiko_tanaoroshi_list.tanaoroshi_bi, 111) as 棚卸日,\r\n" +
"replace(w_zaiko_tanaoroshi_list.genka * w_zaiko_tanaoroshi_list.zaiko_suryou, '.0000','') as 在庫資産金額,\r\n" +
"replace(-(1.00 - w_zaiko_tanaoroshi_list.zaiko_suryou / NULLIF(w_zaiko_tanaoroshi_list.tekisei_zaiko_suryou, 0)) * 100, '.000000000','.0') as 在庫過剰率,\r\n" +
"DATEDIFF(day, w_zaiko_tanaoroshi_list.saisyu_zaiko_hendou_bi, GETDATE()) as 在庫滞留日数,\r\n" +
"w_zaiko_tanaoroshi_list.data_sakusei_bi as データ作成日,\r\n" +
"w_zaiko_tanaoroshi_list.data_koushin_bi as データ更新日\r\n" +
"FROM w_zaiko_tanaoroshi_list\r\n" +
"LEFT OUTER JOIN m_code ON w_zaiko_tanaoroshi_list.nisugata_cd = m_code.code AND m_code.bunrui = N'101'\r\n" +
"LEFT OUTER JOIN m_code AS m_code_1 ON w_zaiko_tanaoroshi_list.group_cd = m_code_1.code AND m_code_1.bunrui = N'100'\r\n" +
"WHERE 1 = 1\r\n" +
where_group +
"ORDER BY w_zaiko_tanaoroshi_list.no\r\n";

                    // The SELECT joins m_code twice, bunrui 101 for 荷姿 and 100 for the group name,
                    // with LEFT OUTER JOIN so rows without a matching code stay with a null name.
                    // replace(...,'.00','') strips '.00' from a number's text, so 12.00 becomes 12
                    // while 12.50 stays. 在庫過剰率 is -(1.00 - stock / proper stock) * 100: stock 150
                    // against 100 gives 50, stock 50 gives -50, and NULLIF turns a proper stock of
                    // 0 into NULL. 在庫滞留日数 counts days from the last stock change to now.
                    using (SqlCeDataAdapter da = new SqlCeDataAdapter(sql, cn))
                    {
                        // Parameters added after the adapter is built still apply, because Fill
                        // runs SelectCommand with its Parameters collection; the names @group0,
                        // @group1 and so on match the clause built above.
                        foreach (SqlCeParameter group_param in group_params)
                        {
                            da.SelectCommand.Parameters.Add(group_param);
                        }
                        da.Fill(ds);
                    }

                    // When nothing matches, the work table is left as filled; the next export's
                    // Taisyo_Hozon_to_Work deletes those rows before inserting.
                    if (ds.Tables[0].Rows.Count == 0)
                    {
                        MessageBox.Show(this, "対象データが見つかりませんでした。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                        if (cn != null)
                        {
                            cn.Close();
                            cn.Dispose();
                        }
                        Cursor.Current = Cursors.Default;
                        return;
                    }

                    // ds holds its own copy of the rows once filled, so the work table can be
                    // emptied now and the CSV is still written from memory.
                    if (!this.Delete_from_Work())
                    {
                        MessageBox.Show(this, "ＣＳＶ出力に失敗しました。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        if (cn != null)
                        {
                            cn.Close();
                            cn.Dispose();
                        }
                        Cursor.Current = Cursors.Default;
                        return;
                    }

                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        // csv_out shows its own error text on failure; this adds the overall
                        // result message.
                        if (this.csv_out(ds.Tables[0], csv_file))
                        {
                            MessageBox.Show(this, "ＣＳＶ出力に成功しました。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        else
                        {
                            MessageBox.Show(this, "ＣＳＶ出力に失敗しました。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                    else
                    {
                        MessageBox.Show(this, "出力データが見つかりませんでした。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions from opening cn or from the SELECT land here; the finally block
                    // closes cn on every path, including the early returns above.
                    MessageBox.Show(this, ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    if (cn != null)
                    {
                        cn.Close();
                        cn.Dispose();
                    }
                }
            }
            Cursor.Current = Cursors.Default;
        }

        #endregion ボタンクリック処理

        #region 入力チェック処理

        /// <summary>
        /// Validates the selections before any database work and returns false after showing a
        /// message and focusing the control to correct. 全商品 may not be combined with group names. A
        /// chosen code range needs at least one bound, and when both are given the lower must not
        /// sort after the upper. A chosen date range must not start after it ends, while equal
        /// values pass.
        /// </summary>
        private bool Nyuryoku_Check()
        {
            bool zen_syohin = false;
            bool nomal_syohin = false;

            if (lst_group.SelectedItems.Count > 0)
            {
                for (int i = 0; i < lst_group.SelectedItems.Count; i++)
                {
                    switch (lst_group.SelectedItems[i].ToString().Trim())
                    {
                        case "全商品":
                            zen_syohin = true;
                            break;
                        default:
                            nomal_syohin = true;
                            break;
                    }
                }
            }

            if (zen_syohin)
            {
                if (nomal_syohin)
                {
                    MessageBox.Show(this,
                        "全商品と他の項目を同時に選択することはできません。",
                        "確認", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    lst_group.Focus();
                    return false;
                }
            }

            if (rbtn_shiteisuru.Checked)
            {
                // One bound alone is allowed and gives an open range; for example only from 'A100'
                // keeps every code at or above it.
                if (string.IsNullOrEmpty(txt_syohin_code_from.Text) && string.IsNullOrEmpty(txt_syohin_code_to.Text))
                {
                    MessageBox.Show(this,
                        "商品コードの範囲を入力してください。",
                        "確認", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    txt_syohin_code_from.Focus();
                    return false;
                }
                if (!string.IsNullOrEmpty(txt_syohin_code_from.Text) && !string.IsNullOrEmpty(txt_syohin_code_to.Text))
                {
                    // The codes are compared as text, as the SQL compares them.
                    if (string.CompareOrdinal(txt_syohin_code_from.Text, txt_syohin_code_to.Text) > 0)
                    {
                        // Reached when from sorts after to in ordinal order: '20' to '100' is
                        // rejected because '2' comes after '1', while '100' to '20' passes.
                        MessageBox.Show(this,
                            "商品コードの範囲指定が間違っています。" + Environment.NewLine + "正しい範囲を設定してください。",
                            "確認", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        txt_syohin_code_from.Focus();
                        return false;
                    }
                }
            }

            if (rbtn_tanaoroshi_shiteisuru.Checked)
            {
                // DateTimePicker.Value carries the time of day as well as the date, so this
                // compares full timestamps.
                if (dtp_tanaoroshi_from.Value > dtp_tanaoroshi_to.Value)
                {
                    MessageBox.Show(this,
                        "棚卸日の範囲指定が間違っています。" + Environment.NewLine + "正しい範囲を設定してください。",
                        "確認", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    dtp_tanaoroshi_from.Focus();
                    return false;
                }
            }

            return true;
        }

        //入力された値の加工処理（パラメータ値）
        private object sql_atai(object atai, int mode)
        {
            // Turns a filter value into a parameter value. Blank or whitespace-only input becomes
            // DBNull.Value, which no comparison in the SQL matches. Every mode returns the value's
            // text except 4, which parses it as a date and returns its short date string in the
            // current culture; a DateTime passed in goes through ToString and Parse in that same
            // culture.
            object ret = null;

            //入力値がない場合or空白しか入っていない（＝数値が入っていない）場合はnull
            if (atai == null || string.IsNullOrEmpty(atai.ToString()) || atai.ToString().TrimEnd().Length == 0)
            {
                return DBNull.Value;
            }

            switch (mode)
            {
                case 1: //数値以外
                    ret = atai.ToString();
                    break;
                case 2: //数値
                    ret = atai.ToString();
                    break;
                case 3:
                    ret = atai.ToString();
                    break;
                case 4: //日付
                    // DateTime.Parse throws FormatException on text it cannot read; the caller's
                    // catch block then shows the message.
                    DateTime hiduke = DateTime.Parse(atai.ToString());
                    ret = hiduke.ToShortDateString();
                    break;
                default:  // --> その他(数値以外だと判断)
                    ret = atai.ToString();
                    break;
            }

            return ret;
        }

        #endregion 入力チェック処理

        #region 画面初期化処理

        private void csv_tanaoroshi_output_Load(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            this.GamenSyokika();

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Resets the filters to the not-specified state and reloads the group list. Setting the
        /// 指定しない buttons from their default unchecked state to checked raises their CheckedChanged
        /// handlers, which disable the range inputs.
        /// </summary>
        private void GamenSyokika()
        {
            rbtn_shiteishinai.Checked = true;
            rbtn_tanaoroshi_shiteishinai.Checked = true;
            txt_syohin_code_from.Text = "";
            txt_syohin_code_to.Text = "";
            dtp_tanaoroshi_from.Text = "";
            dtp_tanaoroshi_to.Text = "";

            //商品分類
            if (!group_list())
            {
                return;
            }
            // Index 0 is always 全商品, so the form opens exporting all groups; this is skipped when
            // loading failed, because the list may then hold nothing.
            lst_group.SelectedIndex = 0;
        }

        #endregion 画面初期化処理

        #region リスト作成処理

        //商品グループリスト
        private bool group_list()
        {
            // Fills lst_group with 全商品 followed by each bunrui 100 name from m_code in code order,
            // each prefixed with two full-width spaces as an indent that btn_ok_Click and
            // Nyuryoku_Check trim off again. Returns false after showing the exception text if the
            // query or list update throws.
            bool result = false;

            //接続
            using (SqlCeConnection cn = new SqlCeConnection(ConnStr_Class.get_conn_string()))
            {
                cn.Open();

                try
                {
                    string sql =
"SELECT" + Environment.NewLine +
"meisyo AS 名称" + Environment.NewLine +
"FROM m_code" + Environment.NewLine +
"WHERE bunrui = '100'" + Environment.NewLine +
"ORDER BY code" + Environment.NewLine;

                    DataSet ds = new DataSet();
                    using (SqlCeDataAdapter da = new SqlCeDataAdapter(sql, cn))
                    {
                        da.Fill(ds);
                    }

                    lst_group.Items.Clear();
                    lst_group.Items.Add("全商品");
                    for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                    {
                        lst_group.Items.Add("　　" + ds.Tables[0].Rows[i]["名称"].ToString());
                    }
                    result = true;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    if (cn != null)
                    {
                        cn.Close();
                        cn.Dispose();
                    }
                }
            }

            return result;
        }

        #endregion リスト作成処理

        private void csv_tanaoroshi_output_Shown(object sender, EventArgs e)
        {
            // Focus is set once the form is shown, when the list is visible and can take it.
            lst_group.Focus();
        }

        //Delete from Workと挿入SQL文
        private bool Taisyo_Hozon_to_Work()
        {
            // Rebuilds the work table in one transaction: delete every row, reseed the identity
            // column no to start at 1, then copy the m_syohin rows that pass the code and date
            // ranges. The reseed makes numbering restart at 1 each run; a delete alone would let
            // no continue from the previous export. Returns true only after commit; on an
            // exception it rolls back, shows the message and returns false.
            bool result = false;

            //DB接続
            using (SqlCeConnection cn = new SqlCeConnection(ConnStr_Class.get_conn_string()))
            {
                cn.Open();
                SqlCeTransaction transaction = cn.BeginTransaction();
                SqlCeCommand command1 = cn.CreateCommand();
                command1.Transaction = transaction;

                try
                {
                    string sql_ks1 =
"DELETE FROM w_zaiko_tanaoroshi_list\r\n";

                    command1.CommandText = sql_ks1;
                    command1.ExecuteNonQuery();

                    string sql_ks2 =
"ALTER TABLE w_zaiko_tanaoroshi_list ALTER COLUMN no IDENTITY (1,1)\r\n";

                    command1.CommandText = sql_ks2;
                    command1.ExecuteNonQuery();

                    string sql_ks3 =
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

                    // add_and_flag records whether a condition has already been written, so AND goes
                    // only between conditions and never right after WHERE.
                    bool add_and_flag = false;
                    // WHERE is written only when a range is chosen. Nyuryoku_Check guarantees at
                    // least one code bound when the code range is chosen, and the date range
                    // always adds both bounds, so WHERE is never left without a condition.
                    if (rbtn_shiteisuru.Checked || rbtn_tanaoroshi_shiteisuru.Checked)
                    {
                        sql_ks3 +=
"WHERE\r\n";

                        //商品コード
                        if (rbtn_shiteisuru.Checked)
                        {
                            //商品コード（from）
                            if (!string.IsNullOrEmpty(txt_syohin_code_from.Text))
                            {
                                if (add_and_flag)
                                {
                                    sql_ks3 +=
"AND\r\n";
                                }
                                sql_ks3 +=
"syohin_cd >= @syohin_cd_from\r\n";
                                command1.Parameters.AddWithValue("@syohin_cd_from", this.sql_atai(txt_syohin_code_from.Text, 1));
                                add_and_flag = true;
                            }

                            //商品コード（to）
                            if (!string.IsNullOrEmpty(txt_syohin_code_to.Text))
                            {
                                // For from A100 and to A200 the text reads WHERE, syohin_cd >=
                                // @syohin_cd_from, AND, syohin_cd <= @syohin_cd_to on separate
                                // lines; with only to entered, add_and_flag is still false here
                                // and no AND is written.
                                if (add_and_flag)
                                {
                                    sql_ks3 +=
"AND\r\n";
                                }
                                sql_ks3 +=
"syohin_cd <= @syohin_cd_to\r\n";
                                command1.Parameters.AddWithValue("@syohin_cd_to", this.sql_atai(txt_syohin_code_to.Text, 1));
                                add_and_flag = true;
                            }
                        }

                        //棚卸日
                        if (rbtn_tanaoroshi_shiteisuru.Checked)
                        {
                            //棚卸日（from）
                            // A DateTime is a value type and never null, so both date conditions
                            // are always added when the date range is selected.
                            if (dtp_tanaoroshi_from.Value != null)
                            {
                                if (add_and_flag)
                                {
                                    sql_ks3 +=
"AND\r\n";
                                }
                                // The stored date is converted with style 111 to yyyy/mm/dd text
                                // and compared as text against the short date string that sql_atai
                                // mode 4 makes from the picker value.
                                sql_ks3 +=
"CONVERT(NVARCHAR(30), tanaoroshi_bi, 111) >= @tanaoroshi_from\r\n";
                                command1.Parameters.AddWithValue("@tanaoroshi_from", this.sql_atai(dtp_tanaoroshi_from.Value, 4));
                                add_and_flag = true;
                            }

                            //棚卸日（to）
                            if (dtp_tanaoroshi_to.Value != null)
                            {
                                if (add_and_flag)
                                {
                                    sql_ks3 +=
"AND\r\n";
                                }
                                sql_ks3 +=
"CONVERT(NVARCHAR(30), tanaoroshi_bi, 111) <= @tanaoroshi_to\r\n";
                                command1.Parameters.AddWithValue("@tanaoroshi_to", this.sql_atai(dtp_tanaoroshi_to.Value, 4));
                                add_and_flag = true;
                            }
                        }
                    }
                    // The copied rows are read in syohin_cd order; the export later sorts by the
                    // identity no assigned during this insert.
                    sql_ks3 +=
"ORDER BY syohin_cd\r\n";

                    command1.CommandText = sql_ks3;
                    command1.ExecuteNonQuery();

                    transaction.Commit();

                    result = true;
                }
                catch (Exception ex)
                {
                    transaction.Rollback();

                    MessageBox.Show(this, ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    if (cn != null)
                    {
                        cn.Close();
                        cn.Dispose();
                    }
                }
            }

            return result;
        }

        //Delete from Work
        private bool Delete_from_Work()
        {
            // Empties the work table in its own connection and transaction; returns true after
            // commit, or rolls back, shows the exception text and returns false.
            bool result = false;

            //DB接続
            using (SqlCeConnection cn = new SqlCeConnection(ConnStr_Class.get_conn_string()))
            {
                cn.Open();
                SqlCeTransaction transaction = cn.BeginTransaction();
                SqlCeCommand command1 = cn.CreateCommand();
                command1.Transaction = transaction;

                try
                {
                    string sql_ks1 =
"DELETE FROM w_zaiko_tanaoroshi_list\r\n";

                    command1.CommandText = sql_ks1;
                    command1.ExecuteNonQuery();

                    transaction.Commit();

                    result = true;
                }
                catch (Exception ex)
                {
                    transaction.Rollback();

                    MessageBox.Show(this, ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    if (cn != null)
                    {
                        cn.Close();
                        cn.Dispose();
                    }
                }
            }

            return result;
        }

        #region ＣＳＶ出力処理

        /// <summary>
        /// ＣＳＶファイルを出力します。
        /// </summary>
        /// <param name="dt">出力対象のＤａｔａＴａｂｌｅ</param>
        /// <param name="csvPath">出力先のファイル名</param>
        private bool csv_out(DataTable dt, string csvPath)
        {
            // Writes dt to csvPath, overwriting any existing file, using the encoding, quoting,
            // separator, line-end and header settings held in the csv_out_ fields. Returns true
            // only when every line was written and the writer closed; on an exception it shows the
            // message and returns false, and the finally block closes the writer.
            bool result = false;
            StreamWriter sr = null;

            try
            {
                //文字コード
                Encoding enc = Encoding.GetEncoding("Shift_JIS");   //既定値(=shiftjis)
                // Setting values not listed keep the Shift_JIS default set just above; 'unicode'
                // maps to UTF-8.
                switch (csv_out_moji_code)
                {
                    case "shiftjis":
                        enc = Encoding.GetEncoding("Shift_JIS");
                        break;
                    case "euc":
                        enc = Encoding.GetEncoding("euc-jp");
                        break;
                    case "unicode":
                        enc = Encoding.GetEncoding("utf-8");
                        break;
                }

                //StreamWriterを作成
                sr = new StreamWriter(csvPath, false, enc);

                //1行目に列の見出し
                int fieldCount = dt.Columns.Count;
                // A separator follows every field except the one at lastFieldIndex, so a
                // three-column row gets exactly two separators.
                int lastFieldIndex = fieldCount - 1;

                // Captions are the column aliases from the SELECT, such as 商品コード, because
                // DataColumn.Caption falls back to ColumnName when no caption is set.
                if (csv_out_header_umu != "header_nashi"/*CSVヘッダ2出力しない*/)
                {
                    for (int i = 0; i < fieldCount; i++)
                    {
                        //見出しを取得
                        string field = dt.Columns[i].Caption;
                        // Fields holding a quote, comma, CR or LF, or starting or ending with a
                        // space or tab, are quoted whatever csv_out_double_quote says, with inner
                        // quotes doubled: He said "hi" becomes "He said ""hi""". All other fields
                        // follow the quoting setting.
                        if (field.IndexOf('"') > -1 || field.IndexOf(',') > -1 || field.IndexOf('\r') > -1 || field.IndexOf('\n') > -1
                            || field.StartsWith(" ") || field.StartsWith("\t") || field.EndsWith(" ") || field.EndsWith("\t"))
                        {
                            //見出しに「"」が含まれている時は、「"」を「""」とする
                            if (field.IndexOf('"') > -1)
                            {
                                field = field.Replace("\"", "\"\"");
                            }
                            //フィールド全体を「"」で囲む
                            field = "\"" + field + "\"";
                        }
                        else
                        {
                            switch (csv_out_double_quote)
                            {
                                case "hukasuru": //csv項目を囲む  囲みに「"」 csv_out_double_quote　hukasuru  <--
                                    field = "\"" + field + "\"";
                                    break;
                                case "hukasinai": //csv項目を囲む  なし       csv_out_double_quote　hukasinai
                                    break;
                                case "mojigatanomi_hukasuru": //csv項目を囲む  文字のみ 「"」 csv_out_double_quote　mojigatanomi_hukasuru
                                    // mojigatanomi_hukasuru quotes only fields that
                                    // Validation.IsNumeric rejects, leaving the others bare.
                                    if (!Validation.IsNumeric(field))
                                    {
                                        field = "\"" + field + "\"";
                                    }
                                    break;
                                default:
                                    break;
                            }
                        }

                        sr.Write(field);
                        if (lastFieldIndex > i)
                        {
                            // Any separator value other than tab falls back to a comma.
                            switch (csv_out_kugiri_moji)
                            {
                                //コンマ」で区切る  csv_out_kugiri_moji　kanma  <--
                                case "kanma":
                                    sr.Write(',');
                                    break;
                                //tabtabで区切る    csv_out_kugiri_moji　tab
                                case "tab":
                                    sr.Write('\t');
                                    break;
                                default:
                                    sr.Write(',');
                                    break;
                            }
                        }
                    }

                    //改行（←１行終わり）
                    switch (csv_out_kaigyo_moji)
                    {
                        //csv項目改行はＣＲＬＦ  csv_out_kaigyo_moji　cr_lf  <--
                        case "cr_lf":
                            sr.Write("\r\n");
                            break;
                        //csv項目改行はＬＦ  csv_out_kaigyo_moji　lf
                        case "lf":
                            sr.Write("\n");
                            break;
                        // Any other line-end value writes CR LF, the same as cr_lf.
                        default:
                            sr.Write("\r\n");
                            break;
                    }
                }

                //以下データを書き込む
                foreach (DataRow row in dt.Rows)
                {
                    // Data rows use the same quoting, separator and line-end rules as the caption
                    // line. row[i].ToString() turns DBNull into an empty string, so a NULL 在庫過剰率
                    // or missing group name becomes an empty field, written as "" under hukasuru.
                    for (int i = 0; i < fieldCount; i++)
                    {
                        //フィールドを取得
                        string field = row[i].ToString();
                        if (field.IndexOf('"') > -1 || field.IndexOf(',') > -1 || field.IndexOf('\r') > -1 || field.IndexOf('\n') > -1
                            || field.StartsWith(" ") || field.StartsWith("\t") || field.EndsWith(" ") || field.EndsWith("\t"))
                        {
                            //フィールドに「"」が含まれている時は、「"」を「""」とする
                            if (field.IndexOf('"') > -1)
                            {
                                field = field.Replace("\"", "\"\"");
                            }
                            //フィールド全体を「"」で囲む
                            field = "\"" + field + "\"";
                        }
                        else
                        {
                            switch (csv_out_double_quote)
                            {
                                case "hukasuru": //csv項目を囲む  囲みに「"」 csv_out_double_quote　hukasuru  <--
                                    field = "\"" + field + "\"";
                                    break;
                                case "hukasinai": //csv項目を囲む  なし       csv_out_double_quote　hukasinai
                                    break;
                                case "mojigatanomi_hukasuru": //csv項目を囲む  文字のみ 「"」 csv_out_double_quote　mojigatanomi_hukasuru
                                    if (!Validation.IsNumeric(field))
                                    {
                                        field = "\"" + field + "\"";
                                    }
                                    break;
                                default:
                                    break;
                            }
                        }

                        sr.Write(field);
                        if (lastFieldIndex > i)
                        {
                            switch (csv_out_kugiri_moji)
                            {
                                //コンマ」で区切る  csv_out_kugiri_moji　kanma  <--
                                case "kanma":
                                    sr.Write(',');
                                    break;
                                //tabtabで区切る    csv_out_kugiri_moji　tab
                                case "tab":
                                    sr.Write('\t');
                                    break;
                                default:
                                    sr.Write(',');
                                    break;
                            }
                        }
                    }

                    //改行（←１行終わり）
                    switch (csv_out_kaigyo_moji)
                    {
                        //csv項目改行はＣＲＬＦ  csv_out_kaigyo_moji　cr_lf  <--
                        case "cr_lf":
                            sr.Write("\r\n");
                            break;
                        //csv項目改行はＬＦ  csv_out_kaigyo_moji　lf
                        case "lf":
                            sr.Write("\n");
                            break;
                        default:
                            sr.Write("\r\n");
                            break;
                    }
                }

                // Closing here flushes the buffered text to the file before success is reported;
                // the Close in finally repeats it for a writer already closed.
                sr.Close();

                result = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // 書き込みに失敗したときもファイルを閉じる
                if (sr != null)
                {
                    sr.Close();
                }
            }

            return result;
        }

        #endregion ＣＳＶ出力処理

        /// <summary>
        /// Enables the code boxes and their ～ label only while 指定しない is unchecked, that is while
        /// 指定する is chosen.
        /// </summary>
        private void rbtn_shiteishinai_CheckedChanged(object sender, EventArgs e)
        {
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
        /// Enables the date pickers and their ～ label only while 指定しない is unchecked, that is while
        /// the date range is chosen.
        /// </summary>
        private void rbtn_tanaoroshi_shiteishinai_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtn_tanaoroshi_shiteishinai.Checked)
            {
                dtp_tanaoroshi_from.Enabled = false;
                dtp_tanaoroshi_to.Enabled = false;
                lbl_tanaoroshi_nami.Enabled = false;
            }
            else
            {
                dtp_tanaoroshi_from.Enabled = true;
                dtp_tanaoroshi_to.Enabled = true;
                lbl_tanaoroshi_nami.Enabled = true;
            }
        }
    }
}
