/*
 * Runs the main menu form of the stocktaking system. On load it applies the trial-mode countdown,
 * picks which sub-menu panel to show first, lists the machine's IPv4 addresses in the tray icon
 * tooltip, runs the shared-folder connect command, rebuilds the receipt-printer code rows and
 * starts a one-second polling timer. The main buttons switch which one of four stacked sub-panels
 * is visible, and the sub-panel buttons open the other screens modally. The timer callback,
 * serialised by thisLock, watches the shared drive for print-request files and prints them without
 * user interaction. Closing asks for confirmation unless pKyouseiSyuryouFlag is set, then disposes
 * the timer and runs the disconnect command.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
using System.Drawing.Printing;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.IO;

namespace TanaKanri2014
{
	public partial class menu : Form
	{
		/// <summary>
		/// Container filled by the designer part, which puts notifyIcon1 in it; Dispose releases it
		/// when disposing is true.
		/// </summary>
		private System.ComponentModel.IContainer components = null;		// 必須：デザイナ変数

		/// <summary>
		/// When true, Menu_FormClosing skips the exit confirmation. In this code it is set to true
		/// only after license registration turns trial mode off, so that forced close cannot be
		/// cancelled.
		/// </summary>
		private bool pKyouseiSyuryouFlag = false;
		/// <summary>
		/// Held for a whole MyClock tick so that two ticks never work on the request files at the
		/// same time, even when a silent print outlasts the one-second period.
		/// </summary>
		private readonly object thisLock = new Object();

		// タイマー
		private TimerCallback timerDelegate;
		/// <summary>
		/// Thread-pool timer created at the end of Menu_Load with no initial delay and a 1000 ms
		/// period. Menu_FormClosing disposes it, and MyClock's error handler pauses and restarts
		/// it.
		/// </summary>
		private System.Threading.Timer timer;

		//---------------------------------------------------
		// システム起動処理
		//---------------------------------------------------
		public menu()
		{
			//------------------------------
			// InitializeComponent を呼び出します
			//------------------------------
			InitializeComponent();
		}

		//---------------------------------------------------
		// システム起動処理
		//---------------------------------------------------
		private void Menu_Load(object sender, EventArgs e)
		{
			// タイトル表示処理
			if (Properties.Settings.Default.TM == "ON")
			{
				// Trial mode applies only when setting TM is exactly "ON". Each start consumes one
				// use from the remaining-count setting NK, which is stored as text.
				this.Text = "総合メニュー（体験版モード）";
				// 残回数の計算と設定
				int lNokori = 0;
				// An empty or non-numeric NK leaves lNokori at 0, so the decrement below makes it
				// -1 and it is treated as exhausted.
				int.TryParse(Properties.Settings.Default.NK, out lNokori);
				// Example: NK "3" gives 2, the information box reports 2 remaining uses and "2" is
				// saved. NK "0" gives -1, which takes the limit branch.
				lNokori--;
				if (lNokori < 0)
				{
					// Clamped so that repeated starts keep the stored value at -1 instead of
					// counting further down.
					lNokori = -1;
					MessageBox.Show(this, "体験版モードでフル機能をご利用できる回数の上限に達しました。\n以後、ライセンス登録されるまで、一部の機能がご利用できません。", "製品チェック", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
				else
				{
					MessageBox.Show(this, "ライセンス登録されるまでは、体験版モードとなります。\n　　　（残り" + lNokori.ToString() + "回　フル機能でご利用できます。）", "製品チェック", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
				// Saved on every trial start so the countdown persists across runs.
				Properties.Settings.Default.NK = lNokori.ToString();
				Properties.Settings.Default.Save();
			}
			else
			{
				this.Text = "総合メニュー";
			}

			// Shows the panel of the first enabled main button, checked in the order stock
			// management, print, data input/output, system settings. The four panels share one
			// location and size, so exactly one panel is visible, or none if every button is
			// disabled.
			if (btn_syohin_zaiko_kanri.Enabled == true)
			{
				// 入出荷・棚卸パネルを起動時に表示
				pan_yunyu_schedule.Visible = true;
				pan_data_kanri.Visible = false;
				pan_master_kanri.Visible = false;
				pan_data_syuturyoku.Visible = false;
			}
			else
			{
				if (btn_print.Enabled == true)
				{
					//データ管理パネルを表示
					pan_yunyu_schedule.Visible = false;
					pan_data_kanri.Visible = true;
					pan_master_kanri.Visible = false;
					pan_data_syuturyoku.Visible = false;
				}
				else
				{
					if (btn_csv_nyusyutsuryoku.Enabled == true)
					{
						//マスター管理パネルを表示
						pan_yunyu_schedule.Visible = false;
						pan_data_kanri.Visible = false;
						pan_master_kanri.Visible = true;
						pan_data_syuturyoku.Visible = false;
					}
					else
					{
						if (btn_system_settei.Enabled == true)
						{
							//データ出力パネルを表示
							pan_yunyu_schedule.Visible = false;
							pan_data_kanri.Visible = false;
							pan_master_kanri.Visible = false;
							pan_data_syuturyoku.Visible = true;
						}
						else
						{
							// いずれも無効の場合

							// どのパネルも起動時に表示しない
							pan_yunyu_schedule.Visible = false;
							pan_data_kanri.Visible = false;
							pan_master_kanri.Visible = false;
							pan_data_syuturyoku.Visible = false;
						}
					}
				}
			}
			// Cleared so that a normal close asks for confirmation.
			pKyouseiSyuryouFlag = false;

			//ローカルホスト名の取得
			string localhost = Dns.GetHostName();
			//ローカルホスト名からipアドレスを取得
			IPAddress[] iphostentry = Dns.GetHostAddresses(localhost);
			// タスクバーアイコンにメッセージ設定（IPアドレス）
			string lstr = "";
			// Counts only IPv4 addresses, so at most the first three are listed; IPv6 addresses
			// are skipped without being counted.
			int ljyunban = 0;
			foreach (System.Net.IPAddress ip in iphostentry)
			{
				if (ip.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
				{
					ljyunban++;
					if (ljyunban > 3)
					{
						break;
					}
					lstr = lstr + ip.ToString() + "\r\n";
				}
			}
			// The tooltip shows the system name followed by one listed address per line.
			notifyIcon1.Text = "棚卸管理システム\r\n" + lstr;

			// 共有フォルダをネットワークドライブに接続する
			conn_UNC();

			// 接続されているレシートプリントの有無を確認
			get_printer_name();

			// タイマー処理を開始する
			timerDelegate = new TimerCallback(this.MyClock);
			// タイマーをインスタンス化
			timer = new System.Threading.Timer(timerDelegate, null, 0, 1000);
		}

		//---------------------------------------------------
		// 入出荷・棚卸登録メニューパネルの起動
		//---------------------------------------------------
		private void btn_yunyu_schedule_Click(object sender, EventArgs e)
		{
			// Each of the four panel handlers sets all four Visible flags, so whichever panel was
			// showing before is hidden. The designer wires btn_syohin_zaiko_kanri here, btn_print
			// to the data panel handler, btn_csv_nyusyutsuryoku to the master panel handler and
			// btn_system_settei to the data-output handler.
			pan_yunyu_schedule.Visible = true;
			pan_data_kanri.Visible = false;
			pan_master_kanri.Visible = false;
			pan_data_syuturyoku.Visible = false;
		}

		//---------------------------------------------------
		// データ管理パネルの起動
		//---------------------------------------------------
		private void btn_data_kanri_Click(object sender, EventArgs e)
		{
			pan_yunyu_schedule.Visible = false;
			pan_data_kanri.Visible = true;
			pan_master_kanri.Visible = false;
			pan_data_syuturyoku.Visible = false;
		}

		//---------------------------------------------------
		// マスター管理パネルの起動
		//---------------------------------------------------
		private void btn_master_kanri_Click(object sender, EventArgs e)
		{
			pan_yunyu_schedule.Visible = false;
			pan_data_kanri.Visible = false;
			pan_master_kanri.Visible = true;
			pan_data_syuturyoku.Visible = false;
		}

		//---------------------------------------------------
		// データ出力パネルの起動
		//---------------------------------------------------
		private void btn_data_syuturyoku_Click(object sender, EventArgs e)
		{
			pan_yunyu_schedule.Visible = false;
			pan_data_kanri.Visible = false;
			pan_master_kanri.Visible = false;
			pan_data_syuturyoku.Visible = true;
		}

		//---------------------------------------------------
		// システム終了処理
		//---------------------------------------------------
		private void btn_syuryou_Click(object sender, EventArgs e)
		{
			// Close raises Menu_FormClosing, where the user can still cancel.
			this.Close();
		}

		//---------------------------------------------------
		// システム終了処理
		//---------------------------------------------------
		private void Menu_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (pKyouseiSyuryouFlag == false)
			{
				if (MessageBox.Show(this, "システムを終了してもよろしいですか？", "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
				{
					// Cancelling returns before the timer or the drive mapping is touched, so
					// polling continues.
					e.Cancel = true;
					return;
				}
			}

			// タイマー処理を停止する
			timer.Dispose();

			// Runs after the timer is disposed, so the timer schedules no new ticks while the
			// drive letter is being removed.
			disconn_UNC();
		}

		/// <summary>
		/// Runs the system net command to delete the mapping for the drive letter held in setting
		/// Kyoyu_DRIVE. The letter is stored without its colon: "Z" gives the arguments "use Z:
		/// /delete".
		/// </summary>
		private void disconn_UNC()
		{
			try
			{
				// 共有フォルダをネットワークドライブから切断する（コマンド実行なので安定しせん）
				ProcessStartInfo psInfo = new ProcessStartInfo();
				psInfo.FileName = "net.exe";
				psInfo.RedirectStandardInput = false;
				psInfo.RedirectStandardOutput = true;
				psInfo.UseShellExecute = false;
				psInfo.CreateNoWindow = true;
				psInfo.Arguments = "use " + Properties.Settings.Default.Kyoyu_DRIVE + ": /delete";
				Process p = Process.Start(psInfo);
				// Output is read to its end before waiting, so the child process cannot block on a
				// full redirected output pipe.
				p.StandardOutput.ReadToEnd();
				p.WaitForExit();

			}catch (Exception ex)
			{
				// Only exceptions from starting or reading the process arrive here. The command's
				// exit code is not examined, and closing continues after the box.
				MessageBox.Show(this, ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
		}

		/// <summary>
		/// Runs the text of setting KyoyuStr as a command line through the shell named by the
		/// ComSpec environment variable. The /c switch makes the shell exit once the command ends,
		/// and the whole connect command comes from that setting.
		/// </summary>
		private void conn_UNC()
		{
			try
			{
				// 共有フォルダをネットワークドライブに接続する（コマンド実行なので安定しせん）
				ProcessStartInfo psInfo = new ProcessStartInfo();
				psInfo.FileName = Environment.GetEnvironmentVariable("ComSpec");
				psInfo.RedirectStandardInput = false;
				psInfo.RedirectStandardOutput = true;
				psInfo.UseShellExecute = false;
				psInfo.CreateNoWindow = true;
				psInfo.Arguments = "/c " + Properties.Settings.Default.KyoyuStr;
				Process p = Process.Start(psInfo);
				p.StandardOutput.ReadToEnd();
				p.WaitForExit();
			}
			catch (Exception ex)
			{
				// A failure is reported, and Menu_Load then goes on with the printer scan and the
				// timer start.
				MessageBox.Show(this, ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
		}

		//---------------------------------------------------
		// 共通の画面処理
		//---------------------------------------------------
		private void Menu_Shown(object sender, EventArgs e)
		{
			// Done in Shown, after the form is visible, because Focus has no effect on a control
			// that is not yet displayed.
			btn_syohin_zaiko_kanri.Focus();
		}

		//---------------------------------------------------
		// ライセンス登録
		//---------------------------------------------------
		private void btn_license_touroku_Click(object sender, EventArgs e)
		{
			// TM "OFF" means a license is registered.
			if (Properties.Settings.Default.TM == "OFF")
			{
				MessageBox.Show(this, "既にライセンス登録済みです。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			else
			{
				license_touroku licen_kentei = new license_touroku();
				licen_kentei.ShowDialog(this);
				// TM is read again after the registration dialog closes. If it has become "OFF",
				// the menu forces an exit so that the next start runs in full mode.
				if (Properties.Settings.Default.TM == "OFF")
				{
					this.Text = "総合メニュー";
					MessageBox.Show(this, "設定を反映させる為、システムが一旦終了します。\n再度、起動を行って下さい。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					// Set before Close so that Menu_FormClosing skips the confirmation and the
					// user cannot cancel this exit.
					pKyouseiSyuryouFlag = true;
					Close();
				}
			}
		}

		//---------------------------------------------------
		// バージョン情報
		//---------------------------------------------------
		private void btn_version_info_Click(object sender, EventArgs e)
		{
			version_info versionForm = new version_info();
			versionForm.ShowDialog(this);
		}

		//---------------------------------------------------
		// 商品在庫管理メニューからの呼び出し
		//---------------------------------------------------
		// 商品在庫登録／更新処理へ移動
		private void btn_syohin_touroku_Click(object sender, EventArgs e)
		{
			// Each sub-screen opens modally with this form as owner, so the menu stays blocked
			// until that screen is closed.
			syohin_touroku tourokuForm = new syohin_touroku();
			tourokuForm.ShowDialog(this);			//モーダル表示
		}

		// 商品入荷処理へ移動
		private void btn_syohin_nyuka_Click(object sender, EventArgs e)
		{
			syohin_nyuka nyukaForm = new syohin_nyuka();
			nyukaForm.ShowDialog(this);			//モーダル表示
		}

		// 商品出荷処理へ移動
		private void btn_syohin_syukka_Click(object sender, EventArgs e)
		{
			syohin_syukka syukkaForm = new syohin_syukka();
			syukkaForm.ShowDialog(this);			//モーダル表示
		}

		// 商品の棚卸処理へ移動
		private void btn_syohin_tanaoroshi_Click(object sender, EventArgs e)
		{
			syohin_tanaoroshi tanaoroshiForm = new syohin_tanaoroshi();
			tanaoroshiForm.ShowDialog(this);			//モーダル表示
		}

		//---------------------------------------------------
		// 在庫棚卸リスト印刷メニュー
		//---------------------------------------------------
		// 在庫棚卸リストの印刷へ移動
		private void btn_print_zaiko_tanaoroshi_list_Click(object sender, EventArgs e)
		{
			print_zaiko_tanaoroshi printForm = new print_zaiko_tanaoroshi();
			printForm.ShowDialog(this);			//モーダル表示
		}

		// 過剰在庫リストの印刷
		private void btn_print_kajyo_zaiko_list_Click(object sender, EventArgs e)
		{
			print_kajyo_zaiko printForm = new print_kajyo_zaiko();
			printForm.ShowDialog(this);			//モーダル表示
		}

		// 滞留在庫リストの印刷
		private void btn_print_tairyu_zaiko_list_Click(object sender, EventArgs e)
		{
			print_tairyu_zaiko printForm = new print_tairyu_zaiko();
			printForm.ShowDialog(this);			//モーダル表示
		}

		// QRコード等の印刷
		private void btn_print_qr_code_Click(object sender, EventArgs e)
		{
			print_qr_code printForm = new print_qr_code();
			printForm.ShowDialog(this);			//モーダル表示
		}

		//---------------------------------------------------
		// データ入出力メニューからの呼び出し
		//---------------------------------------------------
		// 在庫棚卸情報のCSV入力処理へ移動
		private void btn_zaiko_tanaoroshi_csv_in_Click(object sender, EventArgs e)
		{
			csv_tanaoroshi_input csvInputForm = new csv_tanaoroshi_input();
			csvInputForm.ShowDialog(this);			//モーダル表示
		}

		// 在庫棚卸情報のCSV出力処理へ移動
		private void btn_zaiko_tanaoroshi_csv_out_Click(object sender, EventArgs e)
		{
			csv_tanaoroshi_output csvOutputForm = new csv_tanaoroshi_output();
			csvOutputForm.ShowDialog(this);			//モーダル表示
		}

		//---------------------------------------------------
		// システム設定「共有フォルダ」メニューからの呼び出し
		//---------------------------------------------------
		// システム設定（共有フォルダ）の画面に移動
		private void btn_kyoyu_folder_Click(object sender, EventArgs e)
		{
			// The three settings buttons open the same settings form and differ only in tab_mode:
			// 1 here, 3 for the receipt printer and 2 for code names.
			system_settei setteiForm = new system_settei();
			setteiForm.tab_mode = 1;				//共有フォルダ設定のフォルダへジャンプ
			setteiForm.ShowDialog(this);			//モーダル表示
		}

		//---------------------------------------------------
		// システム設定「レシートプリンタ」メニューからの呼び出し
		//---------------------------------------------------
		// システム設定（レシートプリンタ）の画面に移動
		private void btn_reciept_printer_Click(object sender, EventArgs e)
		{
			system_settei setteiForm = new system_settei();
			setteiForm.tab_mode = 3;				//レシートプリンタ設定のフォルダへジャンプ
			setteiForm.ShowDialog(this);			//モーダル表示
		}

		// システム設定（コード名称の設定）の画面に移動
		private void btn_code_meisyou_Click(object sender, EventArgs e)
		{
			system_settei setteiForm = new system_settei();
			setteiForm.tab_mode = 2;				//コード名称設定のフォルダへジャンプ
			setteiForm.ShowDialog(this);			//モーダル表示
		}

		//---------------------------------------------------
		// レシートプリンタの識別名の取得処理
		//---------------------------------------------------
		private bool get_printer_name()
		{
			// Rebuilds the category '102' code rows from the printers installed on this machine.
			// It keeps the saved receipt-printer choice only if that printer is still installed,
			// and returns true after a commit or false after a rollback.
			bool ret = false;

			System.Data.SqlServerCe.SqlCeConnection conn = new System.Data.SqlServerCe.SqlCeConnection();
			conn.ConnectionString = ConnStr_Class.get_conn_string();
			// Open, BeginTransaction and CreateCommand run before the try block, so their
			// exceptions are not caught by this method and propagate to Menu_Load.
			conn.Open();

			System.Data.SqlServerCe.SqlCeTransaction cmdTran;
			cmdTran = conn.BeginTransaction();

			System.Data.SqlServerCe.SqlCeCommand cmd = conn.CreateCommand();
			cmd.Transaction = cmdTran;
			try
			{
			//プリンタコードの再入力
				cmd.CommandText = "DELETE FROM m_code WHERE bunrui = '102'";
				cmd.ExecuteNonQuery();

			// 設定値編集
				// 現在の印刷設定をバックアップ
				string backup_prn = Properties.Settings.Default.Receipt_Printer;
				// 名前をリセット
				Properties.Settings.Default.Receipt_Printer = "";
				// The choice is cleared and saved before the scan. These settings saves are not
				// part of the database transaction.
				Properties.Settings.Default.Save();
				// プリンタ名の編集
				int lJyunban = 0;
				for (int prn_count = 0; prn_count < System.Drawing.Printing.PrinterSettings.InstalledPrinters.Count; prn_count++)
				{
					String lPrinterName = System.Drawing.Printing.PrinterSettings.InstalledPrinters[prn_count];
					//EPSON TMから始まる識別名を対象とする
					if (lPrinterName.StartsWith("EPSON TM")){
						// Only names with the fixed prefix are counted. With installed printers A,
						// prefix-X, B and prefix-Y, X gets code "001" and Y gets "002".
						lJyunban++;
						// Every value goes through sql_atai in mode 1, which quotes it and doubles
						// any single quote in a printer name.
						cmd.CommandText = "INSERT m_code (" +
										"\r\nbunrui," +
										"\r\ncode," +
										"\r\nmeisyo\r\n) VALUES (" +
										sql_atai("102", 1) + ",\r\n" +
										sql_atai(lJyunban.ToString("000"), 1) + ",\r\n" +
										sql_atai(lPrinterName, 1) + "\r\n)\r\n";
						cmd.ExecuteNonQuery();
						// バックアップと一致して場合は、選択中のレシート名に戻す
						if (lPrinterName == backup_prn){
							// Restored only on an exact name match; otherwise Receipt_Printer
							// stays empty.
							Properties.Settings.Default.Receipt_Printer = lPrinterName;
							Properties.Settings.Default.Save();
						}
					}
				}
				cmdTran.Commit();
				ret = true;
			}
			catch (Exception ex)
			{
				cmdTran.Rollback();
				MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
				ret = false;
			}
			finally
			{
				conn.Close();
			}

			return ret;
		}

		//---------------------------------------------------
		// SQL文の為の値チェックと編集
		//---------------------------------------------------
		// mode = 1...文字列 2...数値 3...プログラムコード 4...日付
		// パラメータ：(object)項目の値,(int)項目の種類
		// 戻り値：(string)処理後の文字列
		private string sql_atai(object atai, int mode)
		{
			// Builds a SQL literal as text rather than as a parameter. A null value, an empty
			// value or a whitespace-only value becomes the unquoted keyword null whatever the
			// mode.
			string ret = "";

			// 空欄チェック
			if ((atai == null) || (string.IsNullOrEmpty(atai.ToString())) || ((atai.ToString().TrimEnd().Length == 0)))
			{
				// 空の場合はヌル値
				return "null";
			}
			else
			{
				// 値チェック
				switch (mode)
				{
					// Modes 1 and 3 and any unknown mode produce the same quoted text: it's
					// becomes 'it''s'.
					case 1:
						// 文字列型
						ret = "'" + atai.ToString().Replace("'", "''") + "'";
						break;
					// Mode 2 inserts the text unquoted and unchanged, so the caller must pass a
					// numeric value.
					case 2:
						// 数値型
						ret = atai.ToString();
						break;
					case 3:
						// コード型
						ret = "'" + atai.ToString().Replace("'", "''") + "'";
						break;
					case 4:
						// 日付型　（年月日のみのSQL扱いに合わせて調整）
						DateTime ld;
						// Throws FormatException when the text is not a date. The literal keeps
						// only the date part, written in the current culture's short date pattern.
						ld = DateTime.Parse(atai.ToString());
						ret = "'" + ld.ToShortDateString() + "'";
						break;
					default:
						// その他
						ret = "'" + atai.ToString().Replace("'", "''") + "'";
						break;
				}
				return ret;
			}
		}

		//---------------------------------------------------
		// 商品在庫管理「バーコード」メニューからの呼び出し
		//---------------------------------------------------
		// バーコードの印刷処理へ移動
		private void btn_print_barcode_Click(object sender, EventArgs e)
		{
			print_barcode printForm = new print_barcode();
			printForm.ShowDialog(this);			//モーダル表示
		}

		private void btn_print_barcode_ichiran_Click(object sender, EventArgs e)
		{
			print_barcode_ichiran printForm = new print_barcode_ichiran();
			printForm.ShowDialog(this);			//モーダル表示
		}

		private void btn_zaiko_out_for_android_Click(object sender, EventArgs e)
		{
			android_output androidForm = new android_output();
			androidForm.ShowDialog(this);			//モーダル表示
		}


		// タイマー定義
		private void MyClock(Object o)
		{
			// Runs on a thread-pool thread once a second. It scans the root of the shared drive
			// for request files and, for each one, copies it locally, prints it silently and then
			// deletes it from the share, so the next tick does not print it again.
			try{
				lock (thisLock) { // 他のスレッド処理中も処理を停止しておく

				// 共有フォルダの特定（Android側からの印刷要求）
				if (Directory.Exists(Properties.Settings.Default.Kyoyu_DRIVE + ":\\") == true)
				{
					// Only files directly in the drive root are checked; subfolders are ignored.
					string[] dirs = Directory.GetFiles(Properties.Settings.Default.Kyoyu_DRIVE + ":\\");

					foreach (string lFname in dirs){
						// A file counts as a request when its full path contains either marker
						// after the first character. A name that contains both markers is handled
						// as a stocktaking request, because that marker is tested first.
						if ((lFname.IndexOf("_tana_print_youkyu") > 0) || (lFname.IndexOf("_qr_print_youkyu") > 0)){
							// ローカルフォルダ取得
							string lWorkDir = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), "EVNENIA.JP", "棚卸管理システム") + System.IO.Path.DirectorySeparatorChar;
							// When the per-user application data folder exists, the request is
							// copied there, overwriting any older copy, and printed from the copy.
							// Otherwise the else branch copies it to the process's current
							// directory under its bare file name.
							if(Directory.Exists(lWorkDir) == true){
								// Checked again because the file may have been removed since the
								// directory listing was taken.
								if (File.Exists(lFname) == true){
									//共有フォルダ内のファイルをローカルフォルダへ同期
									System.IO.File.Copy(lFname, lWorkDir + System.IO.Path.GetFileName(lFname), true);
									if (lFname.IndexOf("_tana_print_youkyu") > 0){
										//タスクトレイにメッセージ
										notifyIcon1.ShowBalloonTip(1000, "印刷要求", "Android端末から印刷要求を受け付けました。\n標準プリンタへ出力します。", ToolTipIcon.Info);
										//在庫棚卸情報のサイレント印刷（詳細データ）
										silent_zaiko_tanaoroshi lTanaPrint = new silent_zaiko_tanaoroshi();
										// If printing throws, the delete below is skipped and the
										// catch pauses the timer, so the request file stays on the
										// share and is handled again on a later tick.
										lTanaPrint.silent_zaiko_tanaoroshi_start(lWorkDir + System.IO.Path.GetFileName(lFname));
									}else{
										if (lFname.IndexOf("_qr_print_youkyu") > 0){
										//タスクトレイにメッセージ
										notifyIcon1.ShowBalloonTip(1000, "印刷要求", "Android端末から印刷要求を受け付けました。\nレシートプリンタへ出力します。", ToolTipIcon.Info);
										//QRコードのサイレント印刷
										silent_qr_code lQrPrint = new silent_qr_code();
										lQrPrint.silent_qr_code_start(lWorkDir + System.IO.Path.GetFileName(lFname));
										}
									}
									// 印刷要求ファイルの削除
									System.IO.File.Delete(lFname);
								}
							}else{
								// 共有フォルダからの直接取込（PC上での同期失敗時）
								if (File.Exists(lFname) == true){
									// Given a bare file name, Copy writes relative to the current
									// directory, and the print routines receive that same relative
									// name. This branch shows its balloon for 10000 ms instead of
									// 1000 ms.
									System.IO.File.Copy(lFname, System.IO.Path.GetFileName(lFname), true);
									if (lFname.IndexOf("_tana_print_youkyu") > 0){
										//タスクトレイにメッセージ
										notifyIcon1.ShowBalloonTip(10000, "印刷要求", "Android端末から印刷要求を受け付けました。\n標準プリンタへ出力します。", ToolTipIcon.Info);
										//在庫棚卸情報のサイレント印刷（詳細データ）
										silent_zaiko_tanaoroshi lTanaPrint = new silent_zaiko_tanaoroshi();
										lTanaPrint.silent_zaiko_tanaoroshi_start(System.IO.Path.GetFileName(lFname));
									}else{
										if (lFname.IndexOf("_qr_print_youkyu") > 0){
										//タスクトレイにメッセージ
										notifyIcon1.ShowBalloonTip(10000, "印刷要求", "Android端末から印刷要求を受け付けました。\nレシートプリンタへ出力します。", ToolTipIcon.Info);
										//QRコードのサイレント印刷
										silent_qr_code lQrPrint = new silent_qr_code();
										lQrPrint.silent_qr_code_start(System.IO.Path.GetFileName(lFname));
										}
									}
									// 印刷要求ファイルの削除
									System.IO.File.Delete(lFname);
								}
							}
						}
					}
				}
			} // lock
			}
			catch (Exception ex)
			{
				// This handler runs off the UI thread: the box is shown on the UI thread, and the
				// timer waits until it is closed, so a lasting error shows one box at a time.
				timer.Change(Timeout.Infinite, Timeout.Infinite);
				this.Invoke((MethodInvoker)delegate { MessageBox.Show(this, ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error); });
				// Polling resumes one second after the error box is closed.
				timer.Change(1000, 1000);
			}
		}

		/// <summary>
		/// Both clear buttons confirm first and then run their delete method. That method shows the
		/// SQL error itself, so a false result adds a second, summary warning.
		/// </summary>
		private void btn_tana_clear_Click(object sender, EventArgs e)
		{
			if (MessageBox.Show(this, "棚卸直前クリアを実行します。\r\n実行すると元に戻すことはできません。本当によろしいですか？",
				"確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
			{
				return;
			}

			bool lRet = tanaoroshi_all_data_clear();
			if (lRet == false){
				MessageBox.Show(this, "棚卸直前クリア処理中にエラーが発生しました。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}else{
				MessageBox.Show(this, "棚卸直前クリアが完了しました。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}

		private void btn_honban_clear_Click(object sender, EventArgs e)
		{
			if (MessageBox.Show(this, "本運用直前クリアを実行します。\r\n実行すると元に戻すことはできません。本当によろしいですか？",
				"確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
			{
				return;
			}

			bool lRet = honunyou_all_data_clear();
			if (lRet == false){
				MessageBox.Show(this, "本運用直前クリア処理中にエラーが発生しました。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}else{
				MessageBox.Show(this, "本運用直前クリアが完了しました。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}

		//---------------------------------------------------
		// 棚卸直前クリア
		//---------------------------------------------------
		private bool tanaoroshi_all_data_clear()
		{
			// Prepares for a new stocktaking: clears every product's stocktaking date and empties
			// the stocktaking table and the three print work tables. Products, codes and receipt
			// or shipment records are kept.
			bool ret = false;

			// 処理中のカーソル
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

			System.Data.SqlServerCe.SqlCeConnection conn = new System.Data.SqlServerCe.SqlCeConnection();
			conn.ConnectionString = ConnStr_Class.get_conn_string();
			conn.Open();

			System.Data.SqlServerCe.SqlCeTransaction cmdTran;
			cmdTran = conn.BeginTransaction();

			System.Data.SqlServerCe.SqlCeCommand cmd = conn.CreateCommand();
			cmd.Transaction = cmdTran;
			try
			{
			//棚卸実施日のリセット
				cmd.CommandText = "UPDATE m_syohin SET tanaoroshi_bi = null";
				cmd.ExecuteNonQuery();

			// 棚卸データのクリア
				cmd.CommandText = "DELETE FROM t_tanaoroshi";
				cmd.ExecuteNonQuery();

			//印刷データのクリア
				cmd.CommandText = "DELETE FROM w_barcode_list";
				cmd.ExecuteNonQuery();

			//印刷データのクリア
				cmd.CommandText = "DELETE FROM w_qr_code_list";
				cmd.ExecuteNonQuery();

			//印刷データのクリア
				cmd.CommandText = "DELETE FROM w_zaiko_tanaoroshi_list";
				cmd.ExecuteNonQuery();

				// Commits only after all five statements succeed; any exception rolls back the
				// whole set, so either every change takes effect or none does.
				cmdTran.Commit();
				ret = true;
			}catch (Exception ex){
				cmdTran.Rollback();
				MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
				ret = false;
			}finally {
				conn.Close();
			}
			// 標準のカーソル
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
			return ret;
		}

		//---------------------------------------------------
		// 本運用直前クリア
		//---------------------------------------------------
		private bool honunyou_all_data_clear()
		{
			// Removes demo data before live use: code categories '100', '101' and '102', every
			// product, receipt and shipment records, stocktaking records and the print work
			// tables, all in one transaction. Code rows of other categories are kept, and category
			// '102' is filled again from installed printers by get_printer_name on the next
			// Menu_Load.
			bool ret = false;

			// 処理中のカーソル
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

			System.Data.SqlServerCe.SqlCeConnection conn = new System.Data.SqlServerCe.SqlCeConnection();
			conn.ConnectionString = ConnStr_Class.get_conn_string();
			conn.Open();

			System.Data.SqlServerCe.SqlCeTransaction cmdTran;
			cmdTran = conn.BeginTransaction();

			System.Data.SqlServerCe.SqlCeCommand cmd = conn.CreateCommand();
			cmd.Transaction = cmdTran;
			try
			{
			//コードマスターのクリア
				cmd.CommandText = "DELETE FROM m_code WHERE bunrui in ('100', '101', '102')";
				cmd.ExecuteNonQuery();

			//商品在庫マスターのリセット
				cmd.CommandText = "DELETE FROM m_syohin";
				cmd.ExecuteNonQuery();

			//入荷データのリセット
				cmd.CommandText = "DELETE FROM t_nyuka";
				cmd.ExecuteNonQuery();

			//出荷データのリセット
				cmd.CommandText = "DELETE FROM t_syukka";
				cmd.ExecuteNonQuery();

			// 棚卸データのクリア
				cmd.CommandText = "DELETE FROM t_tanaoroshi";
				cmd.ExecuteNonQuery();

			//印刷データのクリア
				cmd.CommandText = "DELETE FROM w_barcode_list";
				cmd.ExecuteNonQuery();

			//印刷データのクリア
				cmd.CommandText = "DELETE FROM w_qr_code_list";
				cmd.ExecuteNonQuery();

			//印刷データのクリア
				cmd.CommandText = "DELETE FROM w_zaiko_tanaoroshi_list";
				cmd.ExecuteNonQuery();

				// Reached only when all eight statements succeed; any failure rolls back every
				// deletion.
				cmdTran.Commit();
				ret = true;
			}catch (Exception ex){
				cmdTran.Rollback();
				MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
				ret = false;
			}finally {
				conn.Close();
			}
			// 標準のカーソル
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
			return ret;
		}
	}
}
