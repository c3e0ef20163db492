/*
 * Wraps the ZXing library to write and read CODE_128 barcodes and QR codes as System.Drawing
 * bitmaps. Each create method builds encoding options from its size arguments and has a
 * BarcodeWriter render the text. It then saves the bitmap as a JPEG to savePath and returns that
 * same bitmap, which the caller then owns. Each read method limits the decoder to one format and
 * returns an empty string when nothing decodes. Its path overload loads the file, passes it to the
 * bitmap overload and disposes it afterwards.
 */
namespace MelteLio.Common.Utils.Images
{
    using System.Collections.Generic;
    using System.Drawing;
    using ZXing.Common;
    using ZXing.QrCode;
    using ZXing.QrCode.Internal;
    using ZXing;

    /// <summary>
    /// 二维码操作相关
    /// </summary>
    public class CommonImagesCode
    {
        /// <summary>
        /// 条形码生成
        /// </summary>
        public static System.Drawing.Bitmap yiweima_create(int height, int width, string strInfo, string savePath)
        {
            //条形码参数设置
            EncodingOptions opts = new EncodingOptions();
            opts.Height = height;
            opts.Width = width;
            //.........可以对EncodingOptions进行很多自定义的设置

            //条形码对象
            BarcodeWriter barcode = new BarcodeWriter();
            barcode.Options = opts;
            // Only CODE_128 is written here, and yiweima_read decodes only CODE_128, so the two
            // methods pair up.
            barcode.Format = BarcodeFormat.CODE_128;
            //生成条形码图片
            System.Drawing.Bitmap img = barcode.Write(strInfo);
            string path = savePath;
            // The bytes are written as JPEG whatever extension savePath has, and the bitmap stays
            // usable after saving, so it can still be returned.
            img.Save(path, System.Drawing.Imaging.ImageFormat.Jpeg);

            return img;
        }
        /// <summary>
        /// 条形码解析
        /// </summary>
        /// <param name="bm">条形码图片</param>
        /// <returns>解析出来的内容</returns>
        public static string yiweima_read(System.Drawing.Bitmap bm)
        {
            //条形码参数设置
            ZXing.Common.DecodingOptions opts = new ZXing.Common.DecodingOptions();

            // With CODE_128 as the only allowed format, a QR code or any other symbology in the
            // image produces no result.
            opts.PossibleFormats = new List<ZXing.BarcodeFormat> { ZXing.BarcodeFormat.CODE_128 };

            //条形码对象
            ZXing.BarcodeReader barcode = new ZXing.BarcodeReader();
            barcode.Options = opts;
            //条形码解析信息
            ZXing.Result result = barcode.Decode(bm);
            //返回解析出来的内容
            if (result == null)
            {
                // Callers get an empty string, not null, when no CODE_128 barcode is found.
                return "";
            }
            return result.Text;
        }

        public static string yiweima_read(string filePath)
        {
            // The using block disposes the loaded image once decoding returns, so the file opened
            // by Image.FromFile is released.
            using (System.Drawing.Image img = System.Drawing.Image.FromFile(filePath))
            {
                return yiweima_read(img as System.Drawing.Bitmap);
            }
        }
        /// <summary>
        /// 二维码生成
        /// </summary>
        public static System.Drawing.Bitmap erweima_create(int height, int width, int margin, string strInfo, string savePath, string codeType = "UTF-8")
        {
            //二维码参数设置
            QrCodeEncodingOptions opts = new QrCodeEncodingOptions();
            // CharacterSet decides how the characters of strInfo become bytes in the symbol. The
            // default "UTF-8" lets non-ASCII text, such as Chinese, be encoded.
            opts.CharacterSet = codeType;
            opts.Height = height;
            opts.Width = width;
            // Margin sets the blank border that ZXing leaves around the symbol.
            opts.Margin = margin;
            //.........可以对EncodingOptions进行很多自定义的设置

            //条形码对象
            ZXing.BarcodeWriter barcode = new ZXing.BarcodeWriter();
            barcode.Format = ZXing.BarcodeFormat.QR_CODE;
            barcode.Options = opts;
            //生成条形码图片
            System.Drawing.Bitmap img = barcode.Write(strInfo);
            string path = savePath;
            img.Save(path, System.Drawing.Imaging.ImageFormat.Jpeg);

            return img;
        }

