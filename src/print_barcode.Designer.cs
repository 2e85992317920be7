namespace TanaKanri2014
{
    partial class print_barcode
    {
        /// <summary>
        /// 必要なデザイナー変数です。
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

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(print_barcode));
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.btn_ok = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.grp_qr_code = new System.Windows.Forms.GroupBox();
            this.rbtn_bc_patern_3 = new System.Windows.Forms.RadioButton();
            this.rbtn_bc_patern_2 = new System.Windows.Forms.RadioButton();
            this.rbtn_bc_patern_1 = new System.Windows.Forms.RadioButton();
            this.grp_syohin = new System.Windows.Forms.GroupBox();
            this.lbl_syohin_code_nami = new System.Windows.Forms.Label();
            this.txt_syohin_code_to = new System.Windows.Forms.TextBox();
            this.txt_syohin_code_from = new System.Windows.Forms.TextBox();
            this.rbtn_shiteisuru = new System.Windows.Forms.RadioButton();
            this.rbtn_shiteishinai = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lab_title = new System.Windows.Forms.Label();
            this.pic_title = new System.Windows.Forms.PictureBox();
            this.lst_group = new System.Windows.Forms.ListBox();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.statusStrip1.SuspendLayout();
            this.grp_qr_code.SuspendLayout();
            this.grp_syohin.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_title)).BeginInit();
            this.SuspendLayout();
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 633);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(970, 22);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 92;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(123, 17);
            this.toolStripStatusLabel1.Text = "処理を選択してください。";
            // 
            // btn_cancel
            // 
            this.btn_cancel.Location = new System.Drawing.Point(856, 590);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(75, 23);
            this.btn_cancel.TabIndex = 91;
            this.btn_cancel.Text = "閉じる";
            this.btn_cancel.UseVisualStyleBackColor = true;
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            // 
            // btn_ok
            // 
            this.btn_ok.Location = new System.Drawing.Point(730, 590);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(75, 23);
            this.btn_ok.TabIndex = 90;
            this.btn_ok.Text = "レシート印刷";
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(392, 320);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(239, 12);
            this.label3.TabIndex = 88;
            this.label3.Text = "●バーコード（商品コード） と一緒に印字する内容";
            // 
            // grp_qr_code
            // 
            this.grp_qr_code.Controls.Add(this.rbtn_bc_patern_3);
            this.grp_qr_code.Controls.Add(this.rbtn_bc_patern_2);
            this.grp_qr_code.Controls.Add(this.rbtn_bc_patern_1);
            this.grp_qr_code.Location = new System.Drawing.Point(433, 350);
            this.grp_qr_code.Name = "grp_qr_code";
            this.grp_qr_code.Size = new System.Drawing.Size(498, 202);
            this.grp_qr_code.TabIndex = 89;
            this.grp_qr_code.TabStop = false;
            // 
            // rbtn_bc_patern_3
            // 
            this.rbtn_bc_patern_3.AutoSize = true;
            this.rbtn_bc_patern_3.Location = new System.Drawing.Point(37, 144);
            this.rbtn_bc_patern_3.Name = "rbtn_bc_patern_3";
            this.rbtn_bc_patern_3.Size = new System.Drawing.Size(364, 16);
            this.rbtn_bc_patern_3.TabIndex = 2;
            this.rbtn_bc_patern_3.TabStop = true;
            this.rbtn_bc_patern_3.Text = "商品コード　　＋　　商品名　　＋　　グループ名　　＋　　適正在庫数量";
            this.rbtn_bc_patern_3.UseVisualStyleBackColor = true;
            // 
            // rbtn_bc_patern_2
            // 
            this.rbtn_bc_patern_2.AutoSize = true;
            this.rbtn_bc_patern_2.Location = new System.Drawing.Point(37, 93);
            this.rbtn_bc_patern_2.Name = "rbtn_bc_patern_2";
            this.rbtn_bc_patern_2.Size = new System.Drawing.Size(248, 16);
            this.rbtn_bc_patern_2.TabIndex = 1;
            this.rbtn_bc_patern_2.TabStop = true;
            this.rbtn_bc_patern_2.Text = "商品コード　　＋　　商品名　　＋　　グループ名";
            this.rbtn_bc_patern_2.UseVisualStyleBackColor = true;
            // 
            // rbtn_bc_patern_1
            // 
            this.rbtn_bc_patern_1.AutoSize = true;
            this.rbtn_bc_patern_1.Location = new System.Drawing.Point(37, 42);
            this.rbtn_bc_patern_1.Name = "rbtn_bc_patern_1";
            this.rbtn_bc_patern_1.Size = new System.Drawing.Size(154, 16);
            this.rbtn_bc_patern_1.TabIndex = 0;
            this.rbtn_bc_patern_1.TabStop = true;
            this.rbtn_bc_patern_1.Text = "商品コード　　＋　　商品名";
            this.rbtn_bc_patern_1.UseVisualStyleBackColor = true;
            // 
            // grp_syohin
            // 
            this.grp_syohin.Controls.Add(this.lbl_syohin_code_nami);
            this.grp_syohin.Controls.Add(this.txt_syohin_code_to);
            this.grp_syohin.Controls.Add(this.txt_syohin_code_from);
            this.grp_syohin.Controls.Add(this.rbtn_shiteisuru);
            this.grp_syohin.Controls.Add(this.rbtn_shiteishinai);
            this.grp_syohin.Location = new System.Drawing.Point(433, 115);
            this.grp_syohin.Name = "grp_syohin";
            this.grp_syohin.Size = new System.Drawing.Size(498, 147);
            this.grp_syohin.TabIndex = 87;
            this.grp_syohin.TabStop = false;
            // 
            // lbl_syohin_code_nami
            // 
            this.lbl_syohin_code_nami.AutoSize = true;
            this.lbl_syohin_code_nami.Location = new System.Drawing.Point(251, 110);
            this.lbl_syohin_code_nami.Name = "lbl_syohin_code_nami";
            this.lbl_syohin_code_nami.Size = new System.Drawing.Size(17, 12);
            this.lbl_syohin_code_nami.TabIndex = 3;
            this.lbl_syohin_code_nami.Text = "～";
            // 
            // txt_syohin_code_to
            // 
            this.txt_syohin_code_to.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txt_syohin_code_to.Location = new System.Drawing.Point(299, 107);
            this.txt_syohin_code_to.MaxLength = 10;
            this.txt_syohin_code_to.Name = "txt_syohin_code_to";
            this.txt_syohin_code_to.Size = new System.Drawing.Size(148, 19);
            this.txt_syohin_code_to.TabIndex = 4;
            // 
            // txt_syohin_code_from
            // 
            this.txt_syohin_code_from.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txt_syohin_code_from.Location = new System.Drawing.Point(69, 107);
            this.txt_syohin_code_from.MaxLength = 10;
            this.txt_syohin_code_from.Name = "txt_syohin_code_from";
            this.txt_syohin_code_from.Size = new System.Drawing.Size(148, 19);
            this.txt_syohin_code_from.TabIndex = 2;
            // 
            // rbtn_shiteisuru
            // 
            this.rbtn_shiteisuru.AutoSize = true;
            this.rbtn_shiteisuru.Location = new System.Drawing.Point(37, 72);
            this.rbtn_shiteisuru.Name = "rbtn_shiteisuru";
            this.rbtn_shiteisuru.Size = new System.Drawing.Size(66, 16);
            this.rbtn_shiteisuru.TabIndex = 1;
            this.rbtn_shiteisuru.TabStop = true;
            this.rbtn_shiteisuru.Text = "指定する";
            this.rbtn_shiteisuru.UseVisualStyleBackColor = true;
            // 
            // rbtn_shiteishinai
            // 
            this.rbtn_shiteishinai.AutoSize = true;
            this.rbtn_shiteishinai.Location = new System.Drawing.Point(37, 29);
            this.rbtn_shiteishinai.Name = "rbtn_shiteishinai";
            this.rbtn_shiteishinai.Size = new System.Drawing.Size(76, 16);
            this.rbtn_shiteishinai.TabIndex = 0;
            this.rbtn_shiteishinai.TabStop = true;
            this.rbtn_shiteishinai.Text = "指定しない";
            this.rbtn_shiteishinai.UseVisualStyleBackColor = true;
            this.rbtn_shiteishinai.CheckedChanged += new System.EventHandler(this.rbtn_shiteishinai_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(392, 88);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(102, 12);
            this.label2.TabIndex = 86;
            this.label2.Text = "●商品コードの範囲";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(49, 88);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(89, 12);
            this.label1.TabIndex = 84;
            this.label1.Text = "●対象のグループ";
            // 
            // lab_title
            // 
            this.lab_title.AutoSize = true;
            this.lab_title.BackColor = System.Drawing.Color.SpringGreen;
            this.lab_title.Font = new System.Drawing.Font("メイリオ", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lab_title.Location = new System.Drawing.Point(57, 14);
            this.lab_title.Name = "lab_title";
            this.lab_title.Size = new System.Drawing.Size(207, 36);
            this.lab_title.TabIndex = 83;
            this.lab_title.Text = "バーコードの印刷";
            // 
            // pic_title
            // 
            this.pic_title.BackColor = System.Drawing.Color.SpringGreen;
            this.pic_title.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic_title.Location = new System.Drawing.Point(12, 12);
            this.pic_title.Name = "pic_title";
            this.pic_title.Size = new System.Drawing.Size(296, 40);
            this.pic_title.TabIndex = 93;
            this.pic_title.TabStop = false;
            // 
            // lst_group
            // 
            this.lst_group.FormattingEnabled = true;
            this.lst_group.ItemHeight = 12;
            this.lst_group.Location = new System.Drawing.Point(74, 116);
            this.lst_group.Name = "lst_group";
            this.lst_group.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lst_group.Size = new System.Drawing.Size(201, 436);
            this.lst_group.TabIndex = 85;
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.WorkerSupportsCancellation = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // print_barcode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(970, 655);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.grp_qr_code);
            this.Controls.Add(this.grp_syohin);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lab_title);
            this.Controls.Add(this.pic_title);
            this.Controls.Add(this.lst_group);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "print_barcode";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "バーコードの印刷";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.print_barcode_FormClosing);
            this.Load += new System.EventHandler(this.print_barcode_Load);
            this.Shown += new System.EventHandler(this.print_barcode_Shown);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.grp_qr_code.ResumeLayout(false);
            this.grp_qr_code.PerformLayout();
            this.grp_syohin.ResumeLayout(false);
            this.grp_syohin.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_title)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.Button btn_cancel;
        private System.Windows.Forms.Button btn_ok;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox grp_qr_code;
        private System.Windows.Forms.RadioButton rbtn_bc_patern_3;
        private System.Windows.Forms.RadioButton rbtn_bc_patern_2;
        private System.Windows.Forms.RadioButton rbtn_bc_patern_1;
        private System.Windows.Forms.GroupBox grp_syohin;
        private System.Windows.Forms.Label lbl_syohin_code_nami;
        private System.Windows.Forms.TextBox txt_syohin_code_to;
        private System.Windows.Forms.TextBox txt_syohin_code_from;
        private System.Windows.Forms.RadioButton rbtn_shiteisuru;
        private System.Windows.Forms.RadioButton rbtn_shiteishinai;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lab_title;
        private System.Windows.Forms.PictureBox pic_title;
        private System.Windows.Forms.ListBox lst_group;
        internal System.ComponentModel.BackgroundWorker backgroundWorker1;
    }
}
