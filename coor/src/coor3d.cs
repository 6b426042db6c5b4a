/*
 * Provides 3D coordinates: Coor3d stores X, Y and Z plus a used flag, and Pt3d and Ve3d give them
 * point and vector meaning through operators. Point + vector gives a point, point − point gives a
 * vector, and vectors support +, −, scaling by * and /, & for the inner product and | for the
 * cross product. Most arithmetic turns the operands into arrays through ad3d and passes them to
 * the static array helpers of Coor. Those results are wrapped back into new objects, so no operand
 * is changed.
 */
namespace coor
{
	public class Coor3d : Coor
	{
		// - 変数
		protected double				m_dX;
		protected double				m_dY;
		protected double				m_dZ;
		// - 関数
		private void ini()
		{ m_dX = 0.0; m_dY = 0.0; m_dX = 0.0; m_isUsed = false; }
		public Coor3d() { ini(); }
		public Coor3d( double dXArg, double dYArg, double dZArg )
		{ m_dX = dXArg; m_dY = dYArg; m_dZ = dZArg; m_isUsed = true; }
		/// <summary>
		/// An array that is null or has fewer than three entries produces an unused coordinate
		/// instead of throwing. Entries beyond the third are ignored.
		/// </summary>
		public Coor3d( double[] ad3dArg )
		{
			if ( null == ad3dArg || ad3dArg.Length < 3 )
			{ ini(); return; }
			m_isUsed = true; m_dX = ad3dArg[0]; m_dY = ad3dArg[1]; m_dZ = ad3dArg[2];
		}
		public double dX { get { return m_dX; } }
		public double dY { get { return m_dY; } }
		public double dZ { get { return m_dZ; } }
		public double X { get { return m_dX; } }
		public double Y { get { return m_dY; } }
		public double Z { get { return m_dZ; } }
		public double[] ad3d
		{
			get
			{
				// A new three-element array is built on each call, so a caller that changes it
				// does not touch this object.
				if ( !m_isUsed ) return null;
				double[] ad3d = { dX, dY, dZ };
				return ad3d;
			}
		}
		public Coor3d co3d { get { return this; } }
		override public string ToString() 
		{ return (isEmpty ? "[EMPTY]" : m_dX + "," + m_dY + "," + m_dZ ); }
		//------------------------------------------------------------
		// ** 演算関数 ** //
		//------------------------------------------------------------
		protected static Coor3d calcCo3dAdd( Coor3d co3d1Arg, Coor3d co3d2Arg )
		{
			// Null operands give null instead of throwing. The wrapping constructors in Pt3d and
			// Ve3d then read ad3d on that null.
			if ( null == co3d1Arg || null == co3d2Arg ) return null;
			return new Coor3d( Coor.calcAdAdd
				( co3d1Arg.ad3d, co3d2Arg.ad3d )
			);
		}
		//------------------------------------------------------------
		protected static Coor3d calcCo3dSub( Coor3d co3d1Arg, Coor3d co3d2Arg )
		{
			if ( null == co3d1Arg || null == co3d2Arg ) return null;
			return new Coor3d( Coor.calcAdSub
				( co3d1Arg.ad3d, co3d2Arg.ad3d )
			);
		}
		//------------------------------------------------------------
		protected static Coor3d calcCo3dMul( Coor3d co3dArg, double dMulArg )
		{
			if ( null == co3dArg )
				return null;
			return new Coor3d( Coor.calcAdMul
				( co3dArg.ad3d, dMulArg )
			);
		}
		//------------------------------------------------------------
		protected static Coor3d calcCo3dDiv( Coor3d co3dArg, double dDivArg )
		{
			// A divisor of exactly 0.0 returns null rather than dividing.
			if ( null == co3dArg || 0.0 == dDivArg ) return null;
			return new Coor3d( Coor.calcAdDiv
				( co3dArg.ad3d, dDivArg )
			);
		}
		//------------------------------------------------------------
		protected static Coor3d calcCo3dInDivi
			( Coor3d co3d1Arg, double d1Arg, Coor3d co3d2Arg, double d2Arg )
		{
			if ( null == co3d1Arg || null == co3d2Arg ) return null;
			return new Coor3d( Coor.calcAdInDivi
				( co3d1Arg.ad3d, d1Arg, co3d2Arg.ad3d, d2Arg )
			);
		}
		//------------------------------------------------------------
		// ** 演算関数 ** //
		//------------------------------------------------------------
		protected static double calcDLen( Coor3d co3dArg )
		{
			// A null argument gives the D_ERROR value from Coor instead of a length.
			if ( null == co3dArg ) return D_ERROR;
			return Coor.calcDLen( co3dArg.ad3d );
		}
		//------------------------------------------------------------
		protected static Coor3d calcCo3dUnit( Coor3d co3dArg )
		{
			if ( null == co3dArg ) return null;
			return new Coor3d( Coor.calcAdUnit( co3dArg.ad3d ) );
		}
		//------------------------------------------------------------
		protected static double calcDInPro( Coor3d co3d1Arg, Coor3d co3d2Arg )
		{
			if ( null == co3d1Arg || null == co3d2Arg ) return D_ERROR;
			return Coor.calcDInPro( co3d1Arg.ad3d, co3d2Arg.ad3d );
		}
		//------------------------------------------------------------
		protected static double calcDCos( Coor3d co3d1Arg, Coor3d co3d2Arg )
		{
			if ( null == co3d1Arg || null == co3d2Arg ) return D_ERROR;
			return Coor.calcDCos( co3d1Arg.ad3d, co3d2Arg.ad3d );
		}
		//------------------------------------------------------------
		protected static Coor3d calcCo3dOutPro( Coor3d co3d1Arg, Coor3d co3d2Arg )
		{
			if ( null == co3d1Arg || null == co3d2Arg ) return null;
			// Standard cross product. Example: (1,0,0) × (0,1,0) gives (0·0−0·1, 0·0−1·0, 1·1−0·0)
			// = (0,0,1), so the result is perpendicular to both inputs.
			double dX = co3d1Arg.dY * co3d2Arg.dZ - co3d1Arg.dZ * co3d2Arg.dY;
			double dY = co3d1Arg.dZ * co3d2Arg.dX - co3d1Arg.dX * co3d2Arg.dZ;
			double dZ = co3d1Arg.dX * co3d2Arg.dY - co3d1Arg.dY * co3d2Arg.dX;
			return new Coor3d( dX, dY, dZ );
		}
	} // class Coor3d

