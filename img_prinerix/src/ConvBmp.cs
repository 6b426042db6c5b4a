using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace img_prinerix
{
    /// <summary>
    /// Bitmap 変換の static helper.
    /// </summary>
    public class ConvBmp
    {
        /// <summary>
        /// 新しい画像 (szDstArg) を作り、元画像全体を rcDrawArg の位置・大きさに拡大縮小して描く。
        /// cmd_conv passes rcDrawArg = (0, 0, W, H) with szDstArg = (W, H): the whole image is
        /// scaled to W × H.
        /// </summary>
        /// <param name="bmpSrcArg">元画像 (whole image is drawn)</param>
        /// <param name="rcDrawArg">描画先の矩形 (in the new image's pixels)</param>
        /// <param name="szDstArg">新しい画像の大きさ</param>
        /// <param name="pxFmtArg">
        /// 新しい画像の PixelFormat. Formats GDI+ cannot draw into (indexed, 16-bit grey) give
        /// Format24bppRgb instead.
        /// </param>
        /// <param name="imArg">補間方法</param>
        /// <returns>新しい画像; null when an argument is null or the size is empty</returns>
        public static Bitmap calcBmpDraw(Bitmap bmpSrcArg, RectangleF rcDrawArg, Size szDstArg
            , PixelFormat pxFmtArg, InterpolationMode imArg)
        {
            if (bmpSrcArg == null) { return null; }
            if (szDstArg.Width < 1 || szDstArg.Height < 1) { return null; }

            PixelFormat pxFmt = pxFmtArg;
            if (0 != (pxFmt & PixelFormat.Indexed)
                || pxFmt == PixelFormat.Format16bppGrayScale
                || pxFmt == PixelFormat.Undefined
            ) {
                pxFmt = PixelFormat.Format24bppRgb;
            }

            // 縁を1画素複製した画像から描く: libgdiplus ignores the wrap mode and blends the
            // outside of the image (transparent) into the edge when enlarging.
            Bitmap bmpPad = calcBmpPadEdge(bmpSrcArg);

            Bitmap bmpDst = new Bitmap(szDstArg.Width, szDstArg.Height, pxFmt);
            using (Graphics g = Graphics.FromImage(bmpDst))
            using (ImageAttributes ia = new ImageAttributes()) {
                g.InterpolationMode = imArg;
                g.PixelOffsetMode = PixelOffsetMode.Half;
                // 縁の画素を外側へ折り返し、補間で縁が透ける/暗くなるのを防ぐ (GDI+ on Windows)
                ia.SetWrapMode(WrapMode.TileFlipXY);
                PointF[] aptDst = {
                    new PointF(rcDrawArg.Left, rcDrawArg.Top),
                    new PointF(rcDrawArg.Right, rcDrawArg.Top),
                    new PointF(rcDrawArg.Left, rcDrawArg.Bottom),
                };
                g.DrawImage(bmpPad, aptDst
                    , new RectangleF(1, 1, bmpSrcArg.Width, bmpSrcArg.Height)
                    , GraphicsUnit.Pixel, ia);
            }
            bmpPad.Dispose();
            return bmpDst;
        }

        /// <summary>上下左右に縁の画素を1画素ずつ複製した 32bpp の画像.</summary>
        static Bitmap calcBmpPadEdge(Bitmap bmpArg)
        {
            int w = bmpArg.Width;
            int h = bmpArg.Height;
            Bitmap bmpPad = new Bitmap(w + 2, h + 2, PixelFormat.Format32bppArgb);
            using (Graphics g = Graphics.FromImage(bmpPad)) {
                g.CompositingMode = CompositingMode.SourceCopy;
                g.DrawImage(bmpArg, new Rectangle(1, 1, w, h), new Rectangle(0, 0, w, h), GraphicsUnit.Pixel);
            }
            for (int x = 0; x < w + 2; x++) {
                int xs = Math.Min(Math.Max(x, 1), w);
                bmpPad.SetPixel(x, 0, bmpPad.GetPixel(xs, 1));
                bmpPad.SetPixel(x, h + 1, bmpPad.GetPixel(xs, h));
            }
            for (int y = 1; y <= h; y++) {
                bmpPad.SetPixel(0, y, bmpPad.GetPixel(1, y));
                bmpPad.SetPixel(w + 1, y, bmpPad.GetPixel(w, y));
            }
            return bmpPad;
        }
    }
}
