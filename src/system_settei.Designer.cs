namespace TanaKanri2014
{
    partial class system_settei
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(system_settei));
            this.tab_settei = new System.Windows.Forms.TabControl();
            this.tab_kyoyu_folder = new System.Windows.Forms.TabPage();
            this.tab_code_meisyou = new System.Windows.Forms.TabPage();
            this.tab_reciept_printer = new System.Windows.Forms.TabPage();
            this.lbl_kyoyu_ip = new System.Windows.Forms.Label();
            this.txt_kyoyu_ip = new System.Windows.Forms.TextBox();
            this.lbl_kyoyu_folder = new System.Windows.Forms.Label();
            this.txt_kyoyu_folder = new System.Windows.Forms.TextBox();
            this.lbl_kyoyu_user = new System.Windows.Forms.Label();
            this.txt_kyoyu_user = new System.Windows.Forms.TextBox();
            this.lbl_kyoyu_pass = new System.Windows.Forms.Label();
            this.txt_kyoyu_pass = new System.Windows.Forms.TextBox();
            this.lbl_kyoyu_sd_card_hozonsaki = new System.Windows.Forms.Label();
            this.txt_kyoyu_sd_card_hozonsaki = new System.Windows.Forms.TextBox();
            this.lbl_kyoyu_drive = new System.Windows.Forms.Label();
            this.cmb_kyoyu_drive = new System.Windows.Forms.ComboBox();
            this.btn_kyoyu_hozon = new System.Windows.Forms.Button();
            this.lbl_bunrui = new System.Windows.Forms.Label();
            this.cmb_bunrui = new System.Windows.Forms.ComboBox();
            this.dgv_code = new System.Windows.Forms.DataGridView();
            this.lbl_code = new System.Windows.Forms.Label();
            this.txt_code = new System.Windows.Forms.TextBox();
            this.lbl_meisyo = new System.Windows.Forms.Label();
            this.txt_meisyo = new System.Windows.Forms.TextBox();
            this.btn_code_touroku = new System.Windows.Forms.Button();
            this.lbl_printer = new System.Windows.Forms.Label();
            this.cmb_printer = new System.Windows.Forms.ComboBox();
            this.lbl_paper_width = new System.Windows.Forms.Label();
            this.cmb_paper_width = new System.Windows.Forms.ComboBox();
            this.btn_printer_hozon = new System.Windows.Forms.Button();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.tab_settei.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_code)).BeginInit();
            this.SuspendLayout();
            // 
            // tab_settei
            // 
            this.tab_settei.Controls.Add(this.tab_kyoyu_folder);
            this.tab_settei.Controls.Add(this.tab_code_meisyou);
            this.tab_settei.Controls.Add(this.tab_reciept_printer);
            this.tab_settei.Location = new System.Drawing.Point(12, 12);
            this.tab_settei.Name = "tab_settei";
            this.tab_settei.SelectedIndex = 0;
            this.tab_settei.Size = new System.Drawing.Size(583, 290);
            this.tab_settei.TabIndex = 28;
            // 
            // tab_kyoyu_folder
            // 
            this.tab_kyoyu_folder.Controls.Add(this.lbl_kyoyu_ip);
            this.tab_kyoyu_folder.Controls.Add(this.txt_kyoyu_ip);
            this.tab_kyoyu_folder.Controls.Add(this.lbl_kyoyu_folder);
            this.tab_kyoyu_folder.Controls.Add(this.txt_kyoyu_folder);
            this.tab_kyoyu_folder.Controls.Add(this.lbl_kyoyu_user);
            this.tab_kyoyu_folder.Controls.Add(this.txt_kyoyu_user);
            this.tab_kyoyu_folder.Controls.Add(this.lbl_kyoyu_pass);
            this.tab_kyoyu_folder.Controls.Add(this.txt_kyoyu_pass);
            this.tab_kyoyu_folder.Controls.Add(this.lbl_kyoyu_sd_card_hozonsaki);
            this.tab_kyoyu_folder.Controls.Add(this.txt_kyoyu_sd_card_hozonsaki);
            this.tab_kyoyu_folder.Controls.Add(this.lbl_kyoyu_drive);
            this.tab_kyoyu_folder.Controls.Add(this.cmb_kyoyu_drive);
            this.tab_kyoyu_folder.Controls.Add(this.btn_kyoyu_hozon);
            this.tab_kyoyu_folder.Location = new System.Drawing.Point(4, 22);
            this.tab_kyoyu_folder.Name = "tab_kyoyu_folder";
            this.tab_kyoyu_folder.Size = new System.Drawing.Size(575, 264);
            this.tab_kyoyu_folder.TabIndex = 0;
            this.tab_kyoyu_folder.Text = "共有フォルダ";
            this.tab_kyoyu_folder.UseVisualStyleBackColor = true;
            // 
            // tab_code_meisyou
            // 
            this.tab_code_meisyou.Controls.Add(this.lbl_bunrui);
            this.tab_code_meisyou.Controls.Add(this.cmb_bunrui);
            this.tab_code_meisyou.Controls.Add(this.dgv_code);
            this.tab_code_meisyou.Controls.Add(this.lbl_code);
            this.tab_code_meisyou.Controls.Add(this.txt_code);
            this.tab_code_meisyou.Controls.Add(this.lbl_meisyo);
            this.tab_code_meisyou.Controls.Add(this.txt_meisyo);
            this.tab_code_meisyou.Controls.Add(this.btn_code_touroku);
            this.tab_code_meisyou.Location = new System.Drawing.Point(4, 22);
            this.tab_code_meisyou.Name = "tab_code_meisyou";
            this.tab_code_meisyou.Size = new System.Drawing.Size(575, 264);
            this.tab_code_meisyou.TabIndex = 1;
            this.tab_code_meisyou.Text = "コード名称";
            this.tab_code_meisyou.UseVisualStyleBackColor = true;
            // 
            // tab_reciept_printer
            // 
            this.tab_reciept_printer.Controls.Add(this.lbl_printer);
            this.tab_reciept_printer.Controls.Add(this.cmb_printer);
            this.tab_reciept_printer.Controls.Add(this.lbl_paper_width);
            this.tab_reciept_printer.Controls.Add(this.cmb_paper_width);
            this.tab_reciept_printer.Controls.Add(this.btn_printer_hozon);
            this.tab_reciept_printer.Location = new System.Drawing.Point(4, 22);
            this.tab_reciept_printer.Name = "tab_reciept_printer";
            this.tab_reciept_printer.Size = new System.Drawing.Size(575, 264);
            this.tab_reciept_printer.TabIndex = 2;
            this.tab_reciept_printer.Text = "レシートプリンタ";
            this.tab_reciept_printer.UseVisualStyleBackColor = true;
            // 
            // lbl_kyoyu_ip
            // 
            this.lbl_kyoyu_ip.AutoSize = true;
            this.lbl_kyoyu_ip.Location = new System.Drawing.Point(20, 23);
            this.lbl_kyoyu_ip.Name = "lbl_kyoyu_ip";
            this.lbl_kyoyu_ip.TabIndex = 0;
            this.lbl_kyoyu_ip.Text = "ＩＰアドレス";
            // 
            // txt_kyoyu_ip
            // 
            this.txt_kyoyu_ip.Location = new System.Drawing.Point(150, 20);
            this.txt_kyoyu_ip.Name = "txt_kyoyu_ip";
            this.txt_kyoyu_ip.Size = new System.Drawing.Size(200, 19);
            this.txt_kyoyu_ip.TabIndex = 1;
            // 
            // lbl_kyoyu_folder
            // 
            this.lbl_kyoyu_folder.AutoSize = true;
            this.lbl_kyoyu_folder.Location = new System.Drawing.Point(20, 57);
            this.lbl_kyoyu_folder.Name = "lbl_kyoyu_folder";
            this.lbl_kyoyu_folder.TabIndex = 2;
            this.lbl_kyoyu_folder.Text = "共有フォルダ名";
            // 
            // txt_kyoyu_folder
            // 
            this.txt_kyoyu_folder.Location = new System.Drawing.Point(150, 54);
            this.txt_kyoyu_folder.Name = "txt_kyoyu_folder";
            this.txt_kyoyu_folder.Size = new System.Drawing.Size(300, 19);
            this.txt_kyoyu_folder.TabIndex = 3;
            // 
            // lbl_kyoyu_user
            // 
            this.lbl_kyoyu_user.AutoSize = true;
            this.lbl_kyoyu_user.Location = new System.Drawing.Point(20, 91);
            this.lbl_kyoyu_user.Name = "lbl_kyoyu_user";
            this.lbl_kyoyu_user.TabIndex = 4;
            this.lbl_kyoyu_user.Text = "接続ユーザー";
            // 
            // txt_kyoyu_user
            // 
            this.txt_kyoyu_user.Location = new System.Drawing.Point(150, 88);
            this.txt_kyoyu_user.Name = "txt_kyoyu_user";
            this.txt_kyoyu_user.Size = new System.Drawing.Size(200, 19);
            this.txt_kyoyu_user.TabIndex = 5;
            // 
            // lbl_kyoyu_pass
            // 
            this.lbl_kyoyu_pass.AutoSize = true;
            this.lbl_kyoyu_pass.Location = new System.Drawing.Point(20, 125);
            this.lbl_kyoyu_pass.Name = "lbl_kyoyu_pass";
            this.lbl_kyoyu_pass.TabIndex = 6;
            this.lbl_kyoyu_pass.Text = "パスワード";
            // 
            // txt_kyoyu_pass
            // 
            this.txt_kyoyu_pass.UseSystemPasswordChar = true;
            this.txt_kyoyu_pass.Location = new System.Drawing.Point(150, 122);
            this.txt_kyoyu_pass.Name = "txt_kyoyu_pass";
            this.txt_kyoyu_pass.Size = new System.Drawing.Size(200, 19);
            this.txt_kyoyu_pass.TabIndex = 7;
            // 
            // lbl_kyoyu_sd_card_hozonsaki
            // 
            this.lbl_kyoyu_sd_card_hozonsaki.AutoSize = true;
            this.lbl_kyoyu_sd_card_hozonsaki.Location = new System.Drawing.Point(20, 159);
            this.lbl_kyoyu_sd_card_hozonsaki.Name = "lbl_kyoyu_sd_card_hozonsaki";
            this.lbl_kyoyu_sd_card_hozonsaki.TabIndex = 8;
            this.lbl_kyoyu_sd_card_hozonsaki.Text = "端末の保存先";
            // 
            // txt_kyoyu_sd_card_hozonsaki
            // 
            this.txt_kyoyu_sd_card_hozonsaki.Location = new System.Drawing.Point(150, 156);
            this.txt_kyoyu_sd_card_hozonsaki.Name = "txt_kyoyu_sd_card_hozonsaki";
            this.txt_kyoyu_sd_card_hozonsaki.Size = new System.Drawing.Size(300, 19);
            this.txt_kyoyu_sd_card_hozonsaki.TabIndex = 9;
            // 
            // lbl_kyoyu_drive
            // 
            this.lbl_kyoyu_drive.AutoSize = true;
            this.lbl_kyoyu_drive.Location = new System.Drawing.Point(20, 193);
            this.lbl_kyoyu_drive.Name = "lbl_kyoyu_drive";
            this.lbl_kyoyu_drive.TabIndex = 10;
            this.lbl_kyoyu_drive.Text = "ドライブ";
            // 
            // cmb_kyoyu_drive
            // 
            this.cmb_kyoyu_drive.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_kyoyu_drive.Location = new System.Drawing.Point(150, 190);
            this.cmb_kyoyu_drive.Name = "cmb_kyoyu_drive";
            this.cmb_kyoyu_drive.Size = new System.Drawing.Size(60, 20);
            this.cmb_kyoyu_drive.TabIndex = 11;
            // 
            // btn_kyoyu_hozon
            // 
            this.btn_kyoyu_hozon.Location = new System.Drawing.Point(470, 230);
            this.btn_kyoyu_hozon.Name = "btn_kyoyu_hozon";
            this.btn_kyoyu_hozon.Size = new System.Drawing.Size(75, 23);
            this.btn_kyoyu_hozon.TabIndex = 12;
            this.btn_kyoyu_hozon.Text = "保存";
            this.btn_kyoyu_hozon.UseVisualStyleBackColor = true;
            this.btn_kyoyu_hozon.Click += new System.EventHandler(this.btn_kyoyu_hozon_Click);
            // 
            // lbl_bunrui
            // 
            this.lbl_bunrui.AutoSize = true;
            this.lbl_bunrui.Location = new System.Drawing.Point(20, 23);
            this.lbl_bunrui.Name = "lbl_bunrui";
            this.lbl_bunrui.TabIndex = 13;
            this.lbl_bunrui.Text = "分類";
            // 
            // cmb_bunrui
            // 
            this.cmb_bunrui.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_bunrui.SelectedIndexChanged += new System.EventHandler(this.cmb_bunrui_SelectedIndexChanged);
            this.cmb_bunrui.Location = new System.Drawing.Point(100, 20);
            this.cmb_bunrui.Name = "cmb_bunrui";
            this.cmb_bunrui.Size = new System.Drawing.Size(150, 20);
            this.cmb_bunrui.TabIndex = 14;
            // 
            // dgv_code
            // 
            this.dgv_code.AllowUserToAddRows = false;
            this.dgv_code.MultiSelect = false;
            this.dgv_code.ReadOnly = true;
            this.dgv_code.RowHeadersWidth = 22;
            this.dgv_code.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_code.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_code_CellClick);
            this.dgv_code.Location = new System.Drawing.Point(20, 55);
            this.dgv_code.Name = "dgv_code";
            this.dgv_code.Size = new System.Drawing.Size(300, 200);
            this.dgv_code.TabIndex = 15;
            // 
            // lbl_code
            // 
            this.lbl_code.AutoSize = true;
            this.lbl_code.Location = new System.Drawing.Point(340, 58);
            this.lbl_code.Name = "lbl_code";
            this.lbl_code.TabIndex = 16;
            this.lbl_code.Text = "コード";
            // 
            // txt_code
            // 
            this.txt_code.MaxLength = 10;
            this.txt_code.Location = new System.Drawing.Point(400, 55);
            this.txt_code.Name = "txt_code";
            this.txt_code.Size = new System.Drawing.Size(100, 19);
            this.txt_code.TabIndex = 17;
            // 
            // lbl_meisyo
            // 
            this.lbl_meisyo.AutoSize = true;
            this.lbl_meisyo.Location = new System.Drawing.Point(340, 93);
            this.lbl_meisyo.Name = "lbl_meisyo";
            this.lbl_meisyo.TabIndex = 18;
            this.lbl_meisyo.Text = "名称";
            // 
            // txt_meisyo
            // 
            this.txt_meisyo.MaxLength = 100;
            this.txt_meisyo.Location = new System.Drawing.Point(400, 90);
            this.txt_meisyo.Name = "txt_meisyo";
            this.txt_meisyo.Size = new System.Drawing.Size(150, 19);
            this.txt_meisyo.TabIndex = 19;
            // 
            // btn_code_touroku
            // 
            this.btn_code_touroku.Location = new System.Drawing.Point(400, 130);
            this.btn_code_touroku.Name = "btn_code_touroku";
            this.btn_code_touroku.Size = new System.Drawing.Size(75, 23);
            this.btn_code_touroku.TabIndex = 20;
            this.btn_code_touroku.Text = "登録";
            this.btn_code_touroku.UseVisualStyleBackColor = true;
            this.btn_code_touroku.Click += new System.EventHandler(this.btn_code_touroku_Click);
            // 
            // lbl_printer
            // 
            this.lbl_printer.AutoSize = true;
            this.lbl_printer.Location = new System.Drawing.Point(20, 23);
            this.lbl_printer.Name = "lbl_printer";
            this.lbl_printer.TabIndex = 22;
            this.lbl_printer.Text = "レシートプリンタ";
            // 
            // cmb_printer
            // 
            this.cmb_printer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_printer.Location = new System.Drawing.Point(150, 20);
            this.cmb_printer.Name = "cmb_printer";
            this.cmb_printer.Size = new System.Drawing.Size(300, 20);
            this.cmb_printer.TabIndex = 23;
            // 
            // lbl_paper_width
            // 
            this.lbl_paper_width.AutoSize = true;
            this.lbl_paper_width.Location = new System.Drawing.Point(20, 63);
            this.lbl_paper_width.Name = "lbl_paper_width";
            this.lbl_paper_width.TabIndex = 24;
            this.lbl_paper_width.Text = "用紙";
            // 
            // cmb_paper_width
            // 
            this.cmb_paper_width.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_paper_width.Items.AddRange(new object[] {
            "８０mm幅ロール紙",
            "５８mm幅ロール紙"});
            this.cmb_paper_width.Location = new System.Drawing.Point(150, 60);
            this.cmb_paper_width.Name = "cmb_paper_width";
            this.cmb_paper_width.Size = new System.Drawing.Size(200, 20);
            this.cmb_paper_width.TabIndex = 25;
            // 
            // btn_printer_hozon
            // 
            this.btn_printer_hozon.Location = new System.Drawing.Point(470, 230);
            this.btn_printer_hozon.Name = "btn_printer_hozon";
            this.btn_printer_hozon.Size = new System.Drawing.Size(75, 23);
            this.btn_printer_hozon.TabIndex = 26;
            this.btn_printer_hozon.Text = "保存";
            this.btn_printer_hozon.UseVisualStyleBackColor = true;
            this.btn_printer_hozon.Click += new System.EventHandler(this.btn_printer_hozon_Click);
            // 
            // btn_cancel
            // 
            this.btn_cancel.Location = new System.Drawing.Point(520, 310);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(75, 23);
            this.btn_cancel.TabIndex = 27;
            this.btn_cancel.Text = "閉じる";
            this.btn_cancel.UseVisualStyleBackColor = true;
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            // 
            // system_settei
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(607, 345);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.tab_settei);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "system_settei";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "システム設定";
            this.Load += new System.EventHandler(this.system_settei_Load);
            this.tab_settei.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_code)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TabControl tab_settei;
        private System.Windows.Forms.TabPage tab_kyoyu_folder;
        private System.Windows.Forms.TabPage tab_code_meisyou;
        private System.Windows.Forms.TabPage tab_reciept_printer;
        private System.Windows.Forms.Label lbl_kyoyu_ip;
        private System.Windows.Forms.TextBox txt_kyoyu_ip;
        private System.Windows.Forms.Label lbl_kyoyu_folder;
        private System.Windows.Forms.TextBox txt_kyoyu_folder;
        private System.Windows.Forms.Label lbl_kyoyu_user;
        private System.Windows.Forms.TextBox txt_kyoyu_user;
        private System.Windows.Forms.Label lbl_kyoyu_pass;
        private System.Windows.Forms.TextBox txt_kyoyu_pass;
        private System.Windows.Forms.Label lbl_kyoyu_sd_card_hozonsaki;
        private System.Windows.Forms.TextBox txt_kyoyu_sd_card_hozonsaki;
        private System.Windows.Forms.Label lbl_kyoyu_drive;
        private System.Windows.Forms.ComboBox cmb_kyoyu_drive;
        private System.Windows.Forms.Button btn_kyoyu_hozon;
        private System.Windows.Forms.Label lbl_bunrui;
        private System.Windows.Forms.ComboBox cmb_bunrui;
        private System.Windows.Forms.DataGridView dgv_code;
        private System.Windows.Forms.Label lbl_code;
        private System.Windows.Forms.TextBox txt_code;
        private System.Windows.Forms.Label lbl_meisyo;
        private System.Windows.Forms.TextBox txt_meisyo;
        private System.Windows.Forms.Button btn_code_touroku;
        private System.Windows.Forms.Label lbl_printer;
        private System.Windows.Forms.ComboBox cmb_printer;
        private System.Windows.Forms.Label lbl_paper_width;
        private System.Windows.Forms.ComboBox cmb_paper_width;
        private System.Windows.Forms.Button btn_printer_hozon;
        private System.Windows.Forms.Button btn_cancel;
    }
}
