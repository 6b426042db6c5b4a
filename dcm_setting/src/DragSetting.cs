/*
 * Maps combinations of mouse-button flags and Shift/Ctrl flags to DragMode values, and stores that
 * mapping as tab-separated text. Each combination has its own DragMode field. ini fills every
 * field with defaults, and the string constructor then overwrites them from text through
 * loadFromStr, so parsing must come after ini. getModByMBtnAndModifier narrows the flags down to
 * one field, and ToString writes the 28 fields in the order loadFromStr reads them, so its output
 * rebuilds the same mapping.
 */
namespace dcm_setting {
    using System;
    
    
    /// <summary>
    /// マウスドラッグの動作IDを格納するクラス。
    /// </summary>
    public class DragSetting {
        
        /// <summary>
        /// ドラッグモードとして機能すうる値
        /// </summary>
        public enum DragMode {
            /// <summary>
            /// The numbers are fixed explicitly. loadFromStr uses Enum.Parse, which accepts a
            /// member name or its number, while ToString writes names. Renaming a member therefore
            /// stops older saved strings from loading, and changing a number changes what numeric
            /// tokens mean.
            /// </summary>
            ImgPos = 0,
            ImgMag = 1,
            ImgSlice = 2,
            ImgWlww = 3,
            ImgFusion = 4,
            ImgFusionWlww = 5,
            DrawCircle = 6,
            DrawLine = 7,
            DrawPolygon = 8,
            ImgSliceNS = 9,
            Del = 10,
            Loupe = 11,
            LnkPt = 12,
            /// <summary>
            /// getModByMBtnAndModifier returns Non when no button flag is set. It can also be
            /// stored in any field like the other members.
            /// </summary>
            Non = 13
        }
        /// <summary>
        /// In getModByMBtnAndModifier, C1 in a field name means isCtrlArg is true and S1 means
        /// isShiftArg is true, with C0 and S0 for false. The prefix (Lt, Md, Rt, RL, ML, MR, MLR)
        /// stands for the set of button flags. The declaration order is also the column order used
        /// by loadFromStr and ToString.
        /// </summary>
        public DragMode modLtC0S0;
        public DragMode modLtC0S1;
        public DragMode modLtC1S0;
        public DragMode modLtC1S1;
        public DragMode modMdC0S0;
        public DragMode modRtC0S0;
        public DragMode modRLC0S0;
        public DragMode modMLC0S0;
        public DragMode modMRC0S0;
        public DragMode modMLRC0S0;
        public DragMode modMdC0S1;
        public DragMode modRtC0S1;
        public DragMode modRLC0S1;
        public DragMode modMLC0S1;
        public DragMode modMRC0S1;
        public DragMode modMLRC0S1;
        public DragMode modMdC1S0;
        public DragMode modRtC1S0;
        public DragMode modRLC1S0;
        public DragMode modMLC1S0;
        public DragMode modMRC1S0;
        public DragMode modMLRC1S0;
        public DragMode modMdC1S1;
        public DragMode modRtC1S1;
        public DragMode modRLC1S1;
        public DragMode modMLC1S1;
        public DragMode modMRC1S1;
        public DragMode modMLRC1S1;
        
        /// <summary>
        /// 動作指定を初期化する。
        /// </summary>
        public DragSetting() {
            // Without a string, the object holds only the defaults from ini.
            this.ini();
        }

        public DragSetting(string strArg) { 
            // ini must run first. loadFromStr overwrites only as many fields as the text has
            // tokens and stops at the first bad token, so every field it does not reach keeps its
            // default.
            this.ini();
            this.loadFromStr(strArg);
        }
        
