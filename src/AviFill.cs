/*
 * Builds image-transition frame sequences. Each class implements IFillAviPic.CreateFillPic, which
 * takes a list of output paths, a base image and an overlay image. It writes one JPEG per path,
 * and each step shows more of the overlay than the last. The number of paths sets the number of
 * steps, so each per-frame amount (strip size, circle diameter, angle, alpha or column count)
 * comes from dividing a size or range by that count. Every method returns false on an empty path
 * array, or when anything inside its try block throws, and frames already written stay on disk.
 * The circle and random-column effects draw into the passed base image itself; the others build a
 * fresh bitmap for each frame.
 */
using System;
using IntefaceAviFill;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
namespace AviFill
{
    /// <summary>
    /// 环形填充
    /// </summary>
    public class circularity : IFillAviPic
    {
        /// <summary>
        /// Grows a circle of the overlay over the base, centred on the overlay's midpoint, and
        /// saves the base after each growth. The TextureBrush tiles the overlay from the origin, so
        /// each point inside the ellipse shows the overlay pixel at the same coordinates. Because
        /// drawing goes into ButtomImage itself, earlier circles persist and the caller's image
        /// ends up changed.
        /// </summary>
        public bool CreateFillPic(string[] FilePathstrs, System.Drawing.Image ButtomImage, System.Drawing.Image TopImage)
        {

            // A null array is not caught here: the Length access throws before the try block is
            // entered.
            if (FilePathstrs.Length == 0)
            {
                return false;
            }
            try
            {
                //获取图片加队列
                Bitmap imgPhotoBottom = (Bitmap)ButtomImage;
                Bitmap imgPhotoTop = (Bitmap)TopImage;
                //宽带
                int centerX = imgPhotoTop.Width / 2;
                //高带
                int centerY = imgPhotoTop.Height / 2;
                int diameter = 0;
                //图坎数量
                int frameCount = FilePathstrs.Length;
                //对角线
                int diagonal = (int)Math.Ceiling(Math.Sqrt((double)imgPhotoTop.Width * imgPhotoTop.Width + (double)imgPhotoTop.Height * imgPhotoTop.Height));
                for (int i = 0; i < FilePathstrs.Length; i++)
                {
                    // The diameter grows by 1000 / N per frame with integer division, or by the
                    // picture's diagonal / N rounded up when that is larger, so the last circle
                    // covers the whole picture. With 4 paths and a diagonal of at most 1000 pixels
                    // it is 250, 500, 750, then 1000 pixels.
                    diameter += Math.Max(1000 / frameCount, (diagonal + frameCount - 1) / frameCount); //半径内敛 
                    // Graphics and brush are made and disposed each frame, while the base bitmap
                    // keeps the accumulated circles and is saved again to the next path.
                    Graphics g = Graphics.FromImage(imgPhotoBottom);
                    TextureBrush tb = new TextureBrush(imgPhotoTop);//使用画刷等间隔裁减图片
                    g.FillEllipse(tb, centerX - diameter / 2, centerY - diameter / 2, diameter, diameter);//填充圆形
                    tb.Dispose();
                    g.Dispose();
                    imgPhotoBottom.Save(FilePathstrs[i], ImageFormat.Jpeg);
                }
            }
            catch
            {
                return false;
            }
            return true;
        }
    }
    /// <summary>
    /// 由下往上
    /// </summary>
    public class DownToUp : IFillAviPic
    {
        /// <summary>
        /// Pushes the overlay up from the bottom: each frame moves the base's lower part to the top
        /// and fills the space below it with the overlay's bottom coveredHeight rows. With both
        /// images 400 rows high and 4 paths, stepHeight is 100 and coveredHeight runs 100, 200,
        /// 300, then 399, so frame one shows base rows 100 to 399 at the top and overlay rows 300
        /// to 399 below them.
        /// </summary>
        public bool CreateFillPic(string[] FilePathstrs, System.Drawing.Image ButtomImage, System.Drawing.Image TopImage)
        {
            if (FilePathstrs.Length == 0)
            {
                return false;
            }
            try
            {
                //获取图片加入队列
                Bitmap imgPhotoBottom = (Bitmap)ButtomImage;
                Bitmap imgPhotoTop = (Bitmap)TopImage;
                int frameCount = FilePathstrs.Length;
                int stepHeight = ButtomImage.Height / frameCount; //均分每一高度
                int coveredHeight = 0;
                for (int i = 0; i < FilePathstrs.Length; i++)
                {
                    coveredHeight += stepHeight;
                    // The last frame sets coveredHeight to Height - 1, not Height, so the base
                    // slice always keeps at least one row; this also absorbs the remainder of the
                    // integer division.
                    if (i == FilePathstrs.Length - 1)
                    {
                        coveredHeight = imgPhotoBottom.Height - 1;
                    }
                    //获取相应位置图片
                    Rectangle rectBottom = new Rectangle(0, coveredHeight, imgPhotoBottom.Width, imgPhotoBottom.Height - coveredHeight);
                    PixelFormat pixelFormatBottom = imgPhotoBottom.PixelFormat;
                    Bitmap bmpBottom = imgPhotoBottom.Clone(rectBottom, pixelFormatBottom);

                    // Takes overlay rows from Height - coveredHeight to the bottom; Clone throws
                    // when the rectangle leaves the overlay's bounds, and the method then returns
                    // false.
                    Rectangle rectTop = new Rectangle(0, TopImage.Height - coveredHeight, TopImage.Width, coveredHeight);
                    PixelFormat pixelFormatTop = imgPhotoTop.PixelFormat;
                    Bitmap bmpTop = imgPhotoTop.Clone(rectTop, pixelFormatTop);
                    // The output is a new canvas, so the caller's base image is only read in this
                    // effect.
                    Bitmap bmp = new Bitmap(imgPhotoBottom.Width, imgPhotoBottom.Height);
                    Graphics g = Graphics.FromImage(bmp);
                    // This DrawImageUnscaled overload does not use its width and height arguments,
                    // so bmpBottom is drawn at its own size at the origin and the overlay strip
                    // starts where that slice ends.
                    g.DrawImageUnscaled(bmpBottom, 0, 0, imgPhotoBottom.Width, imgPhotoBottom.Height);
                    g.DrawImageUnscaled(bmpTop, 0, bmpBottom.Height);
                    g.Dispose();
                    bmpBottom.Dispose();
                    bmpTop.Dispose();
                    bmp.Save(FilePathstrs[i], ImageFormat.Jpeg);
                    bmp.Dispose();

                }
            }
            catch
            {
                return false;
            }

            return true;
        }
    }
    /// <summary>
    /// 环形旋转渐变
    /// </summary>
    public class circumgyrate : IFillAviPic
    {
        /// <summary>
        /// Spins the overlay in from the centre onto a fresh copy of the base. In each frame the
        /// overlay is scaled to a square whose side grows by Width / N and turned by a further 360
        /// / N degrees. With an 800-pixel-wide base and 4 paths, the squares are 200, 400, 600 and
        /// 800 pixels at 90, 180, 270 and 360 degrees. A non-square overlay is stretched to fit the
        /// square.
        /// </summary>
        public bool CreateFillPic(string[] FilePathstrs, System.Drawing.Image ButtomImage, System.Drawing.Image TopImage)
        {
            //底图
            int centerX = ButtomImage.Width / 2;
            int centerY = ButtomImage.Height / 2;
            int overlaySide = 0;


            if (FilePathstrs.Length == 0)
            {
                return false;
            }
            try
            {
                //获取图片加入队列
                Bitmap imgPhotoBottom = (Bitmap)ButtomImage;
                Bitmap imgPhotoTop = (Bitmap)TopImage;

                //旋转角度
                float angle = 0;
                //图坎数量
                for (int i = 0; i < FilePathstrs.Length; i++)
                {
                    //获取图片副本
                    Bitmap imgPhotoBottomCopy = new Bitmap(imgPhotoBottom, imgPhotoBottom.Width, imgPhotoBottom.Height);
                    // frameCount is a float, so 360 / frameCount is a float division; with 7 paths
                    // the step is about 51.43 degrees.
                    float frameCount = FilePathstrs.Length;
                    //旋转角度计算
                    float angleStep = 360 / frameCount;
                    //宽带
                    int stepWidth = ButtomImage.Width / FilePathstrs.Length;
                    overlaySide += stepWidth;
                    angle += angleStep;
                    //裁取一定大小图片
                    Bitmap bmpScaled = new Bitmap(imgPhotoTop, overlaySide, overlaySide);
                    //设置透明度
                    Color color = Color.FromArgb(0, 0, 0, 0);
                   //旋转图片
                    Bitmap bmpRotated = KiRotate(bmpScaled, angle, color);
                    //绘图
                    Graphics g = Graphics.FromImage(imgPhotoBottomCopy);
                    // Centring uses the rotated bitmap's own size, which is larger than
                    // overlaySide for angles that are not multiples of 90 degrees.
                    g.DrawImage(bmpRotated, centerX - bmpRotated.Width / 2, centerY - bmpRotated.Height / 2, bmpRotated.Width, bmpRotated.Height);
                    g.Dispose();
                    bmpScaled.Dispose();
                    bmpRotated.Dispose();
                    imgPhotoBottomCopy.Save(FilePathstrs[i], ImageFormat.Jpeg);
                    imgPhotoBottomCopy.Dispose();
                }
            }
            catch
            {
                return false;
            }
            return true;

        }
        /// <summary>
        /// 旋转图像
        /// </summary>
        static public Bitmap KiRotate(Bitmap bmp, float angle, Color bkColor)
        {
            // The copy gets a one-pixel bkColor border on every side, so the rotated edges are
            // sampled against bkColor.
            int w = bmp.Width + 2;
            int h = bmp.Height + 2;
            PixelFormat pf;
            // Color's == operator also compares whether a colour is a named known colour, so
            // Color.FromArgb(0, 0, 0, 0), as circumgyrate passes it, does not match
            // Color.Transparent and takes the else branch.
            if (bkColor == Color.Transparent)
                pf = PixelFormat.Format32bppArgb;
            else
                pf = bmp.PixelFormat;

            Bitmap tmp = new Bitmap(w, h, pf);
            Graphics g = Graphics.FromImage(tmp);
            g.Clear(bkColor);
            g.DrawImageUnscaled(bmp, 1, 1);
            g.Dispose();

            GraphicsPath path = new GraphicsPath();
            path.AddRectangle(new RectangleF(0f, 0f, w, h));
            Matrix mtrx = new Matrix();
            mtrx.Rotate(angle);
            // GetBounds with the rotation matrix gives the box around the rotated rectangle. A 100
            // by 100 bitmap is padded to 102 by 102, and at 90 degrees a point (x, y) maps to (-y,
            // x), so the bounds are X = -102, Y = 0, 102 by 102.
            RectangleF rct = path.GetBounds(mtrx);
            // Casting truncates, so a fractional edge loses up to one pixel; at 45 degrees the
            // 102-pixel square has bounds about 144.25 wide and dst becomes 144.
            Bitmap dst = new Bitmap((int)(rct.Width), (int)(rct.Height), pf);
            g = Graphics.FromImage(dst);
            g.Clear(bkColor);
            // The translation is set before the rotation, and with the default prepend order the
            // rotation acts on points first. The shift by -X, -Y then moves the rotated box to
            // start at (0, 0), for example +102 in x in the 90-degree case.
            g.TranslateTransform(-rct.X, -rct.Y);
            g.RotateTransform(angle);
            g.InterpolationMode = InterpolationMode.HighQualityBilinear;
            g.DrawImageUnscaled(tmp, 0, 0);
            g.Dispose();
            tmp.Dispose();
            path.Dispose();
            mtrx.Dispose();

        
            return dst;
        }
    }


   
    /// <summary>
    /// 由上往下
    /// </summary>
    public class UpToDown : IFillAviPic
    {
        /// <summary>
        /// Slides the overlay down from the top. Each frame draws the overlay's bottom
        /// coveredHeight rows at the top, with the base's rows from coveredHeight onward below them
        /// in their original positions. The steps and the final Height - 1 cap follow the same
        /// arithmetic as DownToUp.
        /// </summary>
        public bool CreateFillPic(string[] FilePathstrs, System.Drawing.Image ButtomImage, System.Drawing.Image TopImage)
        {
            if (FilePathstrs.Length == 0)
            {
                return false;
            }
            try
            {
                //获取图片加入队列
                Bitmap imgPhotoBottom = (Bitmap)ButtomImage;
                Bitmap imgPhotoTop = (Bitmap)TopImage;
                int frameCount = FilePathstrs.Length;
                int stepHeight = ButtomImage.Height / frameCount; //均分每一高度
                int coveredHeight = 0;
                for (int i = 0; i < FilePathstrs.Length; i++)
                {
                    coveredHeight += stepHeight;
                    if (i == FilePathstrs.Length - 1)
                    {
                        coveredHeight = imgPhotoBottom.Height - 1;
                    }
                    //获取相应位置图片
                    Rectangle rectBottom = new Rectangle(0, coveredHeight, imgPhotoBottom.Width, imgPhotoBottom.Height - coveredHeight);
                    PixelFormat pixelFormatBottom = imgPhotoBottom.PixelFormat;
                    Bitmap bmpBottom = imgPhotoBottom.Clone(rectBottom, pixelFormatBottom);

                    Rectangle rectTop = new Rectangle(0, TopImage.Height - coveredHeight, TopImage.Width, coveredHeight);
                    PixelFormat pixelFormatTop = imgPhotoTop.PixelFormat;
                    Bitmap bmpTop = imgPhotoTop.Clone(rectTop, pixelFormatTop);
                    Bitmap bmp = new Bitmap(imgPhotoBottom.Width, imgPhotoBottom.Height);
                    Graphics g = Graphics.FromImage(bmp);
                    g.DrawImageUnscaled(bmpTop, 0, 0, imgPhotoBottom.Width, imgPhotoBottom.Height);
                    // bmpTop.Height equals coveredHeight, so the base slice lands on the same rows
                    // it was cut from.
                    g.DrawImageUnscaled(bmpBottom, 0, bmpTop.Height);
                    g.Dispose();
                    bmpBottom.Dispose();
                    bmpTop.Dispose();
                    bmp.Save(FilePathstrs[i], ImageFormat.Jpeg);
                    bmp.Dispose();
                }
            }
            catch
            {
                return false;
            }

            return true;
        }
    }
    /// <summary>
    /// 从右到左
    /// </summary>
    public class RightToLeft : IFillAviPic
    {
        /// <summary>
        /// Moves the base columns from coveredWidth onward to the left edge while the overlay's
        /// right strip enters from the right, so the base looks pushed left. With a 640-wide base
        /// and 4 paths, coveredWidth is 160, 320, 480, then 639.
        /// </summary>
        public bool CreateFillPic(string[] FilePathstrs, System.Drawing.Image ButtomImage, System.Drawing.Image TopImage)
        {
            if (FilePathstrs.Length == 0)
            {
                return false;
            }
            try
            {
                //获取图片加入队列
                Bitmap imgPhotoBottom = (Bitmap)ButtomImage;
                Bitmap imgPhotoTop = (Bitmap)TopImage;
                int frameCount = FilePathstrs.Length;
                int stepWidth = ButtomImage.Width / frameCount; //均分每一宽度
                int coveredWidth = 0;
                for (int i = 0; i < FilePathstrs.Length; i++)
                {
                    coveredWidth += stepWidth;
                    if (i == FilePathstrs.Length - 1)
                    {
                        // Capping at Width - 1 keeps a one-column base slice in the last frame.
                        coveredWidth = imgPhotoBottom.Width - 1;
                    }
                    //获取相应位置图片
                    Rectangle rectBottom = new Rectangle(coveredWidth, 0, imgPhotoBottom.Width - coveredWidth, imgPhotoBottom.Height);
                    PixelFormat pixelFormatBottom = imgPhotoBottom.PixelFormat;
                    Bitmap bmpBottom = imgPhotoBottom.Clone(rectBottom, pixelFormatBottom);
                    // The overlay's right strip, coveredWidth wide, is placed to the right of the
                    // base slice.
                    Rectangle rectTop = new Rectangle(imgPhotoTop.Width - coveredWidth, 0, coveredWidth, imgPhotoTop.Height);

                    PixelFormat pixelFormatTop = imgPhotoTop.PixelFormat;
                    Bitmap bmpTop = imgPhotoTop.Clone(rectTop, pixelFormatTop);

                    Bitmap bmp = new Bitmap(imgPhotoBottom.Width, imgPhotoBottom.Height);
                    Graphics g = Graphics.FromImage(bmp);
                    g.DrawImageUnscaled(bmpBottom, 0, 0, imgPhotoBottom.Width, imgPhotoBottom.Height);
                    g.DrawImageUnscaled(bmpTop, bmpBottom.Width, 0);
                    g.Dispose();
                    bmpBottom.Dispose();
                    bmpTop.Dispose();
                    bmp.Save(FilePathstrs[i], ImageFormat.Jpeg);
                    bmp.Dispose();
                }
            }
            catch
            {
                return false;
            }

            return true;

        }
    }
    /// <summary>
    /// 清晰渐渐退去
    /// </summary>
    public class clarity : IFillAviPic
    {
        /// <summary>
        /// Fades the overlay in over the base. Each frame starts from the base scaled to the
        /// overlay's size and draws the overlay with its alpha multiplied by i / N. With 4 paths
        /// the alphas are 0, 0.25, 0.5, then 1, so the first frame is the plain base and the last
        /// jumps to the full overlay. A single path gives one frame at alpha 1.
        /// </summary>
        public bool CreateFillPic(string[] FilePathstrs, System.Drawing.Image ButtomImage, System.Drawing.Image TopImage)
        {

            if (FilePathstrs.Length == 0)
            {
                return false;
            }
            try
            {
                //获取图片加入队列
                Bitmap imgPhotoBottom = (Bitmap)ButtomImage;
                Bitmap imgPhotoTop = (Bitmap)TopImage;

                //图坎数量
                for (int i = 0; i < FilePathstrs.Length; i++)
                {

                    float frameCount = FilePathstrs.Length;
                    float alphaStep = 1f / frameCount;
                    float alpha = alphaStep * i;
                    if (i == FilePathstrs.Length - 1)
                    {
                        alpha = 1.0f;
                    }


                    // Identity colour matrix except the alpha diagonal entry, which scales each
                    // overlay pixel's alpha and leaves the colour channels unchanged.
                    float[][] points = 
					{
						new float[] {1, 0, 0, 0, 0},
						new float[] {0, 1, 0, 0, 0},
						new float[] {0, 0, 1, 0, 0},
						new float[] {0, 0, 0, alpha, 0},
						new float[] {0, 0, 0, 0, 1}
					};
                    ColorMatrix colorMatrix = new ColorMatrix(points);
                    ImageAttributes imageAttributes = new ImageAttributes();
                    imageAttributes.SetColorMatrix(colorMatrix, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);
                    // This Bitmap constructor resizes the base to the overlay's width and height,
                    // so inputs of different sizes still line up pixel for pixel.
                    Bitmap bmp = new Bitmap(imgPhotoBottom, imgPhotoTop.Width, imgPhotoTop.Height);
                    Graphics g = Graphics.FromImage(bmp);
                    g.DrawImage(imgPhotoTop, new Rectangle(0, 0, imgPhotoTop.Width, imgPhotoTop.Height), 0, 0, imgPhotoTop.Width, imgPhotoTop.Height, GraphicsUnit.Pixel, imageAttributes);
                    g.Dispose();
                    imageAttributes.Dispose();
                    bmp.Save(FilePathstrs[i], ImageFormat.Jpeg);
                    bmp.Dispose();
                }
            }
            catch
            {
                return false;
            }
            return true;
        }
    }
    /// <summary>
    /// 从左到右
    /// </summary>
    public class LeftToRight : IFillAviPic
    {
        public bool CreateFillPic(string[] FilePathstrs, System.Drawing.Image ButtomImage, System.Drawing.Image TopImage)
        {
            if (FilePathstrs.Length == 0)
            {
                return false;
            }
            try
            {
                //获取图片加入队列
                Bitmap imgPhotoBottom = (Bitmap)ButtomImage;
                Bitmap imgPhotoTop = (Bitmap)TopImage;

                int frameCount = FilePathstrs.Length;
                int stepWidth = ButtomImage.Width / frameCount; //均分每一宽度
                int coveredWidth = 0;
                for (int i = 0; i < FilePathstrs.Length; i++)
                {
                    coveredWidth += stepWidth;
                    if (i == FilePathstrs.Length - 1)
                    {
                        coveredWidth = imgPhotoBottom.Width - 1;
                    }
                    //获取相应位置图片
                    Rectangle rectBottom = new Rectangle(coveredWidth, 0, imgPhotoBottom.Width - coveredWidth, imgPhotoBottom.Height);
                    PixelFormat pixelFormatBottom = imgPhotoBottom.PixelFormat;
                    Bitmap bmpBottom = imgPhotoBottom.Clone(rectBottom, pixelFormatBottom);
                    // The overlay's right strip, coveredWidth wide, is drawn at the left, and the
                    // base slice follows it.
                    Rectangle rectTop = new Rectangle(imgPhotoTop.Width - coveredWidth, 0, coveredWidth, imgPhotoTop.Height);

                    PixelFormat pixelFormatTop = imgPhotoTop.PixelFormat;
                    Bitmap bmpTop = imgPhotoTop.Clone(rectTop, pixelFormatTop);

                    Bitmap bmp = new Bitmap(imgPhotoBottom.Width, imgPhotoBottom.Height);
                    Graphics g = Graphics.FromImage(bmp);
                    g.DrawImageUnscaled(bmpTop, 0, 0, imgPhotoBottom.Width, imgPhotoBottom.Height);
                    g.DrawImageUnscaled(bmpBottom, bmpTop.Width, 0);
                    g.Dispose();
                    bmpBottom.Dispose();
                    bmpTop.Dispose();
                    bmp.Save(FilePathstrs[i], ImageFormat.Jpeg);
                    bmp.Dispose();
                }
            }
            catch
            {
                return false;
            }

            return true;

        }
    }
    /// <summary>
    /// 竖条画位置裁剪
    /// </summary>
    public class shutiao : IFillAviPic
    {
        /// <summary>
        /// Reveals the overlay in random one-pixel vertical columns painted straight into
        /// ButtomImage, which is saved after each batch, so the caller's image is changed. columns
        /// holds every x from 0 to Width - 1 in random order, and each frame paints the next Width
        /// / N of them; with width 640 and 4 paths, each frame adds 160 columns.
        /// </summary>
        public bool CreateFillPic(string[] FilePathstrs, System.Drawing.Image ButtomImage, System.Drawing.Image TopImage)
        {
            if (FilePathstrs.Length == 0)
            {
                return false;
            }
            try
            {

                TextureBrush tb = new TextureBrush(TopImage);//传入底图
                // Drawing on the caller's base means the columns of earlier frames persist into
                // later ones.
                Graphics g = Graphics.FromImage(ButtomImage);//传入需要填充的图片
                //画面操作画电位置随机数队列获取
                int[] columns = GetRandomArray(TopImage.Width, 0, TopImage.Width - 1);
                int columnIndex = 0;
                for (int i = 0; i < FilePathstrs.Length; i++)
                {

                    // Each frame adds width / N columns. Since columnsPerFrame * N is never more
                    // than the width, columnIndex stays inside columns. The leftover columns are
                    // never painted; with width 643 and 4 paths, 3 columns stay as base.
                    int columnsPerFrame = TopImage.Width / FilePathstrs.Length;

                    for (int j = 0; j < columnsPerFrame; j++)
                    {

                        // The TextureBrush tiles the overlay from the origin, so a column at x
                        // copies the overlay's own column x over the full overlay height.
                        g.FillRectangle(tb, columns[columnIndex], 0, 1, TopImage.Height);

                        columnIndex++;
                    }
                    ButtomImage.Save(FilePathstrs[i], ImageFormat.Jpeg);
                }
                g.Dispose();
                tb.Dispose();
            }
            catch
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 随机数画位置确定
        /// </summary>
        /// <param name="Number">队列数量</param>
        /// <param name="minNum">最小范围</param>
        /// <param name="maxNum">最大返回</param>
        /// <returns></returns>
        public int[] GetRandomArray(int Number, int minNum, int maxNum)
        {
            int j;
            int[] result = new int[Number];
            Random random = new Random();
            for (j = 0; j < Number; j++)
            {
                // Next excludes its upper bound, hence maxNum + 1 so that maxNum itself can be
                // drawn.
                int value = random.Next(minNum, maxNum + 1);
                int k;
                for (k = 0; k < j; k++)
                {

                    if (result[k] == value)
                    {
                        break;
                    }
                }
                // k reaches j only when the inner loop found no duplicate; otherwise j-- cancels
                // the loop's increment so the same slot is drawn again.
                if (j == k)
                {
                    result[j] = value;
                }
                else
                {
                    j--;
                }
            }
            return result;
        }
    }
}
