/*
 * Wraps a two-dimensional coordinate from Coor2d as a position and converts it to and from
 * System.Drawing Point and PointF, one at a time or as arrays. The arithmetic keeps points and
 * vectors apart: a point plus a Ve2d gives a point, and a point minus a point gives a Ve2d. Each
 * operation wraps the Coor2d result of the matching base helper in a new object. The array
 * converters return null for a null array and otherwise build a new array of the same length,
 * element by element.
 */
using System.Drawing;

namespace coor
{
    public class Pt2d : Coor2d
    {
        //------------------------------------------------------
        //---------- 构造函数 ----------------
        //------------------------------------------------------
        // 缺省构造函数
        public Pt2d()
        { }

        // 带坐标数组的构造函数
        public Pt2d(double[] ad2Arg)
            : base(ad2Arg)
        {}

        // 带2D坐标的构造函数
        public Pt2d(double d1Arg, double d2Arg)
            : base(d1Arg, d2Arg)
        { }

        // 带CO2D的构造函数
        public Pt2d(Coor2d c2dArg)
            : base(c2dArg.ad2d)
        {}

        // 带PT2D的构造函数
        public Pt2d(Pt2d d2PArg)
            : base(d2PArg.ad2d)
        {}

        // 带VE2D的构造函数
        public Pt2d(Ve2d d2VArg)
            : base(d2VArg.ad2d)
        {}

        // 带SZ2D的构造函数
        public Pt2d(Sz2d sz2dArg)
            : base(sz2dArg.ad2d)
        { }

        // 从POINT导入PT
        public Pt2d(Point ptArg)
            : base((double)(ptArg.X), (double)(ptArg.Y))
        { }

        // 从POINTF导入PT
        public Pt2d(PointF ptfArg)
            : base((double)(ptfArg.X), (double)(ptfArg.Y))
        { }
        //------------------------------------------------------

        //------------------------------------------------------
        // 导出Point
        public Point pt
        {
            get
            {
                if (isEmpty)
                {
                    // An empty coordinate yields the fixed pair (-32768, -32768) instead of
                    // converting dX and dY; ptf has no such branch and converts the values as they
                    // are.
                    return new Point(-32768, -32768);
                }
                // The casts truncate toward zero rather than round, so (2.9, -2.9) becomes (2,
                // -2).
                return new Point((int)dX, (int)dY);
            }
        }

        // 导出PointF
        public PointF ptf
        {
            get
            {
                // Narrowing double to float may lose precision but keeps the fractional part,
                // unlike pt.
                return new PointF((float)dX, (float)dY);
            }
        }

        //------------------------------------------------------
        //----- 对Pt2d的运算 ------
        //------------------------------------------------------
        // 位置坐标 + 矢量: 加法运算
        public static Pt2d calcPt2dAdd(Pt2d pt2dArg, Ve2d ve2dArg)
        {
            // The base helper returns a plain Coor2d, which is wrapped here so the sum is typed as
            // a position again.
            return new Pt2d(calcCo2dAdd(pt2dArg, ve2dArg));
        }
        // 位置坐标 + 矢量: 加法运算
        public static Pt2d operator +(Pt2d pt2dArg, Ve2d ve2dArg)
        {
            return calcPt2dAdd(pt2dArg, ve2dArg);
        }

        // 位置坐标 - 位置坐标: 减法运算
        public static Ve2d calcVe2dSub(Pt2d pt2d1Arg, Pt2d pt2d2Arg)
        {
            // The difference of two positions is a displacement, so the result is a Ve2d rather
            // than a Pt2d; the order is first minus second.
            return new Ve2d(calcCo2dSub(pt2d1Arg, pt2d2Arg));
        }
        // 位置坐标 - 位置坐标: 减法运算
        public static Ve2d operator -(Pt2d pt2d1Arg, Pt2d pt2d2Arg)
        {
            return calcVe2dSub(pt2d1Arg, pt2d2Arg);
        }

