/*
 * Drives the product registration screen through its controls. A new code inserts an m_syohin row,
 * saving the same code again updates that row, and the search screen loads the saved product back
 * into the form. It also checks two failure cases: a 12-digit JAN code is rejected without writing
 * a row, and the search screen still opens with an error when the connection points at a file the
 * test expects to be missing.
 */
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Xunit;

namespace TanaKanri2014.Tests
{
    // 商品在庫データの登録
    public class TourokuTest : GamenTest
    {
        /// <summary>
        /// Fills every input on the registration form. Packing is always index 1, and cost and
        /// proper stock are fixed at 120 and 20, so callers vary only the code, JAN, name, group
        /// index and stock text.
        /// </summary>
        private static void nyuryoku(Form form, string syohin_cd, string jan_cd, string name, int group, string zaiko)
        {
            seigyo<TextBox>(form, "txt_syohin_cd").Text = syohin_cd;
            seigyo<TextBox>(form, "txt_jan_cd").Text = jan_cd;
            seigyo<TextBox>(form, "txt_syohin_name").Text = name;
            seigyo<ComboBox>(form, "cmb_group").SelectedIndex = group;
            seigyo<ComboBox>(form, "cmb_nisugata").SelectedIndex = 1;
            seigyo<TextBox>(form, "txt_zaiko_suryou").Text = zaiko;
            seigyo<TextBox>(form, "txt_genka").Text = "120";
            seigyo<TextBox>(form, "txt_tekisei_zaiko_suryou").Text = "20";
        }

        [Fact]
        public void shohin_wo_touroku_shite_henkou_shi_kensaku_de_yobidasu()
        {
            codes();
            syohin_touroku form = hiraku(new syohin_touroku());
            nyuryoku(form, "0001", "4900000000011", "りんご", 0, "10");
            Assert.Equal("商品在庫データを登録しました。", kotaeru(() => click(form, "btn_ok"), ok, ok)[1]);
            DataTable m_syohin = select("SELECT syohin_cd, group_cd, nisugata_cd, zaiko_suryou, genka, data_sakusei_bi, data_koushin_bi FROM m_syohin");
            // Group index 0 is expected to be stored as group code 001, and packing index 1 as
            // 002.
            Assert.Equal(new object[] { "0001", "001", "002", 10m, 120m }, new[] { m_syohin.Rows[0][0], m_syohin.Rows[0][1], m_syohin.Rows[0][2], m_syohin.Rows[0][3], m_syohin.Rows[0][4] });
            Assert.Equal(System.DateTime.Today, ((System.DateTime)m_syohin.Rows[0]["data_sakusei_bi"]).Date);
            // A fresh insert leaves the update date null; only the second save below fills it.
            Assert.Equal(System.DBNull.Value, m_syohin.Rows[0]["data_koushin_bi"]);

            // 同じ商品コードは変更
            nyuryoku(form, "0001", "4900000000011", "青りんご", 1, "12.5");
            kotaeru(() => click(form, "btn_ok"), ok, ok);
            m_syohin = select("SELECT syohin_name, group_cd, zaiko_suryou, data_koushin_bi FROM m_syohin");
            // Saving code 0001 again must update rather than insert, so one row remains. Its name,
            // its group (index 1, code 002) and its stock (12.5) are replaced.
            Assert.Equal(1, m_syohin.Rows.Count);
            Assert.Equal(new object[] { "青りんご", "002", 12.5m }, new[] { m_syohin.Rows[0][0], m_syohin.Rows[0][1], m_syohin.Rows[0][2] });
            Assert.Equal(System.DateTime.Today, ((System.DateTime)m_syohin.Rows[0]["data_koushin_bi"]).Date);

            // 検索で選んだ商品を表示する
            form.Close();
            form = hiraku(new syohin_touroku());
            // Searching by the name りんご is expected to find exactly the one renamed row. Selecting
            // it and pressing OK in the search screen fills the registration form.
            seigyo<TextBox>(form, "txt_syohin_name").Text = "りんご";
            kotaeru(() => click(form, "btn_kensaku"), kensaku =>
            {
                DataGridView dgv = seigyo<DataGridView>(kensaku, "dgv_ichiran");
                Assert.Equal(1, dgv.RowCount);
                dgv.Rows[0].Selected = true;
                click(kensaku, "btn_ok");
            });
            Assert.Equal("0001", seigyo<TextBox>(form, "txt_syohin_cd").Text);
            // Stock saved as 12.5 comes back formatted to two places, 12.50, and group code 002 is
            // shown by its name.
            Assert.Equal("12.50", seigyo<TextBox>(form, "txt_zaiko_suryou").Text);
            Assert.Equal("雑貨", seigyo<ComboBox>(form, "cmb_group").Text);
            Assert.Equal("箱", seigyo<ComboBox>(form, "cmb_nisugata").Text);

            // データベースが開けないときも検索画面はエラーを知らせて開く
            string app_data = Properties.Settings.Default.App_Data;
            // Points the connection at a path under test_dir that should not exist. The old
            // setting is restored in finally so a failed assert here does not leave later tests on
            // the broken path.
            Properties.Settings.Default.App_Data = "Data Source=" + System.IO.Path.Combine(test_dir, "nai", "TanaKanriDB.sdf");
            List<string> messages;
            try
            {
                messages = kotaeru(() => click(form, "btn_kensaku"), ok, ok, kensaku => kensaku.Close());
            }
            finally
            {
                Properties.Settings.Default.App_Data = app_data;
            }
            // Both dialogs are answered with ok and the search screen is then closed, so exactly
            // two messages are collected.
            Assert.Equal(2, messages.Count);
            form.Close();
        }

        [Fact]
        public void jan_code_ga_12_keta_nara_touroku_shinai()
        {
            codes();
            syohin_touroku form = hiraku(new syohin_touroku());
            // The JAN code here has 12 digits, one fewer than the 13 used elsewhere. A single
            // error dialog appears and m_syohin stays empty.
            nyuryoku(form, "0001", "490000000001", "りんご", 0, "10");
            Assert.Equal(new[] { "エラー：ＪＡＮコードが不正" }, kotaeru(() => click(form, "btn_ok"), ok));
            Assert.Equal(0, select("SELECT * FROM m_syohin").Rows.Count);
            form.Close();
        }
    }
}