	/// <summary>
	/// Marks a coordinate as a position. Adding a vector moves it, and subtracting two points gives
	/// the vector between them.
	/// </summary>
	public class Pt3d : Coor3d
	{
		public Pt3d() { }
		public Pt3d( double dXArg, double dYArg, double dZArg )
			: base( dXArg, dYArg, dZArg ) { }
		public Pt3d( double[] ad3dArg )
			: base( ad3dArg ) { }
		/// <summary>
		/// The argument is dereferenced, so a null Coor3d (such as the null the helpers return for
		/// null operands) raises NullReferenceException.
		/// </summary>
		public Pt3d( Coor3d co3dArg )
			: base( co3dArg.ad3d ) { }
		public Pt3d( Pt3d d3PArg )
			: base( d3PArg.ad3d ) { }
		public Pt3d( Ve3d d3VArg )
			: base( d3VArg.ad3d ) { }
		// calcPt3dAdd
		public static Pt3d calcPt3dAdd( Pt3d pt3dArg, Ve3d ve3dArg )
		{ return new Pt3d( Coor3d.calcCo3dAdd( pt3dArg, ve3dArg ) ); }
		/// <summary>
		/// Only point + vector is defined, so adding two points does not compile.
		/// </summary>
		public static Pt3d operator +( Pt3d pt3dArg, Ve3d ve3dArg )
		{ return calcPt3dAdd( pt3dArg, ve3dArg ); }
		// calcVe3dSub
		public static Ve3d calcVe3dSub( Pt3d pt3d1Arg, Pt3d pt3d2Arg )
		{ return new Ve3d( Coor3d.calcCo3dSub( pt3d1Arg, pt3d2Arg ) ); }
		public static Ve3d operator -( Pt3d pt3d1Arg, Pt3d pt3d2Arg )
		{ return calcVe3dSub( pt3d1Arg, pt3d2Arg ); }
		// calcPt3dInDivi
		public static Pt3d calcPt3dInDivi
			( Pt3d pt3d1Arg, double d1Arg, Pt3d pt3d2Arg, double d2Arg )
		{ return new Pt3d( Coor3d.calcCo3dInDivi( pt3d1Arg, d1Arg, pt3d2Arg, d2Arg ) ); }
	} // end of class Pt3d