        /// <summary>
        /// 二维码解析
        /// </summary>
        /// <param name="bm">二维码图片</param>
        /// <returns>解析出来的内容</returns>
        public static string erweima_read(System.Drawing.Bitmap bm)
        {
            //条形码参数设置
            ZXing.Common.DecodingOptions opts = new ZXing.Common.DecodingOptions();
            // With QR_CODE as the only allowed format, a CODE_128 barcode in the image produces no
            // result.
            opts.PossibleFormats = new List<ZXing.BarcodeFormat> { ZXing.BarcodeFormat.QR_CODE };

            //条形码对象
            ZXing.BarcodeReader barcode = new ZXing.BarcodeReader();
            barcode.Options = opts;
            //条形码解析信息
            ZXing.Result result = barcode.Decode(bm);
            //返回解析出来的内容
            if (result == null)
            {
                return "";
            }
            return result.Text;
        }

        public static string erweima_read(string filePath)
        {
            using (System.Drawing.Image img = System.Drawing.Image.FromFile(filePath))
            {
                // Same load, decode and dispose order as yiweima_read(string), but with the QR
                // decoder.
                return erweima_read(img as System.Drawing.Bitmap);
            }
        }




        /// <summary>
        /// 二维码生成，并添加中心图像
        /// </summary>
        public static System.Drawing.Bitmap erweima_create_withimage(int height, int width, int margin, string strInfo, string imagePath, string savePath, string codeType = "UTF-8")
        {
            //二维码参数设置
            QrCodeEncodingOptions opts = new QrCodeEncodingOptions();
            opts.ErrorCorrection = ErrorCorrectionLevel.H;//因为要向二维码中间添加图标，所以需要较高的纠错能力，不然很可能无法识别了，自己多调试没错~
            opts.CharacterSet = codeType;
            opts.Height = height;
            opts.Width = width;
            opts.Margin = margin;
            //.........可以对EncodingOptions进行很多自定义的设置

            //条形码对象
            ZXing.BarcodeWriter barcode = new ZXing.BarcodeWriter();
            barcode.Format = ZXing.BarcodeFormat.QR_CODE;
            barcode.Options = opts;
            //生成条形码图片
            System.Drawing.Bitmap img = barcode.Write(strInfo);


            //生成之后再添加中间的icon,关键点就是把一些像素点画上图片就可以了
            System.Drawing.Bitmap imgImg = System.Drawing.Image.FromFile(imagePath) as System.Drawing.Bitmap;
            //开始画图片，把icon画上去
            System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(img);
            // One rectangle gives both the size and the position of the icon drawn over the code.
            System.Drawing.Rectangle r = new System.Drawing.Rectangle();

            //icon的大小就是二维码的六分之一，可以适当啊自己调整，不要太大就可以了
            r.Width = img.Width / 6;
            // Integer division: for a 300×300 code, the icon becomes 50×50. That is about 2.8% of
            // the area, well within what level H correction can recover.
            r.Height = img.Height / 6;

            //icon的位置居中显示
            r.X = img.Width / 2 - r.Width / 2;
            // Continuing the 300×300 example: X = 150 - 25 = 125 and Y = 125, so the icon spans
            // pixels 125 to 175 on both axes, centred.
            r.Y = img.Height / 2 - r.Height / 2;

            //开始画icon
            g.DrawImage(imgImg, r);
            // The icon bitmap is disposed right after drawing. The QR bitmap img is kept, because
            // it is saved and returned.
            imgImg.Dispose();

            //保存二维码图片,可以实现再次调试更改
            string path = savePath;
            // The save comes after drawing, so the JPEG on disk already contains the icon.
            img.Save(path, System.Drawing.Imaging.ImageFormat.Jpeg);
            return img;
        }


    }


}
