/*
 * Report class for the narrower QR code layout in CR_qr_code.rpt; print_qr_code_print picks it
 * whenever Paper_Width is anything other than the 80 mm roll value.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace TanaKanri2014
{
    /// <summary>
    /// Summary description for CR_qr_code.
    /// </summary>
    public class CR_qr_code : ReportClass
    {
        public CR_qr_code()
        {
        }
        public override string ResourceName
        {
            get
            {
                return "CR_qr_code.rpt";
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
        /// Namespace plus file name; it must match the embedded .rpt exactly.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "TanaKanri2014.CR_qr_code.rpt";
            }
            set
            {
                // do nothing
            }
        }
    }
}
