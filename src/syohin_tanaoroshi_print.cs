using System;
using System.Windows.Forms;
using System.Data;

namespace TanaKanri2014
{
    public partial class syohin_tanaoroshi_print : Form
    {
        public syohin_tanaoroshi_print(DataTable wDt)
        {
            this.InitializeComponent();
            this.pDt = wDt;
        }

        private DataTable pDt = new DataTable();

        private void syohin_tanaoroshi_print_Load(object sender, EventArgs e)
        {
            CR_syohin_tanaoroshi_Ichiran report = new CR_syohin_tanaoroshi_Ichiran();
            report.SetDataSource(this.pDt);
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
                default:
                    this.WindowState = FormWindowState.Normal;
                    break;
            }
        }

        private void syohin_tanaoroshi_print_FormClosing(object sender, FormClosingEventArgs e)
        {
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
        }

    }
}
