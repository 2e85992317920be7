/*
 * Prints the stock-count list straight to the default printer without a preview. It uses the
 * DataSet given to the constructor and returns a bool for success.
 */
using System;
using System.Data;
using System.Drawing.Printing;

namespace TanaKanri2014
{
    /// <summary>
    /// Android端末からの印刷要求で、在庫棚卸リストを画面を出さずに標準プリンタへ印刷する。
    /// </summary>
    class silent_zaiko_tanaoroshi_print
    {

        DataSet pDs = new DataSet();

        public silent_zaiko_tanaoroshi_print(DataSet wDs)
        {
            pDs = wDs;

        }

        /// <summary>
        /// 印刷できなかった場合は false を返す
        /// </summary>
        public bool silent_zaiko_tanaoroshi_print_Start()
        {
            try
            {
                CR_zaiko_tanaoroshi_list my_report = new CR_zaiko_tanaoroshi_list();

                my_report.SetDataSource(pDs.Tables[0]);

                //標準プリンタを選択
                my_report.PrintOptions.PrinterName = new PrinterSettings().PrinterName;
                // One uncollated copy; start and end pages of 0 print every page.
                my_report.PrintToPrinter(1, false, 0, 0);
                return true;
            }
            catch
            {
                // Any exception, such as an empty DataSet with no table or a printer error,
                // becomes false.
                return false;
            }

        }


    }
}