        /// <summary>
        /// 動作指定を初期化する。
        /// </summary>
        private void ini() {
            // This is the default mapping, applied before any string is read. For example, Ctrl
            // with the Rt flag alone gives ImgFusionWlww (modRtC1S0), and Shift+Ctrl with both Lt
            // and Rt gives Del (modRLC1S1).
            this.modLtC0S0 = DragMode.ImgSliceNS;
            this.modLtC0S1 = DragMode.ImgSlice;
            this.modLtC1S0 = DragMode.ImgWlww;
            this.modLtC1S1 = DragMode.ImgMag;
            this.modMdC0S0 = DragMode.ImgMag;
            this.modRtC0S0 = DragMode.ImgWlww;
            this.modRLC0S0 = DragMode.ImgPos;
            this.modMLC0S0 = DragMode.ImgMag;
            this.modMRC0S0 = DragMode.ImgMag;
            this.modMLRC0S0 = DragMode.ImgMag;
            this.modMdC0S1 = DragMode.LnkPt;
            this.modRtC0S1 = DragMode.ImgFusion;
            this.modRLC0S1 = DragMode.DrawLine;
            this.modMLC0S1 = DragMode.ImgMag;
            this.modMRC0S1 = DragMode.ImgMag;
            this.modMLRC0S1 = DragMode.ImgMag;
            this.modMdC1S0 = DragMode.Loupe;
            this.modRtC1S0 = DragMode.ImgFusionWlww;
            this.modRLC1S0 = DragMode.DrawCircle;
            this.modMLC1S0 = DragMode.ImgMag;
            this.modMRC1S0 = DragMode.ImgMag;
            this.modMLRC1S0 = DragMode.ImgMag;
            this.modMdC1S1 = DragMode.ImgMag;
            this.modRtC1S1 = DragMode.ImgWlww;
            this.modRLC1S1 = DragMode.Del;
            this.modMLC1S1 = DragMode.ImgMag;
            this.modMRC1S1 = DragMode.ImgMag;
            this.modMLRC1S1 = DragMode.ImgMag;
        }
        
        /// <summary>
        /// mbtn, key dwn状態から、動作を変更する。
        /// </summary>
        public DragMode getModByMBtnAndModifier(DragMode modArg, bool isLtArg, bool isMdArg, bool isRtArg, bool isShiftArg, bool isCtrlArg) {
            // ボタンの組み合わせ
            if (isMdArg) {
                // The checks run isMdArg, then isLtArg, then isRtArg, then isShiftArg, then
                // isCtrlArg, so each set of flags lands on one return. For example, isLtArg,
                // isRtArg and isCtrlArg true with isMdArg and isShiftArg false returns modRLC1S0,
                // which defaults to DrawCircle. With Md set, adding Lt and Rt reads MLR fields, Lt
                // alone ML, Rt alone MR, and neither the Md fields.
                if (isLtArg) {
                    if (isRtArg) {
                        if (isShiftArg) {
                            if (isCtrlArg) return this.modMLRC1S1;
                            else return this.modMLRC0S1;
                        } else {
                            if (isCtrlArg) return this.modMLRC1S0;
                            else return this.modMLRC0S0;
                        }
                    } else {
                        if (isShiftArg) {
                            if (isCtrlArg) return this.modMLC1S1;
                            else return this.modMLC0S1;
                        } else {
                            if (isCtrlArg) return this.modMLC1S0;
                            else return this.modMLC0S0;
                        }
                        
                    }
                } else {
                    if (isRtArg) {
                        if (isShiftArg) {
                            if (isCtrlArg) return this.modMRC1S1;
                            else return this.modMRC0S1;
                        } else {
                            if (isCtrlArg) return this.modMRC1S0;
                            else return this.modMRC0S0;
                        }
                    } else {
                        if (isShiftArg) {
                            if (isCtrlArg) return this.modMdC1S1;
                            else return this.modMdC0S1;
                        } else {
                            if (isCtrlArg) return this.modMdC1S0;
                            else return this.modMdC0S0;
                        }
                        
                    }
                }
            } else {
                // Without the Md flag, Lt with Rt reads the RL fields, Lt alone the Lt fields, and
                // Rt alone the Rt fields.
                if (isLtArg) {
                    if (isRtArg) {
                        if (isShiftArg) {
                            if (isCtrlArg) return this.modRLC1S1;
                            else return this.modRLC0S1;
                        } else {
                            if (isCtrlArg) return this.modRLC1S0;
                            else return this.modRLC0S0;
                        }
                    } else {
                        if (isShiftArg) {
                            if (isCtrlArg) return this.modLtC1S1;
                            else return this.modLtC0S1;
                        } else {
                            // With only the Lt flag and neither modifier, the caller's modArg is
                            // returned unchanged instead of a stored field, so that combination
                            // keeps whatever mode the caller passes in.
                            if (isCtrlArg) return this.modLtC1S0;
                            else return modArg;
                        }
                        
                    }
                } else {
                    // If isRtArg is also false here, no button flag is set and control falls
                    // through to Non without checking the modifier flags.
                    if (isRtArg) {
                        if (isShiftArg) {
                            if (isCtrlArg) return this.modRtC1S1;
                            else return this.modRtC0S1;
                        } else {
                            if (isCtrlArg) return this.modRtC1S0;
                            else return this.modRtC0S0;
                        }
                    }
                }
            }
            // Reached only when all three button flags are false, whatever Shift and Ctrl are.
            return DragMode.Non;
        }
        
