/*
 * Pairs pre-transformed colored vertices with a primitive type and count so one call draws them on
 * a Direct3D device, optionally keeping a screen point as an anchor.
 */
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;
using System.Drawing;
using System.Windows.Forms;

namespace DxViewer
{
	class DxShape
	{
		PrimitiveType m_ptype;
		/// <summary>
		/// Primitive count, not vertex count: a TriangleList with 2 needs 6 vertices.
		/// </summary>
		int m_iCount;
		CustomVertex.TransformedColored[] m_avtx;
		Point m_pt;

		public DxShape( PrimitiveType ptypeArg, int iCountArg,
			CustomVertex.TransformedColored[] avtxArg, Point ptArg )
		{
			m_ptype = ptypeArg;
			m_iCount = iCountArg;
			m_avtx = avtxArg;
			m_pt = ptArg;
		}

		/// <summary>
		/// AnchorPoint stays at (0,0) when this overload is used.
		/// </summary>
		public DxShape( PrimitiveType ptypeArg, int iCountArg,
			CustomVertex.TransformedColored[] avtxArg )
		{
			m_ptype = ptypeArg;
			m_iCount = iCountArg;
			m_avtx = avtxArg;
		}

		public void Draw( Device devArg ) {
			devArg.DrawUserPrimitives( m_ptype, m_iCount, m_avtx );  
		}

		public Point AnchorPoint { get { return m_pt; } }

	}
}  // namespace DxViewer
