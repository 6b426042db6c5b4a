namespace coor
{
	/// <summary>
	/// Lagrange interpolation over the samples plus one extrapolated point at each end.
	/// </summary>
	public class LagrngMod
	{	// 目標 ラグランジュ近似
		private double[]		adX1;				// 値Xの配列
		private double[]		adY1;				// 値Yの配列
		private int				iLen;				// 長さ = count,数
		//====================================
		public LagrngMod() {}
		//====================================
		// * (元データ)
		public bool setData( Coor2d[] aC2dArg )
		{	// * error check
			// Returns true on failure; fewer than two samples leave the old data in place.
			if ( null == aC2dArg || aC2dArg.Length < 2 ) return true;
			// * 値をセットする
			iLen = aC2dArg.Length;
			adX1 = new double[iLen+2];
			adY1 = new double[iLen+2];
			Coor2d c2d = null;
			// 元データのコピー
			for ( int ii = 0; ii < iLen; ii ++ )
			{
				c2d = aC2dArg[ii];
				adX1[ii+1] = c2d.dX;
				adY1[ii+1] = c2d.dY;
			} // for
			// 調整
			adX1[0] = adX1[1] * 2.0 - adX1[2];
			adY1[0] = adY1[1] * 2.0 - adY1[2];
			adX1[iLen+1] = adX1[iLen] * 2.0 - adX1[iLen-1];
			adY1[iLen+1] = adY1[iLen] * 2.0 - adY1[iLen-1];

			// * ret.
			return false;
		} // end of setData
		//------------------------------------
		// ** X座標に対応するY座標を返す
		public double getValFor( double dXArg )
		{	// * declaration
			double dVal = 0.0;
			// * 全ての元データに対して、計算する
			for ( int ii = 0; ii < iLen+2; ii ++ )
			{	// Pi(y)(ii) を求める
				double dPi = 1.0;
				for ( int jj = 0; jj < iLen+2; jj ++ )
				{
					if ( ii == jj ) continue;
					// Repeated X values among the nodes divide by zero and give infinite or NaN
					// results.
					dPi *= ( dXArg - adX1[jj] ) / ( adX1[ii] - adX1[jj] );
				}
				dVal += adY1[ii] * dPi;
			}
			return dVal;
		} // end of getValFor

	} // end of class LagrngMod
} // end of namespace coor
