/*
 * Preview form for the barcode list report. The caller passes a DataSet, and on Load its first
 * table is bound to a newly created report that the viewer shows. Window state is restored from
 * the WindowsState setting on Load and written back on closing. The other print forms here use the
 * same setting, so the last state of any of them carries over. Closing also disposes the viewer's
 * report and the report instance created in InitializeComponent.
 */
using System;
using CrystalDecisions.CrystalReports.Engine;
using System.Windows.Forms;
using System.Data;

namespace TanaKanri2014
{
    public partial class print_barcode_ichiran_print : Form
    {
        public print_barcode_ichiran_print(DataSet wDs)
        {
            this.InitializeComponent();
            this.pDs = wDs;
        }

        /// <summary>
        /// The constructor replaces this value. Load reads only Tables[0], so the DataSet must hold
        /// at least one table.
        /// </summary>
        private DataSet pDs = new DataSet();

        private void print_barcode_ichiran_print_Load(object sender, EventArgs e)
        {
            // A new report is built on each Load and replaces the designer's CR_barcode_ichiran1
            // as the viewer source. Both are disposed at closing.
            CR_barcode_ichiran report = new CR_barcode_ichiran();
            report.SetDataSource(this.pDs.Tables[0]);
            crystalReportViewer1.ReportSource = report;
            crystalReportViewer1.RefreshReport();
            // Any value other than the three stored names, including an empty setting, falls back
            // to Normal.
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

        private void print_barcode_ichiran_print_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Each branch saves at once. For example, closing while maximized stores "MAXIMIZED",
            // and the next print form to load opens maximized.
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
            CR_barcode_ichiran1.Dispose();
        }

    }
}
