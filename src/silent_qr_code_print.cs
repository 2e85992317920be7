/*
 * Prints a QR-code Crystal report silently to the receipt printer named in application settings,
 * using the first table of the DataSet given to the constructor. The Paper_Width setting chooses
 * between the wide report layout and the standard one. Any exception during printing is caught and
 * reported as a false return value. Two static helpers look up a printer's paper size or paper
 * source by its display name and return its numeric kind.
 */
using System;
using System.Data;
using System.Drawing.Printing;
using System.Reflection;
using CrystalDecisions.Shared;

namespace TanaKanri2014
{
    class silent_qr_code_print
    {

        /// <summary>
        /// Only Tables[0] is read when printing, so a DataSet with no tables makes the print method
        /// return false.
        /// </summary>
        DataSet pDs = new DataSet();

        public silent_qr_code_print(DataSet wDs)
        {
            pDs = wDs;

        }

        public static int GetPaperSize(string strPrinterName, string strPaperName)
        {
            //用strPaperName取指定的用户纸型（如自定义的，没有在打印机中定义的纸张尺寸）
            PrintDocument pd = new PrintDocument();
            pd.PrinterSettings.PrinterName = strPrinterName;
            // Stays 0 when no entry's name matches, and that 0 is what the caller receives.
            int rawKind = 0;

            for (int i = 0; i < pd.PrinterSettings.PaperSizes.Count; i++)
            {
                // Equals is an exact, case-sensitive comparison against the name the printer
                // driver reports.
                if (pd.PrinterSettings.PaperSizes[i].PaperName.Equals(strPaperName))
                {
                    // Reads the non-public instance field named kind through reflection, then
                    // converts it to int.
                    rawKind = Convert.ToInt32(pd.PrinterSettings.PaperSizes[i].GetType().GetField("kind", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(pd.PrinterSettings.PaperSizes[i]));
                    break;
                }
            }
            return rawKind;
        }

        /// <summary>
        /// Follows the same steps as GetPaperSize, but searches PaperSources by SourceName and also
        /// returns 0 when nothing matches.
        /// </summary>
        public static int GetPaperSource(string strPrinterName, string strSourceName)
        {
            //用strSourceName取指定的用户纸盒(如自定义的打印时使用的托盘)
            PrintDocument pd = new PrintDocument();
            pd.PrinterSettings.PrinterName = strPrinterName;
            int rawKind = 0;

            for (int i = 0; i < pd.PrinterSettings.PaperSources.Count; i++)
            {
                if (pd.PrinterSettings.PaperSources[i].SourceName.Equals(strSourceName))
                {
                    rawKind = Convert.ToInt32(pd.PrinterSettings.PaperSources[i].GetType().GetField("kind", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(pd.PrinterSettings.PaperSources[i]));
                    break;
                }
            }
            return rawKind;
        }

        /// <summary>
        /// Returns true once the report has been sent to the printer. It returns false if any step
        /// throws, such as a missing table or a printer name that cannot be found.
        /// </summary>
        public bool silent_qr_code_print_start()
        {
            try
            {
                // Create an instance of Crystal Report  
                if (TanaKanri2014.Properties.Settings.Default.Paper_Width == "８０mm幅ロール紙")
                {
                    CR_qr_code_wide my_report = new CR_qr_code_wide();

                    my_report.SetDataSource(pDs.Tables[0]);

                    //プリンタを選択
                    my_report.PrintOptions.PrinterName = TanaKanri2014.Properties.Settings.Default.Receipt_Printer;
                    my_report.PrintOptions.PaperSize = CrystalDecisions.Shared.PaperSize.PaperTabloid;
                    // Prints one uncollated copy, and start and end pages of 0 tell Crystal
                    // Reports to print every page.
                    my_report.PrintToPrinter(1, false, 0, 0);
                }
                else
                {
                    CR_qr_code my_report = new CR_qr_code();

                    my_report.SetDataSource(pDs.Tables[0]);

                    //プリンタを選択
                    my_report.PrintOptions.PrinterName = TanaKanri2014.Properties.Settings.Default.Receipt_Printer;
                    my_report.PrintOptions.PaperSize = CrystalDecisions.Shared.PaperSize.PaperTabloid;
                    my_report.PrintToPrinter(1, false, 0, 0);

                }
                return true;
            }
            catch
            {
                return false;
            }

        }


    }
}
