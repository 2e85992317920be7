/*
 * Runs the program's forms and its menu timer against files in a shared-folder directory, checking
 * what Android terminals receive and what their returned data and print requests produce. Each
 * test seeds products through the base class, sets the Kyoyu settings to test values, then acts
 * through clicks or a direct MyClock call, passing kotaeru the answers for the dialogs that
 * appear. Results are read back from the database, the grid, the terminal's SQLite file, or the
 * text the report stub prints, which youkyu_shori captures by swapping Console.Out.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace TanaKanri2014.Tests
{
    // 共有フォルダ（ドライブ Z の代わりのフォルダ「Z:\」）を通した Android端末とのやりとり
    public class AndroidTest : GamenTest
    {
        private readonly string drive;

        public AndroidTest()
        {
            // Kyoyu_DRIVE holds only the drive letter; drive is the folder where the tests place
            // and look for terminal files, created up front so files can be written there before
            // any form runs.
            Properties.Settings.Default.Kyoyu_DRIVE = "Z";
            drive = Path.Combine(test_dir, "Z:\\");
            Directory.CreateDirectory(drive);
        }

        [Fact]
        public void tanaoroshi_de_tanmatsu_no_data_wo_torikomi_kakutei_suru()
        {
            // 理論在庫数量に小数がある商品
            syohin("0001", "4900000000011", "りんご", "001", 10.5m, 20);
            syohin("0002", "4900000000028", "みかん", "001", 3, 20);
            // 端末が返すファイル
            string up_file = Path.Combine(drive, "20140501_up_tanakanri.db");
            // Builds the file a terminal uploads: the schema from sql/tanakanri.sql plus one
            // counted row for 0002 with quantity 5, closing the connection before the form reads
            // it.
            using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + up_file))
            {
                conn.Open();
                new SQLiteCommand(File.ReadAllText(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "sql", "tanakanri.sql")), conn).ExecuteNonQuery();
                new SQLiteCommand("INSERT INTO t_tanaoroshi VALUES (1, '0002', '4900000000028', 'みかん', 3, 5, '2014/05/01')", conn).ExecuteNonQuery();
            }
            syohin_tanaoroshi form = hiraku(new syohin_tanaoroshi());

            // 0001 is entered through the barcode dialog, followed by an empty answer; with the
            // imported 0002, the grid then holds two rows, with 0002 in row 1.
            kotaeru(() => click(form, "btn_barcode"), barcode("0001"), barcode(""));
            List<string> messages = kotaeru(() => click(form, "btn_import_android_data"),
                ok, file((FileDialog)field(form, "openFileDialog1"), up_file));
            Assert.Equal(new[] { "共有フォルダにあるAndroid端末データの取り込みを行います。\r\nよろしいですか？" }, messages);
            // Importing consumes the upload file, so it must be gone from the shared folder.
            Assert.False(File.Exists(up_file));
            DataGridView dgv = seigyo<DataGridView>(form, "dgv_ichiran");
            Assert.Equal(2, dgv.RowCount);
            Assert.Equal("0002", dgv.Rows[1].Cells["商品コード"].Value);
            Assert.Equal("5", dgv.Rows[1].Cells["棚卸数量"].Value);

            // 全角の数量で失敗した確定は何も書かず、直した確定で全行を書く
            dgv.Rows[0].Cells["棚卸数量"].Value = "8";
            dgv.Rows[1].Cells["棚卸数量"].Value = "５";
            // With the full-width ５, confirming shows two messages, and the second is the cancel
            // notice.
            messages = kotaeru(() => click(form, "btn_ok"), ok, ok);
            Assert.Equal("棚卸をキャンセルしました。", messages[1]);
            dgv.Rows[1].Cells["棚卸数量"].Value = "5";
            messages = kotaeru(() => click(form, "btn_ok"), ok);
            Assert.Equal(new[] { "棚卸を確定しました。" }, messages);
            // After the corrected confirm, both rows are stored, with 0001's count 8 taken from
            // the edited cell; m_syohin's stock is replaced by the counted quantities, so 10.5
            // becomes 8.
            DataTable tana = select("SELECT no, syohin_cd, tanaoroshi_suryou FROM t_tanaoroshi ORDER BY no");
            Assert.Equal(new object[] { 1, "0001", 8m }, tana.Rows[0].ItemArray);
            Assert.Equal(new object[] { 2, "0002", 5m }, tana.Rows[1].ItemArray);
            DataTable zaiko = select("SELECT zaiko_suryou, tanaoroshi_bi, saisyu_zaiko_hendou_bi FROM m_syohin ORDER BY syohin_cd");
            Assert.Equal(8m, zaiko.Rows[0]["zaiko_suryou"]);
            Assert.Equal(5m, zaiko.Rows[1]["zaiko_suryou"]);
            // Only the date part is compared, since tanaoroshi_bi also holds the time of
            // confirming.
            Assert.Equal(System.DateTime.Today, ((System.DateTime)zaiko.Rows[1]["tanaoroshi_bi"]).Date);

            // 商品棚卸一覧表
            List<DataTable> report = new List<DataTable>();
            // report receives the tables the preview was given; the first carries the confirmed
            // counts.
            kotaeru(() => click(form, "btn_print"), ok, preview(report));
            Assert.Equal(2, report[0].Rows.Count);
            Assert.Equal(5m, report[0].Rows[1]["棚卸数量"]);
            form.Close();
        }
    
        [Fact]
        public void android_muke_data_wo_kyoyu_folder_ni_shutsuryoku_suru()
        {
            // The seventh argument is a stocktaking time; it reaches the terminal as the date
            // 2014/05/01 with flag 済, while products without it get null in both columns.
            syohin("0001", "4900000000011", "りんご", "001", 10, 20, "2014/05/01 10:00:00");
            // 適正在庫数量が 0 の商品と、グループがコードマスタにない商品も出力する
            syohin("0002", "4900000000028", "みかん", "002", 3, 0);
            syohin("0003", "4900000000035", "ほうき", "009", 5, 20);
            Properties.Settings.Default.Kyoyu_IP = "192.0.2.10";
            Properties.Settings.Default.Kyoyu_USER = "tana";
            Properties.Settings.Default.Kyoyu_PASS = "pass";
            Properties.Settings.Default.Kyoyu_FOLDER = "share";
            android_output form = hiraku(new android_output());

            List<string> messages = kotaeru(() => click(form, "btn_ok"), ok);
            Assert.Equal(new[] { "データ出力に成功しました。" }, messages);

            // The exported terminal database is read straight from the shared folder; m_code gives
            // 001 as 食品 and 002 as 雑貨, and 0003's group 009 has no entry, so its group_name is
            // null.
            string tanmatsu = "Data Source=" + Path.Combine(drive, "tanakanri.db");
            DataTable m_syohin = select(tanmatsu, "SELECT syohin_cd, group_name, nisugata_name, zaiko_suryou, jitsu_zaiko_suryou, tanaoroshi_bi, tanaoroshi_flag FROM m_syohin ORDER BY syohin_cd");
            Assert.Equal(new object[] { "0001", "食品", "個", 10m, 10m, "2014/05/01", "済" }, m_syohin.Rows[0].ItemArray);
            Assert.Equal(new object[] { "0002", "雑貨", "個", 3m, 3m, System.DBNull.Value, System.DBNull.Value }, m_syohin.Rows[1].ItemArray);
            Assert.Equal(new object[] { "0003", System.DBNull.Value, "個", 5m, 5m, System.DBNull.Value, System.DBNull.Value }, m_syohin.Rows[2].ItemArray);
            Assert.Equal(6, select(tanmatsu, "SELECT * FROM m_code").Rows.Count);
            DataTable m_settei = select(tanmatsu, "SELECT * FROM m_settei");
            // The terminal's settings row carries the shared-folder IP, user, password and folder
            // set above.
            Assert.Equal(new object[] { "01", "192.0.2.10", "tana", "pass", "share", "/" }, m_settei.Rows[0].ItemArray);
        }

        // 端末が共有フォルダに置いた印刷要求を、メニューのタイマー処理が1回分処理したときの印刷出力
        private string youkyu_shori(string file_name, string[] lines, List<string> messages, params System.Action<Form>[] kotae)
        {
            string youkyu = Path.Combine(drive, file_name);
            File.WriteAllLines(youkyu, lines);
            // The menu is only constructed, not shown; MyClock is called directly with one null
            // argument to stand for a single timer run.
            menu m = new menu();
            StringWriter printer = new StringWriter();
            TextWriter stdout = System.Console.Out;
            // Console output is captured because the report stub's PrintToPrinter writes a header
            // line with the report type name and printer name, then one tab-separated line per
            // row; finally restores the console even when an answer or assertion throws.
            System.Console.SetOut(printer);
            try
            {
                messages.AddRange(kotaeru(() => yobu(m, "MyClock", new object[] { null }), kotae));
            }
            finally
            {
                System.Console.SetOut(stdout);
            }
            // The request must be removed from the shared folder after processing, including when
            // reading it fails.
            Assert.False(File.Exists(youkyu));
            return printer.ToString();
        }

        [Fact]
        public void tana_no_insatsu_youkyu_wa_tanaoroshi_list_wo_insatsu_suru()
        {
            syohin("0001", "4900000000011", "りんご", "001", 10, 20, "2014/05/01 10:00:00");
            syohin("0002", "4900000000028", "みかん", "002", 3, 20, "2014/04/30 10:00:00");
            syohin("0003", "4900000000035", "ほうき", "002", 5, 20, "2014/06/10 10:00:00");
            List<string> messages = new List<string>();
            // Products were stocktaken on 2014/05/01, 2014/04/30 and 2014/06/10, and the request
            // gives the start 2014/05/01 with no end date. 0002 falls before the start, so the
            // header plus 0001 and 0003, numbered 1 and 2, give three lines.
            string output = youkyu_shori("tanmatsu1_tana_print_youkyu.txt",
                new[] { "[Group]:001,002", "[Gsub]:食品,雑貨", "[Syohin]:1,,", "[Tana]:2,2014/05/01,終了日付" }, messages);

            Assert.Empty(messages);
            string[] gyou = output.TrimEnd().Split('\n');
            Assert.Equal(3, gyou.Length);
            Assert.StartsWith("[CR_zaiko_tanaoroshi_list]", gyou[0]);
            Assert.StartsWith("1\t0001\t", gyou[1]);
            Assert.StartsWith("2\t0003\t", gyou[2]);
            // The row also carries the criteria: the Gsub names joined by a comma and space, then
            // 指定しない, then the date range with no end date.
            Assert.Contains("\t食品, 雑貨\t指定しない\t2014/05/01　～　", gyou[1]);

            // グループの指定も日付もない要求は全商品
            output = youkyu_shori("tanmatsu1_tana_print_youkyu.txt",
                new[] { "[Group]:", "[Gsub]:", "[Syohin]:1,,", "[Tana]:2,開始日付,終了日付" }, messages);
            Assert.Empty(messages);
            Assert.Equal(4, output.TrimEnd().Split('\n').Length);
        }

        [Fact]
        public void qr_no_insatsu_youkyu_wa_qr_code_wo_receipt_printer_ni_insatsu_suru()
        {
            syohin("0001", "4900000000011", "りんご", "001", 10, 20);
            syohin("0002", "4900000000028", "みかん", "001", 3, 20);
            syohin("0003", "4900000000035", "ほうき", "002", 5, 20);
            // This setting becomes the printer name on the stub's header line.
            Properties.Settings.Default.Receipt_Printer = "EPSON TM-T90";
            // 画面で最後に選んだ表示内容とは別の内容を端末が要求する
            Properties.Settings.Default.qr_code_print_naiyou = "3";
            List<string> messages = new List<string>();
            // Only 0002 is expected: 0001 lies outside 0002 to 0009, and 0003 belongs to group
            // 002.
            string output = youkyu_shori("tanmatsu1_qr_print_youkyu.txt",
                new[] { "[Group]:001", "[Gsub]:食品", "[Syohin]:2,0002,0009", "[Print]:2" }, messages);

            Assert.Empty(messages);
            string[] gyou = output.TrimEnd().Split('\n');
            Assert.Equal(new[] { "[CR_qr_code] EPSON TM-T90" }, new[] { gyou[0] });
            Assert.Equal(2, gyou.Length);
            Assert.StartsWith("1\t0002\t4900000000028\tみかん\t食品\t", gyou[1]);
            // ＱＲコードの中身はラベルの表示内容（要求のパターン 2）と同じ
            string[] retsu = gyou[1].Split('\t');
            // Column 15 echoes the requested 2 rather than the saved setting 3.
            Assert.Equal("2", retsu[15]);
            Assert.Equal("0002,みかん,食品", LabelTest.yomu(retsu[14]));

            // グループの指定がない要求は全グループ
            output = youkyu_shori("tanmatsu1_qr_print_youkyu.txt",
                new[] { "[Group]:", "[Gsub]:", "[Syohin]:1,,", "[Print]:1" }, messages);
            Assert.Empty(messages);
            // The empty group with Syohin 1 prints all three products under the header.
            Assert.Equal(4, output.TrimEnd().Split('\n').Length);
        }

        [Fact]
        public void insatsu_youkyu_no_error_ga_tsuzuitemo_error_no_gamen_wa_hitotsu()
        {
            // 作業フォルダに同じ名前のフォルダがあると、要求ファイルの写しが毎回失敗する
            string youkyu = Path.Combine(drive, "tanmatsu1_tana_print_youkyu.txt");
            File.WriteAllText(youkyu, "");
            Directory.CreateDirectory(Path.Combine(work_dir, "tanmatsu1_tana_print_youkyu.txt"));
            menu m = null;
            // Opening the menu is answered with one ok before the timing starts.
            kotaeru(() => m = hiraku(new menu()), ok);

            // 3 秒後と、それを閉じてさらに 2 秒後に開いているエラーの画面を数える
            List<int> kazu = new List<int>();
            System.DateTime hajime = System.DateTime.Now;
            // A WinForms timer's Tick runs on this thread only while messages are pumped, so the
            // DoEvents loop below is what drives the checks.
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += (s, e) =>
            {
                // Samples are taken once 3 s, then 5 s, have passed since the start (3 + 2 ×
                // samples so far); earlier ticks return at once.
                if (System.DateTime.Now < hajime.AddSeconds(3 + 2 * kazu.Count))
                {
                    return;
                }
                List<Form> boxes = new List<Form>();
                foreach (Form f in Application.OpenForms)
                {
                    // Message boxes are recognized among the open forms by their type name.
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        boxes.Add(f);
                    }
                }
                kazu.Add(boxes.Count);
                // After the second sample, the request file is deleted before the boxes are
                // closed, so no further error can appear once they go.
                if (kazu.Count == 2)
                {
                    File.Delete(youkyu);
                    timer.Stop();
                }
                foreach (Form f in boxes)
                {
                    f.Close();
                }
            };
            timer.Start();
            // The 30 s limit ends the wait if the samples never happen, so the assertion fails
            // instead of the test hanging.
            while (kazu.Count < 2 && System.DateTime.Now < hajime.AddSeconds(30))
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            // Exactly one box at each sample means the repeated failing runs did not stack error
            // dialogs.
            Assert.Equal(new[] { 1, 1 }, kazu);
            // Closing the menu asks a question, which is answered yes.
            kotaeru(() => m.Close(), yes);
        }

        [Fact]
        public void sangyou_no_insatsu_youkyu_wa_yomikomi_error()
        {
            List<string> messages = new List<string>();
            // The request lacks its [Tana] line, so reading it fails: one ok answers the error,
            // and nothing is printed.
            string output = youkyu_shori("tanmatsu1_tana_print_youkyu.txt",
                new[] { "[Group]:001", "[Gsub]:食品", "[Syohin]:1,," }, messages, ok);

            Assert.Equal(new[] { "印刷要求ファイルの読み込みに失敗しました。" }, messages);
            Assert.Equal("", output);
        }
    }
}
