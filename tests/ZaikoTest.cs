/*
 * Runs the receiving and shipping screens against two seeded products. Barcode reads add grid
 * rows, and confirming writes one transaction row per grid row and changes the stock in m_syohin.
 * Printing then yields a report table for checking. Each test also shows that a confirm failing on
 * a full-width quantity writes nothing, so only the corrected retry lands.
 */
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Xunit;

namespace TanaKanri2014.Tests
{
    // 商品の入荷・出荷・棚卸
    public class ZaikoTest : GamenTest
    {
        [Fact]
        public void nyuka_kakutei_de_nyuka_data_to_zaiko_ga_fueru()
        {
            // Products 0001 and 0002 start with stock 10 and 3; the stock asserts further down are
            // computed from these numbers.
            syohin("0001", "4900000000011", "りんご", "001", 10, 20);
            syohin("0002", "4900000000028", "みかん", "001", 3, 20);
            syohin_nyuka form = hiraku(new syohin_nyuka());

            // 商品コードとＪＡＮコードで読み取り（同じ商品をもう一度）、空の読み取りで終わる
            kotaeru(() => click(form, "btn_barcode"), barcode("0001"), barcode("4900000000028"), barcode("0001"), barcode(""));
            DataGridView dgv = seigyo<DataGridView>(form, "dgv_ichiran");
            Assert.Equal(3, dgv.RowCount);
            Assert.Equal("10", dgv.Rows[0].Cells["現在庫数量"].Value);

            // Confirming while every quantity cell is still empty is refused with a single
            // message.
            List<string> messages = kotaeru(() => click(form, "btn_ok"), ok);
            Assert.Equal(new[] { "入荷数量が入力されていない行が存在します。" }, messages);

            // 全角の数量で失敗した確定は何も書かず、直した確定で全行を書く
            dgv.Rows[0].Cells["入荷数量"].Value = "5";
            dgv.Rows[1].Cells["入荷数量"].Value = "２";
            dgv.Rows[2].Cells["入荷数量"].Value = "3";
            // The full-width ２ makes the confirm fail after two dialogs, and t_nyuka stays empty,
            // so no row of the batch is written.
            messages = kotaeru(() => click(form, "btn_ok"), ok, ok);
            Assert.Equal("入荷をキャンセルしました。", messages[1]);
            Assert.Equal(0, select("SELECT * FROM t_nyuka").Rows.Count);
            dgv.Rows[1].Cells["入荷数量"].Value = "2";
            messages = kotaeru(() => click(form, "btn_ok"), ok);
            Assert.Equal(new[] { "入荷を確定しました。" }, messages);

            // Entry numbers run 1 to 3 in grid order. Stock for 0001 becomes 10 + 5 + 3 = 18, and
            // for 0002 it becomes 3 + 2 = 5.
            DataTable nyuka = select("SELECT no, syohin_cd, nyuka_suryou FROM t_nyuka ORDER BY no");
            Assert.Equal(new object[] { 1, "0001", 5m }, nyuka.Rows[0].ItemArray);
            Assert.Equal(new object[] { 2, "0002", 2m }, nyuka.Rows[1].ItemArray);
            Assert.Equal(new object[] { 3, "0001", 3m }, nyuka.Rows[2].ItemArray);
            DataTable zaiko = select("SELECT syohin_cd, zaiko_suryou FROM m_syohin ORDER BY syohin_cd");
            Assert.Equal(18m, zaiko.Rows[0]["zaiko_suryou"]);
            Assert.Equal(5m, zaiko.Rows[1]["zaiko_suryou"]);

            // 商品入荷一覧表
            List<DataTable> report = new List<DataTable>();
            // preview collects the report's data into the list; row 1 is the 0002 line received
            // with quantity 2.
            kotaeru(() => click(form, "btn_print"), ok, preview(report));
            Assert.Equal(3, report[0].Rows.Count);
            Assert.Equal(2m, report[0].Rows[1]["入荷数量"]);
            form.Close();
        }
    
        [Fact]
        public void syukka_no_yomitori_de_gyou_ga_fue_mitouroku_wa_tsuchi_suru()
        {
            syohin("0001", "4900000000011", "りんご", "001", 10, 20);
            syohin("0002", "4900000000028", "みかん", "001", 3, 20);
            syohin_syukka form = hiraku(new syohin_syukka());

            // Code 9999 is not registered, so its read raises a notice, answered with ok, and adds
            // no row. The other reads still give three rows, with みかん second.
            List<string> messages = kotaeru(() => click(form, "btn_barcode"),
                barcode("0001"), barcode("9999"), ok, barcode("4900000000028"), barcode("0001"), barcode(""));
            Assert.Equal(new[] { "商品が登録されていません。" }, messages);
            DataGridView dgv = seigyo<DataGridView>(form, "dgv_ichiran");
            Assert.Equal(3, dgv.RowCount);
            Assert.Equal("みかん", dgv.Rows[1].Cells["商品名"].Value);

            // 全角の数量で失敗した確定は何も書かず、直した確定で全行を書く
            dgv.Rows[0].Cells["出荷数量"].Value = "4";
            dgv.Rows[1].Cells["出荷数量"].Value = "３";
            dgv.Rows[2].Cells["出荷数量"].Value = "2";
            // As with receiving, the full-width ３ cancels the whole shipment after two dialogs.
            messages = kotaeru(() => click(form, "btn_ok"), ok, ok);
            Assert.Equal("出荷をキャンセルしました。", messages[1]);
            dgv.Rows[1].Cells["出荷数量"].Value = "3";
            // After ３ is corrected to 3 the confirm succeeds. Stock for 0001 becomes 10 − 4 − 2 =
            // 4, and for 0002 it becomes 3 − 3 = 0.
            messages = kotaeru(() => click(form, "btn_ok"), ok);
            Assert.Equal(new[] { "出荷を確定しました。" }, messages);
            Assert.Equal(3, select("SELECT * FROM t_syukka").Rows.Count);
            DataTable zaiko = select("SELECT zaiko_suryou FROM m_syohin ORDER BY syohin_cd");
            Assert.Equal(4m, zaiko.Rows[0][0]);
            Assert.Equal(0m, zaiko.Rows[1][0]);

            // 商品出荷一覧表
            List<DataTable> report = new List<DataTable>();
            // Row 1 of the shipping report is the 0002 shipment of 3.
            kotaeru(() => click(form, "btn_print"), ok, preview(report));
            Assert.Equal(3, report[0].Rows.Count);
            Assert.Equal(3m, report[0].Rows[1]["出荷数量"]);
            form.Close();
        }
    }
}
