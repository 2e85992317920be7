// Crystal Reports (CrystalDecisions.CrystalReports.Engine) の代わりに置いた代替品です。
// レポートのレイアウトは描かず、渡された DataTable を持っておき、ビューアでは表のまま見せ、
// 印刷ではプリンタ名と行を標準出力に書き出します。
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using CrystalDecisions.Shared;

namespace CrystalDecisions.CrystalReports.Engine
{
    public class ReportDocument : Component
    {
        // SetDataSource で渡された表
        internal DataTable data_table;

        public ReportDocument()
        {
            PrintOptions = new PrintOptions();
        }

        public PrintOptions PrintOptions { get; private set; }

        public void SetDataSource(DataTable dataTable)
        {
            data_table = dataTable;
        }

        // 紙に描く代わりに、プリンタ名と各行をタブ区切りで標準出力へ書く
        public void PrintToPrinter(int nCopies, bool collated, int startPageN, int endPageN)
        {
            // nCopies is honoured, but collated and the page range are ignored, so every row is
            // written for each copy; the real method prints only pages startPageN to endPageN.
            for (int copy = 0; copy < nCopies; copy++)
            {
                Console.WriteLine("[" + GetType().Name + "] " + PrintOptions.PrinterName);
                foreach (DataRow row in data_table.Rows)
                {
                    Console.WriteLine(string.Join("\t", row.ItemArray));
                }
            }
        }
    }

    public class ReportClass : ReportDocument
    {
        public ReportClass()
        {
            ReportDefinition = new ReportDefinition();
        }

        public virtual string ResourceName { get; set; }

        public virtual bool NewGenerator { get; set; }

        public virtual string FullResourceName { get; set; }

        public ReportDefinition ReportDefinition { get; private set; }
    }

    public class ReportDefinition
    {
        public ReportDefinition()
        {
            Sections = new List<Section>();
        }

        public List<Section> Sections { get; private set; }
    }

    public class Section
    {
    }
}

namespace CrystalDecisions.Shared
{
    public class PrintOptions
    {
        public string PrinterName { get; set; }

        public PaperSize PaperSize { get; set; }
    }

    public enum PaperSize
    {
        PaperTabloid,
    }

    public class ExportOptions
    {
    }
}

namespace CrystalDecisions.ReportSource
{
    public interface ICachedReport
    {
    }

    public class RequestContext
    {
    }

    public static class CachedReportConstants
    {
        public static readonly TimeSpan DEFAULT_TIMEOUT = TimeSpan.FromHours(6);
    }
}
