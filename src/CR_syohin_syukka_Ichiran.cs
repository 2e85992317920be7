/*
 * Report class over the embedded CR_syohin_syukka_Ichiran.rpt layout; create it with new, then
 * bind data with SetDataSource, while the fixed names below select the embedded resource to load.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace TanaKanri2014
{
    /// <summary>
    /// Summary description for CR_syohin_syukka_Ichiran.
    /// </summary>
    public class CR_syohin_syukka_Ichiran : ReportClass
    {
        public CR_syohin_syukka_Ichiran()
        {
        }
        public override string ResourceName
        {
            get
            {
                return "CR_syohin_syukka_Ichiran.rpt";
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
        /// Namespace plus file name; renaming the .rpt requires changing this too.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "TanaKanri2014.CR_syohin_syukka_Ichiran.rpt";
            }
            set
            {
                // do nothing
            }
        }
    }
}
