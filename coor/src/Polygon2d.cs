/*
 * Holds a polygon as an ordered list of vertices, where the edge from the last vertex back to the
 * first closes the shape, and runs hit tests on it. Vertices come from a start point followed by
 * addPt2d and setEnd calls, from a ready-made list, or from comma-separated text. isOver measures
 * the distance from a point to each edge. isContained adds up quadrant moves of every edge around
 * the test point through getIQuadMove, getIQuad and getdXCross. calcDCircumRect fills the
 * inherited bounding box, and coordinate conversion returns a new polygon.
 */
using System;
using System.Collections.Generic;

namespace coor
{
	public class Polygon2d : Shape2d
	{
		//--------------------------------------------
		// * 変数 * //
		//--------------------------------------------
		private List< Pt2d > m_lstPt2d;							// 始点,1本に含まれる点の座標
		/// <summary>
		/// Set false when a polygon is started from a single point, and true when it is read from
		/// text; the list constructor takes it from the caller.
		/// </summary>
		public bool isFinished;
		//--------------------------------------------
		// * 関数 * //
		//--------------------------------------------
		private void ini() 
		{
			m_lstPt2d = new List< Pt2d >();
			// The start point becomes the first vertex, so a polygon built point by point always
			// has at least one entry for setEnd to overwrite.
			if ( null != m_pt2dStart ) m_lstPt2d.Add( m_pt2dStart );
			isFinished = false;
		}
		//--------------------------------------------
		public Polygon2d( Pt2d pt2dStartArg, string strExpArg )
		{
			if ( null == pt2dStartArg ) throw new ArgumentNullException( "pt2dStartArg" );
			m_kind = Kind.Polygon;
			m_pt2dStart = pt2dStartArg;
			if ( null != strExpArg ) strExp = strExpArg;
			ini();
		}