        /// <summary>
        /// tab区切りの文字列を読み込む
        /// </summary>
        private void loadFromStr(string strArg) {
            // A null string leaves every field at its ini default.
            if (strArg == null) return;

            char[] sep = { '\t' };
            // Tokens are positional. Token i goes to the i-th field in declaration order, tokens
            // past the 28th are ignored, and a shorter list fills only the leading fields.
            string[] spl_ary = strArg.Split(sep);
            // Enum.Parse throws on a token that is neither a member name nor a number, including
            // an empty token, and the empty catch then ends parsing silently. For example,
            // "ImgPos\tFoo\tDel" sets modLtC0S0 to ImgPos, fails on "Foo", and leaves modLtC0S1
            // and modLtC1S0 at ImgSlice and ImgWlww instead of taking Del. An empty input splits
            // into one empty token, so nothing changes.
            try {
                // This Enum.Parse overload matches names case-sensitively. A numeric token outside
                // 0 to 13 is accepted and stored as that raw number.
                if (1 <= spl_ary.Length) this.modLtC0S0 = (DragMode)System.Enum.Parse(typeof(DragMode), spl_ary[0]);
                if (2 <= spl_ary.Length) this.modLtC0S1 = (DragMode)System.Enum.Parse(typeof(DragMode), spl_ary[1]);
                if (3 <= spl_ary.Length) this.modLtC1S0 = (DragMode)System.Enum.Parse(typeof(DragMode), spl_ary[2]);
                if (4 <= spl_ary.Length) this.modLtC1S1 = (DragMode)System.Enum.Parse(typeof(DragMode), spl_ary[3]);
                if (5 <= spl_ary.Length) this.modMdC0S0 = (DragMode)System.Enum.Parse(typeof(DragMode), spl_ary[4]);
                if (6 <= spl_ary.Length) this.modRtC0S0 = (DragMode)System.Enum.Parse(typeof(DragMode), spl_ary[5]);
                if (7 <= spl_ary.Length) this.modRLC0S0 = (DragMode)System.Enum.Parse(typeof(DragMode), spl_ary[6]);
                if (8 <= spl_ary.Length) this.modMLC0S0 = (DragMode)System.Enum.Parse(typeof(DragMode), spl_ary[7]);
                if (9 <= spl_ary.Length) this.modMRC0S0 = (DragMode)System.Enum.Parse(typeof(DragMode), spl_ary[8]);
                if (10 <= spl_ary.Length) this.modMLRC0S0 = (DragMode)System.Enum.Parse(typeof(DragMode), spl_ary[9]);
                if (11 <= spl_ary.Length) this.modMdC0S1 = (DragMode)System.Enum.Parse(typeof(DragMode), spl_ary[10]);
                if (12 <= spl_ary.Length) this.modRtC0S1 = (DragMode)System.Enum.Parse(typeof(DragMode), spl_ary[11]);
                if (13 <= spl_ary.Length) this.modRLC0S1 = (DragMode)System.Enum.Parse(typeof(DragMode), spl_ary[12]);
                if (14 <= spl_ary.Length) this.modMLC0S1 = (DragMode)System.Enum.Parse(typeof(DragMode), spl_ary[13]);
                if (15 <= spl_ary.Length) this.modMRC0S1 = (DragMode)System.Enum.Parse(typeof(DragMode), spl_ary[14]);
                if (16 <= spl_ary.Length) this.modMLRC0S1 = (DragMode)System.Enum.Parse(typeof(DragMode), spl_ary[15]);
                if (17 <= spl_ary.Length) this.modMdC1S0 = (DragMode)System.Enum.Parse(typeof(DragMode), spl_ary[16]);
                if (18 <= spl_ary.Length) this.modRtC1S0 = (DragMode)System.Enum.Parse(typeof(DragMode), spl_ary[17]);
                if (19 <= spl_ary.Length) this.modRLC1S0 = (DragMode)System.Enum.Parse(typeof(DragMode), spl_ary[18]);
                if (20 <= spl_ary.Length) this.modMLC1S0 = (DragMode)System.Enum.Parse(typeof(DragMode), spl_ary[19]);
                if (21 <= spl_ary.Length) this.modMRC1S0 = (DragMode)System.Enum.Parse(typeof(DragMode), spl_ary[20]);
                if (22 <= spl_ary.Length) this.modMLRC1S0 = (DragMode)System.Enum.Parse(typeof(DragMode), spl_ary[21]);
                if (23 <= spl_ary.Length) this.modMdC1S1 = (DragMode)System.Enum.Parse(typeof(DragMode), spl_ary[22]);
                if (24 <= spl_ary.Length) this.modRtC1S1 = (DragMode)System.Enum.Parse(typeof(DragMode), spl_ary[23]);
                if (25 <= spl_ary.Length) this.modRLC1S1 = (DragMode)System.Enum.Parse(typeof(DragMode), spl_ary[24]);
                if (26 <= spl_ary.Length) this.modMLC1S1 = (DragMode)System.Enum.Parse(typeof(DragMode), spl_ary[25]);
                if (27 <= spl_ary.Length) this.modMRC1S1 = (DragMode)System.Enum.Parse(typeof(DragMode), spl_ary[26]);
                // The 28th token fills the last field. A trailing tab adds a 29th, empty token
                // that is never read.
                if (28 <= spl_ary.Length) this.modMLRC1S1 = (DragMode)System.Enum.Parse(typeof(DragMode), spl_ary[27]);
            }catch {
            }
        }
        
