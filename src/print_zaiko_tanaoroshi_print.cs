using System;
using System.Windows.Forms;
using System.Data;

namespace TanaKanri2014
{
    public partial class print_zaiko_tanaoroshi_print : Form
    {
        public print_zaiko_tanaoroshi_print(DataSet wDs)
        {
            this.InitializeComponent();
            this.pDs = wDs;
        }

        private DataSet pDs = new DataSet();

        private void print_zaiko_tanaoroshi_print_Load(object sender, EventArgs e)
        {
            CR_zaiko_tanaoroshi_list report = new CR_zaiko_tanaoroshi_list();
            report.SetDataSource(this.pDs.Tables[0]);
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

        private void print_zaiko_tanaoroshi_print_FormClosing(object sender, FormClosingEventArgs e)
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