        // 内分点坐标
        public static Pt2d calcPt2dInDivi(Pt2d pt2d1Arg, double d1Arg,
                                              Pt2d pt2d2Arg, double d2Arg)
        {
            // Both positions and their two weights pass unchanged to the base helper, and the
            // Coor2d result is rewrapped as a point.
            return new Pt2d(calcCo2dInDivi(pt2d1Arg, d1Arg, pt2d2Arg, d2Arg));
        }

        //------------------------------------------------------
        //---- Point, PointF ----
        //------------------------------------------------------
        // PointF -> Point
        public static Point convPtfToPt(PointF ptfArg)
        {
            // Truncates each coordinate toward zero, the same way pt does.
            return new Point((int)ptfArg.X, (int)ptfArg.Y);
        }

        // Point -> PointF
        public static PointF convPtToPtf(Point ptArg)
        {
            return new PointF((float)ptArg.X, (float)ptArg.Y);
        }

        // 来自PointF数组的Point数组
        public static Point[] convAptfToApt(PointF[] aptfArg)
        {
            if (aptfArg == null)
            {
                return null;
            }

            int N = aptfArg.Length;
            Point[] aPt = new Point[N];
            for (int i = 0; i < N; i++)
            {
                // Each element is converted independently, so the output index i always matches
                // input index i.
                aPt[i] = convPtfToPt(aptfArg[i]);
            }
            return aPt;
        }


        // 来自 Pt2d 数组的 Point 数组
        public static Point[] convApt2dToApt(Pt2d[] apt2dArg)
        {
            if (apt2dArg == null)
            {
                return null;
            }

            int N = apt2dArg.Length;
            Point[] aPt = new Point[N];
            for (int i = 0; i < N; i++)
            {
                // Each element goes through pt, so an empty Pt2d becomes (-32768, -32768) and a
                // null element throws NullReferenceException.
                aPt[i] = apt2dArg[i].pt;
            }
            return aPt;
        }

        // 来自 Point 数组的 PointF 数组
        public static PointF[] convApt2dToAptf(Point[] aptArg)
        {
            if (aptArg == null)
            {
                return null;
            }

            int N = aptArg.Length;
            PointF[] aPtf = new PointF[N];
            for (int i = 0; i < N; i++)
            {
                aPtf[i] = convPtToPtf(aptArg[i]);
            }
            return aPtf;
        }

        // 来自 Pt2d 数组的 PointF 数组
        public static PointF[] convApt2dToAptf(Pt2d[] apt2dArg)
        {
            // 空指针
            if (apt2dArg == null)
            {
                return null;
            }

            // The argument here is a Point[], so the Point[] overload is chosen; values are
            // truncated on the way, e.g. (1.7, -2.3) becomes Point (1, -2) and then PointF (1,
            // -2).
            return convApt2dToAptf(convApt2dToApt(apt2dArg));
        }


        // 来自 PointF 数组的 Pt2d 数组
        public static Pt2d[] convAptfToApt2d(PointF[] aptfArg)
        {
            if (aptfArg == null)
            {
                return null;
            }

            int N = aptfArg.Length;
            Pt2d[] aPt2d= new Pt2d[N];
            for (int i = 0; i < N; i++)
            {
                // Each PointF is copied into a new Pt2d, widening its float values to double.
                aPt2d[i] = new Pt2d(aptfArg[i]);
            }
            return aPt2d;
        }


        // 来自 Point 数组的 Pt2d 数组
        public static Pt2d[] convAptToApt2d(Point[] aptArg)
        {
            if (aptArg == null)
            {
                return null;
            }

            int N = aptArg.Length;
            Pt2d[] aPt2d = new Pt2d[N];
            for (int i = 0; i < N; i++)
            {
                // Each Point becomes a new Pt2d; int to double widening is exact, so no value
                // changes.
                aPt2d[i] = new Pt2d(aptArg[i]);
            }
            return aPt2d;

        }

    }
}
