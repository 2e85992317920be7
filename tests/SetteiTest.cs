/*
 * Tests the three tabs of the system settings form: share folder, code names and receipt printer.
 * settei sets tab_mode before showing the form, and modes 1 to 3 show tab indexes 0 to 2. Saved
 * values are checked after Settings.Reload, so they must have been saved, and by opening the form
 * again. A group added on the code tab is then shown by another form's group list.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace TanaKanri2014.Tests
{
    // システム設定（共有フォルダ・コード名称・レシートプリンタ）
    public class SetteiTest : GamenTest
    {
        private static system_settei settei(int tab_mode)
        {
            system_settei form = new system_settei();
            // Assigned before showing the form; the tests expect tab index tab_mode − 1 once it is
            // open.
            form.tab_mode = tab_mode;
            return hiraku(form);
        }

        [Fact]
        public void kyoyu_folder_no_settei_wa_hozon_shite_yomi_naoseru()
        {
            system_settei form = settei(1);
            Assert.Equal(0, seigyo<TabControl>(form, "tab_settei").SelectedIndex);
            seigyo<TextBox>(form, "txt_kyoyu_ip").Text = "192.0.2.10";
            seigyo<TextBox>(form, "txt_kyoyu_folder").Text = "share";
            seigyo<TextBox>(form, "txt_kyoyu_user").Text = "tana";
            seigyo<TextBox>(form, "txt_kyoyu_pass").Text = "pass";
            seigyo<TextBox>(form, "txt_kyoyu_sd_card_hozonsaki").Text = "/sdcard/tana";
            seigyo<ComboBox>(form, "cmb_kyoyu_drive").SelectedItem = "Z";
            // Saving opens one message box, answered with ok.
            kotaeru(() => click(form, "btn_kyoyu_hozon"), ok);
            form.Close();

            Properties.Settings.Default.Reload();
            // The command is built as net use <drive>: \\<ip>\<folder> <password> /user:<user>.
            Assert.Equal("net use Z: \\\\192.0.2.10\\share pass /user:tana", Properties.Settings.Default.KyoyuStr);
            // Reopening shows that the form reloads the saved values into its controls.
            form = settei(1);
            Assert.Equal("Z", seigyo<ComboBox>(form, "cmb_kyoyu_drive").SelectedItem);
            Assert.Equal("192.0.2.10", seigyo<TextBox>(form, "txt_kyoyu_ip").Text);
            Assert.Equal("/sdcard/tana", seigyo<TextBox>(form, "txt_kyoyu_sd_card_hozonsaki").Text);
            form.Close();
        }

        [Fact]
        public void code_meisyo_de_tsuika_shita_group_wa_list_ni_deru()
        {
            codes();
            system_settei form = settei(2);
            Assert.Equal(1, seigyo<TabControl>(form, "tab_settei").SelectedIndex);
            // codes() inserted 4 rows but the grid shows 2, the groups.
            Assert.Equal(2, seigyo<DataGridView>(form, "dgv_code").RowCount);

            // コードなしは登録しない
            seigyo<TextBox>(form, "txt_meisyo").Text = "飲料";
            // Without a code only this message appears.
            Assert.Equal(new[] { "コードが入力されていません。" }, kotaeru(() => click(form, "btn_code_touroku"), ok));

            seigyo<TextBox>(form, "txt_code").Text = "003";
            // Clicked directly, so a valid registration must open no modal dialog.
            click(form, "btn_code_touroku");
            Assert.Equal(3, seigyo<DataGridView>(form, "dgv_code").RowCount);
            form.Close();

            print_zaiko_tanaoroshi list = hiraku(new print_zaiko_tanaoroshi());
            // The new group follows the existing ones, indented like them, after the all-products
            // entry.
            Assert.Equal(new[] { "全商品", "　　食品", "　　雑貨", "　　飲料" }, seigyo<ListBox>(list, "lst_group").Items.Cast<string>());
            list.Close();
        }

        [Fact]
        public void receipt_printer_no_settei_wo_hozon_suru()
        {
            sql("INSERT INTO m_code VALUES ('102', '001', 'EPSON TM-T90'), ('102', '002', 'EPSON TM-T20')");
            system_settei form = settei(3);
            Assert.Equal(2, seigyo<TabControl>(form, "tab_settei").SelectedIndex);
            // Index 1 selects the second of the two printer rows inserted above.
            seigyo<ComboBox>(form, "cmb_printer").SelectedIndex = 1;
            seigyo<ComboBox>(form, "cmb_paper_width").SelectedItem = "５８mm幅ロール紙";
            kotaeru(() => click(form, "btn_printer_hozon"), ok);
            form.Close();

            Properties.Settings.Default.Reload();
            Assert.Equal("EPSON TM-T20", Properties.Settings.Default.Receipt_Printer);
            Assert.Equal("５８mm幅ロール紙", Properties.Settings.Default.Paper_Width);
        }
    }
}
