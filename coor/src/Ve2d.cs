/*
 * Treats a Coor2d as a displacement and gives it vector arithmetic: addition and subtraction with
 * other vectors, scaling by a number, length, unit vector, inner product and cosine. Each
 * operation passes its work to a Coor2d helper and wraps the result in a new Ve2d, and each
 * operator forwards to a matching static calc method. Adding a vector to a point returns a Pt2d
 * through Pt2d.calcPt2dAdd.
 */
namespace coor
{
    public class Ve2d : Coor2d
    {
        //------------------------------------------------------
        //------------ 构造函数 ----------------------
        //------------------------------------------------------
        // 缺省构造函数
        public Ve2d()
        { }

        // 带坐标数组的构造函数
        public Ve2d(double[] ad2Arg)
            : base(ad2Arg)
        { }

        // 带2D坐标的构造函数
        public Ve2d(double d1Arg, double d2Arg)
            : base(d1Arg, d2Arg)
        { }

        // 带CO2D的构造函数
        public Ve2d(Coor2d c2dArg)
            : base(c2dArg.ad2d)
        { }

        // 带PT2D的构造函数
        public Ve2d(Pt2d pt2dArg)
            : base(pt2dArg.ad2d)
        { }

        // 带VE2D的构造函数
        public Ve2d(Ve2d ve2dArg)
            : base(ve2dArg.ad2d)
        { }

        // 带SZ2D的构造函数
        public Ve2d(Sz2d sz2dArg)
            : base(sz2dArg.ad2d)
        { }
        //------------------------------------------------------

        //------------------------------------------------------
        //      基本运算
        //------------------------------------------------------
        //-----------------------------
        // 矢量 + 矢量: 加法运算
        //-----------------------------
        public static Ve2d calcVe2dAdd(Ve2d ve2d1Arg, Ve2d ve2d2Arg)
        {
            return new Ve2d(calcCo2dAdd(ve2d1Arg, ve2d2Arg));
        }
        // 矢量 + 矢量: 加法运算
        public static Ve2d operator +(Ve2d ve2d1Arg, Ve2d ve2d2Arg)
        {
            return calcVe2dAdd(ve2d1Arg, ve2d2Arg); 
        }
        // 矢量 + 位置: 加法运算
        public static Pt2d operator +(Ve2d ve2dArg, Pt2d pt2dArg)
        {
            // The operands are swapped so that this reuses the point-plus-vector code; both
            // operand orders therefore give the same point.
            return Pt2d.calcPt2dAdd(pt2dArg, ve2dArg);
        }

        //-----------------------------
        // 矢量 - 矢量: 减法运算
        //-----------------------------
        public static Ve2d calcVe2dSub(Ve2d ve2d1Arg, Ve2d ve2d2Arg)
        {
            // The result is first minus second, rewrapped from the base Coor2d as a vector.
            return new Ve2d(calcCo2dSub(ve2d1Arg, ve2d2Arg));
        }
        // 矢量 - 矢量: 减法运算
        public static Ve2d operator -(Ve2d ve2d1Arg, Ve2d ve2d2Arg)
        {
            return calcVe2dSub(ve2d1Arg, ve2d2Arg); 
        }

        //-----------------------------
        //  矢量数乘
        //-----------------------------
        public static Ve2d calcVe2dMul(Ve2d ve2dArg, double dMulArg)
        {
            // Only the vector-on-the-left form of scaling is declared in this class; the factor
            // goes unchanged to the base helper.
            return new Ve2d(calcCo2dMul(ve2dArg, dMulArg));
        }
        // 矢量数乘
        public static Ve2d operator *(Ve2d ve2dArg, double dMulArg)
        {
            return calcVe2dMul(ve2dArg, dMulArg);
        }

        //-----------------------------
        // 矢量数除
        //-----------------------------
        public static Ve2d calcVe2dDiv(Ve2d ve2dArg, double dDivArg)
        {
            // Division is delegated to the base helper and the result is rewrapped as a vector.
            return new Ve2d(calcCo2dDiv(ve2dArg, dDivArg));
        }
        // 矢量数除
        public static Ve2d operator /(Ve2d ve2dArg, double dDivArg)
        {
            return calcVe2dDiv(ve2dArg, dDivArg);
        }

        // 内分点矢量
        public static Ve2d calcVe2dInDivi(Ve2d ve2d1Arg, double d1Arg,
                                              Ve2d ve2d2Arg, double d2Arg)
        {
            // Both vectors and their weights pass unchanged to the base helper, as in
            // Pt2d.calcPt2dInDivi.
            return new Ve2d(calcCo2dInDivi(ve2d1Arg, d1Arg, ve2d2Arg, d2Arg));
        }

        //------------------------------------------------------

        //------------------------------------------------------
        // 长度
        public static double calcDLen(Ve2d ve2dArg)
        {
            // Qualified with Coor2d because an unqualified call with a Ve2d argument would bind to
            // this same method and recurse without end.
            return Coor2d.calcDLen(ve2dArg);
        }
        // 长度
        public double dLen()
        {
            // Instance form of the static length method, so v.dLen() equals Ve2d.calcDLen(v).
            return calcDLen(this);
        }

        // 单位矢量
        public static Ve2d calcVe2dUnit(Ve2d ve2dArg)
        {
            // The base helper returns a Coor2d, so it is rewrapped to keep the result typed as a
            // vector.
            return new Ve2d(Coor2d.calcCo2dUnit(ve2dArg));
        }
        // 单位矢量
        public Ve2d ve2dUnit()
        {
            return calcVe2dUnit(this);
        }
        
        // 内积
        public static double calcDInPro(Ve2d ve2d1Arg, Ve2d ve2d2Arg)
        {
            // Qualified with Coor2d for the same reason as calcDLen, to avoid calling itself.
            return Coor2d.calcDInPro(ve2d1Arg, ve2d2Arg);
        }
        /// <summary>
        /// Overloads &amp; to mean inner product; it returns a double rather than a vector, so a
        /// &amp; b is the scalar calcDInPro(a, b).
        /// </summary>
        public static double operator &(Ve2d ve2d1Arg, Ve2d ve2d2Arg)
        {
            return calcDInPro(ve2d1Arg, ve2d2Arg);
        }

        // cos
        public static double calcDCos(Ve2d ve2d1Arg, Ve2d ve2d2Arg)
        {
            // Qualified for the same reason as calcDLen; the cosine formula and its zero-length
            // behavior come from Coor2d.
            return Coor2d.calcDCos(ve2d1Arg, ve2d2Arg);
        }
        //------------------------------------------------------
    }
}
