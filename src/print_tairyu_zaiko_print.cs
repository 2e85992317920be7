/*
 * Sets the base preview's report to the slow-moving stock layout bound to the DataSet's first
 * table; the base form shows it on load.
 */
using System.Data;

namespace TanaKanri2014
{
    /// <summary>
    /// 滞留在庫リストの印刷画面
    /// </summary>
    public class print_tairyu_zaiko_print : print_preview
    {
        public print_tairyu_zaiko_print(DataSet wDs)
        {
            this.Text = "滞留在庫リスト印刷";
            this.report = new CR_tairyu_zaiko_list();
            this.report.SetDataSource(wDs.Tables[0]);
        }
    }
}
