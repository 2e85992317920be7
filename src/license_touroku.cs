/*
 * Registration dialog that compares the typed licence code with one fixed string. A match shows a
 * thank-you message, stores "OFF" in the TM setting, saves settings and closes the form. An empty
 * or different entry only shows a warning and leaves the dialog open for another try.
 */
using System;
using System.Windows.Forms;

namespace TanaKanri2014
{
    public partial class license_touroku : Form
    {
        public license_touroku()
        {
            this.InitializeComponent();
        }

        private void Btn_Touroku_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // Empty input is tested first so it gets its own message instead of the mismatch one.
            if (this.Txt_License.Text == "")
            {
                MessageBox.Show(this, "ライセンスコードが入力されていません。", "ライセンスチェック", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

            }
            else if (this.Txt_License.Text != "YOUR_LICENSE_CODE")
            {
                MessageBox.Show(this, "ライセンスコードが正しくありません。", "ライセンスチェック", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                MessageBox.Show(this, "正しいライセンスコードが入力されました。\nライセンスご購入有難うございます。", "ライセンスＯＫ", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // version_info treats TM == "OFF" as registered, and Save keeps the value for
                // later runs.
                TanaKanri2014.Properties.Settings.Default.TM = "OFF";
                TanaKanri2014.Properties.Settings.Default.Save();
                this.Close();
            }
            Cursor.Current = Cursors.Default;
        }

        private void Btn_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void license_touroku_Load(object sender, EventArgs e)
        {
            this.Txt_License.Text = "";
        }
    }
}
