/*
 * Tests the main menu: startup in trial mode, panel switching, exit confirmation, both clear
 * operations and a rejected license code. kidou opens the menu, answers its startup message and
 * clicks btn_system_settei; the clear and license tests then use buttons from there. Each test
 * ends by closing the menu and answering yes to the exit question.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;

namespace TanaKanri2014.Tests
{
    public class MenuTest : GamenTest
    {
        [Fact]
        public void kidou_suruto_taikenban_no_menu_ga_hiraku()
        {
            // 共有フォルダの割り当てと、前回のレシートプリンタ（この機械にはない）
            Properties.Settings.Default.Kyoyu_DRIVE = "Y";
            // The mapping command runs through the stub net found on PATH.
            Properties.Settings.Default.KyoyuStr = "net use Y: \\\\192.0.2.10\\share";
            Properties.Settings.Default.Receipt_Printer = "EPSON TM-T90";
            // A printer row under bunrui 102, which startup is expected to remove along with the
            // saved printer name.
            sql("INSERT INTO m_code VALUES ('102', '001', 'EPSON TM-T90')");
            menu m = null;
            // The menu is created inside sousa so that the startup message box, shown while it
            // loads, gets its ok.
            List<string> messages = kotaeru(() => m = hiraku(new menu()), ok);

            Assert.Equal("総合メニュー（体験版モード）", m.Text);
            Assert.Equal(new[] { "ライセンス登録されるまでは、体験版モードとなります。\n　　　（残り29回　フル機能でご利用できます。）" }, messages);
            // After startup the mapped drive exists.
            Assert.True(System.IO.Directory.Exists("Y:\\"));
            Assert.Equal(0, select("SELECT * FROM m_code WHERE bunrui = '102'").Rows.Count);
            Assert.Equal("", Properties.Settings.Default.Receipt_Printer);
            Assert.True(seigyo<Panel>(m, "pan_yunyu_schedule").Visible);
            Assert.False(seigyo<Panel>(m, "pan_data_kanri").Visible);
            // btn_print swaps which panel is visible.
            click(m, "btn_print");
            Assert.True(seigyo<Panel>(m, "pan_data_kanri").Visible);
            Assert.False(seigyo<Panel>(m, "pan_yunyu_schedule").Visible);

            messages = kotaeru(() => click(m, "btn_syuryou"), yes);
            Assert.Equal(new[] { "システムを終了してもよろしいですか？" }, messages);
            // Answering yes to the exit question disposes the menu.
            Assert.True(m.IsDisposed);
        }
    
        private static menu kidou()
        {
            menu m = null;
            kotaeru(() => m = hiraku(new menu()), ok);
            // Clicked outside kotaeru, so this click must not open a modal dialog.
            click(m, "btn_system_settei");
            return m;
        }

        [Fact]
        public void tanaoroshi_chokuzen_clear_wa_tanaoroshi_no_data_dake_kesu()
        {
            syohin("0001", "4900000000011", "りんご", "001", 10, 20, "2014/05/01 10:00:00");
            sql("INSERT INTO t_tanaoroshi VALUES (1, '0001', '4900000000011', 'りんご', 10, 9, '2014/05/01 10:00:00')");
            sql("INSERT INTO t_nyuka VALUES (1, '0001', '4900000000011', 'りんご', 10, 9, '2014/05/01 10:00:00')");
            menu m = kidou();

            // yes confirms the clear and ok closes the completion box, which is messages[1].
            List<string> messages = kotaeru(() => click(m, "btn_tana_clear"), yes, ok);
            Assert.Equal("棚卸直前クリアが完了しました。", messages[1]);
            Assert.Equal(0, select("SELECT * FROM t_tanaoroshi").Rows.Count);
            // t_nyuka has the same row shape but is not cleared; only t_tanaoroshi is emptied and
            // the count date is set to null.
            Assert.Equal(1, select("SELECT * FROM t_nyuka").Rows.Count);
            Assert.Equal(System.DBNull.Value, select("SELECT tanaoroshi_bi FROM m_syohin").Rows[0][0]);
            kotaeru(() => m.Close(), yes);
        }

        [Fact]
        public void honunyou_chokuzen_clear_wa_shohin_to_code_mo_kesu()
        {
            syohin("0001", "4900000000011", "りんご", "001", 10, 20);
            sql("INSERT INTO t_syukka VALUES (1, '0001', '4900000000011', 'りんご', 10, 9, '2014/05/01 10:00:00')");
            menu m = kidou();

            List<string> messages = kotaeru(() => click(m, "btn_honban_clear"), yes, ok);
            Assert.Equal("本運用直前クリアが完了しました。", messages[1]);
            Assert.Equal(0, select("SELECT * FROM m_syohin").Rows.Count);
            Assert.Equal(0, select("SELECT * FROM t_syukka").Rows.Count);
            // CSV入力が使う分類の行は残る
            Assert.Equal(2, select("SELECT * FROM m_code").Rows.Count);
            kotaeru(() => m.Close(), yes);
        }

        [Fact]
        public void license_code_ga_chigaeba_taikenban_no_mama()
        {
            menu m = kidou();
            // The first answer types the code and clicks register. The message box that follows
            // appears while that answer runs and takes the second answer, ok; then the license
            // form is closed.
            List<string> messages = kotaeru(() => click(m, "btn_license_touroku"), license =>
            {
                seigyo<TextBox>(license, "Txt_License").Text = "ABCD-1234";
                click(license, "Btn_Touroku");
                license.Close();
            }, ok);
            // Only the message box text is recorded; the license form adds none.
            Assert.Equal(new[] { "ライセンスコードが正しくありません。" }, messages);
            Assert.Equal("ON", Properties.Settings.Default.TM);
            Assert.Equal("総合メニュー（体験版モード）", m.Text);

            // The version form is checked and closed inside its own answer; it opens no message
            // box.
            kotaeru(() => click(m, "btn_version_info"), version =>
            {
                Assert.Equal("ご利用中のシステムは、ライセンスが未登録です。", seigyo<Label>(version, "Lbl_License").Text);
                version.Close();
            });
            kotaeru(() => m.Close(), yes);
        }
    }
}
