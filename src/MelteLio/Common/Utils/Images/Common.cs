/*
 * Static GDI+ helpers load template images from disk, draw text or other images onto them, and can
 * rotate, rescale, recolour, crop or join images before writing the result to a file. Each save
 * picks the JPEG encoder only for an exact ".jpg" extension and the PNG encoder otherwise, and
 * passes the shared quality parameters that init() fills, so init() must run before any save. Most
 * file-based methods copy the loaded image into a new Bitmap and dispose the loaded one before
 * saving, so the output path can be the template itself. Long-text layout pairs a sizing method
 * (CalculateH or CalculateW, using RowNum or RowNum_H) that sets the canvas size with a drawing
 * method that places characters using matching width estimates.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using MelteLio.Common.Utils.Images.Models;


namespace MelteLio.Common.Utils.Images
{
    /// <summary>
    /// Holds only static members. The two encoder fields are resolved when the class is first used,
    /// while p and ps stay null until init() runs.
    /// </summary>
    public class Common
    {
        //静态全局变量开始 

        //保存图片按质量变化公共代码
        public static EncoderParameter p;
        /// <summary>
        /// Every Save call in this class passes this object. Once init() has run, it holds one
        /// parameter: encoder quality 100.
        /// </summary>
        public static EncoderParameters ps;
        //资源路径-D盘目录
        public const string baseResourcePath = @"D:\Work\99ImagesOprate\00 测试的资源";
        //文件过滤器
        public const string imagesFilter = "图片文件(*.jpg,*png)|*.jpg;*.png";

        //保存图片的类型限制
        public static ImageCodecInfo ejpeg = GetCodecInfo("image/jpeg");
        /// <summary>
        /// Looked up once from the installed encoders. GetCodecInfo yields null when no encoder has
        /// the MIME type.
        /// </summary>
        public static ImageCodecInfo epng = GetCodecInfo("image/png");

        //静态全局变量结束

        public static System.Drawing.Imaging.ImageCodecInfo GetCodecInfo(string mimeType)
        {
            // Compares MIME types by exact, case-sensitive string equality and returns the first
            // match.
            ImageCodecInfo[] CodecInfo = ImageCodecInfo.GetImageEncoders();
            foreach (ImageCodecInfo ici in CodecInfo)
            {
                if (ici.MimeType == mimeType) return ici;
            }
            return null;
        }
        //主页面_数据初始化
        public static void init()
        {
            // Calling init again replaces ps and p with new objects that carry the same quality
            // value.
            ps = new EncoderParameters(1);

            p = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality,100L);

            ps.Param[0] = p;
        }
         //文件保存对话框初始化
        public static void initSaveFileDialog(SaveFileDialog sf) {
            // Both dialogs start in the fixed resource folder. The open dialog's filter can be
            // overridden, while the save dialog always uses the image filter.
            sf.InitialDirectory = baseResourcePath;
            sf.Filter = imagesFilter;
        }
        //文件打开对话框初始化
        public static void initOpenFileDialog(OpenFileDialog sf,string filter=imagesFilter)
        {
            sf.InitialDirectory =baseResourcePath;
            sf.Filter = filter;
        }

        //通用字段相关方法
        public static void commonStringAction(string templatePath, string savePath, ArgString title)
        {
            // Builds a bold font sized in points from the ArgString fields and parses the colour
            // as an HTML colour string such as "#FF0000". It then hands everything to
            // template_add_wordItem, which chooses the plain or the rotated text path.
            template_add_wordItem(templatePath, savePath, title.text, title.left, title.top, new Font(title.fontname, title.fontsize, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134))), ColorTranslator.FromHtml(title.fontcolor), title.alpha, title.angle);
        }
        //通用图片放置相关方法
        public static void commonImageAction(string templatePath, string savePath, ArgImage img)
        {
            // Passes the ArgImage fields straight through; template_add_picItem decides whether
            // alpha or rotation processing is needed.
            template_add_picItem(templatePath, savePath, img.filepath, img.left, img.top, img.alpha, img.angle);
        }

        //考拉边界检测
        public static Bitmap Conver_1(Bitmap img, int w, int h)
        {
            // Makes pixels transparent where they are close to the colour at (1,1) of the source,
            // which serves as the background sample. w and h must not exceed the source size, and
            // the source must be at least 2×2, because GetPixel is called for every (i, j) and for
            // (1,1).
            Bitmap bitmap = new Bitmap(w, h);
            //透明度
            int a1 = 0;
            for (int i = 0; i < w; i++)
            {
                for (int j = 0; j < h; j++)
                {
                    // The reference pixel is read again on every iteration, but its value does not
                    // change during the loop.
                    Color pixel1 = img.GetPixel(1, 1);
                    Color pixel2 = img.GetPixel(i, j);
                    int r1 = pixel1.R;
                    int g1 = pixel1.G;
                    int b1 = pixel1.B;
                    int r2 = pixel2.R;
                    int g2 = pixel2.G;
                    int b2 = pixel2.B;
                    int v = 40;
                    // A pixel matches only when all three channels differ by less than 40.
                    // Reference (255,255,255) and pixel (220,240,250) differ by 35, 15 and 5, so
                    // the pixel gets alpha 0; (200,255,255) differs by 55 in red and stays opaque.
                    // The original RGB is kept in both cases.
                    if (Math.Abs(r1 - r2) < v && Math.Abs(g1 - g2) < v && Math.Abs(b1 - b2) < v)
                    {
                        a1 = 0;
                    }
                    else
                    {
                        a1 = 255;
                    }

                    bitmap.SetPixel(i, j, Color.FromArgb(a1, r2, g2, b2));
                }
            }
            return bitmap;
        }

        /// <summary>
        /// Uses the same 40 tolerance as Conver_1, but tests against the caller's (R,G,B) instead
        /// of a sampled pixel. Matching pixels get alpha 0 and all others get alpha 255, so the
        /// source's own alpha is discarded.
        /// </summary>
        public static Bitmap Conver_2(Bitmap img, int w, int h, int R, int G, int B)
        {
            Bitmap bitmap = new Bitmap(w, h);
            //透明度
            int a1 = 0;
            for (int i = 0; i < w; i++)
            {
                for (int j = 0; j < h; j++)
                {
                    Color pixel = img.GetPixel(i, j);
                    int r1 = pixel.R;
                    int g1 = pixel.G;
                    int b1 = pixel.B;
                    int v = 40;
                    if (Math.Abs(R - r1) < v && Math.Abs(G - g1) < v && Math.Abs(B - b1) < v)
                    {
                        a1 = 0;
                    }
                    else
                    {
                        a1 = 255;
                    }

                    bitmap.SetPixel(i, j, Color.FromArgb(a1, r1, g1, b1));
                }
            }
            return bitmap;
        }

        /// <summary>
        /// Recolours instead of clearing. Pixels within 40 of (R,G,B) on every channel are replaced
        /// by (r,g,b), and all other pixels keep their RGB. Every output pixel is fully opaque,
        /// because the three-argument FromArgb sets alpha 255.
        /// </summary>
        public static Bitmap Conver_3(Bitmap img, int w, int h, int R, int G, int B, int r, int g, int b)
        {
            Bitmap bitmap = new Bitmap(w, h);
            for (int i = 0; i < w; i++)
            {
                for (int j = 0; j < h; j++)
                {
                    Color pixel = img.GetPixel(i, j);
                    int r1 = pixel.R;
                    int g1 = pixel.G;
                    int b1 = pixel.B;

                    int rg = 40;
                    if (Math.Abs(R - r1) < rg && Math.Abs(G - g1) < rg && Math.Abs(B - b1) < rg)
                    {
                        bitmap.SetPixel(i, j, Color.FromArgb(r, g, b));
                    }
                    else
                    {
                        bitmap.SetPixel(i, j, Color.FromArgb(r1, g1, b1));
                    }
                }
            }
            return bitmap;
        }
        //图片大小调整尺寸
        public static Image PictureHandle1(Image SourceImage, float multiple)
        {
            //接收目标图的宽和高
            int toWidth = (int)(multiple * SourceImage.Width);
            // Sizes are truncated, so multiple 0.5 on an 801×600 image gives 400×300. A zero size
            // in either dimension makes the Bitmap constructor throw, and the catch turns that
            // into a null return.
            int toHeight = (int)(multiple * SourceImage.Height);
            try
            {
                //获取源图的大小格式
                System.Drawing.Imaging.ImageFormat format = SourceImage.RawFormat;
                //绘制bitmap目标图片
                Bitmap bitmap = new Bitmap(toWidth, toHeight);
                // Clearing to white means any transparent areas of the source come out white in
                // the result.
                Graphics graph = Graphics.FromImage(bitmap);
                //清除画布，背景设置为白色
                graph.Clear(Color.White);
                //在指定位置用目标大小绘制指定图片
                graph.DrawImage(SourceImage, 0, 0, toWidth, toHeight);
                //释放对象占用的资源
                SourceImage.Dispose();
                //返回目标图
                return bitmap;
            }
            catch (Exception)
            {
            }
            // Any exception ends here with null, and SourceImage is then not disposed. On success,
            // the caller's image has already been disposed and must not be used again.
            return null;
        }
        //图片旋转(保存)
        public static void RotateImage(Image img, string savePath, float angle)
        {
         
            // The remainder keeps the sign, so -30 stays -30 and 390 becomes 30. The sine and
            // cosine below work for either sign.
            angle = angle % 360;

            //弧度转换
            double radian = angle * Math.PI / 180.0;
            double cos = Math.Cos(radian);
            double sin = Math.Sin(radian);
            //原图的宽和高
            int w = img.Width;
            int h = img.Height;
            //目标位图的宽和高
            int W = (int)(Math.Max(Math.Abs(w * cos - h * sin), Math.Abs(w * cos + h * sin)));
            // The canvas is the bounding box of the rotated rectangle. For w=200, h=100 and angle
            // 90 (cos about 0, sin 1): W = max(|0-100|, |0+100|) = 100 and H = max(|200-0|,
            // |200+0|) = 200, so the sides swap.
            int H = (int)(Math.Max(Math.Abs(w * sin - h * cos), Math.Abs(w * sin + h * cos)));
            //目标位图
            Image dsImage = new Bitmap(W, H);
            Graphics g = Graphics.FromImage(dsImage);
            g.InterpolationMode = InterpolationMode.Bilinear;
            g.SmoothingMode = SmoothingMode.HighQuality;
            //计算偏移量
            Point Offset = new Point((W - w) / 2, (H - h) / 2);
            //构造图像显示区域：让图像的中心与窗口的中心点一致
            Rectangle rect = new Rectangle(Offset.X, Offset.Y, w, h);
            // Offset centres the unrotated image on the canvas. For 200×100 at 90 degrees, Offset
            // is (-50, 50), rect is (-50, 50, 200, 100) and center is (50, 100), which is the
            // canvas centre.
            Point center = new Point(rect.X + rect.Width / 2, rect.Y + rect.Height / 2);

            // The code translates to the centre, rotates, then translates back, so the image turns
            // about its own centre rather than the canvas origin. The order matters because each
            // call is prepended to the existing transform.
            g.TranslateTransform(center.X, center.Y);
            // Rotating by 360 - angle turns the image opposite to RotateTransform's own positive
            // direction.
            g.RotateTransform(360 - angle);
            //恢复图像在水平和垂直方向的平移
            g.TranslateTransform(-center.X, -center.Y);
            g.DrawImage(img, rect);

            //重至绘图的所有变换
            g.ResetTransform();
            g.Save();
            g.Dispose();

            // The only extension refused is an exact lowercase ".jpg", and the check runs after
            // the rotation has already been rendered. Any other extension, including ".JPG" or
            // ".jpeg", is written with the PNG encoder, which keeps the transparent corners of the
            // canvas.
            if (Path.GetExtension(savePath).Equals(".jpg"))
            {
                MessageBox.Show("图片保存不是png格式，旋转效果有误！请重新选择保存格式！");
                return;
            }
            dsImage.Save(savePath,epng, ps);
            MessageBox.Show("图片旋转成功！");
        }

        //图片旋转(不保存)
        public static Image RotateImage(Image img, float angle)
        {
            // Uses the same geometry as the saving overload. The caller owns the returned Bitmap,
            // and the input image is left as it was.
            angle = angle % 360;

            //弧度转换
            double radian = angle * Math.PI / 180.0;
            double cos = Math.Cos(radian);
            double sin = Math.Sin(radian);
            //原图的宽和高
            int w = img.Width;
            int h = img.Height;
            //目标位图的宽和高
            int W = (int)(Math.Max(Math.Abs(w * cos - h * sin), Math.Abs(w * cos + h * sin)));
            int H = (int)(Math.Max(Math.Abs(w * sin - h * cos), Math.Abs(w * sin + h * cos)));
            //目标位图
            Image dsImage = new Bitmap(W, H);
            Graphics g = Graphics.FromImage(dsImage);
            g.InterpolationMode = InterpolationMode.Bilinear;
            g.SmoothingMode = SmoothingMode.HighQuality;
            //计算偏移量
            Point Offset = new Point((W - w) / 2, (H - h) / 2);
            //构造图像显示区域：让图像的中心与窗口的中心点一致
            Rectangle rect = new Rectangle(Offset.X, Offset.Y, w, h);
            Point center = new Point(rect.X + rect.Width / 2, rect.Y + rect.Height / 2);

            g.TranslateTransform(center.X, center.Y);
            g.RotateTransform(360 - angle);
            //恢复图像在水平和垂直方向的平移
            g.TranslateTransform(-center.X, -center.Y);
            g.DrawImage(img, rect);

            //重至绘图的所有变换
            g.ResetTransform();
            g.Save();
            g.Dispose();

            return dsImage;
        }

        //图片透明处理-不保存-移动位置
        public static Image ChangeAlpha(Image waterPic, int alpha)
        {
            // The alpha is set, not scaled: every pixel ends up with exactly this alpha, including
            // fully transparent ones, so alpha 128 turns a (0,0,0,0) pixel into half-transparent
            // black. alpha must be 0 to 255, or Color.FromArgb throws.
            Bitmap MIPic = new Bitmap(waterPic);

            using (Bitmap bitmap = new Bitmap(MIPic.Width, MIPic.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    g.DrawImage(MIPic, 0, 0);
                    for (int j = 0; j < MIPic.Height; j++)
                    {
                        for (int i = 0; i < MIPic.Width; i++)
                        {
                            Color color = MIPic.GetPixel(i, j);
                            bitmap.SetPixel(i, j, Color.FromArgb(alpha, color.R, color.G, color.B));
                        }
                    }
                    // A clone is returned because the using blocks dispose bitmap on exit.
                    return bitmap.Clone() as Image;
                }
            }

        }

        //图片透明处理-保存
        public static void ChangeAlpha(Image waterPic, int alpha, string savePath)
        {
            // Replaces alpha per pixel in the same way as the overload above. The extension is
            // checked only after the whole image has been processed, and only an exact ".jpg" is
            // refused.
            string extension = Path.GetExtension(savePath);
            Bitmap MIPic = new Bitmap(waterPic);

            using (Bitmap bitmap = new Bitmap(MIPic.Width, MIPic.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    g.DrawImage(MIPic, 0, 0);
                    for (int j = 0; j < MIPic.Height; j++)
                    {
                        for (int i = 0; i < MIPic.Width; i++)
                        {
                            Color color = MIPic.GetPixel(i, j);
                            bitmap.SetPixel(i, j, Color.FromArgb(alpha, color.R, color.G, color.B));
                        }
                    }
                    //透明度调整打断
                    if (extension.Equals(".jpg"))
                    {
                        MessageBox.Show("图片保存不是png格式！请重新选择保存格式！");
                        return;
                    }
                    bitmap.Save(savePath,epng, ps);
                    MessageBox.Show("图片处理成功！");

                }
            }
        }

        //图片添加文字
        public static void templateAddText(string template, string savePath, string text, Font font, Color color, int x, int y)
        {
            // Image.FromFile keeps the file open until the image is disposed, so the pixels are
            // copied into bitmap and imgOld is disposed before the save; this lets savePath equal
            // template. The finally block disposes imgOld again, which has no further effect, and
            // also covers a failure while copying.
            Image imgOld = Image.FromFile(template);
            try
            {
                using (Bitmap bitmap = new Bitmap(imgOld, imgOld.Width, imgOld.Height))
                {
                    imgOld.Dispose();
                    Graphics newg = Graphics.FromImage(bitmap);
                    Font newfont = font;
                    Brush newbru = new SolidBrush(color);
                    // x and y give the top-left of the text layout box in pixels. The colour is
                    // drawn with its own alpha.
                    newg.DrawString(text, newfont, newbru, x, y);
                    // Only an exact ".jpg" gets the JPEG encoder. Any other extension is written
                    // as PNG data under the given name.
                    if (Path.GetExtension(savePath).Equals(".jpg"))
                    {
                        bitmap.Save(savePath, ejpeg, ps);
                        return;
                    }
                    bitmap.Save(savePath, epng, ps);
                }
            }
            finally
            {
                if (imgOld != null)
                {
                    imgOld.Dispose();
                    imgOld = null;
                }

            }

        }

        /// <summary>
        /// Same as the overload above, except that alpha replaces the colour's own alpha channel.
        /// alpha must be 0 to 255.
        /// </summary>
        public static void templateAddText(string template, string savePath, string text, Font font, Color color,int x, int y,int alpha)
        {
            Image imgOld = Image.FromFile(template);
            try
            {
                using (Bitmap bitmap = new Bitmap(imgOld, imgOld.Width, imgOld.Height))
                {
                    imgOld.Dispose();
                    Graphics newg = Graphics.FromImage(bitmap);
                    Font newfont = font;
                    Brush newbru = new SolidBrush(Color.FromArgb(alpha, color));
                    newg.DrawString(text, newfont,newbru , x, y); 
                    if (Path.GetExtension(savePath).Equals(".jpg"))
                    {
                        bitmap.Save(savePath,ejpeg,ps);
                        return;
                    }
                    bitmap.Save(savePath, epng, ps);
                }
            }
            finally
            {
                if (imgOld != null)
                {
                    imgOld.Dispose();
                    imgOld = null;
                }
            }

        }

        //短野-长图-兼容中英文

        //长图-横向-靠左
        public static Bitmap LongPic_H_left(Bitmap template, string str, Font font, Color color, int top, int bottom, int left, int lineH)
        {
            //模板的宽和高
            int h = template.Height;
            //计算新的空间宽度，段落与段落换行
            CalculateW(str, h, font, top, bottom, left, lineH);
            //结果模板
            Bitmap dsImage = new Bitmap(template.Width, h);
            // Writes text in vertical columns on a copy of the template, one character per row,
            // with columns advancing left to right from x = left. The canvas keeps the template's
            // width, so columns past the right edge fall outside the bitmap.
            Graphics g = Graphics.FromImage(dsImage);
            g.DrawImage(template, 0, 0, template.Width, h);

            //文字
            Brush newbru = new SolidBrush(color);
            //字符串分割
            string[] s = str.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            //单个字符串长度
            int x = left;
            // Each column is lineWidth pixels wide: the font size rounded up and converted from
            // points to pixels at 96 per inch, plus lineH. Size 12 with lineH 4 gives 16 + 4 = 20.
            int y = top;
            //行宽度
            int lineWidth = (int)(Math.Ceiling(font.Size) / 72.0 * 96) + lineH;

            //每列可以写的高度
            int Content_H =  h - top - bottom;
            //每列可以写的宽度
            int font_H = font.Height;
            //每列可以分布几个文字
            int line_num = Content_H / font_H;

            ///每个段落之间换行
            foreach (string str1 in s)
            {
                // line_num characters fit in one column. For h=500, top=bottom=50 and font.Height
                // 18, that is 400 / 18 = 22.
                string tempstr = str1.ToString();
                int tempLength = tempstr.Length;
                int font_Useage = 0;
                int row = 1;
                while (font_Useage < tempLength)
                {
                    // When a column is full, the next character starts a new column at the top,
                    // and row restarts at 1 so that each column holds line_num characters.
                    if (row > line_num) { x += lineWidth; y =top; row = 1; }

                    string str2 = tempstr[font_Useage].ToString();
                    g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                    g.DrawString(str2, font, newbru, x, y);
                    // Characters advance by font.Height with no extra spacing; lineH affects only
                    // the spacing between columns.
                    y += font.Height;
                    font_Useage++;
                    row++;

                }
                // Paragraphs are split on CRLF with empty ones dropped, and every paragraph starts
                // in a fresh column.
                x += lineWidth; y = top;
            }
            return dsImage;
        }

        //长图-横向-靠右
        public static Bitmap LongPic_H_right(Bitmap template, string str, Font font, Color color, int top, int bottom, int left, int lineH)
        {
            //模板的宽和高
            int h = template.Height;
            //计算新的空间宽度，段落与段落换行
            int w = CalculateW(str, h, font, top, bottom, left, lineH);
            //结果模板
            Bitmap dsImage = new Bitmap(w, h);
            // Sizes the canvas with CalculateW and stretches the template to that width. Columns
            // are then filled from the right side leftward, the first one starting a column width
            // in from w - left.
            Graphics g = Graphics.FromImage(dsImage);
            g.DrawImage(template, 0, 0, w, h);

            //文字
            Brush newbru = new SolidBrush(color);
            //字符串分割
            string[] s = str.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            //行宽度
            int lineWidth = (int)(Math.Ceiling(font.Size) / 72.0 * 96) + lineH;
            //单个字符串长度
            int x = w - left - lineWidth;
            int y = top;

            //每列可以写的高度
            int Content_H = h - top - bottom;
            //每列可以写的宽度
            int font_H = font.Height;
            //每列可以分布几个文字
            int line_num = Content_H / font_H;

            ///每个段落之间换行
            foreach (string s0 in s)
            {
                string tempstr = s0.ToString();
                int tempLength = tempstr.Length;
                int font_Useage = 0;
                int row = 1;
                while (font_Useage < tempLength)
                {
                    // Each overflow moves one column width to the left. If there is more text than
                    // the width allows for, x goes negative and those columns fall outside the
                    // canvas.
                    if (row > line_num) { x -= lineWidth; y = top; row = 1; }

                    string str2 = tempstr[font_Useage].ToString();
                    g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                    g.DrawString(str2, font, newbru, x, y);
                    y += font.Height;
                    font_Useage++;
                    row++;

                }
                // Each paragraph also ends its column, which matches the per-paragraph column
                // count in CalculateW.
                x -= lineWidth; y = top;
            }
            return dsImage;
        }

        /// <summary>
        /// Any type other than "left", including null, uses the right-to-left layout. The template
        /// is opened by path and stays open until the outer using ends, so savePath must differ
        /// from template.
        /// </summary>
        public static void LongPic_H(string template, string savePath, string str, Font font, Color color, int top, int bottom, int left, int lineH,string type)
        {
            //模板路径
            using (Bitmap bitmap = new Bitmap(template))
            {
                if (type == "left")
                {
                    //如果手动改写成jpg，可能字符不识别的
                    using (Bitmap dsImage = LongPic_H_left(bitmap, str, font, color, top, bottom, left, lineH))
                    {
                        //保存到本地地址
                        if (Path.GetExtension(savePath).Equals(".jpg"))
                        {
                            //保存图片按质量变化公共代码
                            dsImage.Save(savePath, ejpeg, ps);
                            return;
                        }
                        dsImage.Save(savePath, epng, ps);
               
                    }
                }
                else
                {
                    //如果手动改写成jpg，可能字符不识别的
                    using (Bitmap dsImage = LongPic_H_right(bitmap, str, font, color, top, bottom, left, lineH))
                    {
                        //保存到本地地址
                        if (Path.GetExtension(savePath).Equals(".jpg"))
                        {
                            //保存图片按质量变化公共代码
                            dsImage.Save(savePath,ejpeg, ps);
                            return;
                        }
                        dsImage.Save(savePath, epng, ps);
                        
                    }
                }
            }
        }


        //计算新的画布宽度(长图-横向-靠左-靠右)
        //字符串内容
        //高度内容
        public static int CalculateW(string content, int h, Font font, int top, int bottom, int left, int lineH)
        {
            //字符串分割
            string[] s = content.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            // The width is the number of columns times the column width, plus left on both sides.
            // For paragraphs needing 2 and 1 columns at size 12 with lineH 4, that is 3 × (16 + 4)
            // + 2 × left.
            int m = 0,n;
            foreach (string str in s)
            {
                string str1 = str.ToString();
                // RowNum_H divides the content height (h - top - bottom) by font.Height to get
                // characters per column and rounds the paragraph length up: 30 characters at 22
                // per column need 2 columns. At least one character must fit per column.
                m += RowNum_H(str1, h, font, top, bottom);
            }
            //字符串高度
            n =  (int)(Math.Ceiling(font.Size) / 72.0 * 96);
            return m * (n + lineH) + left * 2;
        }

        //根据行高，计算，一个字符串,一列可以写多少个字
        public static int RowNum_H(string strs, int h, Font font, int top, int bottom)
        {
            //一个字符串总长度
            int length = strs.Length;
            //计算每列可以容纳的数量
            //一条字符可以写入高度
            int Font_H = h - top - bottom;
            //一个汉字的高度
            int Content_H = font.Height;
            //一列能写字符个数
            int cols = Font_H / Content_H;
            //向上取整
            return (int)Math.Ceiling((length / (cols * 1.0)));
        }

        //长图形成，单列，输入字符，返回位图
        public static Bitmap LongPic_left(Bitmap template, string str, Font font, Color color, int top, int bottom, int left, int lineH)
        {
            //模板的宽和高
            int w = template.Width;
            //计算新的空间高度，段落与段落换行
            int newH = CalculateH(str, w, font, top, bottom, left, lineH);
            //结果模板
            Bitmap dsImage = new Bitmap(w, Math.Max(newH, template.Height));
            // Wraps text horizontally. The canvas keeps the template width and takes the larger of
            // the template height and CalculateH's estimate. The template is drawn at its own size
            // at the top, so any extra height below it stays transparent.
            Graphics g = Graphics.FromImage(dsImage);
            g.DrawImage(template, 0, 0, w, template.Height);

            //文字
            Brush newbru = new SolidBrush(color);
            //字符串分割
            string[] s = str.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            //单个字符串长度
            int x = 0;
            int y = top;
            ///每个段落之间换行
            foreach (string str2 in s)
            {
                //字符串长度
                string tempS = str2.ToString();
                int strLength = tempS.Length;
                //中文
                string tempstr = "";
                int tempfont = 0;
                //中英文字体处理
                double Chinese = 0.0;
                double English = 0.0;
                ///每段内容换行
                for (int i = 0; i < strLength; i++)
                {
                    string str3 = tempS[i].ToString();
                    // A character whose Encoding.Default byte count equals its length (a
                    // single-byte character) is measured at half the font size, and any other at
                    // the full size. For size 12, that is 8 and 16 pixels after the point-to-pixel
                    // conversion.
                    if (str3.Length == System.Text.Encoding.Default.GetByteCount(str3))
                    {
                        Chinese = Math.Ceiling(font.Size / 2.0);
                        tempfont += (int)(Chinese / 72.0 * 96);
                    }
                    else
                    {
                        English = Math.Ceiling(font.Size);
                        tempfont += (int)(English / 72.0 * 96);
                    }
                    // With w=300 and left=20, the line limit is 260, so sixteen 16-pixel
                    // characters (256 pixels) fit and the seventeenth overflows.
                    if (tempfont > w - 2 * left)
                    {
                        g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                        g.DrawString(tempstr, font, newbru, x + left, y);
                        // i-- makes the overflowing character be measured again as the first one
                        // of the new line. Every single character must fit within w - 2*left;
                        // otherwise the loop keeps drawing empty lines and never ends.
                        i--;
                        tempfont = 0;
                        // The line pitch is font.Height + lineH, the same value CalculateH
                        // multiplies by.
                        y += font.Height + lineH;
                        tempstr = "";
                    }
                    else
                    {
                        tempstr += tempS[i].ToString();
                    }

                }
                g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                // The rest of the paragraph's buffered text is drawn as its last line, and the
                // next paragraph starts on a new line.
                g.DrawString(tempstr, font, newbru, x + left, y);
                y += font.Height + lineH;
            }
            g.Dispose();
            return dsImage;
        }
        //转换文字为图片（单个文字）
        public static Bitmap Word_Picture(string str, Font font, Color color,int alpha)
        {
            //bitmap高度
            int height = font.Height;

            // The canvas width uses the same half-size and full-size estimate per character as the
            // wrapping code, and the height is font.Height, so glyphs wider than the estimate
            // extend past the bitmap. An empty string gives width 0, which the Bitmap constructor
            // rejects.
            int width = 0;
            double Chinese = Math.Ceiling(font.Size / 2.0);
            double English = Math.Ceiling(font.Size);
            for (int i = 0; i < str.Length; i++)
            {
                string str1 = str[i].ToString();
                if (str1.Length == System.Text.Encoding.Default.GetByteCount(str1))
                {      
                    width += (int)(Chinese / 72.0 * 96);
                }
                else
                {//一个汉字占两个字节
                    width += (int)(English / 72.0 * 96);
                }
            }
            //透明背景
            Bitmap dsImage = new Bitmap(width, height);
            Graphics g = Graphics.FromImage(dsImage);
            //效果图
            Brush newbru = new SolidBrush(Color.FromArgb(alpha,color));
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            g.DrawString(str, font, newbru, 0, 0);
            g.Dispose();

            return dsImage;
        }

        //长图形成，右边靠齐，输入字符，返回位图
        public static Bitmap LongPic_Right(Bitmap template, string str, Font font, Color color, int top, int bottom, int left, int lineH)
        {
            //模板的宽和高
            int w = template.Width;
            //计算新的空间高度，段落与段落换行
            int newH = CalculateH(str, w, font, top, bottom, left, lineH);
            //结果模板
            Bitmap dsImage = new Bitmap(w, Math.Max(newH, template.Height));
            // Wraps text the same way as LongPic_left and draws at the same x, from left; only the
            // first-line indent below differs.
            Graphics g = Graphics.FromImage(dsImage);
            g.DrawImage(template, 0, 0, w, template.Height);

            //文字
            Brush newbru = new SolidBrush(color);
            //字符串分割
            string[] s = str.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            //单个字符串长度
            int x = 0;
            int y = top;
            ///每个段落之间换行
            foreach (string str2 in s)
            {
                //字符串长度
                string tempS = str2.ToString();
                int strLength = tempS.Length;
                //中文
                string tempstr = "    ";
                // Each paragraph's first line starts with four spaces and a preset width of
                // ceil(size/2) × 4, which is 24 for size 12 and is not converted to pixels. Lines
                // after a wrap start with no indent.
                int tempfont = 0;
                //预留2个汉字
                tempfont = (int)(Math.Ceiling(font.Size / 2.0)) * 4;
                //中英文字体处理
                double Chinese = 0.0;
                double English = 0.0;
                ///每段内容换行
                for (int i = 0; i < strLength; i++)
                {
                    string str3 = tempS[i].ToString();
                    if (str3.Length == System.Text.Encoding.Default.GetByteCount(str3))
                    {
                        Chinese = Math.Ceiling(font.Size / 2.0);
                        tempfont += (int)(Chinese / 72.0 * 96);
                    }
                    else
                    {
                        English = Math.Ceiling(font.Size);
                        tempfont += (int)(English / 72.0 * 96);
                    }
                    if (tempfont > w - 2 * left)
                    {
                        g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                        g.DrawString(tempstr, font, newbru, x + left, y);
                        // As in LongPic_left, the overflowing character is measured again on the
                        // next line.
                        i--;
                        tempfont = 0;
                        y += font.Height + lineH;
                        tempstr = "";
                    }
                    else
                    {
                        tempstr += tempS[i].ToString();
                    }

                }
                g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                g.DrawString(tempstr, font, newbru, x + left, y);
                y += font.Height + lineH;
            }
            g.Dispose();
            return dsImage;
        }

        //长图:横向布局
        public static void LongPic(string template, string savePath, string str, Font font, Color color, int top, int bottom, int left, int lineH,string type)
        {
            //模板路径
            using (Bitmap bitmap = new Bitmap(template))
            {
                // Any type other than "left" falls through to LongPic_Right. As in LongPic_H, the
                // template file stays open during the save.
                if (type == "left")
                {
                    using (Bitmap dsImage = LongPic_left(bitmap, str, font, color, top, bottom, left, lineH))
                    {
                        //保存到本地地址
                        if (Path.GetExtension(savePath).Equals(".jpg"))
                        {
                            //保存图片按质量变化公共代码
                            dsImage.Save(savePath, ejpeg, ps);
                            return;
                        }
                        dsImage.Save(savePath, epng, ps);

                    }
                    // This return keeps the left branch from also running the right layout.
                    return;
                }
                using (Bitmap dsImage = LongPic_Right(bitmap, str, font, color, top, bottom, left, lineH))
                {
                    //保存到本地地址
                    if (Path.GetExtension(savePath).Equals(".jpg"))
                    {
                        //保存图片按质量变化公共代码
                        dsImage.Save(savePath, ejpeg, ps);
                        return;
                    }
                    dsImage.Save(savePath, epng, ps);

                }
            }
        }
        /// <summary>
        ///  计算新的画布高度(长图)
        /// </summary>
        /// <param name="content">字符串内容</param>
        /// <param name="w">宽度一致</param>
        /// <returns></returns>
        public static int CalculateH(string content, int w, Font font, int top, int bottom, int left, int lineH)
        {
            //字符串分割
            string[] s = content.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            // The height is the total number of wrapped lines times the line pitch, plus the top
            // and bottom margins. For example, 3 lines with font.Height 18, lineH 4 and margins of
            // 50 and 50 give 3 × 22 + 100 = 166.
            int h = 0;
            foreach (string str in s)
            {
                string str1 = str.ToString();
                // RowNum measures without the first-line indent that LongPic_Right adds; RowNum2
                // counts with it.
                h += RowNum(str1, w, font, left);
            }
            return h * (font.Height + lineH) + top + bottom;
        }

        /// <summary>
        /// 根据宽度，计算，一个字符串,一行可以写多少个字
        /// </summary>
        public static int RowNum(string strs, int w, Font font, int left)
        {
            // Counts at least one line, even for an empty string. The width check runs before a
            // character is added, so a line breaks once its width reaches w - 2*left. On a break,
            // i-- adds the previous character's width again to start the new line, and the current
            // character is counted on the next pass. w - 2*left must be positive and wider than
            // one character for the loop to finish.
            int lines = 1;
            //一个字符串总长度
            int size = strs.Length;
            //容器内一行显示的长度
            int temp = 0;
            //中英文字体处理
            double Chinese = 0.0;
            double English = 0.0;
            //搜集是否换行
            for (int i = 0; i < size; i++)
            {
                if (temp >= w - 2 * left)
                {
                    temp = 0;
                    i--;
                    lines++;
                }
                string str = strs[i].ToString();
                if (str.Length == System.Text.Encoding.Default.GetByteCount(str))
                {
                    Chinese = Math.Ceiling(font.Size / 2.0);
                    temp += (int)(Chinese / 72.0 * 96);
                }
                else
                {
                    English = Math.Ceiling(font.Size);
                    temp += (int)(English / 72.0 * 96);
                }
            }
            return lines;
        }

        public static int RowNum2(string strs, int w, Font font, int left)
        {
            // Counts lines in the same way as RowNum, but the running width starts at ceil(size/2)
            // × 4, the indent LongPic_Right reserves, so the first line holds fewer characters.
            int lines = 1;
            //一个字符串总长度
            int size = strs.Length;
            //容器内一行显示的长度
            int temp = (int)Math.Ceiling(font.Size / 2.0) * 4;
            //中英文字体处理
            double Chinese = 0.0;
            double English = 0.0;
            //搜集是否换行
            for (int i = 0; i < size; i++)
            {
                if (temp >= w - 2 * left)
                {
                    temp = 0;
                    i--;
                    lines++;
                }
                string str = strs[i].ToString();
                if (str.Length == System.Text.Encoding.Default.GetByteCount(str))
                {
                    Chinese = Math.Ceiling(font.Size / 2.0);
                    temp += (int)(Chinese / 72.0 * 96);
                }
                else
                {
                    English = Math.Ceiling(font.Size);
                    temp += (int)(English / 72.0 * 96);
                }
            }
            return lines;
        }

        //通用方法

        //图片添加图片
        public static void TemplateAddPicture(string template, string pic, string savePath, int x, int y)
        {
            //背景图片
            Image baseImg = Image.FromFile(template);
            //水印作用
            Image markImg = Image.FromFile(pic);
            // Draws the mark at (x, y) at its own size over a copy of the template. Parts beyond
            // the template's edges fall outside the bitmap.
            try
            {
                // The template is copied and released before the save, so savePath may equal
                // template. The picture file stays open until the finally block, which runs after
                // the save.
                using (Bitmap bitmap = new Bitmap(baseImg, baseImg.Width, baseImg.Height))
                {
                    //释放资源
                    baseImg.Dispose();
                    Bitmap newamp = new Bitmap(markImg, markImg.Width, markImg.Height);
                    Graphics.FromImage(bitmap).DrawImage(newamp, x, y, markImg.Width, markImg.Height);
                    //添加本地
                    if (Path.GetExtension(savePath).Equals(".jpg"))
                    {
                        bitmap.Save(savePath, ejpeg, ps);
                        return;
                    }
                    bitmap.Save(savePath, epng, ps);
                }
            }
            finally
            {
                // baseImg is never null at this point, so markImg is disposed too; disposing
                // baseImg a second time has no further effect.
                if (baseImg != null)
                {
                    baseImg.Dispose();
                    baseImg = null;
                    markImg.Dispose();
                    markImg = null;
                }
            }
        }

        //图片添加图片(水印)
        public static void TemplateAddPictureWater(string template, string pic, int alpha, string savePath, int x, int y)
        {
            //背景图片
            Image baseImg = Image.FromFile(template);
            //水印作用
            Image markImg = Image.FromFile(pic);

            //内存处理
            markImg = ChangeAlpha(markImg, alpha);
            // ChangeAlpha first gives the mark a uniform alpha, setting every pixel's alpha rather
            // than scaling it. The in-memory result then replaces the image loaded from pic.
            try
            {
                using (Bitmap bitmap = new Bitmap(baseImg, baseImg.Width, baseImg.Height))
                {
                    //释放资源
                    baseImg.Dispose();
                    Bitmap newamp = new Bitmap(markImg, markImg.Width, markImg.Height);
                    Graphics.FromImage(bitmap).DrawImage(newamp, x, y, markImg.Width, markImg.Height);
                    //添加本地
                    if (Path.GetExtension(savePath).Equals(".jpg"))
                    {
                        bitmap.Save(savePath, ejpeg, ps);
                        return ;
                    }
                    bitmap.Save(savePath, epng, ps);
                }

            }
            finally
            {
                if (baseImg != null)
                {
                    baseImg.Dispose();
                    baseImg = null;
                    markImg.Dispose();
                    markImg = null;
                }
            }
        }

        //图片添加图片(内存)
        public static void TemplateAddWater(System.Drawing.Image template, System.Drawing.Image pic, string savePath, int x, int y)
        {
            //背景图片
            Image baseImg = template;
            //水印图片
            Image markImg = pic;
            // Works on images already in memory. The caller keeps ownership of template and pic,
            // which are copied here and not disposed, while the copies and the result are disposed
            // after saving.
            Bitmap bitmap1 = new Bitmap(baseImg, baseImg.Width, baseImg.Height);
            Bitmap newamp = new Bitmap(markImg, markImg.Width, markImg.Height);
            Graphics newg = Graphics.FromImage(bitmap1);
            newg.DrawImage(newamp, x, y, markImg.Width, markImg.Height);
            newg.Dispose();
            newamp.Dispose();
            if (Path.GetExtension(savePath).Equals(".jpg"))
            {
                bitmap1.Save(savePath, ejpeg, ps);
                bitmap1.Dispose();
                return;
            }
            bitmap1.Save(savePath, epng, ps);
            bitmap1.Dispose();
        }
        //图片拼接 （左右相连）
        public static void H_merge(string pic1, string pic2, string savePath)
        {
            //背景图片
            Image baseImg = Image.FromFile(pic1);
            //拼接图片
            Image markImg = Image.FromFile(pic2);
            Bitmap image1 = new Bitmap(baseImg, baseImg.Width, baseImg.Height);
            Bitmap image2 = new Bitmap(markImg, markImg.Width, markImg.Height);
            // Heights must match exactly. For 300×200 and 150×200, the result is 450×200, with the
            // second image starting at x = 300. On a mismatch nothing is saved and only a message
            // is shown.
            if (image2.Height == baseImg.Height)
            {
                Bitmap image3 = new Bitmap(baseImg.Width + markImg.Width, baseImg.Height);
                Graphics g = Graphics.FromImage(image3);
                g.DrawImage(image1, 0, 0, baseImg.Width, baseImg.Height);
                g.DrawImage(image2, baseImg.Width, 0, markImg.Width, markImg.Height);
                g.Dispose();
                if (Path.GetExtension(savePath).Equals(".jpg"))
                {
                    image3.Save(savePath,ejpeg,ps);
                }
                else
                {
                    image3.Save(savePath,epng,ps);
                }
                image3.Dispose();
                MessageBox.Show("图片合成成功!");
            }
            else
            {
                MessageBox.Show("两张图片的高度不一致，请重新选择！");
            }
            image1.Dispose();
            image2.Dispose();
            baseImg.Dispose();
            markImg.Dispose();

        }
        //图片拼接（上下相连）
        public static void Z_merge(string pic1, string pic2, string savePath)
        {
            //背景图片
            Image baseImg = Image.FromFile(pic1);
            //拼接图片
            Image markImg = Image.FromFile(pic2);
            Bitmap image1 = new Bitmap(baseImg, baseImg.Width, baseImg.Height);
            Bitmap image2 = new Bitmap(markImg, markImg.Width, markImg.Height);

            // Widths must match exactly. The second image is placed directly below the first, so
            // 300×200 over 300×100 gives 300×300.
            if (image2.Width == baseImg.Width)
            {
                Bitmap image3 = new Bitmap(baseImg.Width, baseImg.Height + markImg.Height);
                Graphics g = Graphics.FromImage(image3);
                g.DrawImage(image1, 0, 0, baseImg.Width, baseImg.Height);
                g.DrawImage(image2, 0, baseImg.Height, markImg.Width, markImg.Height);
                g.Dispose();
                if (Path.GetExtension(savePath).Equals(".jpg"))
                {
                    image3.Save(savePath,ejpeg,ps);
                }
                else
                {
                    image3.Save(savePath,epng,ps);
                }
                image3.Dispose();
                MessageBox.Show("图片合成成功!");
            }
            else
            {
                MessageBox.Show("两张图片的宽度不一致，请重新选择！");
            }
            image1.Dispose();
            image2.Dispose();
            baseImg.Dispose();
            markImg.Dispose();
        }
        //图片截取
        public static void pic_cut(string template, string savePath, int x, int y, int w, int h)
        {
            //背景图片
            Image baseImage = Image.FromFile(template);
            //原图
            Bitmap ImgOrigin = new Bitmap(baseImage, baseImage.Width, baseImage.Height);
            // 图片块
            Bitmap destBitmap = new Bitmap(w, h, PixelFormat.Format24bppRgb);
            // Copies the source rectangle (x, y, w, h) into a w×h bitmap without scaling; w and h
            // must be positive. The 24-bit format has no alpha channel, so transparent source
            // areas lose their transparency.
            Graphics gdest = Graphics.FromImage(destBitmap);
            //取出图片的矩阵
            gdest.DrawImage(ImgOrigin,
                new Rectangle(0, 0, w, h),
                new Rectangle(x, y, w, h),
                 GraphicsUnit.Pixel
                );
            gdest.Dispose();
            ImgOrigin.Dispose();
            // The source file is released before saving, so savePath may equal template.
            baseImage.Dispose();
            if (Path.GetExtension(savePath).Equals(".jpg"))
            {
                destBitmap.Save(savePath,ejpeg,ps);
                destBitmap.Dispose();
                return;
            }
            destBitmap.Save(savePath,epng,ps);
            destBitmap.Dispose();
        }


        //构造方法或者静态类

        public static void template_add_wordItem(string templatePath, string savePath, string str, int left, int top, Font font, Color color, int alpha,float angle)
        {

            // An unrotated item is drawn directly onto the template. A rotated one is first
            // rendered to its own transparent bitmap, rotated about its centre, and stamped with
            // the rotated canvas's top-left corner at (left, top).
            if (angle.Equals(0))
            {
                templateAddText(templatePath, savePath, str, font, color, left, top,alpha);
                return;
            }
            Bitmap bp = Word_Picture(str, font, color,alpha);
            Bitmap baseBp;
            using (Image templateImg = System.Drawing.Image.FromFile(templatePath))
            {
                // The copy is made inside the using, so the loaded template is released as soon as
                // it has been copied. baseBp and the rotated image are disposed after
                // TemplateAddWater has saved.
                baseBp = new Bitmap(templateImg);
            }
            using (baseBp)
            using (Image rotated = RotateImage(bp, angle))
            {
                TemplateAddWater(baseBp, rotated, savePath, left, top);
            }
            bp.Dispose();
        }


        //设计“添加图片”部分属性的方法
        //模板，保存地址，图片路径，x，y，透明度，旋转角度
        public static void template_add_picItem(string templatePath, string savePath, string picPath, int left, int top, int alpha, float angle)
        {
            //不包含旋转处理
            if (angle.Equals(0))
            {
                // Only the unrotated, fully opaque case goes straight to TemplateAddPicture. Every
                // other combination loads both images here and passes through ChangeAlpha,
                // RotateImage or both before TemplateAddWater.
                if (alpha.Equals(255))
                {
                    TemplateAddPicture(templatePath, picPath, savePath, left, top);
                    return;
                }
            }
            // The template is copied and its file closed before the save, so savePath may be the
            // template; the picture and the images made from it are disposed after the save.
            Bitmap baseBp;
            using (Image templateImg = System.Drawing.Image.FromFile(templatePath))
            {
                baseBp = new Bitmap(templateImg);
            }
            using (baseBp)
            using (Image picImg = System.Drawing.Image.FromFile(picPath))
            {
                if (angle.Equals(0))
                {
                    using (Image alphaImg = ChangeAlpha(picImg, alpha))
                        TemplateAddWater(baseBp, alphaImg, savePath, left, top);
                    return;
                }
                //包含旋转
                if (alpha.Equals(255))
                {
                    using (Image rotated = RotateImage(picImg, angle))
                        TemplateAddWater(baseBp, rotated, savePath, left, top);
                    return;
                }
                // Alpha is applied before rotating, so the transparent corners that RotateImage
                // adds keep alpha 0 instead of being set to the chosen alpha by ChangeAlpha.
                using (Image alphaImg = ChangeAlpha(picImg, alpha))
                using (Image rotated = RotateImage(alphaImg, angle))
                    TemplateAddWater(baseBp, rotated, savePath, left, top);
            }
        }
    }
}
