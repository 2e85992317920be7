/*
 * Preview for QR code labels on the receipt printer; the layout is chosen by Paper_Width, the
 * first table is bound, and printing goes to Receipt_Printer with tabloid paper.
 */
using System.Data;

namespace TanaKanri2014
{
    /// <summary>
    /// ＱＲコードの印刷画面（レシートプリンタ）
    /// </summary>
    public class print_qr_code_print : print_preview
    {
        public print_qr_code_print(DataSet wDs)
        {
            this.Text = "ＱＲコード印刷";
            // 80mm幅ロール紙なら幅の広いレイアウト、それ以外は狭いレイアウト
            if (TanaKanri2014.Properties.Settings.Default.Paper_Width == "８０mm幅ロール紙")
            {
                this.report = new CR_qr_code_wide();
            }
            else
            {
                this.report = new CR_qr_code();
            }
            this.report.SetDataSource(wDs.Tables[0]);
            this.report.PrintOptions.PrinterName = TanaKanri2014.Properties.Settings.Default.Receipt_Printer;
            this.report.PrintOptions.PaperSize = CrystalDecisions.Shared.PaperSize.PaperTabloid;
        }
    }
}