	/// <summary>
	/// Marks a coordinate as a direction or displacement, with the full set of vector arithmetic.
	/// </summary>
	public class Ve3d : Coor3d
	{
		public Ve3d() { }
		public Ve3d( double dXArg, double dYArg, double dZArg )
			: base( dXArg, dYArg, dZArg ) { }
		public Ve3d( double[] ad3dArg )
			: base( ad3dArg ) { }
		public Ve3d( Coor3d co3dArg )
			: base( co3dArg.ad3d ) { }
		public Ve3d( Pt3d d3PArg )
			: base( d3PArg.ad3d ) { }
		public Ve3d( Ve3d d3VArg )
			: base( d3VArg.ad3d ) { }
		//------------------------------------------------------------
		public static Ve3d calcVe3dAdd( Ve3d ve3d1Arg, Ve3d ve3d2Arg )
		{ return new Ve3d( Coor3d.calcCo3dAdd( ve3d1Arg, ve3d2Arg ) ); }
		public static Ve3d operator +( Ve3d ve3d1Arg, Ve3d ve3d2Arg )
		{ return calcVe3dAdd( ve3d1Arg, ve3d2Arg ); }
		/// <summary>
		/// Lets the vector come first as well, giving the same point as pt + ve.
		/// </summary>
		public static Pt3d operator +( Ve3d ve3dArg, Pt3d pt3dArg )
		{ return Pt3d.calcPt3dAdd( pt3dArg, ve3dArg ); }
		//------------------------------------------------------------
		public static Ve3d calcVe3dSub( Ve3d ve3d1Arg, Ve3d ve3d2Arg )
		{ return new Ve3d( Coor3d.calcCo3dSub( ve3d1Arg, ve3d2Arg ) ); }
		public static Ve3d operator -( Ve3d ve3d1Arg, Ve3d ve3d2Arg )
		{ return calcVe3dSub( ve3d1Arg, ve3d2Arg ); }
		//------------------------------------------------------------
		public static Ve3d calcVe3dMul( Ve3d ve3dArg, double dMulArg )
		{ return new Ve3d( Coor3d.calcCo3dMul( ve3dArg, dMulArg ) ); }
		public static Ve3d operator *( Ve3d ve3dArg, double dMulArg )
		{ return calcVe3dMul( ve3dArg, dMulArg ); }
		//------------------------------------------------------------
		public static Ve3d calcVe3dDiv( Ve3d ve3dArg, double dDivArg )
		{ return new Ve3d( Coor3d.calcCo3dDiv( ve3dArg, dDivArg ) ); }
		public static Ve3d operator /( Ve3d ve3dArg, double dDivArg )
		{ return calcVe3dDiv( ve3dArg, dDivArg ); }
		//------------------------------------------------------------
		public static Ve3d calcVe3dInDivi
			( Ve3d ve3d1Arg, double d1Arg, Ve3d ve3d2Arg, double d2Arg )
		{ return new Ve3d( Coor3d.calcCo3dInDivi( ve3d1Arg, d1Arg, ve3d2Arg, d2Arg ) ); }
		//------------------------------------------------------------
		// ** 演算関数 ** //
		//------------------------------------------------------------
		public static double calcDLen( Ve3d ve3dArg )
		{ return Coor3d.calcDLen( ve3dArg ); }
		/// <summary>
		/// Returns D_ERROR only when the vector is null, which cannot happen on an instance call.
		/// </summary>
		public double dLen() { return calcDLen( this ); }
		//------------------------------------------------------------
		public static Ve3d calcVe3dUnit( Ve3d ve3dArg )
		{ return new Ve3d( Coor3d.calcCo3dUnit( ve3dArg ) ); }
		public Ve3d ve3dUnit() { return calcVe3dUnit( this ); }
		//------------------------------------------------------------
		public static double calcDInPro( Ve3d ve3d1Arg, Ve3d ve3d2Arg )
		{ return Coor3d.calcDInPro( ve3d1Arg, ve3d2Arg ); }
		/// <summary>
		/// Returns the scalar inner product. In C#, &amp; and | bind more loosely than comparison
		/// and equality, so expressions that use them need parentheses.
		/// </summary>
		public static double operator &( Ve3d ve3d1Arg, Ve3d ve3d2Arg )
		{ return calcDInPro( ve3d1Arg, ve3d2Arg ); }
		//------------------------------------------------------------
		public static double calcDCos( Ve3d ve3d1Arg, Ve3d ve3d2Arg )
		{ return Coor3d.calcDCos( ve3d1Arg, ve3d2Arg ); }
		//------------------------------------------------------------
		public static Ve3d calcVe3dOutPro( Ve3d ve3d1Arg, Ve3d ve3d2Arg )
		{ return new Ve3d( Coor3d.calcCo3dOutPro( ve3d1Arg, ve3d2Arg ) ); }
		/// <summary>
		/// Returns the cross product as a new vector. The order of operands matters: a | b equals
		/// the negation of b | a.
		/// </summary>
		public static Ve3d operator |( Ve3d ve3d1Arg, Ve3d ve3d2Arg )
		{ return calcVe3dOutPro( ve3d1Arg, ve3d2Arg ); }
	} // end of class Ve3d
} // end of namespace coor
