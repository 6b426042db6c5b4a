/*
 * Models a single point stored as the start point; it has no extent, so its bounding box collapses
 * to that point and containment is always false.
 */
using System;

namespace coor
{
	/// <summary>
	/// A single point; the start point is the point itself.
	/// </summary>
	public class Point2d : Shape2d
	{
		//--------------------------------------------
		public Point2d( Pt2d pt2dArg, string strExpArg )
		{
			if ( null == pt2dArg ) throw new ArgumentNullException( "pt2dArg" );
			m_kind = Kind.Point;
			m_pt2dStart = pt2dArg;
			if ( null != strExpArg ) strExp = strExpArg;
		}
		//--------------------------------------------
		override public Shape2d duplicateData()
		{ return new Point2d( m_pt2dStart, strExp ); }
		//--------------------------------------------
		// ** 点から距離dDistArg以内
		public override bool isOver( Pt2d pt2dArg, double dDistArg )
		{
			if ( null == pt2dArg ) throw new ArgumentNullException( "pt2dArg" );
			// A plain inclusive distance test: with tolerance 2, a point exactly 2 away passes.
			return ( pt2dArg - m_pt2dStart ).dLen() <= dDistArg;
		}
		//--------------------------------------------
		// ** 点には内部がない
		public override bool isContained( Pt2d pt2dArg )
		{ return false; }
		//--------------------------------------------
		protected override void calcDCircumRect()
		{
			m_dXMin = m_dXMax = m_pt2dStart.dX;
			m_dYMin = m_dYMax = m_pt2dStart.dY;
		}
		//--------------------------------------------
		public override Shape2d convShWithConvPt2d( Shape2d.delePt2dByPt2d deleArg )
		{
			if ( null == deleArg ) throw new ArgumentNullException( "deleArg" );
			// The mapped copy keeps the same expression string.
			return new Point2d( deleArg( m_pt2dStart ), strExp );
		}
	} // end of class Point2d
} // end of namespace coor
