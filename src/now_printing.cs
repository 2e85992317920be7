using System.Windows.Forms;

namespace TanaKanri2014
{
    /// <summary>
    /// 印刷用の画像データを作成している間の進捗画面。
    /// 中止ボタンは DialogResult.Abort を返し、呼び出し元はそれを中止として扱う。
    /// </summary>
    public partial class now_printing : Form
    {
        public now_printing()
        {
            InitializeComponent();
        }
    }
}
