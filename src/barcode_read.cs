/*
 * Dialog whose OK button, also bound to Enter, stores the trimmed text in barcode_data and closes.
 */
using System;
using System.Windows.Forms;

namespace TanaKanri2014
{
    /// <summary>
    /// バーコードの読み取り画面。
    /// バーコードリーダーが入力したコードと Enter で閉じ、barcode_data にコードを返す。
    /// コードなしで閉じた場合、barcode_data は空のまま。
    /// </summary>
    public partial class barcode_read : Form
    {
        public string barcode_data = "";

        public barcode_read()
        {
            InitializeComponent();
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            // Input made only of spaces ends as the same empty value as no scan.
            barcode_data = txt_barcode.Text.Trim();
            // Closing without setting DialogResult makes ShowDialog report Cancel here too, so
            // callers must test barcode_data.
            Close();
        }
    }
}
