/*
 * Holds the layout of a raw volume file and derives byte sizes from it: header offset, pixel type,
 * byte order, axis flips, dimensions, spacing, orientation and display defaults. The constructor
 * sets defaults for one 512x512 slice of the unsigned-short type. The computed properties chain
 * from pixel size to frame, data and leftover byte counts. They are evaluated on every read, so
 * they always reflect the current field values.
 */
using buf_prinerix;
using misc;
using img_prinerix;

namespace dcm_lib
{
    public class RawParam
    {
        #region public
        // ファイルに関するデータ
		public string strFilePath;          // ファイルパス（参考）
        public long lByLenFile;             // ファイル全体のデータサイズ
		// Analyze8.0ヘッダでは使用しない
        // ヘッダがMagicNumberのとき
        public bool isAna;	                 // Analyze8.0ヘッダ付か？
        public string strMagicNif;           // isAnaがfalseのときに使用
        public long lOffset;				// ヘッダのサイズ（ないときは0）
		// Typの文字表現
		public Plane.TypData numType;			// データ分解能
        public bool isBigEndian;			// Little or big Endian
		public bool isInvX;				// X方向を逆にする
		public bool isInvY;				// Y方向を逆にする
		public bool isInvZ;				// Z方向を逆にする

        // サンプル数（多くの場合は1）
        public int iSamples;	        // ヘッダに合わせて
        // サンプル時の順番（通常{0,1,2}：RGB型カラー）
        public int[] aiSmpOrdCol;       // ヘッダに合わせて

		// すべての３次元データの幅
		public int iWidth;
		// すべての３次元データの高さ
		public int iHeight;
		// １フェーズ分の枚数
		public int iSlices;
		// フェーズ数
		public int iPhases;

		// ピクセルあたり（２次元）の大きさ（ヘッダに合わせて）
		public double[] adSzPix;
		// スライスの高さまたはfoVの縦方向の長さ
		public double dInterval;

        // 左上の座標（ヘッダに合わせて）
        public double[] adTopLeft;
        // 縦方向と横方向のベクトルの座標（ヘッダに合わせて）
        public double[] adVxVy;

        // 描画時に最小値を黒、最大値を白に設定（ヘッダに合わせて）
        public bool isMono1;
        // Analyzeの値に入れてみて読み込めなかった場合、これらの値を使用（ヘッダに合わせて）
        public double dRs;
        public double dRi;
        // 元データのW/L
        public Wlww wlwwDefault;
        // 画像の種類を表現するDCM上の0028,0004情報（ヘッダに合わせて）
        public string strMod;
        // 画像番号の属する集団の集団UID
        public string strStUid;
        // 画像番号の属するシリーズのシリーズUID
        public string strSeUid;
        #endregion

        #region 属性
        public static int[] aiSmp { get { return sm_aiSmp; } }
        #endregion
        #region public
        public RawParam()
        {
            lByLenFile = (long)0;
            lOffset = (long)0;
            numType = Plane.TypData.iUshrt;
            isBigEndian = false;
            isInvX = false;
            isInvY = false;
            isInvZ = false;
            iSamples = 1;
            // This is the shared static array, not a copy, so writing an element here also changes
            // aiSmp and the default order of every other instance.
            aiSmpOrdCol = sm_aiSmp;
            iWidth = 512;
            iHeight = 512;
            iSlices = 1;
            iPhases = 1;
            adSzPix = new double[] { (double)1, (double)1 };
            dInterval = (double)1;
            adTopLeft = new double[3];
            // Two 3-component direction vectors stored back to back; the default is the unit X
            // vector followed by the unit Y vector.
            adVxVy = new double[] {
                (double)1, (double)0, (double)0,
                (double)0, (double)1, (double)0};
            isMono1 = false;
            dRs = 1;
            dRi = 0;
            wlwwDefault = new Wlww();
            strMod = "";
            strStUid = null;
            strSeUid = null;
        }
        /// <summary>
        /// Bytes per pixel are the type depth times the sample count, e.g. a depth of 2 with
        /// iSamples 3 gives 6.
        /// </summary>
        public int iByLenPx
        {
            get
            {
                return Plane.iDepByTyp(numType) * iSamples;
            }
        }
        public long lByLenFrame
        {
            get
            {
                // Bytes for one width x height frame, e.g. 2 bytes per pixel x 512 x 512 = 524288.
                return iByLenPx * iWidth * iHeight;
            }
        }
        public long lByLenData
        {
            get
            {
                return lByLenFrame * iSlices * iPhases;
            }
        }
        public long lByRemain
        {
            get
            {
                // Bytes that belong neither to the header nor to the pixel data; a negative value
                // means lByLenFile is smaller than lOffset plus lByLenData.
                return lByLenFile - lByLenData - lOffset;
            }
        }
        public long lSmpAll
        {
            get
            {
                // The first factor is cast to long, so the whole product is computed in long.
                return (long)iSamples * iWidth * iHeight * iSlices * iPhases;
            }
        }
        #endregion

        #region private
        // サンプルが複数ある場合（Signedの場合は誰も見ない）
        private static int[] sm_aiSmp = new int[] { 0, 1, 2 };
        #endregion
    }
}
