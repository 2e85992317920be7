/*
 * Report class for the CR_tairyu_zaiko_list.rpt layout; print_tairyu_zaiko_print creates one and
 * binds the first table of its DataSet before the base preview form shows it.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace TanaKanri2014
{
    /// <summary>
    /// Summary description for CR_tairyu_zaiko_list.
    /// </summary>
    public class CR_tairyu_zaiko_list : ReportClass
    {
        public CR_tairyu_zaiko_list()
        {
        }
        public override string ResourceName
        {
            get
            {
                return "CR_tairyu_zaiko_list.rpt";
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
        /// <summary>
        /// Writes are ignored; this name must stay in step with ResourceName.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "TanaKanri2014.CR_tairyu_zaiko_list.rpt";
            }
            set
            {
                // do nothing
            }
        }
    }
}
