/*
 * Wraps the CR_barcode_ichiran.rpt layout as a report class whose resource names are fixed, so
 * creating an instance is enough to get that layout before binding data to it.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace TanaKanri2014
{
    /// <summary>
    /// Summary description for CR_barcode_ichiran.
    /// </summary>
    public class CR_barcode_ichiran : ReportClass
    {
        public CR_barcode_ichiran()
        {
        }
        public override string ResourceName
        {
            get
            {
                return "CR_barcode_ichiran.rpt";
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
            // This string is the namespace plus the file name; if the .rpt is renamed or moved, it
            // must change together with ResourceName.
            get
            {
                return "TanaKanri2014.CR_barcode_ichiran.rpt";
            }
            set
            {
                // do nothing
            }
        }
    }
}
