using System;

namespace coor
{
	/// <summary>
	/// Base of the 2D and 3D coordinates: the used/empty flag, the error value, and the
	/// arithmetic on plain coordinate arrays that Coor2d and Coor3d wrap. A null or mismatched
	/// array gives null (or D_ERROR for a number), so an empty coordinate stays empty.
	/// </summary>
	public class Coor
	{
		// - 定数
		public const double D_ERROR = -32768.0;
		// - 変数
		protected bool m_isUsed = false;
		// - 関数
		public bool isEmpty { get { return !m_isUsed; } }
		//------------------------------------------------------------
		private static bool isSameLen( double[] ad1Arg, double[] ad2Arg )
		{ return null != ad1Arg && null != ad2Arg && ad1Arg.Length == ad2Arg.Length; }
		//------------------------------------------------------------
		protected static double[] calcAdAdd( double[] ad1Arg, double[] ad2Arg )
		{
			if ( !isSameLen( ad1Arg, ad2Arg ) ) return null;
			double[] adRet = new double[ad1Arg.Length];
			for ( int ii = 0; ii < adRet.Length; ii ++ ) adRet[ii] = ad1Arg[ii] + ad2Arg[ii];
			return adRet;
		}
		//------------------------------------------------------------
		protected static double[] calcAdSub( double[] ad1Arg, double[] ad2Arg )
		{
			if ( !isSameLen( ad1Arg, ad2Arg ) ) return null;
			double[] adRet = new double[ad1Arg.Length];
			for ( int ii = 0; ii < adRet.Length; ii ++ ) adRet[ii] = ad1Arg[ii] - ad2Arg[ii];
			return adRet;
		}
		//------------------------------------------------------------
		protected static double[] calcAdMul( double[] adArg, double dMulArg )
		{
			if ( null == adArg ) return null;
			double[] adRet = new double[adArg.Length];
			for ( int ii = 0; ii < adRet.Length; ii ++ ) adRet[ii] = adArg[ii] * dMulArg;
			return adRet;
		}
		//------------------------------------------------------------
		protected static double[] calcAdDiv( double[] adArg, double dDivArg )
		{
			if ( null == adArg || 0.0 == dDivArg ) return null;
			double[] adRet = new double[adArg.Length];
			for ( int ii = 0; ii < adRet.Length; ii ++ ) adRet[ii] = adArg[ii] / dDivArg;
			return adRet;
		}
		//------------------------------------------------------------
		// 内分点: each weight belongs to the array before it, (ad1*d1 + ad2*d2) / (d1 + d2).
		protected static double[] calcAdInDivi( double[] ad1Arg, double d1Arg, double[] ad2Arg, double d2Arg )
		{
			if ( !isSameLen( ad1Arg, ad2Arg ) || 0.0 == d1Arg + d2Arg ) return null;
			double[] adRet = new double[ad1Arg.Length];
			for ( int ii = 0; ii < adRet.Length; ii ++ )
				adRet[ii] = ( ad1Arg[ii] * d1Arg + ad2Arg[ii] * d2Arg ) / ( d1Arg + d2Arg );
			return adRet;
		}
		//------------------------------------------------------------
		// 長さ
		public static double calcDLen( double[] adArg )
		{
			if ( null == adArg ) return D_ERROR;
			return Math.Sqrt( calcDInPro( adArg, adArg ) );
		}
		//------------------------------------------------------------
		// 単位矢量: a zero-length array has no direction and gives null.
		protected static double[] calcAdUnit( double[] adArg )
		{
			double dLen = calcDLen( adArg );
			if ( D_ERROR == dLen || 0.0 == dLen ) return null;
			return calcAdDiv( adArg, dLen );
		}
		//------------------------------------------------------------
		// 内积
		protected static double calcDInPro( double[] ad1Arg, double[] ad2Arg )
		{
			if ( !isSameLen( ad1Arg, ad2Arg ) ) return D_ERROR;
			double dRet = 0.0;
			for ( int ii = 0; ii < ad1Arg.Length; ii ++ ) dRet += ad1Arg[ii] * ad2Arg[ii];
			return dRet;
		}
		//------------------------------------------------------------
		// cos of the angle between two arrays; a zero length gives D_ERROR.
		protected static double calcDCos( double[] ad1Arg, double[] ad2Arg )
		{
			double dLen1 = calcDLen( ad1Arg ), dLen2 = calcDLen( ad2Arg );
			if ( !isSameLen( ad1Arg, ad2Arg ) || 0.0 == dLen1 || 0.0 == dLen2 ) return D_ERROR;
			return calcDInPro( ad1Arg, ad2Arg ) / ( dLen1 * dLen2 );
		}
	} // class Coor
} // namespace coor
