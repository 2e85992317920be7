/*
 * Tests the barcode, barcode list and QR code print forms by decoding the images they generate.
 * The base constructor resets the database first, then this constructor seeds three products and
 * printer settings in memory only. Each test selects a filter, presses btn_ok and captures the
 * preview table. It reads every image path from that table with ZXing and compares the decoded
 * text with the product data, then checks the code range error.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;
using ZXing;

namespace TanaKanri2014.Tests
{
    // バーコード・バーコード一覧表・ＱＲコードの印刷（画像を作ってからプレビュー）
    public class LabelTest : GamenTest
    {
        public LabelTest()
        {
            // 0001 and 0002 are in group 001, and 0003 is in group 002.
            syohin("0001", "4900000000011", "りんご", "001", 10, 20);
            syohin("0002", "4900000000028", "みかん", "001", 3, 20);
            syohin("0003", "4900000000035", "ほうき", "002", 5, 12);
            // 設定画面で選ぶレシートプリンタ（この機械にはない）
            Properties.Settings.Default.Receipt_Printer = "EPSON TM-T90";
            Properties.Settings.Default.Paper_Width = "８０mm幅ロール紙";
        }

        internal static string yomu(string image_path)
        {
            using (Bitmap image = new Bitmap(image_path))
            {
                // Decode returns null when it finds no code, so .Text then throws and fails the
                // test. The using block releases the image file before the forms delete it.
                return new BarcodeReader().Decode(image).Text;
            }
        }

        private static void group_sentaku(Form form, int index)
        {
            ListBox lst = seigyo<ListBox>(form, "lst_group");
            // Clears earlier selections so exactly one group is selected. In the list, index 0 is
            // all products, 1 is 食品 and 2 is 雑貨.
            lst.ClearSelected();
            lst.SetSelected(index, true);
        }

        [Fact]
        public void barcode_no_gazou_wa_shohin_code_ni_modoru()
        {
            print_barcode form = hiraku(new print_barcode());
            // Index 1 selects group 001, so only 0001 and 0002 are printed.
            group_sentaku(form, 1);

            List<DataTable> report = new List<DataTable>();
            // One ok for the confirmation, then the preview table; the progress form is skipped by
            // kotaeru.
            kotaeru(() => click(form, "btn_ok"), ok, preview(report));
            Assert.Equal(2, report[0].Rows.Count);
            // Target quantity 20 is shown together with the packing name.
            Assert.Equal("20 個", report[0].Rows[0]["適正在庫数量_表示用"]);
            foreach (DataRow row in report[0].Rows)
            {
                Assert.Equal(row["商品コード"], yomu(row["バーコード画像パス"].ToString()));
            }
            // 桁数の違う範囲は文字列の順で確かめる（検索と同じ）
            code_hani(form, "9", "10");
            List<string> messages = kotaeru(() => click(form, "btn_ok"), ok, ok);
            // As strings, "9" sorts after "10" because '9' > '1', so the range is rejected.
            Assert.Equal(hani_error, messages[1]);
            // Closing the form opens one dialog, which ok answers.
            kotaeru(() => form.Close(), ok);
        }

        [Fact]
        public void barcode_ichiran_no_gazou_wa_shohin_code_ni_modoru()
        {
            print_barcode_ichiran form = hiraku(new print_barcode_ichiran());

            List<DataTable> report = new List<DataTable>();
            kotaeru(() => click(form, "btn_ok"), ok, preview(report));
            // With no group selected, all 3 products are printed.
            Assert.Equal(3, report[0].Rows.Count);
            foreach (DataRow row in report[0].Rows)
            {
                Assert.Equal(row["商品コード"], yomu(row["バーコード画像パス"].ToString()));
            }
            // 閉じると印刷用の画像を消す
            code_hani(form, "9", "10");
            List<string> messages = kotaeru(() => click(form, "btn_ok"), ok, ok);
            Assert.Equal(hani_error, messages[1]);
            // The path is read before closing, because closing deletes the file.
            string image = report[0].Rows[0]["バーコード画像パス"].ToString();
            kotaeru(() => form.Close(), ok);
            Assert.False(File.Exists(image));
        }

        [Fact]
        public void qr_code_no_gazou_wa_erabareta_naiyou_ni_modoru()
        {
            print_qr_code form = hiraku(new print_qr_code());
            // Index 2 selects group 002, so only 0003 is printed.
            group_sentaku(form, 2);
            seigyo<RadioButton>(form, "rbtn_qr_patern_3").Checked = true;

            List<DataTable> report = new List<DataTable>();
            kotaeru(() => click(form, "btn_ok"), ok, preview(report));
            Assert.Equal(1, report[0].Rows.Count);
            // With pattern 3 the QR content is code, name, group name and target quantity joined
            // by commas.
            Assert.Equal("0003,ほうき,雑貨,12", yomu(report[0].Rows[0]["ＱＲコード画像パス"].ToString()));
            code_hani(form, "9", "10");
            List<string> messages = kotaeru(() => click(form, "btn_ok"), ok, ok);
            Assert.Equal(hani_error, messages[1]);
            kotaeru(() => form.Close(), ok);
        }
    }
}
