// バーコード部品 DotNetBarcode の代わりに置いた小さな代替品です。
// 本物はどのパッケージ配布元にもないため、フォームが呼ぶメンバーだけを持ち、バーコードの符号化と
// 画像の作成は ZXing.Net に渡し、PNG の画像ファイルを書きます。
using System.Drawing;
using System.Drawing.Imaging;
using ZXing;
using ZXing.Common;
using ZXing.QrCode;

namespace System
{
    public class DotNetBarcode
    {
        public enum Types
        {
            Code39,
            QRCode,
        }

        private readonly Types type;

        public DotNetBarcode(Types type)
        {
            this.type = type;
        }

        // チェックデジットは付けないので、このプロパティで変わる文字はない
        public bool PrintCheckDigitChar { get; set; }

        public void Save(string data, string path, float width, float height)
        {
            BarcodeWriter writer = new BarcodeWriter();
            if (type == Types.Code39)
            {
                // スタート・ストップの '*' は ZXing が付ける
                data = data.Trim('*');
                writer.Format = BarcodeFormat.CODE_39;
                writer.Options = new EncodingOptions();
            }
            else
            {
                // 商品名などの日本語は UTF-8 で入れる
                writer.Format = BarcodeFormat.QR_CODE;
                writer.Options = new QrCodeEncodingOptions { CharacterSet = "UTF-8" };
            }
            writer.Options.Width = (int)width;
            writer.Options.Height = (int)height;
            using (Bitmap image = writer.Write(data))
            {
                image.Save(path, ImageFormat.Png);
            }
        }
    }
}
