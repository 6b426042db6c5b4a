/*
 * Holds one control point that maps an input level X to an output level Y0, plus an optional
 * second output Y1 that makes it a split point. Every coordinate is clamped into 0..65535. pt2d1
 * places Y1 one step right of X. CompareTo orders points by X.
 */
using System;

using coor;


namespace gamma_editor
{
    public class PtCtrl : System.IComparable
    {
        public const int I_MIN = 0;
        public const int I_MAX = 65535;
        /// <summary>
        /// Marks Y1 as absent; isSplit and ToString test for a non-negative Y1.
        /// </summary>
        public const int I_NUL = -1;
        int m_iPosX0;
        int m_iPosY0;
        int m_iPosY1;

        public PtCtrl(int iXArg, int iY0Arg)
        {
            m_iPosX0 = iXArg;
            m_iPosY0 = iY0Arg;
            m_iPosY1 = I_NUL;
            limit(false);
        }

        public PtCtrl(int iXArg, int iY0Arg, int iY1Arg)
        {
            m_iPosX0 = iXArg;
            m_iPosY0 = iY0Arg;
            m_iPosY1 = iY1Arg;
            limit(true);
        }

        public void update(int iXArg, int iY0Arg)
        {
            m_iPosX0 = iXArg;
            m_iPosY0 = iY0Arg;
            m_iPosY1 = I_NUL;
            limit(false);
        }

        public void update(int iXArg, int iY0Arg, int iY1Arg)
        {
            m_iPosX0 = iXArg;
            m_iPosY0 = iY0Arg;
            m_iPosY1 = iY1Arg;
            limit(true);
        }
        /// <summary>
        /// Clamps X and Y0 into I_MIN..I_MAX, so X=70000 becomes 65535 and -5 becomes 0. When
        /// isY1Arg is false, Y1 is reset to I_NUL, so any earlier split is dropped.
        /// </summary>
        public void limit(bool isY1Arg)
        {
            if (m_iPosX0 < I_MIN)
                m_iPosX0 = I_MIN;
            else if (I_MAX < m_iPosX0)
                m_iPosX0 = I_MAX;

            if (m_iPosY0 < I_MIN)
                m_iPosY0 = I_MIN;
            else if (I_MAX < m_iPosY0)
                m_iPosY0 = I_MAX;

            if (isY1Arg) {
                if (m_iPosY1 < I_MIN)
                    m_iPosY1 = I_MIN;
                else if (I_MAX < m_iPosY1)
                    m_iPosY1 = I_MAX;
            } else
                m_iPosY1 = I_NUL;
        }

        public int iPosX0 { get { return m_iPosX0; } }

        public int iPosX1 { get { return m_iPosX0 + 1; } }

        public int iPosY0 { get { return m_iPosY0; } }

        public int iPosY1 { get { return m_iPosY1; } }

        public Pt2d pt2d0 { get { return new Pt2d(m_iPosX0, m_iPosY0); } }

        public Pt2d pt2d1 { get { return new Pt2d(m_iPosX0 + 1, m_iPosY1); } }

        /// <summary>
        /// Y1 is non-negative only after the three-argument constructor or update, because
        /// limit(true) clamps it to at least 0.
        /// </summary>
        public bool isSplit { get { return I_MIN <= m_iPosY1; } }

        public override string ToString()
        {
            string strL = FormMain_str.Input + ":" + m_iPosX0.ToString()
                + ", " + FormMain_str.Output + ":" + m_iPosY0.ToString();
            if (I_MIN <= m_iPosY1) strL += "," + m_iPosY1.ToString();

            return strL;
        }

        #region IComparable Members

        /// <summary>
        /// Subtracting X values gives the sort order; clamping keeps the difference within ±65535,
        /// so it cannot overflow. Equal X yields 0, and a non-PtCtrl argument throws.
        /// </summary>
        public int CompareTo(Object objArg)
        {
            PtCtrl pt1 = objArg as PtCtrl;
            if (pt1 == null)
                throw new ArgumentException("Argument type is not NSplinePt.");
            else
                return this.iPosX0 - pt1.iPosX0;
        }
        #endregion IComparable Members
    }
}
