/*
 * Preview form for the product shipment list report. It takes a DataTable from the caller, not a
 * DataSet, and binds it directly on Load. Like the other print forms, it restores window state
 * from WindowsState on Load and writes it back on closing. Closing also disposes both the report
 * built on Load and the designer's instance.
 */
using System;
using CrystalDecisions.CrystalReports.Engine;
using System.Windows.Forms;
using System.Data;

namespace TanaKanri2014
{
    public partial class syohin_syukka_print : Form
    {
        public syohin_syukka_print(DataTable wDt)
        {
            this.InitializeComponent();
            this.pDt = wDt;
        }

        /// <summary>
        /// The constructor replaces this value, so whatever table the caller passes, even null,
        /// reaches SetDataSource on Load.
        /// </summary>
        private DataTable pDt = new DataTable();

        private void syohin_syukka_print_Load(object sender, EventArgs e)
        {
            // A fresh report is created on each Load, replacing the designer's
            // CR_syohin_syukka_Ichiran1 as the viewer source. The designer's instance is disposed
            // separately at closing.
            CR_syohin_syukka_Ichiran report = new CR_syohin_syukka_Ichiran();
            report.SetDataSource(this.pDt);
            crystalReportViewer1.ReportSource = report;
            crystalReportViewer1.RefreshReport();
            // Unrecognised or empty values give Normal, so a first run with no saved state opens
            // normally.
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

        private void syohin_syukka_print_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Every branch saves, including the Normal default. The stored value is read by
            // whichever of these print forms loads next.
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
            ((ReportDocument)crystalReportViewer1.ReportSource).Dispose();
            CR_syohin_syukka_Ichiran1.Dispose();
        }

    }
}
