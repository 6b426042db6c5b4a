/*
 * Holds an X/Y pair plus a used flag, and builds its arithmetic by turning each operand into an
 * array through ad2d, calling the matching Coor array routine, and wrapping the result in a new
 * Coor2d. Because ad2d is null for an empty coordinate, the array routines return null for null
 * input, and the array constructor turns null into an empty coordinate, an empty operand gives an
 * empty result rather than an exception. A null operand, by contrast, gives null.
 */
namespace coor
{
	/// <summary>
	/// Coordinate pair shared by points, vectors and sizes; like Coor3d, m_isUsed separates a real
	/// value from an empty one, and ad2d returns null when empty.
	/// </summary>
	public class Coor2d : Coor
	{
		// - 変数
		protected double				m_dX;
		protected double				m_dY;
		// - 関数
		private void ini()
		{ m_dX = 0.0; m_dY = 0.0; m_isUsed = false; }
		public Coor2d() { ini(); }
		public Coor2d( double dXArg, double dYArg )
		{ m_dX = dXArg; m_dY = dYArg; m_isUsed = true; }
		public Coor2d( double[] ad2dArg )
		{
			// A null or short array gives an empty coordinate.
			if ( null == ad2dArg || ad2dArg.Length < 2 )
			{ ini(); return; }
			// Elements after the second are ignored.
			m_isUsed = true; m_dX = ad2dArg[0]; m_dY = ad2dArg[1];
		}
		public double dX { get { return m_dX; } }
		public double dY { get { return m_dY; } }
		public double[] ad2d
		{
			get
			{
				if ( !m_isUsed ) return null;
				// A new array is built on every read, so a caller changing it does not change this
				// coordinate.
				double[] ad2d = { dX, dY };
				return ad2d;
			}
		}
		override public string ToString()
		{ return (isEmpty ? "[EMPTY]" : m_dX + "," + m_dY ); }
		//------------------------------------------------------------
		// ** 演算関数 ** //
		//------------------------------------------------------------
		protected static Coor2d calcCo2dAdd( Coor2d co2d1Arg, Coor2d co2d2Arg )
		{
			if ( null == co2d1Arg || null == co2d2Arg ) return null;
			return new Coor2d( Coor.calcAdAdd( co2d1Arg.ad2d, co2d2Arg.ad2d ) );
		}
		protected static Coor2d calcCo2dSub( Coor2d co2d1Arg, Coor2d co2d2Arg )
		{
			if ( null == co2d1Arg || null == co2d2Arg ) return null;
			return new Coor2d( Coor.calcAdSub( co2d1Arg.ad2d, co2d2Arg.ad2d ) );
		}
		protected static Coor2d calcCo2dMul( Coor2d co2dArg, double dMulArg )
		{
			if ( null == co2dArg ) return null;
			return new Coor2d( Coor.calcAdMul( co2dArg.ad2d, dMulArg ) );
		}
		protected static Coor2d calcCo2dDiv( Coor2d co2dArg, double dDivArg )
		{
			if ( null == co2dArg || 0.0 == dDivArg ) return null;
			// A zero divisor returns null rather than an empty coordinate, so callers need to
			// check for both outcomes.
			return new Coor2d( Coor.calcAdDiv( co2dArg.ad2d, dDivArg ) );
		}
		protected static Coor2d calcCo2dInDivi
			( Coor2d co2d1Arg, double d1Arg, Coor2d co2d2Arg, double d2Arg )
		{
			if ( null == co2d1Arg || null == co2d2Arg ) return null;
			// Each weight goes with the coordinate before it: (0,0) with weight 1 and (10,0) with
			// weight 3 give (7.5,0); weights summing to zero give an empty result.
			return new Coor2d( Coor.calcAdInDivi( co2d1Arg.ad2d, d1Arg, co2d2Arg.ad2d, d2Arg ) );
		}
		//------------------------------------------------------------
		protected static double calcDLen( Coor2d co2dArg )
		{
			if ( null == co2dArg ) return D_ERROR;
			return Coor.calcDLen( co2dArg.ad2d );
		}
		protected static Coor2d calcCo2dUnit( Coor2d co2dArg )
		{
			if ( null == co2dArg ) return null;
			// A zero-length or empty coordinate has no direction and yields an empty Coor2d, while
			// an empty one passed to calcDLen yields D_ERROR.
			return new Coor2d( Coor.calcAdUnit( co2dArg.ad2d ) );
		}
		protected static double calcDInPro( Coor2d co2d1Arg, Coor2d co2d2Arg )
		{
			if ( null == co2d1Arg || null == co2d2Arg ) return D_ERROR;
			return Coor.calcDInPro( co2d1Arg.ad2d, co2d2Arg.ad2d );
		}
		protected static double calcDCos( Coor2d co2d1Arg, Coor2d co2d2Arg )
		{
			if ( null == co2d1Arg || null == co2d2Arg ) return D_ERROR;
			return Coor.calcDCos( co2d1Arg.ad2d, co2d2Arg.ad2d );
		}
	} // class Coor2d
} // namespace coor
