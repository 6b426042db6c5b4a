using System;
using System.Collections.Generic;

namespace img_prinerix
{
    /// <summary>
    /// フィルタ: sharpening of one plane and the cube filters over a window of
    /// (2 * iX + 1) x (2 * iY + 1) pixels in every plane of a list of slices (the window is cut at
    /// the image border). Each gives a new plane of the type, size and rescale of the reference
    /// plane (the first of the list); planes of another size are skipped.
    /// </summary>
    public partial class Plane
    {
        /// <summary>
        /// 鮮鋭化 (2 ビットシフト): v + dSharpArg * (v - smooth(v)), smooth being the 1-2-1 kernel
        /// in x and in y (each a 2-bit shift, /4). dSharpArg 0 keeps the plane; a negative value
        /// smooths (-1 gives the smoothed plane).
        /// </summary>
        public static Plane calcPlaneSharp2(Plane plArg, double dSharpArg)
        {
            if (plArg == null) { return null; }
            int iW = plArg.m_iPxWid, iH = plArg.m_iPxHei, iS = plArg.m_iSmpPerPx;
            Plane pl = plArg.newLike();
            int[] aiK = { 1, 2, 1 };
            for (int h = 0; h < iH; h++) {
                for (int w = 0; w < iW; w++) {
                    for (int s = 0; s < iS; s++) {
                        double dSum = 0;
                        for (int dy = -1; dy <= 1; dy++) {
                            int y = Math.Min(iH - 1, Math.Max(0, h + dy));
                            for (int dx = -1; dx <= 1; dx++) {
                                int x = Math.Min(iW - 1, Math.Max(0, w + dx));
                                dSum += aiK[dy + 1] * aiK[dx + 1] * plArg.getD(s + iS * (x + (long)iW * y));
                            }
                        }
                        long li = s + iS * (w + (long)iW * h);
                        double dV = plArg.getD(li);
                        pl.setD(li, dV + dSharpArg * (dV - dSum / 16.0));
                    }
                }
            }
            return pl;
        }

        /// <summary>The planes of the list that have the size of its first non-null plane.</summary>
        private static List<Plane> lstSameSize(Plane[] aplArg)
        {
            List<Plane> lst = new List<Plane>();
            if (aplArg == null) { return lst; }
            foreach (Plane pl in aplArg) {
                if (pl == null) { continue; }
                if (lst.Count == 0 || (pl.m_iPxWid == lst[0].m_iPxWid && pl.m_iPxHei == lst[0].m_iPxHei && pl.m_iSmpPerPx == lst[0].m_iSmpPerPx)) {
                    lst.Add(pl);
                }
            }
            return lst;
        }

        /// <summary>
        /// Runs dlgArg over the rescaled values (v * dRS + dRI) of the window of every pixel and
        /// stores its result in a new plane like plRefArg.
        /// </summary>
        private static Plane calcCube(Plane plRefArg, List<Plane> lstArg, int iXArg, int iYArg, Func<List<double>, double> dlgArg)
        {
            int iW = plRefArg.m_iPxWid, iH = plRefArg.m_iPxHei, iS = plRefArg.m_iSmpPerPx;
            iXArg = Math.Max(0, iXArg);
            iYArg = Math.Max(0, iYArg);
            Plane pl = plRefArg.newLike();
            List<double> lstD = new List<double>();
            for (int h = 0; h < iH; h++) {
                for (int w = 0; w < iW; w++) {
                    for (int s = 0; s < iS; s++) {
                        lstD.Clear();
                        foreach (Plane plSrc in lstArg) {
                            for (int y = Math.Max(0, h - iYArg); y <= Math.Min(iH - 1, h + iYArg); y++) {
                                for (int x = Math.Max(0, w - iXArg); x <= Math.Min(iW - 1, w + iXArg); x++) {
                                    lstD.Add(plSrc.getD(s + iS * (x + (long)iW * y)) * plSrc.m_dRS + plSrc.m_dRI);
                                }
                            }
                        }
                        double dRS = (pl.m_dRS == 0) ? 1.0 : pl.m_dRS;
                        pl.setD(s + iS * (w + (long)iW * h), (dlgArg(lstD) - pl.m_dRI) / dRS);
                    }
                }
            }
            return pl;
        }

        private static double dAve(List<double> lstArg)
        {
            double d = 0;
            foreach (double v in lstArg) { d += v; }
            return d / lstArg.Count;
        }