        /// <summary>
        /// tab区切りの文字列として返す。
        /// </summary>
        public override string ToString() {
            // Names are joined with single tabs and no trailing tab, in the order loadFromStr
            // reads them. The result has 28 tokens, and passing it to the string constructor
            // restores the same values. A value outside the named members is written as its
            // number, which Enum.Parse also reads back.
            string strRtn = this.modLtC0S0.ToString();
            strRtn = strRtn + "\t" + this.modLtC0S1.ToString();
            strRtn = strRtn + "\t" + this.modLtC1S0.ToString();
            strRtn = strRtn + "\t" + this.modLtC1S1.ToString();
            strRtn = strRtn + "\t" + this.modMdC0S0.ToString();
            strRtn = strRtn + "\t" + this.modRtC0S0.ToString();
            strRtn = strRtn + "\t" + this.modRLC0S0.ToString();
            strRtn = strRtn + "\t" + this.modMLC0S0.ToString();
            strRtn = strRtn + "\t" + this.modMRC0S0.ToString();
            strRtn = strRtn + "\t" + this.modMLRC0S0.ToString();
            strRtn = strRtn + "\t" + this.modMdC0S1.ToString();
            strRtn = strRtn + "\t" + this.modRtC0S1.ToString();
            strRtn = strRtn + "\t" + this.modRLC0S1.ToString();
            strRtn = strRtn + "\t" + this.modMLC0S1.ToString();
            strRtn = strRtn + "\t" + this.modMRC0S1.ToString();
            strRtn = strRtn + "\t" + this.modMLRC0S1.ToString();
            strRtn = strRtn + "\t" + this.modMdC1S0.ToString();
            strRtn = strRtn + "\t" + this.modRtC1S0.ToString();
            strRtn = strRtn + "\t" + this.modRLC1S0.ToString();
            strRtn = strRtn + "\t" + this.modMLC1S0.ToString();
            strRtn = strRtn + "\t" + this.modMRC1S0.ToString();
            strRtn = strRtn + "\t" + this.modMLRC1S0.ToString();
            strRtn = strRtn + "\t" + this.modMdC1S1.ToString();
            strRtn = strRtn + "\t" + this.modRtC1S1.ToString();
            strRtn = strRtn + "\t" + this.modRLC1S1.ToString();
            strRtn = strRtn + "\t" + this.modMLC1S1.ToString();
            strRtn = strRtn + "\t" + this.modMRC1S1.ToString();
            strRtn = strRtn + "\t" + this.modMLRC1S1.ToString();
            // A new field has to be added in the same position here, in loadFromStr, in ini and in
            // getModByMBtnAndModifier. Appending it at the end keeps strings written before the
            // change loadable, because their missing last token leaves the new field at its
            // default.
            return strRtn;
        }
    }
}
