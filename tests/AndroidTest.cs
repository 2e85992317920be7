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
            Properties.Settings.Default.Kyoyu_DRIVE = "Z";
            drive = Path.Combine(test_dir, "Z:\\");
            Directory.CreateDirectory(drive);
        }

        [Fact]
        public void tanaoroshi_de_tanmatsu_no_data_wo_torikomi_kakutei_suru()
        {
            syohin("0001", "4900000000011", "りんご", "001", 10, 20);
            syohin("0002", "4900000000028", "みかん", "001", 3, 20);
            // 端末が返すファイル
            string up_file = Path.Combine(drive, "20140501_up_tanakanri.db");
            using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + up_file))
            {
                conn.Open();
                new SQLiteCommand(File.ReadAllText(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "sql", "tanakanri.sql")), conn).ExecuteNonQuery();
                new SQLiteCommand("INSERT INTO t_tanaoroshi VALUES (1, '0002', '4900000000028', 'みかん', 3, 5, '2014/05/01')", conn).ExecuteNonQuery();
            }
            syohin_tanaoroshi form = hiraku(new syohin_tanaoroshi());

            kotaeru(() => click(form, "btn_barcode"), barcode("0001"), barcode(""));
            List<string> messages = kotaeru(() => click(form, "btn_import_android_data"),
                ok, file((FileDialog)field(form, "openFileDialog1"), up_file));
            Assert.Equal(new[] { "共有フォルダにあるAndroid端末データの取り込みを行います。\r\nよろしいですか？" }, messages);
            Assert.False(File.Exists(up_file));
            DataGridView dgv = seigyo<DataGridView>(form, "dgv_ichiran");
            Assert.Equal(2, dgv.RowCount);
            Assert.Equal("0002", dgv.Rows[1].Cells["商品コード"].Value);
            Assert.Equal("5", dgv.Rows[1].Cells["棚卸数量"].Value);

            dgv.Rows[0].Cells["棚卸数量"].Value = "8";
            messages = kotaeru(() => click(form, "btn_ok"), ok);
            Assert.Equal(new[] { "棚卸を確定しました。" }, messages);
            DataTable tana = select("SELECT no, syohin_cd, tanaoroshi_suryou FROM t_tanaoroshi ORDER BY no");
            Assert.Equal(new object[] { 1, "0001", 8m }, tana.Rows[0].ItemArray);
            Assert.Equal(new object[] { 2, "0002", 5m }, tana.Rows[1].ItemArray);
            DataTable zaiko = select("SELECT zaiko_suryou, tanaoroshi_bi, saisyu_zaiko_hendou_bi FROM m_syohin ORDER BY syohin_cd");
            Assert.Equal(8m, zaiko.Rows[0]["zaiko_suryou"]);
            Assert.Equal(5m, zaiko.Rows[1]["zaiko_suryou"]);
            Assert.Equal(System.DateTime.Today, ((System.DateTime)zaiko.Rows[1]["tanaoroshi_bi"]).Date);

            // 商品棚卸一覧表
            List<DataTable> report = new List<DataTable>();
            kotaeru(() => click(form, "btn_print"), ok, preview(report));
            Assert.Equal(2, report[0].Rows.Count);
            Assert.Equal(5m, report[0].Rows[1]["棚卸数量"]);
            form.Close();
        }
    }
}
