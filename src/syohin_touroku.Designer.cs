namespace TanaKanri2014
{
    partial class syohin_touroku
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(syohin_touroku));
            this.lab_title = new System.Windows.Forms.Label();
            this.pic_title = new System.Windows.Forms.PictureBox();
            this.lbl_syohin_cd = new System.Windows.Forms.Label();
            this.txt_syohin_cd = new System.Windows.Forms.TextBox();
            this.lbl_jan_cd = new System.Windows.Forms.Label();
            this.txt_jan_cd = new System.Windows.Forms.TextBox();
            this.lbl_syohin_name = new System.Windows.Forms.Label();
            this.txt_syohin_name = new System.Windows.Forms.TextBox();
            this.lbl_group = new System.Windows.Forms.Label();
            this.cmb_group = new System.Windows.Forms.ComboBox();
            this.lbl_nisugata = new System.Windows.Forms.Label();
            this.cmb_nisugata = new System.Windows.Forms.ComboBox();
            this.lbl_zaiko_suryou = new System.Windows.Forms.Label();
            this.txt_zaiko_suryou = new System.Windows.Forms.TextBox();
            this.lbl_genka = new System.Windows.Forms.Label();
            this.txt_genka = new System.Windows.Forms.TextBox();
            this.lbl_tekisei_zaiko_suryou = new System.Windows.Forms.Label();
            this.txt_tekisei_zaiko_suryou = new System.Windows.Forms.TextBox();
            this.btn_kensaku = new System.Windows.Forms.Button();
            this.btn_ok = new System.Windows.Forms.Button();
            this.btn_cancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pic_title)).BeginInit();
            this.SuspendLayout();
            // 
            // lab_title
            // 
            this.lab_title.AutoSize = true;
            this.lab_title.BackColor = System.Drawing.Color.SpringGreen;
            this.lab_title.Font = new System.Drawing.Font("メイリオ", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lab_title.Location = new System.Drawing.Point(30, 14);
            this.lab_title.Name = "lab_title";
            this.lab_title.TabIndex = 0;
            this.lab_title.Text = "商品在庫データの登録";
            // 
            // pic_title
            // 
            this.pic_title.BackColor = System.Drawing.Color.SpringGreen;
            this.pic_title.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic_title.Location = new System.Drawing.Point(12, 12);
            this.pic_title.Name = "pic_title";
            this.pic_title.Size = new System.Drawing.Size(330, 40);
            this.pic_title.TabStop = false;
            // 
            // lbl_syohin_cd
            // 
            this.lbl_syohin_cd.AutoSize = true;
            this.lbl_syohin_cd.Location = new System.Drawing.Point(40, 83);
            this.lbl_syohin_cd.Name = "lbl_syohin_cd";
            this.lbl_syohin_cd.TabIndex = 1;
            this.lbl_syohin_cd.Text = "商品コード";
            // 
            // txt_syohin_cd
            // 
            this.txt_syohin_cd.Location = new System.Drawing.Point(150, 80);
            this.txt_syohin_cd.MaxLength = 10;
            this.txt_syohin_cd.Name = "txt_syohin_cd";
            this.txt_syohin_cd.Size = new System.Drawing.Size(150, 20);
            this.txt_syohin_cd.TabIndex = 2;
            // 
            // lbl_jan_cd
            // 
            this.lbl_jan_cd.AutoSize = true;
            this.lbl_jan_cd.Location = new System.Drawing.Point(40, 121);
            this.lbl_jan_cd.Name = "lbl_jan_cd";
            this.lbl_jan_cd.TabIndex = 3;
            this.lbl_jan_cd.Text = "ＪＡＮコード";
            // 
            // txt_jan_cd
            // 
            this.txt_jan_cd.Location = new System.Drawing.Point(150, 118);
            this.txt_jan_cd.MaxLength = 13;
            this.txt_jan_cd.Name = "txt_jan_cd";
            this.txt_jan_cd.Size = new System.Drawing.Size(150, 20);
            this.txt_jan_cd.TabIndex = 4;
            // 
            // lbl_syohin_name
            // 
            this.lbl_syohin_name.AutoSize = true;
            this.lbl_syohin_name.Location = new System.Drawing.Point(40, 159);
            this.lbl_syohin_name.Name = "lbl_syohin_name";
            this.lbl_syohin_name.TabIndex = 5;
            this.lbl_syohin_name.Text = "商品名";
            // 
            // txt_syohin_name
            // 
            this.txt_syohin_name.Location = new System.Drawing.Point(150, 156);
            this.txt_syohin_name.MaxLength = 100;
            this.txt_syohin_name.Name = "txt_syohin_name";
            this.txt_syohin_name.Size = new System.Drawing.Size(400, 20);
            this.txt_syohin_name.TabIndex = 6;
            // 
            // lbl_group
            // 
            this.lbl_group.AutoSize = true;
            this.lbl_group.Location = new System.Drawing.Point(40, 197);
            this.lbl_group.Name = "lbl_group";
            this.lbl_group.TabIndex = 7;
            this.lbl_group.Text = "グループ";
            // 
            // cmb_group
            // 
            this.cmb_group.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_group.Location = new System.Drawing.Point(150, 194);
            this.cmb_group.Name = "cmb_group";
            this.cmb_group.Size = new System.Drawing.Size(200, 20);
            this.cmb_group.TabIndex = 8;
            // 
            // lbl_nisugata
            // 
            this.lbl_nisugata.AutoSize = true;
            this.lbl_nisugata.Location = new System.Drawing.Point(40, 235);
            this.lbl_nisugata.Name = "lbl_nisugata";
            this.lbl_nisugata.TabIndex = 9;
            this.lbl_nisugata.Text = "荷姿";
            // 
            // cmb_nisugata
            // 
            this.cmb_nisugata.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_nisugata.Location = new System.Drawing.Point(150, 232);
            this.cmb_nisugata.Name = "cmb_nisugata";
            this.cmb_nisugata.Size = new System.Drawing.Size(200, 20);
            this.cmb_nisugata.TabIndex = 10;
            // 
            // lbl_zaiko_suryou
            // 
            this.lbl_zaiko_suryou.AutoSize = true;
            this.lbl_zaiko_suryou.Location = new System.Drawing.Point(40, 273);
            this.lbl_zaiko_suryou.Name = "lbl_zaiko_suryou";
            this.lbl_zaiko_suryou.TabIndex = 11;
            this.lbl_zaiko_suryou.Text = "在庫数量";
            // 
            // txt_zaiko_suryou
            // 
            this.txt_zaiko_suryou.Location = new System.Drawing.Point(150, 270);
            this.txt_zaiko_suryou.Name = "txt_zaiko_suryou";
            this.txt_zaiko_suryou.Size = new System.Drawing.Size(120, 20);
            this.txt_zaiko_suryou.TabIndex = 12;
            // 
            // lbl_genka
            // 
            this.lbl_genka.AutoSize = true;
            this.lbl_genka.Location = new System.Drawing.Point(40, 311);
            this.lbl_genka.Name = "lbl_genka";
            this.lbl_genka.TabIndex = 13;
            this.lbl_genka.Text = "原価";
            // 
            // txt_genka
            // 
            this.txt_genka.Location = new System.Drawing.Point(150, 308);
            this.txt_genka.Name = "txt_genka";
            this.txt_genka.Size = new System.Drawing.Size(120, 20);
            this.txt_genka.TabIndex = 14;
            // 
            // lbl_tekisei_zaiko_suryou
            // 
            this.lbl_tekisei_zaiko_suryou.AutoSize = true;
            this.lbl_tekisei_zaiko_suryou.Location = new System.Drawing.Point(40, 349);
            this.lbl_tekisei_zaiko_suryou.Name = "lbl_tekisei_zaiko_suryou";
            this.lbl_tekisei_zaiko_suryou.TabIndex = 15;
            this.lbl_tekisei_zaiko_suryou.Text = "適正在庫数量";
            // 
            // txt_tekisei_zaiko_suryou
            // 
            this.txt_tekisei_zaiko_suryou.Location = new System.Drawing.Point(150, 346);
            this.txt_tekisei_zaiko_suryou.Name = "txt_tekisei_zaiko_suryou";
            this.txt_tekisei_zaiko_suryou.Size = new System.Drawing.Size(120, 20);
            this.txt_tekisei_zaiko_suryou.TabIndex = 16;
            // 
            // btn_kensaku
            // 
            this.btn_kensaku.Location = new System.Drawing.Point(330, 78);
            this.btn_kensaku.Name = "btn_kensaku";
            this.btn_kensaku.Size = new System.Drawing.Size(75, 23);
            this.btn_kensaku.TabIndex = 17;
            this.btn_kensaku.Text = "検索";
            this.btn_kensaku.UseVisualStyleBackColor = true;
            this.btn_kensaku.Click += new System.EventHandler(this.btn_kensaku_Click);
            // 
            // btn_ok
            // 
            this.btn_ok.Location = new System.Drawing.Point(430, 400);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(75, 23);
            this.btn_ok.TabIndex = 19;
            this.btn_ok.Text = "登録";
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // btn_cancel
            // 
            this.btn_cancel.Location = new System.Drawing.Point(530, 400);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(75, 23);
            this.btn_cancel.TabIndex = 20;
            this.btn_cancel.Text = "閉じる";
            this.btn_cancel.UseVisualStyleBackColor = true;
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            // 
            // syohin_touroku
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(640, 450);
            this.Controls.Add(this.txt_syohin_cd);
            this.Controls.Add(this.lbl_syohin_cd);
            this.Controls.Add(this.txt_jan_cd);
            this.Controls.Add(this.lbl_jan_cd);
            this.Controls.Add(this.txt_syohin_name);
            this.Controls.Add(this.lbl_syohin_name);
            this.Controls.Add(this.cmb_group);
            this.Controls.Add(this.lbl_group);
            this.Controls.Add(this.cmb_nisugata);
            this.Controls.Add(this.lbl_nisugata);
            this.Controls.Add(this.txt_zaiko_suryou);
            this.Controls.Add(this.lbl_zaiko_suryou);
            this.Controls.Add(this.txt_genka);
            this.Controls.Add(this.lbl_genka);
            this.Controls.Add(this.txt_tekisei_zaiko_suryou);
            this.Controls.Add(this.lbl_tekisei_zaiko_suryou);
            this.Controls.Add(this.btn_kensaku);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.lab_title);
            this.Controls.Add(this.pic_title);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "syohin_touroku";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "商品在庫データの登録";
            this.Load += new System.EventHandler(this.syohin_touroku_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pic_title)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lab_title;
        private System.Windows.Forms.PictureBox pic_title;
        private System.Windows.Forms.Label lbl_syohin_cd;
        private System.Windows.Forms.TextBox txt_syohin_cd;
        private System.Windows.Forms.Label lbl_jan_cd;
        private System.Windows.Forms.TextBox txt_jan_cd;
        private System.Windows.Forms.Label lbl_syohin_name;
        private System.Windows.Forms.TextBox txt_syohin_name;
        private System.Windows.Forms.Label lbl_group;
        private System.Windows.Forms.ComboBox cmb_group;
        private System.Windows.Forms.Label lbl_nisugata;
        private System.Windows.Forms.ComboBox cmb_nisugata;
        private System.Windows.Forms.Label lbl_zaiko_suryou;
        private System.Windows.Forms.TextBox txt_zaiko_suryou;
        private System.Windows.Forms.Label lbl_genka;
        private System.Windows.Forms.TextBox txt_genka;
        private System.Windows.Forms.Label lbl_tekisei_zaiko_suryou;
        private System.Windows.Forms.TextBox txt_tekisei_zaiko_suryou;
        private System.Windows.Forms.Button btn_kensaku;
        private System.Windows.Forms.Button btn_ok;
        private System.Windows.Forms.Button btn_cancel;
    }
}
