using img_prinerix;
using coor;
using FileSysPrinerix;
using mime_ext;
using misc;

namespace dcm_lib
{
    /// <summary>
    /// Describes a volume by its pixel counts, rescale values, one corner and three step vectors in
    /// world millimetres.
    /// </summary>
    public class Box
    {
        BufPlane[] m_abufPl;

        int m_iSmp;
        int m_iWid;            //Image Columns
        int m_iHei;            //Image Rows
        int m_iDep;            //Image Slices

        double m_dRs;          //Rescale Slope
        double m_dRi;          //Rescale Intercept

        // World coordinate system, unit mm, 3D

        // Desc                       // Coordinates
        // left top in plane          // LTAnSu       // Set by setCoor
        // right top in plane         // RTAnSu
        // left bottom in plane       // LTPoSu
        // right bottom in plane      // RTPoSu

        // left top in last plane     // LTAnIn
        // right top in last plane    // RTAnIn
        // left bottom in last plane  // LTPoIn
        // right bottom in last plane // RTPoIn

        Pt3d m_pt3dLtAnSu;
        Pt3d m_pt3dRtAnSu = null;
        Pt3d m_pt3dLtPoSu = null;
        Pt3d m_pt3dRtPoSu = null;

        Pt3d m_pt3dLtAnIn = null;
        Pt3d m_pt3dRtAnIn=null;
        Pt3d m_pt3dLtPoIn=null;
        Pt3d m_pt3dRtPoIn = null;

        Ve3d m_ve3dLtRt;
        Ve3d m_ve3dAnPo;
        Ve3d m_ve3dSuIn;

        public Box()
        {
        }
        public void setPxNum(int iDepArg, int iHeiArg, int iWidArg, int iSmpArg)
        {
            m_iDep = iDepArg;
            m_iHei = iHeiArg;
            m_iWid = iWidArg;
            m_iSmp = iSmpArg;
        }
        public void setRsRi(double dRsArg, double dRiArg) //RescaleSlope and RescaleIntercept attributes
        {
            m_dRs = dRsArg;
            m_dRi = dRiArg;
        }
        /// <summary>
        /// Only stores the references; corners come from them lazily, so call this after setPxNum
        /// or the step counts use zero sizes.
        /// </summary>
        public void setCoor(Pt3d pt3dLtAnSuArg, Ve3d m_ve3dLtRtArg, Ve3d m_ve3dAnPoArg,Ve3d m_ve3dSuInArg)
        {
            m_pt3dLtAnSu = pt3dLtAnSuArg;
            m_ve3dLtRt = m_ve3dLtRtArg;
            m_ve3dAnPo = m_ve3dAnPoArg;
            m_ve3dSuIn = m_ve3dSuInArg;
        }

        // left top in first plane
        public Pt3d pt3dLtAnSu
        {
            get { return m_pt3dLtAnSu; }
        }
        // get m_pt3dRtAnSu when need it
        public Pt3d pt3dRtAnSu
        {
            get
            {
                if (m_pt3dRtAnSu == null)
                {
                    // Null until setCoor supplies a corner and all three vectors; the result stays
                    // null, and nothing is cached, until then.
                    if (m_pt3dLtAnSu == null) return null;
                    if (m_ve3dLtRt == null) return null;
                    // Cached on first read and never cleared, so a later setCoor or setPxNum call
                    // does not move a corner already computed. Width steps: with 512 columns the
                    // right edge is 511 steps from the left, not 512.
                    m_pt3dRtAnSu = m_pt3dLtAnSu + m_ve3dLtRt * (m_iWid - 1);
                }
                return m_pt3dRtAnSu;
            }
        }
        public Pt3d pt3dLtPoSu
        {
            get
            {
                if (m_pt3dLtPoSu == null)
                {
                    if (m_pt3dLtAnSu == null) return null;
                    if (m_ve3dAnPo == null) return null;
                    // Rows run along m_ve3dAnPo, so a height of 1 gives the same point as the left
                    // top corner.
                    m_pt3dLtPoSu = m_pt3dLtAnSu + m_ve3dAnPo*(m_iHei-1);
                }
                return m_pt3dLtPoSu;
            }
        }
        // get m_pt3dRtPoSu when need it
        public Pt3d pt3dRtPoSu
        {
            get
            {
                if (m_pt3dRtPoSu == null)
                {
                    // Goes through the property rather than the field so the right top corner is
                    // computed and cached here if it was not yet.
                    Pt3d pt3dRtAnSu = this.pt3dRtAnSu; if (pt3dRtAnSu == null) return null;
                    if (m_ve3dAnPo == null) return null;
                    m_pt3dRtPoSu = pt3dRtAnSu + m_ve3dAnPo * (m_iHei - 1);
                }
                return m_pt3dRtPoSu;
            }
        }

        public Pt3d pt3dLtAnIn
        {
            get
            {
                if (m_pt3dLtAnIn == null)
                {
                    if (m_pt3dLtAnSu == null) return null;
                    if (m_ve3dSuIn == null) return null;
                    // Slice steps: with 1 slice the factor is 0 and the last plane equals the
                    // first; with 0 slices the corner lands one step before the first plane.
                    m_pt3dLtAnIn = m_pt3dLtAnSu + m_ve3dSuIn*(m_iDep-1);
                }
                return m_pt3dLtAnIn;
            }
        }
        // get m_pt3dRtAnIn when need it
        public Pt3d pt3dRtAnIn
        {
            get
            {
                if (m_pt3dRtAnIn == null)
                {
                    // Each last-plane corner builds on another cached corner, so every corner is
                    // derived from the same left top corner and vectors.
                    Pt3d pt3dLtAnIn=this.pt3dLtAnIn;if(pt3dLtAnIn==null)return null;
                    if (m_ve3dLtRt == null) return null;
                    m_pt3dRtAnIn = pt3dLtAnIn + m_ve3dLtRt * (m_iWid - 1);
                }
                return m_pt3dRtAnIn;
            }
        }
        // get Pt3d pt3dLtPoIn when need it
        public Pt3d pt3dLtPoIn
        {
            get
            {
                if (m_pt3dLtPoIn == null)
                {
                    Pt3d pt3dLtAnIn = this.pt3dLtAnIn; if (pt3dLtAnIn == null) return null;
                    if (m_ve3dAnPo == null) return null;
                    m_pt3dLtPoIn = pt3dLtAnIn + m_ve3dAnPo * (m_iHei - 1);
                }
                return m_pt3dLtPoIn;
            }
        }
        // get Pt3d pt3dRtPoIn when need it
        public Pt3d pt3dRtPoIn
        {
            get
            {
                if (m_pt3dRtPoIn == null)
                {
                    Pt3d pt3dLtPoIn = this.pt3dLtPoIn; if (pt3dLtPoIn == null) return null;
                    if (m_ve3dLtRt == null) return null;
                    m_pt3dRtPoIn = pt3dLtPoIn + m_ve3dLtRt * (m_iWid - 1);
                }
                return m_pt3dRtPoIn;
            }
        }
    }
}
