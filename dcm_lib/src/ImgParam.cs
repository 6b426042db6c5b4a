/*
 * Holds per-image parameters as public fields with fixed defaults set in the constructor, plus one
 * static index table shared by all instances.
 */
namespace dcm_lib {
    /// <summary>
    /// 収録画像情報。を操作しない箇所もあるが共通項目としてここに記載する.
    /// 楽観技術集か.
    /// </summary>
    public class ImgParam {
        public bool isSigned;
        /// <summary>dicom由来？</summary>
        public bool isMono1;
        /// <summary>
        /// Filled once by the static constructor. aiSmp returns this same array to every caller, so
        /// a change to its elements is seen everywhere.
        /// </summary>
        private static int[] sm_aiSmp;

        // Spa と異なり、ひとまとまり(附則id_sp)とする方法もあるわ。

        public double[] adSzPix;
        public double[] adTopLeft;
        public double[] adVxVy;

        /// <summary>saveSp AddAttr Stuid. SaveSpa</summary>
        public string strStUid;
        /// <summary>saveSp AddAttr Stuid. SaveSpa</summary>
        public string strSeUid;
        public string strMod;

        static ImgParam() {
            sm_aiSmp = new int[] { 0, 1, 2 };
        }

        public static int[] aiSmp {
            get { return sm_aiSmp; }
        }

        public ImgParam() {
            isSigned = false;
            isMono1 = false;

            // Both pixel-size entries default to 0.684, the origin to zeros, and the direction
            // triples to (1,0,0) and (0,1,0). strMod starts empty and the UIDs start null.
            adSzPix = new double[] { 0.684, 0.684 };
            adTopLeft = new double[3];
            adVxVy = new double[] { 1.0, 0, 0, 0, 1.0, 0 };

            strStUid = null;
            strSeUid = null;
            strMod = "";
        }
    }
}
