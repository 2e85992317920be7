/*
 * Base form for the report previews. Each subclass constructor assigns report before the form
 * loads. Load hands it to the viewer and restores the window state from the shared WindowsState
 * setting. FormClosing saves the current state and disposes the report, so each window needs its
 * own report instance.
 */
using System;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace TanaKanri2014
{
    /// <summary>
    /// 帳票の印刷画面（在庫棚卸リスト、過剰在庫リスト、滞留在庫リスト、ＱＲコード、商品棚卸一覧表）。
    /// 各印刷画面は、表示する帳票を report に入れる。
    /// </summary>
    public partial class print_preview : Form
    {
        /// <summary>
        /// Set by each subclass constructor before the form is shown; it is disposed when the form
        /// closes.
        /// </summary>
        protected ReportDocument report;

        public print_preview()
        {
            this.InitializeComponent();
        }

        private void print_preview_Load(object sender, EventArgs e)
        {
            crystalReportViewer1.ReportSource = report;
            crystalReportViewer1.RefreshReport();
            // 前回閉じたときの画面の状態で開く（他の印刷画面と共通の設定）
            switch (TanaKanri2014.Properties.Settings.Default.WindowsState)
            {
                case "NORMAL":
                    this.WindowState = FormWindowState.Normal;
                    break;
                case "MINIMIZED":
                    this.WindowState = FormWindowState.Minimized;
                    break;
                case "MAXIMIZED":
                    this.WindowState = FormWindowState.Maximized;
                    break;
                // Empty or unknown setting values fall back to Normal.
                default:
                    this.WindowState = FormWindowState.Normal;
                    break;
            }
        }

        private void print_preview_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Writes the same strings that Load reads, so the two switches must change together;
            // each branch saves at once, so the next preview opens in this state.
            switch (this.WindowState)
            {
                case FormWindowState.Normal:
                    TanaKanri2014.Properties.Settings.Default.WindowsState = "NORMAL";
                    TanaKanri2014.Properties.Settings.Default.Save();
                    break;
                case FormWindowState.Minimized:
                    TanaKanri2014.Properties.Settings.Default.WindowsState = "MINIMIZED";
                    TanaKanri2014.Properties.Settings.Default.Save();
                    break;
                case FormWindowState.Maximized:
                    TanaKanri2014.Properties.Settings.Default.WindowsState = "MAXIMIZED";
                    TanaKanri2014.Properties.Settings.Default.Save();
                    break;
                default:
                    TanaKanri2014.Properties.Settings.Default.WindowsState = "NORMAL";
                    TanaKanri2014.Properties.Settings.Default.Save();
                    break;
            }
            // 帳票を閉じる
            report.Dispose();
        }

    }
}
