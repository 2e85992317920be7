/*
 * Tests import and export of the product stock CSV through two forms, with every dialog answered
 * by kotaeru from GamenTest. The first test writes a code page 932 file with two good rows and one
 * row whose first column is not a number. It imports the file, checks the per-row status grid,
 * runs the update and checks that m_syohin gained only the good rows, then shows that an empty
 * file is rejected. The second test seeds three products, exports them through the save dialog and
 * checks the quoted output. It then imports that same file again and expects no errors.
 */
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace TanaKanri2014.Tests
{
    // 商品在庫データのＣＳＶ入力・ＣＳＶ出力
    public class CsvTest : GamenTest
    {
        /// <summary>
        /// Header with 16 column names; the import test writes it as is and the export test
        /// compares it after removing quotes, so one string is expected in both directions.
        /// </summary>
        private const string midashi = "データ番号,商品コード,ＪＡＮコード,商品名,グループ名,荷姿,在庫数量,原価,適正在庫数量,最終在庫変動日,棚卸日,在庫資産金額,在庫過剰率,在庫滞留日数,データ作成日,データ更新日";

        /// <summary>
        /// Clicks btn_csv_in and answers three dialogs in order: ok to the first message box, a
        /// file choice in the form's openFileDialog1, and ok to the result box. Only message boxes
        /// add text, so the returned list holds two entries and the last is the import result.
        /// </summary>
        private static List<string> torikomi(csv_tanaoroshi_input form, string csv_file)
        {
            return kotaeru(() => click(form, "btn_csv_in"), ok, file((FileDialog)field(form, "openFileDialog1"), csv_file), ok);
        }

        [Fact]
        public void csv_nyuryoku_wa_gyou_goto_no_status_wo_dashi_seijou_na_gyou_dake_koushin_suru()
        {
            // Registers groups and packings 001/002 so the names in the file can be matched; the
            // rows checked further down expect these codes.
            codes();
            string csv_file = Path.Combine(test_dir, "商品在庫データ.csv");
            // Row 1 fills every column and uses decimals such as 10.00; row 2 has a cost with
            // three decimals (1.005) and empty dates; row 3 has "x" as its data number.
            File.WriteAllLines(csv_file, new[] {
                midashi,
                "1,0001,4900000000011,りんご,食品,個,10.00,120.00,20.00,2014/05/01,2014/05/01,1200,-50.0,10,2014/04/01 9:00:00,",
                "2,0002,4900000000028,みかん,雑貨,箱,3,1.005,5,,,,,,,",
                "x,0003,4900000000035,ほうき,雑貨,個,5,,5,,,,,,,",
            }, Encoding.GetEncoding(932));
            csv_tanaoroshi_input form = hiraku(new csv_tanaoroshi_input());

            List<string> messages = torikomi(form, csv_file);
            Assert.Equal("商品在庫データの取り込みでエラーが発生しました。\r\n次画面でエラーの内容を確認してください。", messages.Last());
            DataGridView dgv = seigyo<DataGridView>(form, "dgv_ichiran");
            Assert.Equal(3, dgv.RowCount);
            // Statuses follow file order; only the third row fails, and the error label counts it
            // as 1.
            Assert.Equal(new[] { "正常", "正常", "エラー：データ番号が不正" },
                dgv.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["ステータス"].Value.ToString()));
            // The grid keeps the cost as the text read from the file, so 1.005 is not rounded.
            Assert.Equal("1.005", dgv.Rows[1].Cells["原価"].Value);
            Assert.Equal("1", seigyo<Label>(form, "lbl_error_kensu").Text);

            // The update opens three dialogs, answered in this order.
            messages = kotaeru(() => click(form, "btn_update"), ok, no, ok);
            Assert.Equal("更新しました。", messages.Last());
            DataTable m_syohin = select("SELECT syohin_cd, group_cd, nisugata_cd, zaiko_suryou, tanaoroshi_bi FROM m_syohin ORDER BY syohin_cd");
            // The stored cost keeps all three decimals.
            Assert.Equal(1.005, System.Convert.ToDouble(select("SELECT genka FROM m_syohin WHERE syohin_cd = '0002'").Rows[0][0]));
            // The "x" row was shown with an error and was not written, so two rows remain.
            Assert.Equal(2, m_syohin.Rows.Count);
            // Quantity comes back as decimal 10m, and the date comes back as a DateTime because
            // select adds DateTimeFormat=CurrentCulture; row 2's empty date is stored as DBNull.
            Assert.Equal(new object[] { "0001", "001", "001", 10m, new System.DateTime(2014, 5, 1) }, m_syohin.Rows[0].ItemArray);
            Assert.Equal(new object[] { "0002", "002", "002", 3m, System.DBNull.Value }, m_syohin.Rows[1].ItemArray);

            // 空のファイルは商品在庫データではない
            File.WriteAllText(csv_file, "");
            // The same form is reused for a second import.
            messages = torikomi(form, csv_file);
            Assert.Equal("このファイルは商品在庫データではないため、\r\n取り込むことができませんでした。", messages.Last());
            form.Close();
        }

        [Fact]
        public void csv_shutsuryoku_no_file_wa_sono_mama_torikomeru()
        {
            // syohin defaults the cost to 100, so the asset values checked later are quantity ×
            // 100.
            syohin("0001", "4900000000011", "りんご", "001", 150, 100, "2014/05/01 10:00:00");
            syohin("0002", "4900000000028", "みかん", "002", 3, 20);
            // 適正在庫数量が 0 の商品は在庫過剰率なし
            syohin("0003", "4900000000035", "ほうき", "002", 5, 0);
            string csv_file = Path.Combine(test_dir, "shutsuryoku.csv");
            csv_tanaoroshi_output output = hiraku(new csv_tanaoroshi_output());

            // Answers the confirmation, fills the save dialog with csv_file, then answers the
            // success box.
            List<string> messages = kotaeru(() => click(output, "btn_ok"), ok, file((FileDialog)field(output, "saveFileDialog1"), csv_file), ok);
            Assert.Equal(new[] { "商品在庫データの出力を行います。" + System.Environment.NewLine + "よろしいですか？", "ＣＳＶ出力に成功しました。" }, messages);
            string[] lines = File.ReadAllLines(csv_file, Encoding.GetEncoding(932));
            // One header line plus three products gives 4 lines.
            Assert.Equal(4, lines.Length);
            // Every field is quoted. For 0003 the asset value is 5 × 100 = 500, and the excess
            // rate is empty because the target quantity is 0.
            Assert.Equal("\"3\",\"0003\",\"4900000000035\",\"ほうき\",\"雑貨\",\"個\",\"5\",\"100\",\"0\",\"\",\"\",\"500\",\"\",\"\",\"2014/04/01 9:00:00\",\"\"", lines[3]);
            Assert.Equal(midashi, lines[0].Replace("\"", ""));
            // For 0001 the asset value is 150 × 100 = 15000 and the excess rate is (150 − 100) /
            // 100 = 50.0. The count date keeps only the date part of '2014/05/01 10:00:00', and
            // the change date is empty because it was seeded as null.
            Assert.Equal("\"1\",\"0001\",\"4900000000011\",\"りんご\",\"食品\",\"個\",\"150\",\"100\",\"100\",\"\",\"2014/05/01\",\"15000\",\"50.0\",\"\",\"2014/04/01 9:00:00\",\"\"", lines[1]);
            output.Close();

            csv_tanaoroshi_input input = hiraku(new csv_tanaoroshi_input());
            // Importing the exported file shows that its quoting and formats are read back without
            // errors.
            messages = torikomi(input, csv_file);
            Assert.Equal("商品在庫データの取り込みが完了しました。\r\n引き続き更新処理を行ってください。", messages.Last());
            Assert.Equal("0", seigyo<Label>(input, "lbl_error_kensu").Text);
            input.Close();
        }
    }
}