		public Polygon2d( List< Pt2d > lstPt2dArg, bool isFinArg, string strExpArg )
		{
			if ( null == lstPt2dArg ) throw new ArgumentNullException( "lstPt2dArg" );
			if ( lstPt2dArg.Count < 1 || null == lstPt2dArg[0] )
				throw new ArgumentException( "lstPt2dArg.Count < 1 || null == lstPt2dArg[0]", "lstPt2dArg" );
			m_kind = Kind.Polygon;
			m_pt2dStart = lstPt2dArg[0];
			// The caller's list object is kept, not copied, so later changes the caller makes to
			// that list also change this polygon.
			m_lstPt2d = lstPt2dArg;
			isFinished = isFinArg;
			if ( null != strExpArg ) strExp = strExpArg;
		}
		//--------------------------------------------
		public Polygon2d( string strArg )
		{
			string[] astrSplit = strArg.Split( achSplitComma );
			// With fewer than two fields the constructor returns here and leaves the point list
			// null, so addPt2d, isOver, isContained and the other methods that check the list then
			// throw.
			if ( astrSplit.Length < 2 ) return;
			m_kind = Kind.Polygon;
			m_lstPt2d = new List< Pt2d >();
			double dX, dY;
			Pt2d pt2d;
			// Fields are read in pairs at even indices (0 and 1, 2 and 3, and so on). A pair where
			// either field does not parse as a double is skipped, so the final description field
			// and any label fields drop out without error.
			for ( int ii = 0; ii + 1 < astrSplit.Length; ii += 2 )
			{
				if ( double.TryParse( astrSplit[ii], out dX ) 
				&& double.TryParse( astrSplit[ii+1], out dY ) )
				{
					pt2d = new Pt2d( dX, dY );
					if( null != pt2d ) m_lstPt2d.Add( pt2d );
				}
			}
			m_kind = Kind.Polygon;
			if ( 0 < m_lstPt2d.Count ) m_pt2dStart = m_lstPt2d[0];
			isFinished = true;
			// The last field is always taken as the description, even when it was also tried as a
			// coordinate above.
			strExp = misc.EncDec.decBsEscToStr( astrSplit[ astrSplit.Length - 1 ] );
		}
		//--------------------------------------------
		public List< Pt2d > lstPt2d { get { return m_lstPt2d; } }
		//--------------------------------------------
		public void addPt2d( Pt2d pt2dArg )
		{
			if ( null == pt2dArg ) throw new ArgumentNullException( "pt2dArg" );
			if ( null == m_lstPt2d ) throw new Exception( "null == m_lstPt2d" );
			m_lstPt2d.Add( pt2dArg );
		}
		//--------------------------------------------
		override public string ToString() 
		{
			string str = strKind;
			if ( null != m_lstPt2d )
				foreach ( Pt2d pt2d in m_lstPt2d )
					str += ( "," + pt2d.ToString() );
			// The description is escaped for commas, so it stays a single field when the text is
			// split again.
			if ( null != strExp ) str += ( "," + misc.EncDec.encStrToBsEsc( strExp, "," ) );
			return str;
		}
		//--------------------------------------------
		override public Shape2d duplicateData()
		{ return new Polygon2d( new List< Pt2d >( m_lstPt2d ), isFinished, strExp ); }
		//--------------------------------------------
		public void setEnd( Pt2d pt2dEndArg )
		{
			if ( null == m_lstPt2d ) throw new Exception( "null == m_lstPt2d" );
			// Replaces the last vertex instead of adding one. On an empty list the index is -1 and
			// the List indexer throws.
			m_lstPt2d[m_lstPt2d.Count-1] = pt2dEndArg;
		}
		//--------------------------------------------
		public override bool isOver( Pt2d pt2dArg, double dDistArg )
		{
			if ( null == pt2dArg ) throw new ArgumentNullException( "pt2dArg" );
			if ( null == m_lstPt2d ) throw new Exception( "null == m_lstPt2d" );

			Pt2d pt2dA, pt2dB;
			double dAP, dBP, dAB; // 点と線の距離 単純な三角形の辺
			double dS, lS;		// 三角形の半周長 面積

			for ( int ii = 0; ii < this.m_lstPt2d.Count; ii ++ )
			{
				pt2dA = this.m_lstPt2d[ii];
				if( ii + 1 < this.m_lstPt2d.Count )
					pt2dB = this.m_lstPt2d[ii + 1];
				else
					pt2dB = this.m_lstPt2d[0];
				// Each vertex is paired with the next one, and the last with the first. A, B and P
				// form a triangle whose area comes from Heron's formula.
				dAP = ( pt2dArg - pt2dA ).dLen();
				dBP = ( pt2dArg - pt2dB ).dLen();
				dAB = ( pt2dA - pt2dB ).dLen();
				dS = ( dAP + dBP + dAB ) / 2.0;
				lS = Math.Sqrt( dS * ( dS - dAP ) * ( dS - dBP ) * ( dS - dAB ) );
				// Twice the area divided by |AB| is the height of P above line AB, so the first
				// test means the height is at most dDistArg. The other two tests keep P near the
				// segment rather than far along the line. Example: A(0,0), B(4,0), P(2,1), dDist
				// 1.5 gives |AP| = |BP| ≈ 2.236, area 2, and 4 ≤ 6, so the result is true.
				if ( ( lS * 2.0 <= dAB * dDistArg )
				&& ( dAP < dAB + dDistArg ) && ( dBP < dAB + dDistArg ) )
					return true;
			}
			return false;
		} // end of isOver
		//--------------------------------------------
		// ** ---
		private int getIQuad( Pt2d pt2dTargetArg, Pt2d pt2dPointArg )
		{
			double dXt = pt2dTargetArg.dX, dYt = pt2dTargetArg.dY,
				dXp = pt2dPointArg.dX, dYp = pt2dPointArg.dY;
			// Splits the plane around the target into four codes: 0 is the ray to the right on the
			// same Y, 1 is strictly above, 2 is the same Y but not to the right (this includes the
			// target itself), and 3 is strictly below.
			if ( dYt == dYp )
				if ( dXt < dXp )	return 0;	// X > 0
				else				return 2;	// X < 0
			else
				if ( dYt < dYp )	return 1;	// Y > 0
				else				return 3;	// Y < 0
		} // end of getIQuad
		//--------------------------------------------
		// ** ---
		private double getdXCross( double dYArg, Pt2d pt2dBeginArg, Pt2d pt2dEndArg )
		{
			// Interpolates linearly the X where the segment meets the horizontal line Y = dYArg.
			// An endpoint lying on that line returns its own X, and a horizontal segment (dAll 0)
			// returns double.MinValue.
			double dYBegin = dYArg - pt2dBeginArg.dY;
			double dYEnd = pt2dEndArg.dY - dYArg;

			if ( dYBegin == 0 )			return pt2dBeginArg.dX;
			if ( dYEnd == 0 )			return pt2dEndArg.dX;

			double dAll = dYBegin + dYEnd;
			if ( 0 == dAll )			return double.MinValue;

			return ( pt2dBeginArg.dX * dYEnd + pt2dEndArg.dX * dYBegin ) / dAll;
		} // end of getdXCross
		//--------------------------------------------
		// ** (始点Targetを中心にして)
		// ** ターゲットから線分Beginへ行く象限iQuadBegin
		// ** と線Endへ行く象限iQuadEndを比較して、場合分けをする
		// ** iQuadEndの方がiQuadBeginより象限1つ分多い歳、移動量をプラス１にする
		// ** 同様に比較して、象限１分少ない歳は移動量マイナス１。
		// ** 象限が同じ時、象限二つ分離れている時、
		// ** 始点Pointと終点とテストの1点の関係を検証する。
		// ** 歪んでいる場合もあるので、Y座標で区切って、どちらのY座標から
		// ** 求められたX座標が大きいを検証する。
		// ** 但し、発見した象限に達してから、始点からの分割によってできた線分
		// ** 個個への関係を比較するので、ある程度離れていると考えて良い。
		// ** 全体として始点Pointを中心にして
		// ** 線分Beginが象限分、移動量へ-２～２
		private int getIQuadMove( 
			Pt2d pt2dTargetArg, Pt2d pt2dBeginArg, Pt2d pt2dEndArg )
		{
			int iBegin = getIQuad( pt2dTargetArg, pt2dBeginArg );
			int iEnd = getIQuad( pt2dTargetArg, pt2dEndArg );
			double dXCross;
			// Encodes the pair of codes as a single number from 0 to 15, for example 1→3 gives 7.
			// Each case gives the signed change in quadrant count for one edge. Crossings from
			// above to below (7) and from below to above (13) pick +2 or -2 depending on which
			// side of the target the edge crosses.
			int iAll = iBegin * 4 + iEnd;		// 4=Quad
			switch ( iAll )
			{
				case  0: return  0;
				case  1: return  1;
				case  2: return  2;
				case  3: return -1;
				case  4: return -1;
				case  5: return  0;
				case  6: return  1;
				case  7:
					dXCross = getdXCross( pt2dTargetArg.dY, pt2dBeginArg, pt2dEndArg );
					if ( pt2dTargetArg.dX < dXCross ) return -2;
					else return 2;
				case  8: return -2;
				case  9: return -1;
				case 10: return  0;
				case 11: return  1;
				case 12: return  1;
				case 13:
					dXCross = getdXCross( pt2dTargetArg.dY, pt2dBeginArg, pt2dEndArg );
					if ( pt2dTargetArg.dX < dXCross )	return  2;
					else								return -2;
				case 14: return -1;
				case 15: return  0;
				default: return  0;
			} 
		} // end of getIQuadMove
		//--------------------------------------------
		// ** ---
		public override bool isContained( Pt2d pt2dArg )
		{
			if ( null == pt2dArg ) throw new ArgumentNullException( "pt2dArg" );
			if ( null == m_lstPt2d ) throw new Exception( "null == m_lstPt2d" );
			Pt2d pt2dBegin, pt2dEnd;
			int iMoveAll = 0;
			for ( int ii = 0; ii < m_lstPt2d.Count; ii++ )
			{
				pt2dBegin = m_lstPt2d[ii];
				pt2dEnd = ( ii + 1 < m_lstPt2d.Count ? m_lstPt2d[ii + 1] : m_lstPt2d[0] );
				iMoveAll += getIQuadMove( pt2dArg, pt2dBegin, pt2dEnd );
			}
			// A full turn around the point adds up to ±4. Example: target (0,0) and square
			// (1,-1),(1,1),(-1,1),(-1,-1) give the codes 3,1,1,3. The edges give +2 (crossing at X
			// 1), 0, +2 (crossing at X -1, which is not greater than 0) and 0, for a total of 4,
			// so the result is true.
			if ( iMoveAll <= -4 || 4 <= iMoveAll ) return true;
			return false;
		} // end of isContained
		//--------------------------------------------
		protected override void calcDCircumRect()
		{// 多角形を含む長方形を計算する
			// The box is filled only while Min is still above Max, which is its starting state, so
			// it is worked out once.
			if ( this.m_dXMin <= this.m_dXMax && this.m_dYMin <= this.m_dYMax ) return;
			if ( null == m_lstPt2d ) throw new Exception( "null == m_lstPt2d" );

			double dX, dY;
			foreach ( Pt2d pt2d in m_lstPt2d )
			{
				dX = pt2d.dX; dY = pt2d.dY;
				if ( dX < m_dXMin ) m_dXMin = dX;
				if ( m_dXMax < dX ) m_dXMax = dX;
				if ( dY < m_dYMin ) m_dYMin = dY;
				if ( m_dYMax < dY ) m_dYMax = dY;
			}
		} // end of calcDCircumRect
		//====================================
		// ** 座標変換delePt2dByPt2dに従って全データの座標を変換する
		// ** 新しい図形データを返す
		public override Shape2d convShWithConvPt2d( Shape2d.delePt2dByPt2d deleArg )
		{	// * error check
			if ( null == deleArg ) throw new ArgumentNullException( "deleArg" );
			// Returns null when there is no start point, which happens when the text constructor
			// found no valid coordinate pair.
			if ( null == m_pt2dStart ) return null;
			if ( null == m_lstPt2d ) throw new Exception( "null == m_lstPt2d" );
			// * conv
			List< Pt2d > pts2dConvLine = new List< Pt2d >();
			foreach ( Pt2d pt2d in m_lstPt2d ) pts2dConvLine.Add( deleArg( pt2d ) );
			return new Polygon2d( pts2dConvLine, isFinished, strExp );
		} // convShWithConvPt2d

	} // end of class Polygon2d
} // end of namespace coor
