using System.Drawing;

namespace coor
{
	/// <summary>
	/// Base of the overlay shapes (Point2d, Line2d, Circle2d, Polygon2d): the kind, the start
	/// point, a description, and the bounding box that each shape computes for itself. The box
	/// starts with Min greater than Max, which marks it as not yet computed.
	/// </summary>
	public abstract class Shape2d
	{
		public enum Kind { Point, Line, Circle, Polygon }
		// ** 座標変換
		public delegate Pt2d delePt2dByPt2d( Pt2d pt2dArg );
		// text form: fields separated by commas
		public static readonly char[] achSplitComma = { ',' };
		//--------------------------------------------
		protected Kind m_kind;
		protected Pt2d m_pt2dStart;
		public string strExp;								// 説明
		protected double m_dXMin = double.MaxValue;
		protected double m_dXMax = double.MinValue;
		protected double m_dYMin = double.MaxValue;
		protected double m_dYMax = double.MinValue;
		//--------------------------------------------
		public Kind kind { get { return m_kind; } }
		public string strKind { get { return m_kind.ToString(); } }
		public Pt2d pt2dStart { get { return m_pt2dStart; } }
		public PointF ptfStart { get { return m_pt2dStart.ptf; } }
		//--------------------------------------------
		abstract public Shape2d duplicateData();
		// ** 点が図形から距離dDistArg以内か
		abstract public bool isOver( Pt2d pt2dArg, double dDistArg );
		// ** 点が図形の内部か
		abstract public bool isContained( Pt2d pt2dArg );
		// ** 図形を含む長方形 m_dXMin..m_dYMax
		protected abstract void calcDCircumRect();
		// ** 全データの座標を変換した新しい図形
		abstract public Shape2d convShWithConvPt2d( delePt2dByPt2d deleArg );
	} // class Shape2d
} // namespace coor
