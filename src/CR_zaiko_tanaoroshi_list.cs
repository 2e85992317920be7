/*
 * Report class for the CR_zaiko_tanaoroshi_list.rpt layout, used both by the preview screen
 * print_zaiko_tanaoroshi_print and by silent_zaiko_tanaoroshi_print, which sends it to the printer
 * without a window.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace TanaKanri2014
{
    /// <summary>
    /// Summary description for CR_zaiko_tanaoroshi_list.
    /// </summary>
    public class CR_zaiko_tanaoroshi_list : ReportClass
    {
        public CR_zaiko_tanaoroshi_list()
        {
        }
        public override string ResourceName
        {
            get
            {
                return "CR_zaiko_tanaoroshi_list.rpt";
            }
            set
            {
                // do nothing
            }
        }
        public override bool NewGenerator
        {
            get
            {
                return true;
            }
            set
            {
                // do nothing
            }
        }
        public override string FullResourceName
        {
            get
            {
                // Namespace plus file name of the embedded layout; both users depend on it.
                return "TanaKanri2014.CR_zaiko_tanaoroshi_list.rpt";
            }
            set
            {
                // do nothing
            }
        }
    }
}
