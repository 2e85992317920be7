/*
 * Wraps the barcode layout embedded as CR_barcode.rpt in a report class that can be created with
 * new and given a data source; the engine finds the layout through the full resource name, which
 * is the namespace plus the file name.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace TanaKanri2014
{
    /// <summary>
    /// Summary description for CR_barcode.
    /// </summary>
    public class CR_barcode : ReportClass
    {
        public CR_barcode()
        {
        }
        public override string ResourceName
        {
            get
            {
                return "CR_barcode.rpt";
            }
            // Writes are ignored, so the resource name cannot be changed at run time.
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
                return "TanaKanri2014.CR_barcode.rpt";
            }
            set
            {
                // do nothing
            }
        }
    }
}
