/*
 * Sets the base preview's report to the stock-count list layout bound to the DataSet's first
 * table; the base form shows it on load.
 */
using System.Data;

namespace TanaKanri2014
{
    /// <summary>
    /// 在庫棚卸リストの印刷画面
    /// </summary>
    public class print_zaiko_tanaoroshi_print : print_preview
    {
        public print_zaiko_tanaoroshi_print(DataSet wDs)
        {
            this.Text = "在庫棚卸リスト印刷";
            this.report = new CR_zaiko_tanaoroshi_list();
            this.report.SetDataSource(wDs.Tables[0]);
        }
    }
}
