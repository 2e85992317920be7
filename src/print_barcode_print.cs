/*
 * Preview form for barcode labels. On Load, the first table of the caller's DataSet feeds one of
 * two report layouts, chosen by the Paper_Width setting, and the printer is taken from the
 * Receipt_Printer setting. Two static helpers map a printer's paper name or paper source name to
 * its numeric kind by scanning that printer's lists. Window state is restored and saved through
 * the WindowsState setting shared with the other print forms. Closing disposes the shown report
 * and both designer report instances.
 */
using System;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.Drawing.Printing;
using System.Data;
using System.Windows.Forms;

namespace TanaKanri2014
{
    public partial class print_barcode_print : Form
    {
        public print_barcode_print(DataSet wDs)
        {
            this.InitializeComponent();
            this.pDs = wDs;
        }
        /// <summary>
        /// The constructor overwrites this. Load reads only Tables[0], so the DataSet must hold at
        /// least one table.
        /// </summary>
        private DataSet pDs = new DataSet();

        /// <summary>
        /// Setting PrinterName on a new PrintDocument makes PaperSizes list that printer's sizes.
        /// The method returns the kind of the first size whose name matches exactly, using
        /// case-sensitive Equals, and returns 0 when nothing matches or the list is empty.
        /// </summary>
        public static Int32 GetPaperSize(String strPrinterName, String strPaperName)
        {
            //プリンタ名から該当するプリンタを探し、該当する用紙の番号を検索する
            PrintDocument objPrintDocument = new PrintDocument();

            objPrintDocument.PrinterSettings.PrinterName = strPrinterName;
            Int32 Pkind = 0;

            for (Int32 i = 0; i < objPrintDocument.PrinterSettings.PaperSizes.Count; ++i)
            {
                if (objPrintDocument.PrinterSettings.PaperSizes[i].PaperName.Equals(strPaperName))
                {
                    // This depends on the PaperSize type having a non-public instance field named
                    // kind. If GetField finds none it returns null, and the GetValue call on it
                    // throws NullReferenceException.
                    Pkind = Convert.ToInt32(objPrintDocument.PrinterSettings.PaperSizes[i].GetType().GetField("kind", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(objPrintDocument.PrinterSettings.PaperSizes[i]));
                    break;
                }
            }

            return Pkind;
        }

        /// <summary>
        /// Uses the same scan as GetPaperSize, but over PaperSources with exact SourceName
        /// matching, and reads the source's non-public kind field. It returns 0 when no source
        /// matches.
        /// </summary>
        public static Int32 GetPaperSource(String strPrinterName, String strSourceName)
        {
            PrintDocument objPrintDocument = new PrintDocument();

            objPrintDocument.PrinterSettings.PrinterName = strPrinterName;
            Int32 Skind = 0;

            for (Int32 i = 0; i < objPrintDocument.PrinterSettings.PaperSources.Count; ++i)
            {
                if (objPrintDocument.PrinterSettings.PaperSources[i].SourceName.Equals(strSourceName))
                {
                    Skind = Convert.ToInt32(objPrintDocument.PrinterSettings.PaperSources[i].GetType().GetField("kind", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(objPrintDocument.PrinterSettings.PaperSources[i]));
                    break;
                }
            }

            return Skind;
        }

        private void print_barcode_print_Load(object sender, EventArgs e)
        {
            // Only this exact setting text selects the wide layout. Any other value, including
            // empty, gets CR_barcode. Both branches set the same printer name and Tabloid paper
            // size, so they differ only in the report class.
            if (TanaKanri2014.Properties.Settings.Default.Paper_Width == "８０mm幅ロール紙")
            {
                CR_barcode_wide report = new CR_barcode_wide();
                report.SetDataSource(this.pDs.Tables[0]);
                report.PrintOptions.PrinterName = TanaKanri2014.Properties.Settings.Default.Receipt_Printer;
                report.PrintOptions.PaperSize = CrystalDecisions.Shared.PaperSize.PaperTabloid;
                crystalReportViewer1.ReportSource = report;
                crystalReportViewer1.RefreshReport();
            }
            else
            {
                CR_barcode report = new CR_barcode();
                report.SetDataSource(this.pDs.Tables[0]);
                report.PrintOptions.PrinterName = TanaKanri2014.Properties.Settings.Default.Receipt_Printer;
                report.PrintOptions.PaperSize = CrystalDecisions.Shared.PaperSize.PaperTabloid;
                crystalReportViewer1.ReportSource = report;
                crystalReportViewer1.RefreshReport();
            }
            // Unknown or empty values fall back to Normal, the same mapping as the other print
            // forms.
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

        private void print_barcode_print_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The saved strings must match the names in the Load switch exactly, or the next Load
            // falls back to Normal.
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
            // These designer-created instances are disposed whether or not they were replaced as
            // ReportSource on Load.
            CR_barcode1.Dispose();
            CR_barcode_wide1.Dispose();
        }
    }
}
