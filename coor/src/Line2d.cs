/*
 * Models a line segment by its two end points; the length is recomputed from them, and hit tests
 * measure distance to the nearest point of the segment, not of the infinite line. A segment
 * encloses no area, so containment is always false, and its bounding box is spanned by the two end
 * points.
 */
using System;
using System.Drawing;

namespace coor
{
	/// <summary>
	/// Line segment from the start point to the end point; dDist is its length.
	/// </summary>
	public class Line2d : Shape2d
	{
		//--------------------------------------------
		// * 変数 * //
		//--------------------------------------------
		private Pt2d m_pt2dEnd;									// 終点
		//--------------------------------------------
		public Line2d( Pt2d pt2dStartArg, Pt2d pt2dEndArg, string strExpArg )
		{
			if ( null == pt2dStartArg ) throw new ArgumentNullException( "pt2dStartArg" );
			if ( null == pt2dEndArg ) throw new ArgumentNullException( "pt2dEndArg" );
			m_kind = Kind.Line;
			m_pt2dStart = pt2dStartArg;
			m_pt2dEnd = pt2dEndArg;
			if ( null != strExpArg ) strExp = strExpArg;
		}
		//--------------------------------------------
		public Pt2d pt2dEnd { get { return m_pt2dEnd; } }
		public PointF ptfEnd { get { return m_pt2dEnd.ptf; } }
		// ** 長さ
		public double dDist { get { return ( m_pt2dEnd - m_pt2dStart ).dLen(); } }
		//--------------------------------------------
		override public Shape2d duplicateData()
		{ return new Line2d( m_pt2dStart, m_pt2dEnd, strExp ); }
		//--------------------------------------------
		// ** 線分から距離dDistArg以内 (線分上の最も近い点との距離)
		public override bool isOver( Pt2d pt2dArg, double dDistArg )
		{
			if ( null == pt2dArg ) throw new ArgumentNullException( "pt2dArg" );
			Ve2d ve2dLine = m_pt2dEnd - m_pt2dStart;
			double dLen2 = ve2dLine & ve2dLine;
			// dT places the point's foot along the segment, 0 at the start and 1 at the end; a
			// zero-length segment has no direction, so dT is 0 and the test becomes a distance
			// check from the start point.
			double dT = ( 0.0 == dLen2 ? 0.0 : ( ( pt2dArg - m_pt2dStart ) & ve2dLine ) / dLen2 );
			if ( dT < 0.0 ) dT = 0.0;
			// Clamping keeps the nearest point on the segment, so a point beyond either end is
			// measured from that end: for the segment (0,0) to (10,0), the point (15,3) is
			// measured from (10,0), about 5.83 away.
			if ( 1.0 < dT ) dT = 1.0;
			return ( pt2dArg - ( m_pt2dStart + ve2dLine * dT ) ).dLen() <= dDistArg;
		}
		//--------------------------------------------
		// ** 線分には内部がない
		public override bool isContained( Pt2d pt2dArg )
		{ return false; }
		//--------------------------------------------
		protected override void calcDCircumRect()
		{
			m_dXMin = Math.Min( m_pt2dStart.dX, m_pt2dEnd.dX );
			m_dXMax = Math.Max( m_pt2dStart.dX, m_pt2dEnd.dX );
			m_dYMin = Math.Min( m_pt2dStart.dY, m_pt2dEnd.dY );
			m_dYMax = Math.Max( m_pt2dStart.dY, m_pt2dEnd.dY );
		}
		//--------------------------------------------
		public override Shape2d convShWithConvPt2d( Shape2d.delePt2dByPt2d deleArg )
		{
			if ( null == deleArg ) throw new ArgumentNullException( "deleArg" );
			return new Line2d( deleArg( m_pt2dStart ), deleArg( m_pt2dEnd ), strExp );
		}
	} // end of class Line2d
} // end of namespace coor
