namespace TanaKanri2014
{
    partial class print_zaiko_tanaoroshi
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(print_zaiko_tanaoroshi));
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.btn_ok = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dtp_tanaoroshi_to = new System.Windows.Forms.DateTimePicker();
            this.dtp_tanaoroshi_from = new System.Windows.Forms.DateTimePicker();
            this.lbl_tanaoroshi_nami = new System.Windows.Forms.Label();
            this.rbtn_tanaoroshi_shiteisuru = new System.Windows.Forms.RadioButton();
            this.rbtn_tanaoroshi_shiteishinai = new System.Windows.Forms.RadioButton();
            this.lst_group = new System.Windows.Forms.ListBox();
            this.statusStrip1.SuspendLayout();
            this.grp_syohin.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_title)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(123, 17);
            this.toolStripStatusLabel1.Text = "処理を選択してください。";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 633);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(970, 22);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 9;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // btn_cancel
            // 
            this.btn_cancel.Location = new System.Drawing.Point(856, 590);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(75, 23);
            this.btn_cancel.TabIndex = 8;
            this.btn_cancel.Text = "閉じる";
            this.btn_cancel.UseVisualStyleBackColor = true;
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            // 
            // btn_ok
            // 
            this.btn_ok.Location = new System.Drawing.Point(730, 590);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(75, 23);
            this.btn_ok.TabIndex = 7;
            this.btn_ok.Text = "印刷";
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(392, 320);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(87, 12);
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
            this.grp_syohin.Location = new System.Drawing.Point(433, 115);
            this.grp_syohin.Name = "grp_syohin";
            this.grp_syohin.Size = new System.Drawing.Size(498, 147);
            this.grp_syohin.TabIndex = 4;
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
            this.label2.TabIndex = 3;
            this.label2.Text = "●商品コードの範囲";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(49, 88);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(89, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "●対象のグループ";
            // 
            // lab_title
            // 
            this.lab_title.AutoSize = true;
            this.lab_title.BackColor = System.Drawing.Color.SpringGreen;
            this.lab_title.Font = new System.Drawing.Font("メイリオ", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lab_title.Location = new System.Drawing.Point(33, 14);
            this.lab_title.Name = "lab_title";
            this.lab_title.Size = new System.Drawing.Size(255, 36);
            this.lab_title.TabIndex = 0;
            this.lab_title.Text = "在庫棚卸リストの印刷";
            // 
            // pic_title
            // 
            this.pic_title.BackColor = System.Drawing.Color.SpringGreen;
            this.pic_title.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic_title.Location = new System.Drawing.Point(12, 12);
            this.pic_title.Name = "pic_title";
            this.pic_title.Size = new System.Drawing.Size(296, 40);
            this.pic_title.TabIndex = 105;
            this.pic_title.TabStop = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dtp_tanaoroshi_to);
            this.groupBox1.Controls.Add(this.dtp_tanaoroshi_from);
            this.groupBox1.Controls.Add(this.lbl_tanaoroshi_nami);
            this.groupBox1.Controls.Add(this.rbtn_tanaoroshi_shiteisuru);
            this.groupBox1.Controls.Add(this.rbtn_tanaoroshi_shiteishinai);
            this.groupBox1.Location = new System.Drawing.Point(433, 350);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(498, 147);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            // 
            // dtp_tanaoroshi_to
            // 
            this.dtp_tanaoroshi_to.Location = new System.Drawing.Point(299, 105);
            this.dtp_tanaoroshi_to.Name = "dtp_tanaoroshi_to";
            this.dtp_tanaoroshi_to.Size = new System.Drawing.Size(148, 19);
            this.dtp_tanaoroshi_to.TabIndex = 4;
            // 
            // dtp_tanaoroshi_from
            // 
            this.dtp_tanaoroshi_from.Location = new System.Drawing.Point(69, 105);
            this.dtp_tanaoroshi_from.Name = "dtp_tanaoroshi_from";
            this.dtp_tanaoroshi_from.Size = new System.Drawing.Size(148, 19);
            this.dtp_tanaoroshi_from.TabIndex = 2;
            // 
            // lbl_tanaoroshi_nami
            // 
            this.lbl_tanaoroshi_nami.AutoSize = true;
            this.lbl_tanaoroshi_nami.Location = new System.Drawing.Point(251, 110);
            this.lbl_tanaoroshi_nami.Name = "lbl_tanaoroshi_nami";
            this.lbl_tanaoroshi_nami.Size = new System.Drawing.Size(17, 12);
            this.lbl_tanaoroshi_nami.TabIndex = 3;
            this.lbl_tanaoroshi_nami.Text = "～";
            // 
            // rbtn_tanaoroshi_shiteisuru
            // 
            this.rbtn_tanaoroshi_shiteisuru.AutoSize = true;
            this.rbtn_tanaoroshi_shiteisuru.Location = new System.Drawing.Point(37, 72);
            this.rbtn_tanaoroshi_shiteisuru.Name = "rbtn_tanaoroshi_shiteisuru";
            this.rbtn_tanaoroshi_shiteisuru.Size = new System.Drawing.Size(66, 16);
            this.rbtn_tanaoroshi_shiteisuru.TabIndex = 1;
            this.rbtn_tanaoroshi_shiteisuru.TabStop = true;
            this.rbtn_tanaoroshi_shiteisuru.Text = "指定する";
            this.rbtn_tanaoroshi_shiteisuru.UseVisualStyleBackColor = true;
            // 
            // rbtn_tanaoroshi_shiteishinai
            // 
            this.rbtn_tanaoroshi_shiteishinai.AutoSize = true;
            this.rbtn_tanaoroshi_shiteishinai.Location = new System.Drawing.Point(37, 29);
            this.rbtn_tanaoroshi_shiteishinai.Name = "rbtn_tanaoroshi_shiteishinai";
            this.rbtn_tanaoroshi_shiteishinai.Size = new System.Drawing.Size(76, 16);
            this.rbtn_tanaoroshi_shiteishinai.TabIndex = 0;
            this.rbtn_tanaoroshi_shiteishinai.TabStop = true;
            this.rbtn_tanaoroshi_shiteishinai.Text = "指定しない";
            this.rbtn_tanaoroshi_shiteishinai.UseVisualStyleBackColor = true;
            this.rbtn_tanaoroshi_shiteishinai.CheckedChanged += new System.EventHandler(this.rbtn_tanaoroshi_shiteishinai_CheckedChanged);
            // 
            // lst_group
            // 
            this.lst_group.FormattingEnabled = true;
            this.lst_group.ItemHeight = 12;
            this.lst_group.Location = new System.Drawing.Point(74, 116);
            this.lst_group.Name = "lst_group";
            this.lst_group.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lst_group.Size = new System.Drawing.Size(201, 436);
            this.lst_group.TabIndex = 2;
            // 
            // print_zaiko_tanaoroshi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(970, 655);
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
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "print_zaiko_tanaoroshi";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "在庫棚卸リストの印刷";
            this.Load += new System.EventHandler(this.print_zaiko_tanaoroshi_Load);
            this.Shown += new System.EventHandler(this.print_zaiko_tanaoroshi_Shown);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.grp_syohin.ResumeLayout(false);
            this.grp_syohin.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_title)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.Button btn_cancel;
        private System.Windows.Forms.Button btn_ok;
        private System.Windows.Forms.Label label3;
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
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.DateTimePicker dtp_tanaoroshi_to;
        private System.Windows.Forms.DateTimePicker dtp_tanaoroshi_from;
        private System.Windows.Forms.Label lbl_tanaoroshi_nami;
        private System.Windows.Forms.RadioButton rbtn_tanaoroshi_shiteisuru;
        private System.Windows.Forms.RadioButton rbtn_tanaoroshi_shiteishinai;
        private System.Windows.Forms.ListBox lst_group;
    }
}