        private static double dMax(List<double> lstArg)
        {
            double d = double.MinValue;
            foreach (double v in lstArg) { d = Math.Max(d, v); }
            return d;
        }

        private static double dMin(List<double> lstArg)
        {
            double d = double.MaxValue;
            foreach (double v in lstArg) { d = Math.Min(d, v); }
            return d;
        }

        private static double dMedian(List<double> lstArg)
        {
            lstArg.Sort();
            int n = lstArg.Count;
            return (n % 2 == 1) ? lstArg[n / 2] : (lstArg[n / 2 - 1] + lstArg[n / 2]) / 2.0;
        }

        /// <summary>平均 (average) over the cube.</summary>
        public static Plane calcCubeAve(Plane[] aplArg, int iCubeXArg, int iCubeYArg)
        {
            List<Plane> lst = lstSameSize(aplArg);
            if (lst.Count == 0) { return null; }
            return calcCube(lst[0], lst, iCubeXArg, iCubeYArg, dAve);
        }

        /// <summary>シャープ: pl1 + dSharpArg * (pl1 - average of the cube).</summary>
        public static Plane calcCubeSharp(Plane pl1Arg, Plane[] aplArg, int iCubeXArg, int iCubeYArg, double dSharpArg)
        {
            if (pl1Arg == null) { return null; }
            List<Plane> lst = lstSameSize(aplArg);
            for (int i = lst.Count - 1; 0 <= i; i--) {
                Plane p = lst[i];
                if (p.m_iPxWid != pl1Arg.m_iPxWid || p.m_iPxHei != pl1Arg.m_iPxHei || p.m_iSmpPerPx != pl1Arg.m_iSmpPerPx) { lst.RemoveAt(i); }
            }
            if (lst.Count == 0) { return null; }
            Plane plAve = calcCube(pl1Arg, lst, iCubeXArg, iCubeYArg, dAve);
            Plane pl = pl1Arg.newLike();
            long lLen = pl.lSmpLen;
            for (long i = 0; i < lLen; i++) {
                double dV = pl1Arg.getD(i);
                pl.setD(i, dV + dSharpArg * (dV - plAve.getD(i)));
            }
            return pl;
        }

        /// <summary>メディアン (median) over the cube.</summary>
        public static Plane calcCubeMed(Plane[] aplArg, int iCubeXArg, int iCubeYArg)
        {
            List<Plane> lst = lstSameSize(aplArg);
            if (lst.Count == 0) { return null; }
            return calcCube(lst[0], lst, iCubeXArg, iCubeYArg, dMedian);
        }

        /// <summary>
        /// ハイスピード・メディアン: the median of the cube, counted through a histogram of the
        /// window's values instead of a sort.
        /// </summary>
        public static Plane calcCubeHSMedian(Plane[] aplArg, int iCubeXArg, int iCubeYArg)
        {
            List<Plane> lst = lstSameSize(aplArg);
            if (lst.Count == 0) { return null; }
            return calcCube(lst[0], lst, iCubeXArg, iCubeYArg, dHSMedian);
        }

        private static double dHSMedian(List<double> lstArg)
        {
            SortedDictionary<double, int> dicCnt = new SortedDictionary<double, int>();
            foreach (double v in lstArg) {
                int c;
                dicCnt.TryGetValue(v, out c);
                dicCnt[v] = c + 1;
            }
            int iHalf = (lstArg.Count + 1) / 2;
            int iSum = 0;
            foreach (KeyValuePair<double, int> kv in dicCnt) {
                iSum += kv.Value;
                if (iHalf <= iSum) { return kv.Key; }
            }
            return 0;
        }

        /// <summary>ダイヤレート (dilate): the largest value of the cube, so a 0 pixel next to non-0 ones becomes non-0.</summary>
        public static Plane calcCubeDilate(Plane[] aplArg, int iCubeXArg, int iCubeYArg)
        {
            List<Plane> lst = lstSameSize(aplArg);
            if (lst.Count == 0) { return null; }
            return calcCube(lst[0], lst, iCubeXArg, iCubeYArg, dMax);
        }

        /// <summary>エロード (erode): the smallest value of the cube, so a non-0 pixel next to a 0 becomes 0.</summary>
        public static Plane calcCubeErode(Plane[] aplArg, int iCubeXArg, int iCubeYArg)
        {
            List<Plane> lst = lstSameSize(aplArg);
            if (lst.Count == 0) { return null; }
            return calcCube(lst[0], lst, iCubeXArg, iCubeYArg, dMin);
        }
    }
}
