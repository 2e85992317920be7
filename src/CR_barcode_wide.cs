/*
 * Wraps an embedded Crystal Reports definition as a typed report class. The resource name
 * properties always return fixed names, and their setters ignore any assigned value. Five
 * properties give access to the report's sections by position.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;
using System.ComponentModel;

namespace TanaKanri2014
{
    /// <summary>
    /// Summary description for CR_barcode_wide.
    /// </summary>
    public class CR_barcode_wide : ReportClass
    {
        public CR_barcode_wide()
        {
        }
        /// <summary>
        /// The setter discards assigned values, so the report always loads the same embedded
        /// resource.
        /// </summary>
        public override string ResourceName 
        {
            get 
            { 
                return "CR_barcode_wide.rpt"; 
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
        /// The namespace-qualified form of ResourceName, used to find the embedded report resource.
        /// </summary>
        public override string FullResourceName 
        {
            get 
            { 
               return "TanaKanri2014.CR_barcode_wide.rpt"; 
            }
            set
            {
                // do nothing
            }
        }
		/// <summary>
		/// Section1 to Section5 index ReportDefinition.Sections at positions 0 to 4. If the loaded
		/// report has fewer sections, indexing throws. The attributes hide these properties from
		/// the property grid and from designer serialization.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section1
        {
            get
            {
                return ReportDefinition.Sections[0];
            }
        }
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section2
        {
            get
            {
                return ReportDefinition.Sections[1];
            }
        }
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section3
        {
            get
            {
                return ReportDefinition.Sections[2];
            }
        }
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section4
        {
            get
            {
                return ReportDefinition.Sections[3];
            }
        }
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section5
        {
            get
            {
                return ReportDefinition.Sections[4];
            }
        }
    }
}
