/*
 * Sets the base preview's report to the surplus stock layout bound to the DataSet's first table;
 * the base form displays it on load.
 */
using System.Data;

namespace TanaKanri2014
{
    /// <summary>
    /// 過剰在庫リストの印刷画面
    /// </summary>
    public class print_kajyo_zaiko_print : print_preview
    {
        public print_kajyo_zaiko_print(DataSet wDs)
        {
            this.Text = "過剰在庫リスト印刷";
            this.report = new CR_kajyo_zaiko_list();
            this.report.SetDataSource(wDs.Tables[0]);
        }
    }
}
