/*
 * Models a circle by its center, held as the start point, and one point on its circumference, so
 * the radius is never stored but recomputed from the two points on each read. Hit testing,
 * containment, the bounding rectangle and point mapping are all derived from that pair.
 */
using System;
using System.Drawing;

namespace coor
{
	/// <summary>
	/// Circle around the start point through the end point; dDist is its radius.
	/// </summary>
	public class Circle2d : Shape2d
	{
		//--------------------------------------------
		// * 変数 * //
		//--------------------------------------------
		private Pt2d m_pt2dEnd;									// 円周上の点
		//--------------------------------------------
		public Circle2d( Pt2d pt2dCenterArg, Pt2d pt2dEndArg, string strExpArg )
		{
			if ( null == pt2dCenterArg ) throw new ArgumentNullException( "pt2dCenterArg" );
			if ( null == pt2dEndArg ) throw new ArgumentNullException( "pt2dEndArg" );
			m_kind = Kind.Circle;
			m_pt2dStart = pt2dCenterArg;
			m_pt2dEnd = pt2dEndArg;
			// A null expression leaves strExp at whatever value the base class gives it.
			if ( null != strExpArg ) strExp = strExpArg;
		}
		//--------------------------------------------
		public Pt2d pt2dEnd { get { return m_pt2dEnd; } }
		public PointF ptfEnd { get { return m_pt2dEnd.ptf; } }
		// ** 半径
		public double dDist { get { return ( m_pt2dEnd - m_pt2dStart ).dLen(); } }
		//--------------------------------------------
		override public Shape2d duplicateData()
		{ return new Circle2d( m_pt2dStart, m_pt2dEnd, strExp ); }
		//--------------------------------------------
		// ** 円周から距離dDistArg以内
		public override bool isOver( Pt2d pt2dArg, double dDistArg )
		{
			if ( null == pt2dArg ) throw new ArgumentNullException( "pt2dArg" );
			// Passes when the point's distance from the center differs from the radius by no more
			// than the tolerance, inside or outside: with center (0,0) and end (3,4) the radius is
			// 5, so (6,0) is 1 off and passes with tolerance 1.
			return Math.Abs( ( pt2dArg - m_pt2dStart ).dLen() - dDist ) <= dDistArg;
		}
		//--------------------------------------------
		// ** 円の内部(円周を含む)
		public override bool isContained( Pt2d pt2dArg )
		{
			if ( null == pt2dArg ) throw new ArgumentNullException( "pt2dArg" );
			return ( pt2dArg - m_pt2dStart ).dLen() <= dDist;
		}
		//--------------------------------------------
		protected override void calcDCircumRect()
		{
			// Read once so the box is a square of side twice the radius around the center.
			double dR = dDist;
			m_dXMin = m_pt2dStart.dX - dR; m_dXMax = m_pt2dStart.dX + dR;
			m_dYMin = m_pt2dStart.dY - dR; m_dYMax = m_pt2dStart.dY + dR;
		}
		//--------------------------------------------
		public override Shape2d convShWithConvPt2d( Shape2d.delePt2dByPt2d deleArg )
		{
			if ( null == deleArg ) throw new ArgumentNullException( "deleArg" );
			// Only the two points are mapped, so the new radius is the distance between the mapped
			// center and the mapped circumference point.
			return new Circle2d( deleArg( m_pt2dStart ), deleArg( m_pt2dEnd ), strExp );
		}
	} // end of class Circle2d
} // end of namespace coor
