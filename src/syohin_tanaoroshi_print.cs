/*
 * Takes a DataTable rather than a DataSet and binds it directly to the product count list layout
 * that the base form shows.
 */
using System.Data;

namespace TanaKanri2014
{
    /// <summary>
    /// 商品棚卸一覧表の印刷画面
    /// </summary>
    public class syohin_tanaoroshi_print : print_preview
    {
        public syohin_tanaoroshi_print(DataTable wDt)
        {
            this.Text = "商品棚卸一覧表印刷";
            this.report = new CR_syohin_tanaoroshi_Ichiran();
            this.report.SetDataSource(wDt);
        }
    }
}
