namespace TanaKanri2014
{
	partial class menu
	{
		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナーで生成されたコード

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(menu));
			this.lab_title = new System.Windows.Forms.Label();
			this.pan_main = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.pan_yunyu_schedule = new System.Windows.Forms.Panel();
			this.pan_master_kanri = new System.Windows.Forms.Panel();
			this.pan_data_kanri = new System.Windows.Forms.Panel();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.pan_data_syuturyoku = new System.Windows.Forms.Panel();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
			this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
			this.btn_syuryou = new System.Windows.Forms.Button();
			this.btn_syohin_zaiko_kanri = new System.Windows.Forms.Button();
			this.btn_system_settei = new System.Windows.Forms.Button();
			this.btn_print = new System.Windows.Forms.Button();
			this.btn_csv_nyusyutsuryoku = new System.Windows.Forms.Button();
			this.pic_title_bar = new System.Windows.Forms.PictureBox();
			this.btn_honban_clear = new System.Windows.Forms.Button();
			this.btn_tana_clear = new System.Windows.Forms.Button();
			this.btn_license_touroku = new System.Windows.Forms.Button();
			this.btn_version_info = new System.Windows.Forms.Button();
			this.btn_reciept_printer = new System.Windows.Forms.Button();
			this.btn_code_meisyou = new System.Windows.Forms.Button();
			this.btn_kyoyu_folder = new System.Windows.Forms.Button();
			this.btn_syohin_tanaoroshi = new System.Windows.Forms.Button();
			this.btn_syohin_syukka = new System.Windows.Forms.Button();
			this.btn_syohin_nyuka = new System.Windows.Forms.Button();
			this.btn_syohin_touroku = new System.Windows.Forms.Button();
			this.btn_zaiko_out_for_android = new System.Windows.Forms.Button();
			this.btn_zaiko_tanaoroshi_csv_out = new System.Windows.Forms.Button();
			this.btn_zaiko_tanaoroshi_csv_in = new System.Windows.Forms.Button();
			this.btn_print_barcode_ichiran = new System.Windows.Forms.Button();
			this.btn_print_barcode = new System.Windows.Forms.Button();
			this.btn_print_qr_code = new System.Windows.Forms.Button();
			this.btn_print_tairyu_zaiko_list = new System.Windows.Forms.Button();
			this.btn_print_kajyo_zaiko_list = new System.Windows.Forms.Button();
			this.btn_print_zaiko_tanaoroshi_list = new System.Windows.Forms.Button();
			this.pan_main.SuspendLayout();
			this.pan_yunyu_schedule.SuspendLayout();
			this.pan_master_kanri.SuspendLayout();
			this.pan_data_kanri.SuspendLayout();
			this.pan_data_syuturyoku.SuspendLayout();
			this.statusStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pic_title_bar)).BeginInit();
			this.SuspendLayout();
			// 
			// lab_title
			// 
			this.lab_title.AutoSize = true;
			this.lab_title.BackColor = System.Drawing.SystemColors.Highlight;
			this.lab_title.Font = new System.Drawing.Font("メイリオ", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lab_title.Location = new System.Drawing.Point(382, 2);
			this.lab_title.Name = "lab_title";
			this.lab_title.Size = new System.Drawing.Size(207, 36);
			this.lab_title.TabIndex = 0;
			this.lab_title.Text = "棚卸管理システム";
			// 
			// pan_main
			// 
			this.pan_main.BackColor = System.Drawing.SystemColors.ActiveCaption;
			this.pan_main.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pan_main.Controls.Add(this.btn_syuryou);
			this.pan_main.Controls.Add(this.btn_syohin_zaiko_kanri);
			this.pan_main.Controls.Add(this.btn_system_settei);
			this.pan_main.Controls.Add(this.btn_print);
			this.pan_main.Controls.Add(this.btn_csv_nyusyutsuryoku);
			this.pan_main.Location = new System.Drawing.Point(17, 85);
			this.pan_main.Name = "pan_main";
			this.pan_main.Size = new System.Drawing.Size(221, 533);
			this.pan_main.TabIndex = 3;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label1.Location = new System.Drawing.Point(12, 54);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(145, 28);
			this.label1.TabIndex = 1;
			this.label1.Text = "メインメニュー";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label2.Location = new System.Drawing.Point(261, 54);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(126, 28);
			this.label2.TabIndex = 2;
			this.label2.Text = "サブメニュー";
			// 
			// pan_yunyu_schedule
			// 
			this.pan_yunyu_schedule.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.pan_yunyu_schedule.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pan_yunyu_schedule.Controls.Add(this.btn_syohin_tanaoroshi);
			this.pan_yunyu_schedule.Controls.Add(this.btn_syohin_syukka);
			this.pan_yunyu_schedule.Controls.Add(this.btn_syohin_nyuka);
			this.pan_yunyu_schedule.Controls.Add(this.btn_syohin_touroku);
			this.pan_yunyu_schedule.Location = new System.Drawing.Point(266, 85);
			this.pan_yunyu_schedule.Name = "pan_yunyu_schedule";
			this.pan_yunyu_schedule.Size = new System.Drawing.Size(683, 533);
			this.pan_yunyu_schedule.TabIndex = 5;
			// 
			// pan_master_kanri
			// 
			this.pan_master_kanri.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.pan_master_kanri.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pan_master_kanri.Controls.Add(this.btn_zaiko_out_for_android);
			this.pan_master_kanri.Controls.Add(this.btn_zaiko_tanaoroshi_csv_out);
			this.pan_master_kanri.Controls.Add(this.btn_zaiko_tanaoroshi_csv_in);
			this.pan_master_kanri.Location = new System.Drawing.Point(266, 85);
			this.pan_master_kanri.Name = "pan_master_kanri";
			this.pan_master_kanri.Size = new System.Drawing.Size(683, 533);
			this.pan_master_kanri.TabIndex = 5;
			// 
			// pan_data_kanri
			// 
			this.pan_data_kanri.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.pan_data_kanri.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pan_data_kanri.Controls.Add(this.btn_print_barcode_ichiran);
			this.pan_data_kanri.Controls.Add(this.label4);
			this.pan_data_kanri.Controls.Add(this.btn_print_barcode);
			this.pan_data_kanri.Controls.Add(this.label3);
			this.pan_data_kanri.Controls.Add(this.btn_print_qr_code);
			this.pan_data_kanri.Controls.Add(this.btn_print_tairyu_zaiko_list);
			this.pan_data_kanri.Controls.Add(this.btn_print_kajyo_zaiko_list);
			this.pan_data_kanri.Controls.Add(this.btn_print_zaiko_tanaoroshi_list);
			this.pan_data_kanri.Location = new System.Drawing.Point(266, 85);
			this.pan_data_kanri.Name = "pan_data_kanri";
			this.pan_data_kanri.Size = new System.Drawing.Size(683, 533);
			this.pan_data_kanri.TabIndex = 6;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label4.Location = new System.Drawing.Point(11, 397);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(145, 12);
			this.label4.TabIndex = 6;
			this.label4.Text = "●標準プリンタ（Ａ４）から印刷";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label3.Location = new System.Drawing.Point(11, 265);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(168, 12);
			this.label3.TabIndex = 3;
			this.label3.Text = "●サーマルレシートプリンタから印刷";
			// 
			// pan_data_syuturyoku
			// 
			this.pan_data_syuturyoku.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.pan_data_syuturyoku.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pan_data_syuturyoku.Controls.Add(this.btn_honban_clear);
			this.pan_data_syuturyoku.Controls.Add(this.btn_tana_clear);
			this.pan_data_syuturyoku.Controls.Add(this.btn_license_touroku);
			this.pan_data_syuturyoku.Controls.Add(this.btn_version_info);
			this.pan_data_syuturyoku.Controls.Add(this.btn_reciept_printer);
			this.pan_data_syuturyoku.Controls.Add(this.btn_code_meisyou);
			this.pan_data_syuturyoku.Controls.Add(this.btn_kyoyu_folder);
			this.pan_data_syuturyoku.Location = new System.Drawing.Point(266, 85);
			this.pan_data_syuturyoku.Name = "pan_data_syuturyoku";
			this.pan_data_syuturyoku.Size = new System.Drawing.Size(683, 533);
			this.pan_data_syuturyoku.TabIndex = 7;
			// 
			// statusStrip1
			// 
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripStatusLabel1});
			this.statusStrip1.Location = new System.Drawing.Point(0, 633);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new System.Drawing.Size(970, 22);
			this.statusStrip1.SizingGrip = false;
			this.statusStrip1.TabIndex = 8;
			this.statusStrip1.Text = "statusStrip1";
			// 
			// toolStripStatusLabel1
			// 
			this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
			this.toolStripStatusLabel1.Size = new System.Drawing.Size(123, 17);
			this.toolStripStatusLabel1.Text = "処理を選択してください。";
			// 
			// notifyIcon1
			// 
			this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
			this.notifyIcon1.Text = "棚卸管理システム";
			this.notifyIcon1.Visible = true;
			// 
			// btn_syuryou
			// 
			this.btn_syuryou.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btn_syuryou.Image = global::TanaKanri2014.Properties.Resources.Power;
			this.btn_syuryou.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btn_syuryou.Location = new System.Drawing.Point(19, 452);
			this.btn_syuryou.Name = "btn_syuryou";
			this.btn_syuryou.Size = new System.Drawing.Size(181, 60);
			this.btn_syuryou.TabIndex = 4;
			this.btn_syuryou.Text = "　　終了";
			this.btn_syuryou.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btn_syuryou.UseVisualStyleBackColor = true;
			this.btn_syuryou.Click += new System.EventHandler(this.btn_syuryou_Click);
			// 
			// btn_syohin_zaiko_kanri
			// 
			this.btn_syohin_zaiko_kanri.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.btn_syohin_zaiko_kanri.Image = global::TanaKanri2014.Properties.Resources.basket;
			this.btn_syohin_zaiko_kanri.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btn_syohin_zaiko_kanri.Location = new System.Drawing.Point(19, 19);
			this.btn_syohin_zaiko_kanri.Name = "btn_syohin_zaiko_kanri";
			this.btn_syohin_zaiko_kanri.Size = new System.Drawing.Size(181, 60);
			this.btn_syohin_zaiko_kanri.TabIndex = 0;
			this.btn_syohin_zaiko_kanri.Text = "　　商品在庫管理";
			this.btn_syohin_zaiko_kanri.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btn_syohin_zaiko_kanri.UseVisualStyleBackColor = true;
			this.btn_syohin_zaiko_kanri.Click += new System.EventHandler(this.btn_yunyu_schedule_Click);
			// 
			// btn_system_settei
			// 
			this.btn_system_settei.Image = global::TanaKanri2014.Properties.Resources.Tools;
			this.btn_system_settei.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btn_system_settei.Location = new System.Drawing.Point(19, 217);
			this.btn_system_settei.Name = "btn_system_settei";
			this.btn_system_settei.Size = new System.Drawing.Size(181, 60);
			this.btn_system_settei.TabIndex = 3;
			this.btn_system_settei.Text = "　　システム設定";
			this.btn_system_settei.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btn_system_settei.UseVisualStyleBackColor = true;
			this.btn_system_settei.Click += new System.EventHandler(this.btn_data_syuturyoku_Click);
			// 
			// btn_print
			// 
			this.btn_print.Image = global::TanaKanri2014.Properties.Resources.Printer_modern;
			this.btn_print.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btn_print.Location = new System.Drawing.Point(19, 85);
			this.btn_print.Name = "btn_print";
			this.btn_print.Size = new System.Drawing.Size(181, 60);
			this.btn_print.TabIndex = 1;
			this.btn_print.Text = "　　印刷";
			this.btn_print.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btn_print.UseVisualStyleBackColor = true;
			this.btn_print.Click += new System.EventHandler(this.btn_data_kanri_Click);
			// 
			// btn_csv_nyusyutsuryoku
			// 
			this.btn_csv_nyusyutsuryoku.Image = global::TanaKanri2014.Properties.Resources.Folder;
			this.btn_csv_nyusyutsuryoku.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btn_csv_nyusyutsuryoku.Location = new System.Drawing.Point(19, 151);
			this.btn_csv_nyusyutsuryoku.Name = "btn_csv_nyusyutsuryoku";
			this.btn_csv_nyusyutsuryoku.Size = new System.Drawing.Size(181, 60);
			this.btn_csv_nyusyutsuryoku.TabIndex = 2;
			this.btn_csv_nyusyutsuryoku.Text = "　　データ入出力";
			this.btn_csv_nyusyutsuryoku.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btn_csv_nyusyutsuryoku.UseVisualStyleBackColor = true;
			this.btn_csv_nyusyutsuryoku.Click += new System.EventHandler(this.btn_master_kanri_Click);
			// 
			// pic_title_bar
			// 
			this.pic_title_bar.BackColor = System.Drawing.SystemColors.Highlight;
			this.pic_title_bar.Location = new System.Drawing.Point(0, 0);
			this.pic_title_bar.Name = "pic_title_bar";
			this.pic_title_bar.Size = new System.Drawing.Size(970, 40);
			this.pic_title_bar.TabIndex = 72;
			this.pic_title_bar.TabStop = false;
			// 
			// btn_honban_clear
			// 
			this.btn_honban_clear.Image = global::TanaKanri2014.Properties.Resources.Signal_attention1;
			this.btn_honban_clear.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btn_honban_clear.Location = new System.Drawing.Point(355, 415);
			this.btn_honban_clear.Name = "btn_honban_clear";
			this.btn_honban_clear.Size = new System.Drawing.Size(300, 60);
			this.btn_honban_clear.TabIndex = 6;
			this.btn_honban_clear.Text = "　　本運用直前クリア　（デモデータの全消去）";
			this.btn_honban_clear.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btn_honban_clear.UseVisualStyleBackColor = true;
			this.btn_honban_clear.Click += new System.EventHandler(this.btn_honban_clear_Click);
			// 
			// btn_tana_clear
			// 
			this.btn_tana_clear.Image = global::TanaKanri2014.Properties.Resources.Signal_attention1;
			this.btn_tana_clear.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btn_tana_clear.Location = new System.Drawing.Point(23, 415);
			this.btn_tana_clear.Name = "btn_tana_clear";
			this.btn_tana_clear.Size = new System.Drawing.Size(300, 60);
			this.btn_tana_clear.TabIndex = 5;
			this.btn_tana_clear.Text = "　　棚卸直前クリア　（前回棚卸データの全消去）";
			this.btn_tana_clear.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btn_tana_clear.UseVisualStyleBackColor = true;
			this.btn_tana_clear.Click += new System.EventHandler(this.btn_tana_clear_Click);
			// 
			// btn_license_touroku
			// 
			this.btn_license_touroku.Image = global::TanaKanri2014.Properties.Resources.Identification_card;
			this.btn_license_touroku.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btn_license_touroku.Location = new System.Drawing.Point(355, 283);
			this.btn_license_touroku.Name = "btn_license_touroku";
			this.btn_license_touroku.Size = new System.Drawing.Size(300, 60);
			this.btn_license_touroku.TabIndex = 4;
			this.btn_license_touroku.Text = "　　ライセンス登録";
			this.btn_license_touroku.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btn_license_touroku.UseVisualStyleBackColor = true;
			this.btn_license_touroku.Click += new System.EventHandler(this.btn_license_touroku_Click);
			// 
			// btn_version_info
			// 
			this.btn_version_info.Image = global::TanaKanri2014.Properties.Resources.Orb_info;
			this.btn_version_info.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btn_version_info.Location = new System.Drawing.Point(23, 283);
			this.btn_version_info.Name = "btn_version_info";
			this.btn_version_info.Size = new System.Drawing.Size(300, 60);
			this.btn_version_info.TabIndex = 3;
			this.btn_version_info.Text = "　　バージョン情報";
			this.btn_version_info.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btn_version_info.UseVisualStyleBackColor = true;
			this.btn_version_info.Click += new System.EventHandler(this.btn_version_info_Click);
			// 
			// btn_reciept_printer
			// 
			this.btn_reciept_printer.Image = global::TanaKanri2014.Properties.Resources.System;
			this.btn_reciept_printer.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btn_reciept_printer.Location = new System.Drawing.Point(23, 151);
			this.btn_reciept_printer.Name = "btn_reciept_printer";
			this.btn_reciept_printer.Size = new System.Drawing.Size(300, 60);
			this.btn_reciept_printer.TabIndex = 2;
			this.btn_reciept_printer.Text = "　　レシートプリンタの設定";
			this.btn_reciept_printer.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btn_reciept_printer.UseVisualStyleBackColor = true;
			this.btn_reciept_printer.Click += new System.EventHandler(this.btn_reciept_printer_Click);
			// 
			// btn_code_meisyou
			// 
			this.btn_code_meisyou.Image = global::TanaKanri2014.Properties.Resources.System;
			this.btn_code_meisyou.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btn_code_meisyou.Location = new System.Drawing.Point(23, 85);
			this.btn_code_meisyou.Name = "btn_code_meisyou";
			this.btn_code_meisyou.Size = new System.Drawing.Size(300, 60);
			this.btn_code_meisyou.TabIndex = 1;
			this.btn_code_meisyou.Text = "　　コード名称の設定";
			this.btn_code_meisyou.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btn_code_meisyou.UseVisualStyleBackColor = true;
			this.btn_code_meisyou.Click += new System.EventHandler(this.btn_code_meisyou_Click);
			// 
			// btn_kyoyu_folder
			// 
			this.btn_kyoyu_folder.Image = global::TanaKanri2014.Properties.Resources.System;
			this.btn_kyoyu_folder.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btn_kyoyu_folder.Location = new System.Drawing.Point(23, 19);
			this.btn_kyoyu_folder.Name = "btn_kyoyu_folder";
			this.btn_kyoyu_folder.Size = new System.Drawing.Size(300, 60);
			this.btn_kyoyu_folder.TabIndex = 0;
			this.btn_kyoyu_folder.Text = "　　共有フォルダの設定";
			this.btn_kyoyu_folder.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btn_kyoyu_folder.UseVisualStyleBackColor = true;
			this.btn_kyoyu_folder.Click += new System.EventHandler(this.btn_kyoyu_folder_Click);
			// 
			// btn_syohin_tanaoroshi
			// 
			this.btn_syohin_tanaoroshi.Image = global::TanaKanri2014.Properties.Resources.Cabinet;
			this.btn_syohin_tanaoroshi.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btn_syohin_tanaoroshi.Location = new System.Drawing.Point(23, 349);
			this.btn_syohin_tanaoroshi.Name = "btn_syohin_tanaoroshi";
			this.btn_syohin_tanaoroshi.Size = new System.Drawing.Size(300, 60);
			this.btn_syohin_tanaoroshi.TabIndex = 3;
			this.btn_syohin_tanaoroshi.Text = "　　商品の棚卸";
			this.btn_syohin_tanaoroshi.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btn_syohin_tanaoroshi.UseVisualStyleBackColor = true;
			this.btn_syohin_tanaoroshi.Click += new System.EventHandler(this.btn_syohin_tanaoroshi_Click);
			// 
			// btn_syohin_syukka
			// 
			this.btn_syohin_syukka.Image = global::TanaKanri2014.Properties.Resources.Arrow_right;
			this.btn_syohin_syukka.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btn_syohin_syukka.Location = new System.Drawing.Point(23, 217);
			this.btn_syohin_syukka.Name = "btn_syohin_syukka";
			this.btn_syohin_syukka.Size = new System.Drawing.Size(300, 60);
			this.btn_syohin_syukka.TabIndex = 2;
			this.btn_syohin_syukka.Text = "　　商品の出荷";
			this.btn_syohin_syukka.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btn_syohin_syukka.UseVisualStyleBackColor = true;
			this.btn_syohin_syukka.Click += new System.EventHandler(this.btn_syohin_syukka_Click);
			// 
			// btn_syohin_nyuka
			// 
			this.btn_syohin_nyuka.Image = global::TanaKanri2014.Properties.Resources.Arrow_left;
			this.btn_syohin_nyuka.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btn_syohin_nyuka.Location = new System.Drawing.Point(22, 151);
			this.btn_syohin_nyuka.Name = "btn_syohin_nyuka";
			this.btn_syohin_nyuka.Size = new System.Drawing.Size(300, 60);
			this.btn_syohin_nyuka.TabIndex = 1;
			this.btn_syohin_nyuka.Text = "　　商品の入荷";
			this.btn_syohin_nyuka.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btn_syohin_nyuka.UseVisualStyleBackColor = true;
			this.btn_syohin_nyuka.Click += new System.EventHandler(this.btn_syohin_nyuka_Click);
			// 
			// btn_syohin_touroku
			// 
			this.btn_syohin_touroku.Image = global::TanaKanri2014.Properties.Resources.Badge_plus;
			this.btn_syohin_touroku.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btn_syohin_touroku.Location = new System.Drawing.Point(22, 19);
			this.btn_syohin_touroku.Name = "btn_syohin_touroku";
			this.btn_syohin_touroku.Size = new System.Drawing.Size(300, 60);
			this.btn_syohin_touroku.TabIndex = 0;
			this.btn_syohin_touroku.Text = "　　商品在庫データの登録";
			this.btn_syohin_touroku.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btn_syohin_touroku.UseVisualStyleBackColor = true;
			this.btn_syohin_touroku.Click += new System.EventHandler(this.btn_syohin_touroku_Click);
			// 
			// btn_zaiko_out_for_android
			// 
			this.btn_zaiko_out_for_android.Image = global::TanaKanri2014.Properties.Resources.SmartPhone;
			this.btn_zaiko_out_for_android.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btn_zaiko_out_for_android.Location = new System.Drawing.Point(23, 217);
			this.btn_zaiko_out_for_android.Name = "btn_zaiko_out_for_android";
			this.btn_zaiko_out_for_android.Size = new System.Drawing.Size(300, 60);
			this.btn_zaiko_out_for_android.TabIndex = 2;
			this.btn_zaiko_out_for_android.Text = "　　Android端末向けデータの出力";
			this.btn_zaiko_out_for_android.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btn_zaiko_out_for_android.UseVisualStyleBackColor = true;
			this.btn_zaiko_out_for_android.Click += new System.EventHandler(this.btn_zaiko_out_for_android_Click);
			// 
			// btn_zaiko_tanaoroshi_csv_out
			// 
			this.btn_zaiko_tanaoroshi_csv_out.Image = global::TanaKanri2014.Properties.Resources.Arrow_right1;
			this.btn_zaiko_tanaoroshi_csv_out.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btn_zaiko_tanaoroshi_csv_out.Location = new System.Drawing.Point(23, 85);
			this.btn_zaiko_tanaoroshi_csv_out.Name = "btn_zaiko_tanaoroshi_csv_out";
			this.btn_zaiko_tanaoroshi_csv_out.Size = new System.Drawing.Size(300, 60);
			this.btn_zaiko_tanaoroshi_csv_out.TabIndex = 1;
			this.btn_zaiko_tanaoroshi_csv_out.Text = "　　商品在庫データのＣＳＶ出力";
			this.btn_zaiko_tanaoroshi_csv_out.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btn_zaiko_tanaoroshi_csv_out.UseVisualStyleBackColor = true;
			this.btn_zaiko_tanaoroshi_csv_out.Click += new System.EventHandler(this.btn_zaiko_tanaoroshi_csv_out_Click);
			// 
			// btn_zaiko_tanaoroshi_csv_in
			// 
			this.btn_zaiko_tanaoroshi_csv_in.Image = global::TanaKanri2014.Properties.Resources.Arrow_left1;
			this.btn_zaiko_tanaoroshi_csv_in.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btn_zaiko_tanaoroshi_csv_in.Location = new System.Drawing.Point(23, 19);
			this.btn_zaiko_tanaoroshi_csv_in.Name = "btn_zaiko_tanaoroshi_csv_in";
			this.btn_zaiko_tanaoroshi_csv_in.Size = new System.Drawing.Size(300, 60);
			this.btn_zaiko_tanaoroshi_csv_in.TabIndex = 0;
			this.btn_zaiko_tanaoroshi_csv_in.Text = "　　商品在庫データのＣＳＶ入力";
			this.btn_zaiko_tanaoroshi_csv_in.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btn_zaiko_tanaoroshi_csv_in.UseVisualStyleBackColor = true;
			this.btn_zaiko_tanaoroshi_csv_in.Click += new System.EventHandler(this.btn_zaiko_tanaoroshi_csv_in_Click);
			// 
			// btn_print_barcode_ichiran
			// 
			this.btn_print_barcode_ichiran.Image = global::TanaKanri2014.Properties.Resources.Doc_yellow;
			this.btn_print_barcode_ichiran.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btn_print_barcode_ichiran.Location = new System.Drawing.Point(23, 415);
			this.btn_print_barcode_ichiran.Name = "btn_print_barcode_ichiran";
			this.btn_print_barcode_ichiran.Size = new System.Drawing.Size(300, 60);
			this.btn_print_barcode_ichiran.TabIndex = 7;
			this.btn_print_barcode_ichiran.Text = "　　バーコード一覧表の印刷";
			this.btn_print_barcode_ichiran.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btn_print_barcode_ichiran.UseVisualStyleBackColor = true;
			this.btn_print_barcode_ichiran.Click += new System.EventHandler(this.btn_print_barcode_ichiran_Click);
			// 
			// btn_print_barcode
			// 
			this.btn_print_barcode.Image = global::TanaKanri2014.Properties.Resources.QS_20140503_140712;
			this.btn_print_barcode.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btn_print_barcode.Location = new System.Drawing.Point(23, 283);
			this.btn_print_barcode.Name = "btn_print_barcode";
			this.btn_print_barcode.Size = new System.Drawing.Size(300, 60);
			this.btn_print_barcode.TabIndex = 4;
			this.btn_print_barcode.Text = "　　バーコードの印刷";
			this.btn_print_barcode.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btn_print_barcode.UseVisualStyleBackColor = true;
			this.btn_print_barcode.Click += new System.EventHandler(this.btn_print_barcode_Click);
			// 
			// btn_print_qr_code
			// 
			this.btn_print_qr_code.Image = global::TanaKanri2014.Properties.Resources.qr_code1;
			this.btn_print_qr_code.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btn_print_qr_code.Location = new System.Drawing.Point(355, 283);
			this.btn_print_qr_code.Name = "btn_print_qr_code";
			this.btn_print_qr_code.Size = new System.Drawing.Size(300, 60);
			this.btn_print_qr_code.TabIndex = 5;
			this.btn_print_qr_code.Text = "　　ＱＲコードの印刷";
			this.btn_print_qr_code.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btn_print_qr_code.UseVisualStyleBackColor = true;
			this.btn_print_qr_code.Click += new System.EventHandler(this.btn_print_qr_code_Click);
			// 
			// btn_print_tairyu_zaiko_list
			// 
			this.btn_print_tairyu_zaiko_list.Image = global::TanaKanri2014.Properties.Resources.Documents;
			this.btn_print_tairyu_zaiko_list.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btn_print_tairyu_zaiko_list.Location = new System.Drawing.Point(23, 151);
			this.btn_print_tairyu_zaiko_list.Name = "btn_print_tairyu_zaiko_list";
			this.btn_print_tairyu_zaiko_list.Size = new System.Drawing.Size(300, 60);
			this.btn_print_tairyu_zaiko_list.TabIndex = 2;
			this.btn_print_tairyu_zaiko_list.Text = "　　滞留在庫リストの印刷";
			this.btn_print_tairyu_zaiko_list.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btn_print_tairyu_zaiko_list.UseVisualStyleBackColor = true;
			this.btn_print_tairyu_zaiko_list.Click += new System.EventHandler(this.btn_print_tairyu_zaiko_list_Click);
			// 
			// btn_print_kajyo_zaiko_list
			// 
			this.btn_print_kajyo_zaiko_list.Image = global::TanaKanri2014.Properties.Resources.Documents;
			this.btn_print_kajyo_zaiko_list.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btn_print_kajyo_zaiko_list.Location = new System.Drawing.Point(23, 85);
			this.btn_print_kajyo_zaiko_list.Name = "btn_print_kajyo_zaiko_list";
			this.btn_print_kajyo_zaiko_list.Size = new System.Drawing.Size(300, 60);
			this.btn_print_kajyo_zaiko_list.TabIndex = 1;
			this.btn_print_kajyo_zaiko_list.Text = "　　過剰在庫リストの印刷";
			this.btn_print_kajyo_zaiko_list.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btn_print_kajyo_zaiko_list.UseVisualStyleBackColor = true;
			this.btn_print_kajyo_zaiko_list.Click += new System.EventHandler(this.btn_print_kajyo_zaiko_list_Click);
			// 
			// btn_print_zaiko_tanaoroshi_list
			// 
			this.btn_print_zaiko_tanaoroshi_list.Image = global::TanaKanri2014.Properties.Resources.Documents;
			this.btn_print_zaiko_tanaoroshi_list.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btn_print_zaiko_tanaoroshi_list.Location = new System.Drawing.Point(23, 19);
			this.btn_print_zaiko_tanaoroshi_list.Name = "btn_print_zaiko_tanaoroshi_list";
			this.btn_print_zaiko_tanaoroshi_list.Size = new System.Drawing.Size(300, 60);
			this.btn_print_zaiko_tanaoroshi_list.TabIndex = 0;
			this.btn_print_zaiko_tanaoroshi_list.Text = "　　在庫棚卸リストの印刷";
			this.btn_print_zaiko_tanaoroshi_list.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btn_print_zaiko_tanaoroshi_list.UseVisualStyleBackColor = true;
			this.btn_print_zaiko_tanaoroshi_list.Click += new System.EventHandler(this.btn_print_zaiko_tanaoroshi_list_Click);
			// 
			// menu
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(970, 655);
			this.Controls.Add(this.statusStrip1);
			this.Controls.Add(this.pan_main);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.lab_title);
			this.Controls.Add(this.pic_title_bar);
			this.Controls.Add(this.pan_data_syuturyoku);
			this.Controls.Add(this.pan_yunyu_schedule);
			this.Controls.Add(this.pan_master_kanri);
			this.Controls.Add(this.pan_data_kanri);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "menu";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "総合メニュー";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Menu_FormClosing);
			this.Load += new System.EventHandler(this.Menu_Load);
			this.Shown += new System.EventHandler(this.Menu_Shown);
			this.pan_main.ResumeLayout(false);
			this.pan_yunyu_schedule.ResumeLayout(false);
			this.pan_master_kanri.ResumeLayout(false);
			this.pan_data_kanri.ResumeLayout(false);
			this.pan_data_kanri.PerformLayout();
			this.pan_data_syuturyoku.ResumeLayout(false);
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pic_title_bar)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Label lab_title;
		private System.Windows.Forms.PictureBox pic_title_bar;
		private System.Windows.Forms.Panel pan_main;
		private System.Windows.Forms.Button btn_syuryou;
		private System.Windows.Forms.Button btn_syohin_zaiko_kanri;
		private System.Windows.Forms.Button btn_system_settei;
		private System.Windows.Forms.Button btn_print;
		private System.Windows.Forms.Button btn_csv_nyusyutsuryoku;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Panel pan_yunyu_schedule;
		private System.Windows.Forms.Button btn_syohin_tanaoroshi;
		private System.Windows.Forms.Button btn_syohin_syukka;
		private System.Windows.Forms.Button btn_syohin_nyuka;
		private System.Windows.Forms.Button btn_syohin_touroku;
		private System.Windows.Forms.Panel pan_master_kanri;
		private System.Windows.Forms.Button btn_zaiko_tanaoroshi_csv_out;
		private System.Windows.Forms.Button btn_zaiko_tanaoroshi_csv_in;
		private System.Windows.Forms.Panel pan_data_kanri;
		private System.Windows.Forms.Button btn_print_zaiko_tanaoroshi_list;
		private System.Windows.Forms.Panel pan_data_syuturyoku;
		private System.Windows.Forms.Button btn_license_touroku;
		private System.Windows.Forms.Button btn_version_info;
		private System.Windows.Forms.Button btn_reciept_printer;
		private System.Windows.Forms.Button btn_code_meisyou;
		private System.Windows.Forms.Button btn_kyoyu_folder;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Button btn_print_qr_code;
		private System.Windows.Forms.Button btn_print_tairyu_zaiko_list;
		private System.Windows.Forms.Button btn_print_kajyo_zaiko_list;
		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
		private System.Windows.Forms.Button btn_print_barcode;
		private System.Windows.Forms.Button btn_print_barcode_ichiran;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Button btn_zaiko_out_for_android;
		private System.Windows.Forms.NotifyIcon notifyIcon1;
		private System.Windows.Forms.Button btn_honban_clear;
		private System.Windows.Forms.Button btn_tana_clear;
	}
}
