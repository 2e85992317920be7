/*
 * Report class over the embedded CR_syohin_nyuka_Ichiran.rpt layout; an instance is built with new
 * and filled through SetDataSource, and the fixed names below tell the engine which resource to
 * load.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace TanaKanri2014
{
    /// <summary>
    /// Summary description for CR_syohin_nyuka_Ichiran.
    /// </summary>
    public class CR_syohin_nyuka_Ichiran : ReportClass
    {
        public CR_syohin_nyuka_Ichiran()
        {
        }
        public override string ResourceName
        {
            get
            {
                return "CR_syohin_nyuka_Ichiran.rpt";
            }
            // The setter ignores its value, so the name always stays the same.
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
                return "TanaKanri2014.CR_syohin_nyuka_Ichiran.rpt";
            }
            set
            {
                // do nothing
            }
        }
    }
}
