/*
 * Shows the goods-arrival list report in a Crystal Reports viewer form, filled from the DataTable
 * the caller passes in. On load, the form binds a new report to that table and restores its window
 * state from the WindowsState setting. On closing, it writes the current state back, saves the
 * settings, and disposes both report objects. InitializeComponent builds the docked viewer, which
 * first points at a designer-created report until Load replaces it.
 */
namespace TanaKanri2014
{
    using System;
    using System.Windows.Forms;

    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.Shared;


    using System.Data.SqlServerCe;
    using System.Data;
    using System.Drawing.Printing;


    public class syohin_nyuka_print : Form
    {

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Set in the constructor after InitializeComponent has run, and read only when the Load
        /// event fires.
        /// </summary>
        DataTable pDt = new DataTable();

        public syohin_nyuka_print(DataTable wDt)
        {
            InitializeComponent();
            pDt = wDt;
        }

        private void syohin_nyuka_print_Load(object sender, EventArgs e)
        {

            // A new report is created on each load and replaces the designer instance as the
            // viewer's source.
            CR_syohin_nyuka_Ichiran my_report = new CR_syohin_nyuka_Ichiran();

            my_report.SetDataSource(pDt);
            crystalReportViewer1.ReportSource = my_report;
            crystalReportViewer1.RefreshReport();

            // Any unknown or empty setting value falls back to Normal, so only the three exact
            // upper-case names restore a different state.
            switch (TanaKanri2014.Properties.Settings.Default.WindowsState)
            {
                case "NORMAL":
                    WindowState = System.Windows.Forms.FormWindowState.Normal;
                    break;
                case "MINIMIZED":
                    WindowState = System.Windows.Forms.FormWindowState.Minimized;
                    break;
                case "MAXIMIZED":
                    WindowState = System.Windows.Forms.FormWindowState.Maximized;
                    break;
                default:
                    WindowState = System.Windows.Forms.FormWindowState.Normal;
                    break;
            }

        }

        private void syohin_nyuka_print_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Save runs in every branch, so the state is kept even if the form is closed while
            // minimized.
            switch (this.WindowState)
            {
                case System.Windows.Forms.FormWindowState.Normal:
                    TanaKanri2014.Properties.Settings.Default.WindowsState = "NORMAL";
                    TanaKanri2014.Properties.Settings.Default.Save();
                    break;
                case System.Windows.Forms.FormWindowState.Minimized:
                    TanaKanri2014.Properties.Settings.Default.WindowsState = "MINIMIZED";
                    TanaKanri2014.Properties.Settings.Default.Save();
                    break;
                case System.Windows.Forms.FormWindowState.Maximized:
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
            CR_syohin_nyuka_Ichiran1.Dispose();

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(syohin_nyuka_print));
            this.crystalReportViewer1 = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            this.CR_syohin_nyuka_Ichiran1 = new TanaKanri2014.CR_syohin_nyuka_Ichiran();
            this.SuspendLayout();
            // 
            // crystalReportViewer1
            // 
            this.crystalReportViewer1.ActiveViewIndex = 0;
            this.crystalReportViewer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.crystalReportViewer1.Cursor = System.Windows.Forms.Cursors.Default;
            this.crystalReportViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.crystalReportViewer1.Location = new System.Drawing.Point(0, 0);
            this.crystalReportViewer1.Name = "crystalReportViewer1";
            this.crystalReportViewer1.ReportSource = this.CR_syohin_nyuka_Ichiran1;
            this.crystalReportViewer1.Size = new System.Drawing.Size(970, 655);
            this.crystalReportViewer1.TabIndex = 0;
            this.crystalReportViewer1.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
            // 
            // syohin_nyuka_print
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(970, 655);
            this.Controls.Add(this.crystalReportViewer1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "syohin_nyuka_print";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "商品入荷一覧表印刷";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.syohin_nyuka_print_FormClosing);
            this.Load += new System.EventHandler(this.syohin_nyuka_print_Load);
            this.ResumeLayout(false);

        }

        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
        /// <summary>
        /// Designer-created report, used only as the viewer's source until Load sets a new one.
        /// </summary>
        private CR_syohin_nyuka_Ichiran CR_syohin_nyuka_Ichiran1;
    }
}
