// Stands in for ThoughtWorks.QRCode's QR encoder as CreateErWeiMa.aspx and CreateEasyErWeiMa.aspx call it: set the mode,
// scale (pixels per module), version (0 = the smallest that fits) and error correction, then Encode(text, encoding)
// gives the QR code as a bitmap. ZXing.Net does the encoding; it picks the QR mode the text needs.
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using ZXing;
using ZXing.QrCode;
using ZXing.QrCode.Internal;

namespace ThoughtWorks.QRCode.Codec
{
    public class QRCodeEncoder
    {
        public enum ENCODE_MODE { BYTE }

        public enum ERROR_CORRECTION { L }

        public ENCODE_MODE QRCodeEncodeMode { get; set; }
        public int QRCodeScale { get; set; } = 4;
        public int QRCodeVersion { get; set; }
        public ERROR_CORRECTION QRCodeErrorCorrect { get; set; }

        public Bitmap Encode(string content, Encoding encoding)
        {
            var hints = new Dictionary<EncodeHintType, object>
            {
                { EncodeHintType.CHARACTER_SET, encoding.WebName },
                { EncodeHintType.ERROR_CORRECTION, ErrorCorrectionLevel.L }
            };
            if (QRCodeVersion > 0) hints[EncodeHintType.QR_VERSION] = QRCodeVersion;
            var matrix = new QRCodeWriter().encode(content, BarcodeFormat.QR_CODE, 0, 0, hints);
            var image = new Bitmap(matrix.Width * QRCodeScale, matrix.Height * QRCodeScale);
            using (var g = Graphics.FromImage(image))
            {
                g.Clear(Color.White);
                for (int y = 0; y < matrix.Height; y++)
                    for (int x = 0; x < matrix.Width; x++)
                        if (matrix[x, y]) g.FillRectangle(Brushes.Black, x * QRCodeScale, y * QRCodeScale, QRCodeScale, QRCodeScale);
            }
            return image;
        }
    }
}
