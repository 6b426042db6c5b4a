using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;

using buf_prinerix;

namespace img_prinerix
{
    /// <summary>
    /// Plane ⇔ System.Drawing (GDI+): planes from bitmaps and encoded images, bitmaps to show,
    /// spin / mirror and mask.
    /// </summary>
    public partial class Plane
    {
        /// <summary>
        /// Bitmap から: 8-bit samples, 1 sample a pixel when every pixel is grey (R = G = B),
        /// else 3 (R, G, B). Alpha is dropped. Rescale 1 / 0.
        /// </summary>
        public Plane(Bitmap bmpArg)
        {
            if (bmpArg == null) { throw new ArgumentNullException("bmpArg"); }
            int iWid = bmpArg.Width;
            int iHei = bmpArg.Height;
            byte[] abyBgra = new byte[(long)iWid * iHei * 4];
            using (Bitmap bmp32 = new Bitmap(iWid, iHei, PixelFormat.Format32bppArgb)) {
                using (Graphics g = Graphics.FromImage(bmp32)) {
                    g.DrawImage(bmpArg, new Rectangle(0, 0, iWid, iHei), 0, 0, iWid, iHei, GraphicsUnit.Pixel);
                }
                BitmapData bd = bmp32.LockBits(new Rectangle(0, 0, iWid, iHei), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
                try {
                    for (int h = 0; h < iHei; h++) {
                        Marshal.Copy(new IntPtr(bd.Scan0.ToInt64() + (long)bd.Stride * h), abyBgra, h * iWid * 4, iWid * 4);
                    }
                } finally {
                    bmp32.UnlockBits(bd);
                }
            }
            bool isGrey = true;
            for (long i = 0; i < abyBgra.LongLength && isGrey; i += 4) {
                isGrey = (abyBgra[i] == abyBgra[i + 1] && abyBgra[i + 1] == abyBgra[i + 2]);
            }
            int iSmp = isGrey ? 1 : 3;
            byte[] aby = new byte[(long)iWid * iHei * iSmp];
            for (long p = 0; p < (long)iWid * iHei; p++) {
                if (isGrey) {
                    aby[p] = abyBgra[4 * p];
                } else {
                    aby[3 * p] = abyBgra[4 * p + 2];
                    aby[3 * p + 1] = abyBgra[4 * p + 1];
                    aby[3 * p + 2] = abyBgra[4 * p];
                }
            }
            init(TypData.TYP_UNS_CHAR, aby, iHei, iWid, iSmp, 1.0, 0.0);
        }

        /// <summary>
        /// 画像ファイルのバイト列 (BMP, PNG, JPEG, GIF, TIFF ...) を .NET (GDI+) で読む.
        /// Returns null with strErrOut set when GDI+ cannot read it.
        /// </summary>
        public static Plane calcPlaneFromBstrByDotNet(bString bstrArg, out string strErrOut)
        {
            strErrOut = null;
            byte[] aby = abyFromBstr(bstrArg);
            if (aby == null) {
                strErrOut = "calcPlaneFromBstrByDotNet(): no image data.";
                return null;
            }
            try {
                using (MemoryStream ms = new MemoryStream(aby))
                using (Bitmap bmp = new Bitmap(ms)) {
                    return new Plane(bmp);
                }
            } catch (Exception ex) {
                strErrOut = "calcPlaneFromBstrByDotNet(): " + ex.Message;
                return null;
            }
        }

        /// <summary>
        /// 回転・反転: a new plane turned clockwise by iSpinArg * 90 degrees (0..3, as the spin
        /// combo's 0 / 90 / 180 / 270), then mirrored left-right if isMirrorArg.
        /// </summary>
        public Plane plSpinMirror(int iSpinArg, bool isMirrorArg)
        {
            int iSpin = ((iSpinArg % 4) + 4) % 4;
            int iWid = m_iPxWid;
            int iHei = m_iPxHei;
            int iWidOut = (iSpin % 2 == 0) ? iWid : iHei;
            int iHeiOut = (iSpin % 2 == 0) ? iHei : iWid;
            long[] alSrcPx = new long[(long)iWidOut * iHeiOut];
            for (int yo = 0; yo < iHeiOut; yo++) {
                for (int xo = 0; xo < iWidOut; xo++) {
                    int xm = isMirrorArg ? iWidOut - 1 - xo : xo;
                    int x, y;
                    switch (iSpin) {
                        case 1: x = yo; y = iHei - 1 - xm; break;
                        case 2: x = iWid - 1 - xm; y = iHei - 1 - yo; break;
                        case 3: x = iWid - 1 - yo; y = xm; break;
                        default: x = xm; y = yo; break;
                    }
                    alSrcPx[xo + (long)iWidOut * yo] = x + (long)iWid * y;
                }
            }
            Plane pl = new Plane(m_typ, iHeiOut, iWidOut, m_iSmpPerPx, m_dRS, m_dRI);
            long lLen = alSrcPx.LongLength;
            int iSmp = m_iSmpPerPx;
            int iDep = iDepth;
            byte[] abySrc = new byte[lSmpLen * iDep];
            Buffer.BlockCopy(m_ar, 0, abySrc, 0, abySrc.Length);
            byte[] abyDst = new byte[abySrc.Length];
            int iPxBy = iSmp * iDep;
            for (long p = 0; p < lLen; p++) {
                Buffer.BlockCopy(abySrc, (int)(alSrcPx[p] * iPxBy), abyDst, (int)(p * iPxBy), iPxBy);
            }
            Buffer.BlockCopy(abyDst, 0, pl.m_ar, 0, abyDst.Length);
            return pl;
        }

        /// <summary>
        /// マスク: a new plane that keeps the pixels inside rectMaskArg and sets every sample
        /// outside it to 0. An empty rectangle (no mask) gives the plane itself.
        /// </summary>
        public static Plane calcMask(Plane plArg, Rectangle rectMaskArg)
        {
            if (plArg == null) { return null; }
            if (rectMaskArg.IsEmpty) { return plArg; }
            Plane pl = plArg.newLike();
            int iSmp = plArg.m_iSmpPerPx;
            int iDep = plArg.iDepth;
            Rectangle rect = Rectangle.Intersect(rectMaskArg, new Rectangle(0, 0, plArg.m_iPxWid, plArg.m_iPxHei));
            for (int h = rect.Top; h < rect.Bottom; h++) {
                int iOfs = iDep * iSmp * (rect.Left + plArg.m_iPxWid * h);
                Buffer.BlockCopy(plArg.m_ar, iOfs, pl.m_ar, iOfs, iDep * iSmp * rect.Width);
            }
            return pl;
        }

        /// <summary>
        /// 表示用 Bitmap (24 bpp): the plane turned and mirrored as plSpinMirror does, each
        /// rescaled value v * dRS + dRI mapped from the window wlwwArg (WL - WW/2 .. WL + WW/2) to
        /// 0..255, inverted if isInvArg. One sample a pixel gives grey; three or more give colour
        /// (the first three samples as R, G, B). A null or unset Wlww windows a grey plane over its
        /// own range and leaves 8-bit colour as it is. Returns null with strErrOut on failure.
        /// </summary>
        public static Bitmap calcBmpFromPlane(Plane plArg, int iSpinArg, bool isMirrorArg, bool isInvArg, Wlww wlwwArg, out string strErrOut)
        {
            strErrOut = null;
            if (plArg == null) {
                strErrOut = "calcBmpFromPlane(): no plane.";
                return null;
            }
            try {
                Plane pl = (0 == iSpinArg % 4 && !isMirrorArg) ? plArg : plArg.plSpinMirror(iSpinArg, isMirrorArg);
                int iWid = pl.m_iPxWid;
                int iHei = pl.m_iPxHei;
                if (iWid < 1 || iHei < 1) {
                    strErrOut = "calcBmpFromPlane(): empty plane.";
                    return null;
                }
                int iSmp = pl.m_iSmpPerPx;
                bool isCol = (3 <= iSmp);
                double dMin, dMax;
                if (wlwwArg != null && !wlwwArg.isUnset) {
                    dMin = wlwwArg.dWl - wlwwArg.dWw / 2.0;
                    dMax = wlwwArg.dWl + wlwwArg.dWw / 2.0;
                } else if (isCol) {
                    double dMinT, dMaxT;
                    rangeOfTyp(pl.m_typ, out dMinT, out dMaxT);
                    dMin = 0;
                    dMax = (pl.m_typ == TypData.TYP_UNS_CHAR) ? 255 : dMaxT;
                    dMin = dMin * pl.m_dRS + pl.m_dRI;
                    dMax = dMax * pl.m_dRS + pl.m_dRI;
                } else {
                    dMin = double.MaxValue;
                    dMax = -double.MaxValue;
                    long lLen = pl.lSmpLen;
                    for (long i = 0; i < lLen; i += iSmp) {
                        double d = pl.getD(i) * pl.m_dRS + pl.m_dRI;
                        if (d < dMin) { dMin = d; }
                        if (d > dMax) { dMax = d; }
                    }
                }
                double dWid = dMax - dMin;
                if (dWid <= 0) { dWid = 1; }
                byte[] abyRow = new byte[iWid * 3];
                Bitmap bmp = new Bitmap(iWid, iHei, PixelFormat.Format24bppRgb);
                BitmapData bd = bmp.LockBits(new Rectangle(0, 0, iWid, iHei), ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
                try {
                    for (int h = 0; h < iHei; h++) {
                        for (int w = 0; w < iWid; w++) {
                            long li = (long)iSmp * (w + (long)iWid * h);
                            for (int c = 0; c < 3; c++) {
                                double d = pl.getD(li + (isCol ? c : 0)) * pl.m_dRS + pl.m_dRI;
                                double dY = (d - dMin) * 255.0 / dWid;
                                if (dY < 0) { dY = 0; }
                                if (dY > 255) { dY = 255; }
                                byte by = (byte)(dY + 0.5);
                                if (isInvArg) { by = (byte)(255 - by); }
                                // 24 bpp rows are B, G, R
                                abyRow[3 * w + 2 - c] = by;
                            }
                        }
                        Marshal.Copy(abyRow, 0, new IntPtr(bd.Scan0.ToInt64() + (long)bd.Stride * h), abyRow.Length);
                    }
                } finally {
                    bmp.UnlockBits(bd);
                }
                return bmp;
            } catch (Exception ex) {
                strErrOut = "calcBmpFromPlane(): " + ex.Message;
                return null;
            }
        }
    }
}
