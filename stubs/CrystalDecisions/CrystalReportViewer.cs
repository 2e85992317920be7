// Crystal Reports のビューア (CrystalDecisions.Windows.Forms) の代わりに置いた代替品です。
// レポートを描く代わりに、レポートに渡された DataTable の行を表で見せます。
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace CrystalDecisions.Windows.Forms
{
    public enum ToolPanelViewType
    {
        None = 0,
    }

    public class CrystalReportViewer : UserControl
    {
        private readonly DataGridView grid = new DataGridView();
        private object report_source;

        public CrystalReportViewer()
        {
            grid.Dock = DockStyle.Fill;
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            Controls.Add(grid);
        }

        /// <summary>
        /// ActiveViewIndex and ToolPanelView are only stored and change nothing in the grid, unlike
        /// the real viewer, where they pick the view and tool panel.
        /// </summary>
        public int ActiveViewIndex { get; set; }

        public ToolPanelViewType ToolPanelView { get; set; }

        public object ReportSource
        {
            get { return report_source; }
            set
            {
                report_source = value;
                RefreshReport();
            }
        }

        public void RefreshReport()
        {
            ReportDocument report = report_source as ReportDocument;
            grid.DataSource = report == null ? null : report.data_table;
        }
    }
}
