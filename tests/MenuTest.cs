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
            menu m = null;
            List<string> messages = kotaeru(() => m = hiraku(new menu()), ok);

            Assert.Equal("総合メニュー（体験版モード）", m.Text);
            Assert.Equal(new[] { "ライセンス登録されるまでは、体験版モードとなります。\n　　　（残り29回　フル機能でご利用できます。）" }, messages);
            Assert.True(seigyo<Panel>(m, "pan_yunyu_schedule").Visible);
            Assert.False(seigyo<Panel>(m, "pan_data_kanri").Visible);
            click(m, "btn_print");
            Assert.True(seigyo<Panel>(m, "pan_data_kanri").Visible);
            Assert.False(seigyo<Panel>(m, "pan_yunyu_schedule").Visible);

            messages = kotaeru(() => click(m, "btn_syuryou"), yes);
            Assert.Equal(new[] { "システムを終了してもよろしいですか？" }, messages);
            Assert.True(m.IsDisposed);
        }
    }
}
