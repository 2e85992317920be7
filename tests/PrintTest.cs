/*
 * Tests three list printouts: the stock count list, filtered by group, code range and count dates;
 * the excess stock list, filtered by a percentage over the target quantity; and the stagnant stock
 * list, filtered by days since the last change. Each test seeds products with syohin, sets the
 * filters, presses btn_ok and reads the preview table. It then sends bad input, which must produce
 * an error box at messages[1].
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace TanaKanri2014.Tests
{
    // 在庫棚卸リスト・過剰在庫リスト・滞留在庫リストの印刷
    public class PrintTest : GamenTest
    {
        /// <summary>
        /// Index 1 is the first group (食品, code 001), after the all-products entry.
        /// </summary>
        private static void group_sentaku(Form form, int index)
        {
            ListBox lst = seigyo<ListBox>(form, "lst_group");
            lst.ClearSelected();
            lst.SetSelected(index, true);
        }

        private static string[] retsu(DataTable dt, string name)
        {
            // Returns one column as strings in row order, ready to compare with arrays.
            return dt.Rows.Cast<DataRow>().Select(r => r[name].ToString()).ToArray();
        }

        [Fact]
        public void zaiko_tanaoroshi_list_wa_group_code_tanaoroshi_bi_de_shiboru()
        {
            syohin("0001", "4900000000011", "りんご", "001", 10, 20, "2014/05/01 10:00:00");
            syohin("0002", "4900000000028", "みかん", "001", 3, 20, "2014/05/31 18:30:00");
            syohin("0003", "4900000000035", "ほうき", "002", 5, 20, "2014/05/10 10:00:00");
            syohin("0004", "4900000000042", "ぶどう", "001", 5, 20, "2014/06/01 9:00:00");
            // Worked: group 001 keeps 0001, 0002, 0004 and 0005; the range 0001–0004 drops 0005;
            // the date range 5/1–5/31 drops 0004 (6/1). That leaves 0001 and 0002. 0002 at 5/31
            // 18:30 still counts, so the end date covers its whole day.
            syohin("0005", "4900000000059", "もも", "001", 5, 20, "2014/05/20 9:00:00");
            print_zaiko_tanaoroshi form = hiraku(new print_zaiko_tanaoroshi());
            group_sentaku(form, 1);
            code_hani(form, "0001", "0004");
            seigyo<RadioButton>(form, "rbtn_tanaoroshi_shiteisuru").Checked = true;
            seigyo<DateTimePicker>(form, "dtp_tanaoroshi_from").Value = new DateTime(2014, 5, 1);
            seigyo<DateTimePicker>(form, "dtp_tanaoroshi_to").Value = new DateTime(2014, 5, 31);

            // 作業テーブルの連番は印刷のたびに 1 から振り直す
            for (int kai = 0; kai < 2; kai++)
            {
                List<DataTable> report = new List<DataTable>();
                // On the second pass the data numbers must again be 1 and 2.
                kotaeru(() => click(form, "btn_ok"), ok, preview(report));
                Assert.Equal(new[] { "0001", "0002" }, retsu(report[0], "商品コード"));
                Assert.Equal(new[] { "1", "2" }, retsu(report[0], "データ番号"));
                Assert.Equal("食品", report[0].Rows[0]["対象のグループ"]);
                // 0002: 3 × 100 = 300.
                Assert.Equal("300", report[0].Rows[1]["在庫資産金額"].ToString());
            }

            // From after to is rejected.
            code_hani(form, "0004", "0001");
            List<string> messages = kotaeru(() => click(form, "btn_ok"), ok, ok);
            Assert.Equal(hani_error, messages[1]);
            // 商品コードは文字列として比べる
            code_hani(form, "A", "0004");
            messages = kotaeru(() => click(form, "btn_ok"), ok, ok);
            Assert.Equal(hani_error, messages[1]);
            form.Close();
        }

        [Fact]
        public void kajyo_zaiko_list_wa_kijyunchi_no_wariai_wo_koeta_shohin()
        {
            syohin("0001", "4900000000011", "りんご", "001", 150, 100);
            syohin("0002", "4900000000028", "みかん", "001", 120, 100);
            syohin("0003", "4900000000035", "ほうき", "002", 300, 100);
            // 適正在庫数量が 0 の商品には過剰率がない
            syohin("0004", "4900000000042", "ぶどう", "001", 5, 0);
            print_kajyo_zaiko form = hiraku(new print_kajyo_zaiko());
            group_sentaku(form, 1);
            code_hani(form, "0001", "0004");
            seigyo<TextBox>(form, "txt_kijyunchi").Text = "30";

            List<DataTable> report = new List<DataTable>();
            kotaeru(() => click(form, "btn_ok"), ok, preview(report));
            Assert.Equal(new[] { "0001" }, retsu(report[0], "商品コード"));
            // Compared to 6 decimal places.
            Assert.Equal(50.0, Convert.ToDouble(report[0].Rows[0]["在庫過剰率"]), 6);
            Assert.Equal("在庫数量 が 適正在庫数量 を 30％ 上回る時", report[0].Rows[0]["過剰在庫と判断する基準"]);

            // The value contains the letter O, so it is not a number.
            seigyo<TextBox>(form, "txt_kijyunchi").Text = "3O";
            List<string> messages = kotaeru(() => click(form, "btn_ok"), ok, ok);
            Assert.Equal("基準値が数値ではありませ。\r\n正しい値を設定してください。", messages[1]);
            seigyo<TextBox>(form, "txt_kijyunchi").Text = "30";
            code_hani(form, "A", "0004");
            messages = kotaeru(() => click(form, "btn_ok"), ok, ok);
            Assert.Equal(hani_error, messages[1]);
            form.Close();
        }

        [Fact]
        public void tairyu_zaiko_list_wa_kijyun_nissu_ijou_ugokanai_shohin()
        {
            // DateTime.ToString uses the ja-JP culture set in the GamenTest constructor.
            string mae40 = DateTime.Now.AddDays(-40).ToString();
            string mae5 = DateTime.Now.AddDays(-5).ToString();
            syohin("0001", "4900000000011", "りんご", "001", 10, 20, null, mae40);
            syohin("0002", "4900000000028", "みかん", "001", 10, 20, null, mae5);
            // Passed as change dates with the count date null. With a 30-day threshold, 0001 (40
            // days) is listed, 0002 (5 days) is not, and 0003 is in group 002.
            syohin("0003", "4900000000035", "ほうき", "002", 10, 20, null, mae40);
            print_tairyu_zaiko form = hiraku(new print_tairyu_zaiko());
            group_sentaku(form, 1);
            code_hani(form, "0001", "0003");
            seigyo<TextBox>(form, "txt_kijyunchi").Text = "30";

            List<DataTable> report = new List<DataTable>();
            kotaeru(() => click(form, "btn_ok"), ok, preview(report));
            Assert.Equal(new[] { "0001" }, retsu(report[0], "商品コード"));
            // The seeded change date was exactly 40 days earlier, so 40 days is reported.
            Assert.Equal("40", report[0].Rows[0]["在庫滞留日数"].ToString());
            // 桁数の違う範囲は文字列の順で確かめる（検索と同じ）
            code_hani(form, "9", "10");
            List<string> messages = kotaeru(() => click(form, "btn_ok"), ok, ok);
            Assert.Equal(hani_error, messages[1]);
            form.Close();
        }
    }
}
