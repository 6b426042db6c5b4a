using System;
using System.Collections.Generic;                                                           //List
using System.IO;                                                                            //StringWriter, MemoryStream
using buf_prinerix;                                                                              //bBuf, bString
using misc;
using FileSysPrinerix;

namespace dcm_lib
{
    /// <summary>
    /// dcmElement
    /// </summary>
    public class dcmElement
    {
        /// <summary>
        /// m_strError
        /// </summary>
        private string m_strError = null;                                                   //field: error message

        /// <summary>
        /// m_df
        /// </summary>
        private dcmFile m_df = null;                                                         //field: dcmFile Object

        /// <summary>
        /// m_itemParent
        /// </summary>
        private dcmItem m_itemParent = null;                                                //field: parent Item(if the Element is not nested, it is null).

        /// <summary>
        /// m_lstItemChild
        /// </summary>
        private List<dcmItem> m_lstItemChild = null;                                        //field: nested Items (if the Element is not nested, it is null).

        /// <summary>
        /// m_isModified
        /// </summary>
        private bool m_isModified = false;                                                  //field: m_isModified

        /// <summary>
        /// m_bstrData
        /// </summary>
        private bString m_bstrData;                                                         //field: Absolute physical binary of the Element

        /// <summary>
        /// m_isBig
        /// </summary>
        private bool m_isBig = false;                                                       //field: big endian flag

        /// <summary>
        /// m_iTag1
        /// </summary>
        private int m_iTag1;                                                                //field: m_iTag1

        /// <summary>
        /// m_iTag2
        /// </summary>
        private int m_iTag2;                                                                //field: m_iTag2

        /// <summary>
        /// m_iType
        /// </summary>
        private int m_iType;                                                                //field: Type of the Element (layout of header and nesting)

        /// <summary>
        /// m_vr
        /// </summary>
        private dcmEleStd.VR m_vr;                                                          //field: m_vr

        /// <summary>
        /// m_eleStd
        /// </summary>
        private dcmEleStd m_eleStd = null;                                                  //field: dcmEleStd Object

        /// <summary>
        /// checkTags(for read)
        /// </summary>
        /// <param name="prevTag1Arg">prevTag1Arg</param>
        /// <param name="prevTag2Arg">prevTag2Arg</param>
        /// <param name="curTag1Arg">curTag1Arg</param>
        /// <param name="curTag2Arg">curTag2Arg</param>
        /// <param name="isVrArg">isVrArg</param>
        /// <returns>
        /// true: The tag is acceptable.
        /// </returns>
        private static bool checkTags(int prevTag1Arg, int prevTag2Arg, int curTag1Arg, int curTag2Arg, bool isVrArg)
        {
            //(For work) Tag value to be combined
            long lPrevTag = ((long)prevTag1Arg << 16) | (prevTag2Arg & 0xFFFF);
            long lCurTag = ((long)curTag1Arg << 16) | (curTag2Arg & 0xFFFF);

            //Exclude an illegal value beforehand
            if (lCurTag >= 0x80000000 &&
                lCurTag != 0xE07F0000 &&
                lCurTag != 0xE07F1000 &&
                lCurTag != 0xFFFAFFFA &&                                                    //Digital Signatures Sequence
                lCurTag != 0xFFFCFFFC &&                                                    //Data Set Trailing Padding
                lCurTag != 0xFFFEE000 &&                                                    //beginning of item
                lCurTag != 0xFFFEE00D &&                                                    //end of item
                lCurTag != 0xFFFEE0DD)                                                      //end of sequence
                return false;

            //Exclude bytes stream seemed to be a Tag that is not sorted
            if (isVrArg || (lPrevTag < lCurTag))
            {
                return true;
            }

            return false;
        }
        
        /// <summary>
        /// Reading as Type1
        /// </summary>
        public static long readAsType1(dcmFile dfArg, dcmItem itemParentArg, bString bstrSrcArg, List<dcmElement> lstEleArg, long lPosArg, int iLastTag1Arg, int iLastTag2Arg, bool isBigArg, ref string strErrRef, ref bool isErrRef)
        {
            if (bstrSrcArg == null)
                throw new ArgumentNullException("bstrSrcArg");
            if (lstEleArg == null)
                throw new ArgumentNullException("lstEleArg");
            if (lPosArg > bstrSrcArg.lLen - 12)                                                 // 4for Tag + 2for VR + 2for Colon + 4for Length
                return -1;

            //Reading tag
            int iTag1 = bstrSrcArg.readToInt(lPosArg, 2, isBigArg);
            int iTag2 = bstrSrcArg.readToInt(lPosArg + 2, 2, isBigArg);

            //Check for the order Tag
            if (!checkTags(iLastTag1Arg, iLastTag2Arg, iTag1, iTag2, true))
                return -1;

            //Read VR
            string strVrAs1 = bstrSrcArg.readToString(lPosArg + 4, 2);
            if (dcmEleStd.isInvalidVrType1Str(strVrAs1))
                return -1;

            //Length
            long iLen = (int)bstrSrcArg.readToUint(lPosArg + 8, 4, isBigArg);                   // "(int)" is for shoving off of negative sign default from readToUint.
            if (iLen < 0)
                return -1;

            //Check even.
            if (0 != iLen % 2)
                return -1;

            //Check the range.
            if (lPosArg + 12 + iLen > bstrSrcArg.lLen)
                return -1;

            //Check the next Tag
            int iTag1Next, iTag2Next;
            if (lPosArg + 12 + iLen + 4 <= bstrSrcArg.lLen)
            {
                iTag1Next = bstrSrcArg.readToInt(lPosArg + 12 + iLen + 0, 2, isBigArg);
                iTag2Next = bstrSrcArg.readToInt(lPosArg + 12 + iLen + 2, 2, isBigArg);
                if (!checkTags(iTag1, iTag2, iTag1Next, iTag2Next, true))
                    return -1;
            }

            //Read data
            bString bstrData = new bString(bstrSrcArg.bBufData, bstrSrcArg.lStart + lPosArg + 12, iLen);
            dcmElement dcmEleNew = new dcmElement(dfArg, itemParentArg, isBigArg, iTag1, iTag2, 1, strVrAs1, bstrData);

            //If something happened at the time of the creation.
            if (dcmEleNew.strError != null && 0 < dcmEleNew.strError.Length)
            {
                if (strErrRef == null)
                    strErrRef = "";

                strErrRef = strErrRef + String.Format(dcmFile_str.NEW_ELE_FAILED, "readAsType1") + "\n" + 
                                                                                         dcmEleNew.strError;
                isErrRef = true;
                return -1;
            }

            lstEleArg.Add(dcmEleNew);

            return (12 + iLen);
        }

        /// <summary>
        /// Reading as Type2
        /// </summary>
        public static long readAsType2(dcmFile dfArg, dcmItem itemParentArg, bString bstrSrcArg, List<dcmElement> lstEleArg, long lPosArg, int iLastTag1Arg, int iLastTag2Arg, bool isBigArg, ref string strErrRef, ref bool isErrRef)
        {
            //Normal return value of 1 or more, abnormal termination is -1

            if (bstrSrcArg == null)
                throw new ArgumentNullException("bstrSrcArg");
            if (lstEleArg == null)
                throw new ArgumentNullException("lstEleArg");
            if (lPosArg > bstrSrcArg.lLen - 8)                                                  // for 8,4 for Tag + 2 for Length
                return -1;

            //Read Tag
            int iTag1 = bstrSrcArg.readToInt(lPosArg, 2, isBigArg);
            int iTag2 = bstrSrcArg.readToInt(lPosArg + 2, 2, isBigArg);

            //Check for the order Tag
            if (!checkTags(iLastTag1Arg, iLastTag2Arg, iTag1, iTag2, true))
                return -1;

            //Read VR
            string strVrAs1 = bstrSrcArg.readToString(lPosArg + 4,2);

            //If it falls in the Type1 category
            if (!dcmEleStd.isInvalidVrType1Str(strVrAs1))
                return -1;

            //If a VR is not matched
            if (dcmEleStd.isInvalidVrStr(strVrAs1))
                return -1;

            //Length
            long iLen = (int)bstrSrcArg.readToUint(lPosArg + 6, 2, isBigArg);                   // "(int)" is for shoving off of negative sign default from readToUint.
            if (iLen < 0)
                return -1;

            //Check even.
            if (0 != iLen % 2)
                return -1;

            //Check the range.
            if (lPosArg + 8 + iLen > bstrSrcArg.lLen)
                return -1;

            //Check the next Tag
            int iTag1Next, iTag2Next;
            if (lPosArg + 8 + iLen + 4 <= bstrSrcArg.lLen)
            {
                iTag1Next = bstrSrcArg.readToInt(lPosArg + 8 + iLen + 0, 2, isBigArg);
                iTag2Next = bstrSrcArg.readToInt(lPosArg + 8 + iLen + 2, 2, isBigArg);
                if (!checkTags(iTag1, iTag2, iTag1Next, iTag2Next, (0 < iLen)))
                    return -1;
            }

            //Read Data
            bString bstrData = new bString(bstrSrcArg.bBufData, bstrSrcArg.lStart + lPosArg + 8, iLen);
            dcmElement dcmEleNew = new dcmElement(dfArg, itemParentArg, isBigArg, iTag1, iTag2, 2, strVrAs1, bstrData);

            //If something happened at the time of the creation
            if (dcmEleNew.strError != null && 0 < dcmEleNew.strError.Length)
            {
                if (strErrRef == null)
                    strErrRef = "";

                strErrRef = strErrRef + String.Format(dcmFile_str.NEW_ELE_FAILED, "readAsType2") + "\n" + 
                                                                                         dcmEleNew.strError;
                isErrRef = true;
                return -1;
            }

            lstEleArg.Add(dcmEleNew);

            return (8 + iLen);
        }

        /// <summary>
        /// Reading as Type3
        /// </summary>
        public static long readAsType3(dcmFile dfArg, dcmItem itemParentArg, bString bstrSrcArg, List<dcmElement> lstEleArg, long lPosArg, int iLastTag1Arg, int iLastTag2Arg, bool isBigArg, ref string strErrRef, ref bool isErrRef)
        {
            //Normal return value of 1 or more, abnormal termination is -1

            if (bstrSrcArg == null)
                throw new ArgumentNullException("bstrSrcArg");
            if (lstEleArg == null)
                throw new ArgumentNullException("lstEleArg");
            if (lPosArg > bstrSrcArg.lLen - 8)                                                  // for 4 Tag + 4 Length
                return -1;

            //Read Tag
            int iTag1 = bstrSrcArg.readToInt(lPosArg, 2, isBigArg);
            int iTag2 = bstrSrcArg.readToInt(lPosArg + 2, 2, isBigArg);

            //Check for the order Tag
            if (!checkTags(iLastTag1Arg, iLastTag2Arg, iTag1, iTag2, true))
                return -1;

            //Length
            long iLen = (int)bstrSrcArg.readToUint(lPosArg + 4, 4, isBigArg);                   // "(int)" is for shoving off of negative sign default from readToUint.
            if (iLen < 0)
                return -1;

            //Check even
            if (0 != iLen % 2)
                return -1;

            //Check the range.
            if (lPosArg + 8 + iLen > bstrSrcArg.lLen)
                return -1;

            //Check the next Tag
            int iTag1Next, iTag2Next;
            if (lPosArg + 8 + iLen + 4 <= bstrSrcArg.lLen)
            {
                iTag1Next = bstrSrcArg.readToInt(lPosArg + 8 + iLen + 0, 2, isBigArg);
                iTag2Next = bstrSrcArg.readToInt(lPosArg + 8 + iLen + 2, 2, isBigArg);
                if (!checkTags(iTag1, iTag2, iTag1Next, iTag2Next, true))
                    return -1;
            }

            //Read data
            bString bstrData = new bString(bstrSrcArg.bBufData, bstrSrcArg.lStart + lPosArg + 8, iLen);
            dcmElement dcmEleNew = new dcmElement(dfArg, itemParentArg, isBigArg, iTag1, iTag2, 3, "", bstrData);
            
            //If something happened at the time of the creation
            if (dcmEleNew.strError != null && 0 < dcmEleNew.strError.Length)
            {
                if (strErrRef == null)
                    strErrRef = "";

                strErrRef = strErrRef + String.Format(dcmFile_str.NEW_ELE_FAILED, "readAsType3") + "\n" + 
                                                                                         dcmEleNew.strError;
                isErrRef = true;
                return -1;
            }

            lstEleArg.Add(dcmEleNew);

            return (8 + iLen);
        }

        /// <summary>
        /// Reading as Type5
        /// It is the Nested and the Length is defined.
        /// </summary>
        public static long readAsType5(dcmFile dfArg, dcmItem itemParentArg, bString bstrSrcArg, List<dcmElement> lstEleArg, long lPosArg, int iLastTag1Arg, int iLastTag2Arg, bool isBigArg, ref string strErrRef, ref bool isErrRef)
        {
            //Normal return value of 1 or more, abnormal termination is -1

            if (bstrSrcArg == null)
                throw new ArgumentNullException("bstrSrcArg");
            if (lstEleArg == null)
                throw new ArgumentNullException("lstEleArg");
            if (lPosArg > bstrSrcArg.lLen - 12)                                                 // 4for Tag + 2for VR + 2for ColonBin + 4for Length
                return -1;

            //Read Tag
            int iTag1 = bstrSrcArg.readToInt(lPosArg, 2, isBigArg);
            int iTag2 = bstrSrcArg.readToInt(lPosArg + 2, 2, isBigArg);

            //Check for the order Tag
            if (!checkTags(iLastTag1Arg, iLastTag2Arg, iTag1, iTag2, true))
                return -1;

            //Read VR
            string strVrAs1 = bstrSrcArg.readToString(lPosArg + 4, 2);
            if (dcmEleStd.isInvalidVrType1Str(strVrAs1))
                return -1;

            //The length
            long iLen = (int)bstrSrcArg.readToUint(lPosArg + 8, 4, isBigArg);                   // "(int)" is for shoving off of negative sign default from readToUint.

            //Check the even
            if (0 != iLen % 2)
                return -1;

            //to 8 or to cover the length of minimum delimiter
            if (8 > iLen)
                return -1;

            //Check the range
            if (lPosArg + 12 + iLen > bstrSrcArg.lLen)
                return -1;

            //Check the delimiter
            if (0xFFFE != bstrSrcArg.readToInt(lPosArg + 12 + 0, 2, isBigArg))
                return -1;
            if (0xE000 != bstrSrcArg.readToInt(lPosArg + 12 + 2, 2, isBigArg))
                return -1;

            //Check the next Tag
            int iTag1Next, iTag2Next;
            if (lPosArg + 12 + iLen + 4 <= bstrSrcArg.lLen)
            {
                iTag1Next = bstrSrcArg.readToInt(lPosArg + 12 + iLen + 0, 2, isBigArg);
                iTag2Next = bstrSrcArg.readToInt(lPosArg + 12 + iLen + 2, 2, isBigArg);
                if (!checkTags(iTag1, iTag2, iTag1Next, iTag2Next, true))
                    return -1;
            }

            //Read Data
            bString bstrData = new bString(bstrSrcArg.bBufData, bstrSrcArg.lStart + lPosArg + 12, iLen);
            dcmElement dcmEleNew = new dcmElement(dfArg, itemParentArg, isBigArg, iTag1, iTag2, 5, strVrAs1, bstrData);
            
            //If something happened at the time of the creation
            if (dcmEleNew.strError != null && 0 < dcmEleNew.strError.Length)
            {
                if (strErrRef == null)
                    strErrRef = "";

                strErrRef = strErrRef + String.Format(dcmFile_str.NEW_ELE_FAILED, "readAsType5") + "\n" + 
                                                                                         dcmEleNew.strError;
                isErrRef = true;
                return -1;
            }

            lstEleArg.Add(dcmEleNew);

            return (12 + iLen);
        }

        /// <summary>
        /// Reading as Type6
        /// It is a undefined Length
        /// </summary>
        public static long readAsType6(dcmFile dfArg, dcmItem itemParentArg, bString bstrSrcArg, List<dcmElement> lstEleArg, long lPosArg, int iLastTag1Arg, int iLastTag2Arg, bool isBigArg, ref string strErrRef, ref bool isErrRef)
        {
            //Normal return value of 1 or more, abnormal termination is -1

            if (bstrSrcArg == null)
                throw new ArgumentNullException("bstrSrcArg");
            if (lstEleArg == null)
                throw new ArgumentNullException("lstEleArg");
            if (lPosArg > bstrSrcArg.lLen - 20)                                                 // for 12 + (4,4 for Items + 0 Length + 8 for Delimiter)
                return -1;

            //Read Tag
            int iTag1 = bstrSrcArg.readToInt(lPosArg + 0, 2, isBigArg);
            int iTag2 = bstrSrcArg.readToInt(lPosArg + 2, 2, isBigArg);

            //Check for the order Tag
            if (!checkTags(iLastTag1Arg, iLastTag2Arg, iTag1, iTag2, true))
                return -1;

            //Read VR
            string strVrAs1 = bstrSrcArg.readToString(lPosArg + 4, 2);
            if (dcmEleStd.isInvalidVrType1Str(strVrAs1))
                return -1;

            //Check the "0" bytes
            if (0 != bstrSrcArg.readToInt(lPosArg + 6, 2, isBigArg))
                return -1;

            //Check the undefined Length
            if (0xFFFF != bstrSrcArg.readToInt(lPosArg + 8, 2, isBigArg))
                return -1;
            if (0xFFFF != bstrSrcArg.readToInt(lPosArg + 10, 2, isBigArg))
                return -1;

            //Beginning of data
            long lPosDat = lPosArg + 12;

            //Read the data part.
            bString bstrData = new bString(bstrSrcArg.bBufData, bstrSrcArg.lStart + lPosDat, bstrSrcArg.lLen - lPosDat);
            long outLen = 0;
            dcmElement dcmEleNew = new dcmElement(dfArg, itemParentArg, isBigArg, iTag1, iTag2, 6, strVrAs1, bstrData, out outLen);

            //If something happened at the time of the creation
            if (dcmEleNew.strError != null && 0 < dcmEleNew.strError.Length)
            {
                if (strErrRef == null)
                    strErrRef = "";

                strErrRef = strErrRef + String.Format(dcmFile_str.NEW_ELE_FAILED, "readAsType6") + "\n" + 
                                                                                         dcmEleNew.strError;
                isErrRef = true;
           }

            if (outLen < 0)
                return -1;

            lstEleArg.Add(dcmEleNew);

            return (12 + outLen);
        }

        /// <summary>
        /// Reading as Type7
        /// It is the Nested and the Length is defined.
        /// </summary>
        public static long readAsType7(dcmFile dfArg, dcmItem itemParentArg, bString bstrSrcArg, List<dcmElement> lstEleArg, long lPosArg, int iLastTag1Arg, int iLastTag2Arg, bool isBigArg, ref string strErrRef, ref bool isErrRef)
        {
            //Normal return value of 1 or more, abnormal termination is -1

            if (bstrSrcArg == null)
                throw new ArgumentNullException("bstrSrcArg");
            if (lstEleArg == null)
                throw new ArgumentNullException("lstEleArg");
            if (lPosArg > bstrSrcArg.lLen - 8)                                                  // for 4 Tag + 4 Length
                return -1;

            //Tag
            int iTag1 = bstrSrcArg.readToInt(lPosArg, 2, isBigArg);
            int iTag2 = bstrSrcArg.readToInt(lPosArg + 2, 2, isBigArg);

            //Check for the order Tag
            if (!checkTags(iLastTag1Arg, iLastTag2Arg, iTag1, iTag2, true))
                return -1;

            //Length
            long iLen = (int)bstrSrcArg.readToUint(lPosArg + 4, 4, isBigArg);                   // "(int)" is for shoving off of negative sign default from readToUint.

            //Check the even
            if (0 != iLen % 2)
                return -1;

            //to 8 or to cover the length of minimum delimiter
            if (8 > iLen)
                return -1;

            //Check the range.
            if (lPosArg + 8 + iLen > bstrSrcArg.lLen)
                return -1;

            //Check the delimiter
            if (0xFFFE != bstrSrcArg.readToInt(lPosArg + 8 + 0, 2, isBigArg))
                return -1;
            if (0xE000 != bstrSrcArg.readToInt(lPosArg + 8 + 2, 2, isBigArg))
                return -1;

            //Check the next Tag
            int iTag1Next, iTag2Next;
            if (lPosArg + 8 + iLen + 4 <= bstrSrcArg.lLen)
            {
                iTag1Next = bstrSrcArg.readToInt(lPosArg + 8 + iLen + 0, 2, isBigArg);
                iTag2Next = bstrSrcArg.readToInt(lPosArg + 8 + iLen + 2, 2, isBigArg);
                if (!checkTags(iTag1, iTag2, iTag1Next, iTag2Next, true))
                    return -1;
            }

            //Read Data
            bString bstrData = new bString(bstrSrcArg.bBufData, bstrSrcArg.lStart + lPosArg + 8, iLen);
            dcmElement dcmEleNew = new dcmElement(dfArg, itemParentArg, isBigArg, iTag1, iTag2, 7, "", bstrData);
            
            //If something happened at the time of the creation
            if (dcmEleNew.strError != null && 0 < dcmEleNew.strError.Length)
            {
                if (strErrRef == null)
                    strErrRef = "";

                strErrRef = strErrRef + String.Format(dcmFile_str.NEW_ELE_FAILED, "readAsType7") + "\n" + 
                                                                                         dcmEleNew.strError;
                isErrRef = true;
                return -1;
            }
            
            lstEleArg.Add(dcmEleNew);

            return (8 + iLen);
        }


        /// <summary>
        /// Reading as Type8
        /// It is the Nested and the Length is undefined.
        /// </summary>
        /// <returns>
        /// As the normal end it returns the length of 1 or more.
        /// -1 is return if it is abnormal termination.
        /// </returns>
        public static long readAsType8(dcmFile dfArg, dcmItem itemParentArg, bString bstrSrcArg, List<dcmElement> lstEleArg, long lPosArg, int iLastTag1Arg, int iLastTag2Arg, bool isBigArg, ref string strErrRef, ref bool isErrRef)
        {
            //Normal return value of 1 or more, abnormal termination is -1

            if (bstrSrcArg == null)
                throw new ArgumentNullException("bstrSrcArg");
            if (lstEleArg == null)
                throw new ArgumentNullException("lstEleArg");
            if (lPosArg > bstrSrcArg.lLen - 16)                                                 // 4 for Tag + 4 for Length (0) + 8 for Delimiter
                return -1;

            //Read Tag
            int iTag1 = bstrSrcArg.readToInt(lPosArg + 0, 2, isBigArg);
            int iTag2 = bstrSrcArg.readToInt(lPosArg + 2, 2, isBigArg);

            //Check for the order Tag
            if (!checkTags(iLastTag1Arg, iLastTag2Arg, iTag1, iTag2, true))
                return -1;

            //Check the undefined Length
            if (0xFFFF != bstrSrcArg.readToInt(lPosArg + 4, 2, isBigArg))
                return -1;

            if (0xFFFF != bstrSrcArg.readToInt(lPosArg + 6, 2, isBigArg))
                return -1;

            //Beginning of data
            long lPosDat = lPosArg + 8;

            //Read the data part
            bString bstrData = new bString(bstrSrcArg.bBufData, bstrSrcArg.lStart + lPosDat, bstrSrcArg.lLen - lPosDat);
            long outLen = 0;
            dcmElement dcmEleNew = new dcmElement(dfArg, itemParentArg, isBigArg, iTag1, iTag2, 8, "", bstrData, out outLen);
            
            
            //If something happened at the time of the creation
            if (dcmEleNew.strError != null && 0 < dcmEleNew.strError.Length)
            {
                if (strErrRef == null)
                    strErrRef = "";

                strErrRef = strErrRef + String.Format(dcmFile_str.NEW_ELE_FAILED, "readAsType8") + "\n" + 
                                                                                         dcmEleNew.strError;
                isErrRef = true;
            }

            if (outLen < 0)
                return -1;

            lstEleArg.Add(dcmEleNew);

            return (8 + outLen);
        }

        /// <summary>
        /// Residence file data（Pad Processing）
        /// </summary>
        public static long readAsTailing(bString bstrArg, long lPosArg)
        {
            if (bstrArg == null)
                throw new ArgumentNullException("bstrSrcArg");

            long lLenInArg = bstrArg.lLen;
            if (lPosArg >= lLenInArg)
                return -1;

            byte[] abyInBuf = bstrArg.abyData;
            if (abyInBuf == null)
                throw new Exception("bstrArg.abyData is NULL.");

            long lStartData = bstrArg.lStart;
            long lEndData = lStartData + lLenInArg;                                             //One byte next is end.
            for (long i = lStartData + lPosArg; i < lEndData; i++)
            {
                switch (abyInBuf[i])
                {
                    case 0x00:
                    case 0x20:
                    case 0xFF:
                        break;
                    default:
                        return -1;
                }
            }

            return (lLenInArg - lPosArg);                                                       //The remaining length
        }

        /// <summary>
        /// Stream List from dcmElemnet
        /// </summary>
        public static bool convLstEleToStrm(List<dcmElement> lstEleArg, Stream strmArg, ref string strErrRef)
        {
            if (lstEleArg == null)
                return true;
            if (strmArg == null)
                return true;

            for (int i = 0; i < lstEleArg.Count; i++)
            {
                dcmElement eleWrite = lstEleArg[i];
                bString bstrHead = eleWrite.bstrHeader;
                if (bstrHead.readToFileStream(strmArg))
                {
                    if (strErrRef == null)
                        strErrRef = "";

                    strErrRef = strErrRef + dcmFile_str.saveFile_EleHeaderFailed + "\n" + 
                                                                           bstrHead.strError;
                    return true;
                }

                bString bstrData = eleWrite.bstrData;
                if (bstrData.readToFileStream(strmArg))
                {
                    if (strErrRef == null)
                        strErrRef = "";

                    strErrRef = strErrRef + dcmFile_str.saveFile_EleDataFailed + "\n" + 
                                                                           bstrData.strError;
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Byte model from dcmElemnet
        /// </summary>
        /// <parameter name="lstEleArg">List of dcmElemnet</parameter>
        /// <parameter name="strErrRef">Error message</parameter>
        public static byte[] getAbyFromLstEle(List<dcmElement> lstEleArg, ref string strErrRef)
        {
            if (lstEleArg == null)
                return null;


            MemoryStream  msOut = new MemoryStream();
            bool isErr = convLstEleToStrm(lstEleArg, msOut, ref strErrRef);
            if (isErr)
            {
                msOut.Close();
                msOut.Dispose();
                return null;
            }

            return msOut.ToArray();
        }

        /// <summary>
        /// bString from dcmElemnet
        /// </summary>
        /// <parameter name="lstEleArg">List of dcmElemnet</parameter>
        /// <parameter name="strErrRef">Error message</parameter>
        public static bString getBstrFromLstEle(List<dcmElement> lstEleArg, ref string strErrRef)
        {
            if (lstEleArg == null)
                return null;

            byte[] abyOut = getAbyFromLstEle(lstEleArg, ref strErrRef);

            if (abyOut == null)
                return null;
            else
                return new bString(new bBuf(abyOut), 0, abyOut.Length);
        }

        /// <summary>
        /// Read List of dcmElemnet from bString
        /// </summary>
        public static List<dcmElement> readEleFromBstr(dcmFile dfArg, dcmItem itemParentArg, bString bstrArg, bool isBigArg, ref string strErrRef, ref bool isErrRef)
        {
            //"bstrArg.lStart" is so set as to become 0.
            bool isBigTemp = isBigArg;
            int iLastTag1 = 0;
            int iLastTag2 = 0;
            int iEleTag = 0;
            long lPos = 0;
            long lPosEnd = 0;
            List<dcmElement> lstEle = new List<dcmElement>();

            FmtDcm fmtUidDcm = null;
            bool fileBigFlg = false;
            while (0 <= lPos && lPos < bstrArg.lLen)
            {
                //0002,0000->It changes until it appears
                if (2 == iLastTag1)                                                             // In fact, the Element of 0002 is all "Explictit_Little".
                {
                    if (fileBigFlg)                                                             // When the file is Big_Endian
                    {
                        if (lPos >= lPosEnd)                                                    // Past the end of the group 0002
                            isBigTemp = true;
                        else if (bstrArg.getByAt(lPos) == 0x00)                                 // Or the next byte is 00
                            isBigTemp = true;
                    }
                }
                //DCM Read sort
                //In the abnormal case of false, it continues
                long outLen = 0;

                if (0 < (outLen = readAsType5(dfArg, itemParentArg, bstrArg, lstEle, lPos, iLastTag1, iLastTag2, isBigTemp, ref strErrRef, ref isErrRef)))         //Element of 'Undefined' is 'Nested' by not distinguishing
                {
                    lPos = lPos + outLen;
                }
                else if (0 < (outLen = readAsType6(dfArg, itemParentArg, bstrArg, lstEle, lPos, iLastTag1, iLastTag2, isBigTemp, ref strErrRef, ref isErrRef)))   //'Item-sequence-delimitation-item' added
                {
                    lPos = lPos + outLen;
                }
                else if (0 < (outLen = readAsType7(dfArg, itemParentArg, bstrArg, lstEle, lPos, iLastTag1, iLastTag2, isBigTemp, ref strErrRef, ref isErrRef)))
                {
                    lPos = lPos + outLen;
                }
                else if (0 < (outLen = readAsType8(dfArg, itemParentArg, bstrArg, lstEle, lPos, iLastTag1, iLastTag2, isBigTemp, ref strErrRef, ref isErrRef)))
                {
                    lPos = lPos + outLen;
                }
                else if (0 < (outLen = readAsType1(dfArg, itemParentArg, bstrArg, lstEle, lPos, iLastTag1, iLastTag2, isBigTemp, ref strErrRef, ref isErrRef)))
                {
                    lPos = lPos + outLen;
                }
                else if (0 < (outLen = readAsType2(dfArg, itemParentArg, bstrArg, lstEle, lPos, iLastTag1, iLastTag2, isBigTemp, ref strErrRef, ref isErrRef)))
                {
                    lPos = lPos + outLen;
                }
                else if (0 < (outLen = readAsType3(dfArg, itemParentArg, bstrArg, lstEle, lPos, iLastTag1, iLastTag2, isBigTemp, ref strErrRef, ref isErrRef)))
                {
                    lPos = lPos + outLen;
                }
                else
                {
                    //Residence file data（Pad Processing）
                    outLen = readAsTailing(bstrArg, lPos);
                    if (0 < outLen)
                    {
                        lPos = lPos + outLen;
                        continue;
                    }

                    if (strErrRef == null)
                        strErrRef = "";

                    string strTmp = dcmFile_str.loadFile_FileInterpretFailed + "\n";
                    if (dfArg != null)
                        strTmp = strTmp + String.Format(dcmFile_str._FILE, dfArg.strFile) + "\n";

                    strErrRef = strTmp + strErrRef;
                    isErrRef = true;
                    break;
                }

                //Tag Information Update
                int iLastNum = lstEle.Count - 1;
                dcmElement eleRead = lstEle[iLastNum];
                iLastTag1 = lstEle[iLastNum].iTag1;
                iLastTag2 = lstEle[iLastNum].iTag2;
                iEleTag = ((iLastTag1 & 0x7FFF) << 16) | (iLastTag2);



                //(0002,XXXX) Read the Dataset Information
                if (eleRead.iTag1 <= 0x0002)
                {
                    switch (iEleTag)
                    {
                        case 0x00020000:                                                        //Group Length
                            {
                                lPosEnd = lPos + eleRead.bstrData.readToInt(isBigTemp);
                                continue;
                            }
                        case 0x00020010:                                                        //UID of Transfer Syntax
                            {
                                string strUidCur = eleRead.bstrData.toStringAsciiPer().Trim();
                                foreach (FmtDcm fmtTmp in FmtDcm.arR)
                                {
                                    if (fmtTmp.strUid == strUidCur)
                                    {
                                        fmtUidDcm = fmtTmp;
                                        break;
                                    }
                                }

                                if (fmtUidDcm == null)
                                    fmtUidDcm = FmtDcm.other;	  

                                fileBigFlg = fmtUidDcm.isBig;
                                continue;
                            }
                        default:
                            continue;
                    }
                }

                //When called from the File, a Element will be Added to Dicom File
                if (itemParentArg == null && dfArg != null)
                    dfArg.setEleToDf(eleRead);
            }

            //Format the specified File:(Only if called from the File)
            if (fmtUidDcm == null)
                fmtUidDcm = FmtDcm.imLit;

            //When called from the File, it is added to Dicom File
            if (itemParentArg == null && dfArg != null)
                dfArg.setFileFmt(fileBigFlg, fmtUidDcm);

            return lstEle;
        }

        #region (Structure and property)

        //Part used for Constructor-----------------------------------------------------

        /// <summary>
        /// ini
        /// </summary>
        private void ini(dcmFile dfArg, dcmItem itemParentArg, bool isBigArg, int iTtag1Arg, int tTag2Arg, int iTypeArg,
                                                                                            dcmEleStd.VR vrArg, bString bstrArg)
        {
            if (bstrArg == null)
                throw new ArgumentNullException("bstrArg");

            m_df = dfArg;
            m_itemParent = itemParentArg;
            m_isModified = false;

            m_isBig = isBigArg;
            m_iTag1 = iTtag1Arg;
            m_iTag2 = tTag2Arg;
            m_iType = iTypeArg;
            m_vr = vrArg;
            m_eleStd = null;

            if (0 == bstrArg.lLen % 2)
            {
                m_bstrData = bstrArg;
            }
            else
            {
                m_bstrData = new bString(bstrArg.lLen + 1);
                m_bstrData.writeFromBstr(bstrArg);                                              //Maintain and add a "0" bytes when the length is an Odd number of bytes.
            }

            //Nested for types above 4.
            if (4 < m_iType)
            {
                if (0 <= decodeNest())
                {
                    addError(dcmElement_str.ctor_calcNestFailed + "\n");
                }
            }
        }

        /// <summary>
        /// Part used for Constructor of Nested Type
        /// </summary>
        private long iniUndef(dcmFile dfArg, dcmItem itemParentArg, bool isBigArg, int iTag1Arg, int iTag2Arg, int iTypeArg, 
                                                                                       dcmEleStd.VR vrArg, bString bstrArg)
        {
            if (bstrArg == null)
                throw new ArgumentNullException("bstrArg");

            switch (iTypeArg)
            {
                case 6:
                case 8:

                    m_df = dfArg;
                    m_itemParent = itemParentArg;
                    m_isModified = false;

                    m_isBig = isBigArg;
                    m_iTag1 = iTag1Arg;
                    m_iTag2 = iTag2Arg;
                    m_iType = iTypeArg;
                    m_vr = vrArg;
                    m_eleStd = null;

                    //it get the position by searching the end of the Delimiter based on the structure as the Delimiter unit
                    long lEnd = -1;                   //End position
                    long lPos = 0;                    //Start position to find
                    long lLenFind = 0;                //Find length
                    int iEscape = 1;                  //counter by the number of Nest

                    //Pass by value
                    m_bstrData = bstrArg;
                    while (0 < iEscape)
                    {
                        //EOF(error end)
                        if (m_bstrData.lLen <= lPos)
                            break;

                        //Find the end
                        long lPosEndDeli = -1;
                        long lPosEnd = m_bstrData.searchBstr(lPos, lPosEndDeli, dcmItem.bstrEleUndefEnd(m_isBig));
                        if(0 <= lPosEnd)
                        {
                            lPosEndDeli = lPosEnd;
                            lLenFind = 8;  
                        }

                        //Find the start
                        long lPosStart = m_bstrData.searchBstr(lPos, lPosEndDeli, dcmItem.bstrEleUndefStart(m_isBig));
                        if(0 <= lPosStart)
                        {
                            if(-1 == lPosEndDeli || lPosStart < lPosEndDeli)                //Is the start nearest?
                            {
                                lPosEndDeli = lPosStart;
                                lLenFind = 4;
                            }
                        }
                        //Nothing found(error end)
                        if(lPosEndDeli < 0)
                        {
                            lEnd = -1;
                            break;
                        }

                        //Update processing
                        if (lPosEndDeli == lPosStart)
                        {
                            iEscape++;
                            lPos = lPosEndDeli + lLenFind;
                        }
                        else
                        if (lPosEndDeli == lPosEnd)
                        {
                            lEnd = lPosEndDeli;
                            iEscape--;
                            lPos = lPosEndDeli + lLenFind;
                        }
                        else
                        {
                            lEnd = -1;
                            break;
                        }
                    }

                    if (-1 == lEnd)
                    {
                        addError(dcmElement_str.calcNest_EndNotFound + "\n" + 
                                    String.Format(dcmElement_str.TAG, iTag1Arg, iTag2Arg) + "\n" + 
                                    dcmElement_str.ELE_ADDR + m_bstrData.lStart);
                        return -1;
                    }

                    long iLenDataOut = lEnd + 8;                                                //Delimiter of the end is 8byte fixed

                    //Limit the data of the Element to the found length.
                    m_bstrData = new bString(bstrArg.bBufData, bstrArg.lStart, iLenDataOut);

                    //Nested again for Item
                    long lRslt = decodeNest();
                    if (lRslt < 0)
                    {
                        addError(dcmElement_str.ctor_calcNestFailed + "\n");
                    }
                    return iLenDataOut;

                default:
                    throw new ArgumentOutOfRangeException("iTypeArg", "This function is only for a nesting element with unlimited length.");
            }
        }

        /// <summary>
        /// Constructor with undefined type
        /// </summary>
        public dcmElement(dcmFile dfArg, dcmItem itemParentArg, bool isBigArg, int tag1Arg, int tag2Arg, int iTypeArg, 
                                                                                                   string strVrArg, 
                                                                                                   bString bstrArg, out long lOutLen)
        {
            dcmEleStd.VR vrTmp = dcmEleStd.getVrByStr(strVrArg);

            lOutLen = iniUndef(dfArg, itemParentArg, isBigArg, tag1Arg, tag2Arg, iTypeArg, vrTmp, bstrArg);
        }


        /// <summary>
        /// Constructor for the Usually Type
        /// </summary>
        public dcmElement(dcmFile dfArg, dcmItem itemParentArg, bool isBigArg, int tag1Arg, int tag2Arg, int iTypeArg, string strVrArg, bString bstrArg)
        {
            dcmEleStd.VR vrTmp = dcmEleStd.getVrByStr(strVrArg);

            ini(dfArg, itemParentArg, isBigArg, tag1Arg, tag2Arg, iTypeArg, vrTmp, bstrArg);
        }

        /// <summary>
        /// Constructor with dcmEleStd.VR argument
        /// </summary>
        public dcmElement(dcmFile dfArg, dcmItem itemParentArg, bool isBigArg, int tag1Arg, int tag2Arg, int iTypeArg, dcmEleStd.VR vrArg, bString bstrArg)
        {
            ini(dfArg, itemParentArg, isBigArg, tag1Arg, tag2Arg, iTypeArg, vrArg, bstrArg);
        }

        /// <summary>
        /// I made a copy reference Element.
        /// </summary>
        public dcmElement duplicateRef()
        {
            bString bstrTmp = this.bstrData.dupulicateRef();

            return new dcmElement(m_df, m_itemParent, this.isBig, this.iTag1, this.iTag2, this.iType, m_vr, bstrTmp);
        }

        /// <summary>
        /// I made a complete copy to the Element.
        /// </summary>
        public dcmElement duplicateData()
        {
            bString bstrTmp = this.bstrData.dupulicateData();

            //Copy without the File and Item
            return new dcmElement(null, null, this.isBig, this.iTag1, this.iTag2, this.iType, m_vr, bstrTmp);
        }
        //--------------------------------------------------------------------------------------
        //Structure(Part that Tag it is seen from a specific Element)

        /// <summary>
        /// Tag
        /// </summary>
        public long lTag { get { return (((long)m_iTag1) << 16) | (uint)m_iTag2; } }

        /// <summary>
        /// Tag1
        /// </summary>
        public int iTag1 { get { return m_iTag1; } }

        /// <summary>
        /// Tag2
        /// </summary>
        public int iTag2 { get { return m_iTag2; } }

        /// <summary>
        /// Tag-List of the path until coming to a specific Element from Root.
        /// </summary>
        public List<long> lstLTagPath()
        {
            List<long> lstLTagPath = ((m_itemParent == null)?( new List<long>() ):(m_itemParent.lstLTagPath()));

            lstLTagPath.Add(this.lTag);

            return lstLTagPath;
        }

        /// <summary>
        /// Tag-Path string format of the path until coming to a specific Element from Root.
        /// </summary>
        public string strTagPath()
        {
            string strTagPath = ((m_itemParent == null) ? ("") : (m_itemParent.strTagPath() + "-"));

            strTagPath = strTagPath + String.Format("({0:X4},{1:X4})", this.iTag1, this.iTag2);

            return strTagPath;
        }

        //--------------------------------------------------------------------------------------

        //Structure(Part that has the Nest Information)

        /// <summary>
        /// Type
        /// </summary>
        public int iType
        {
            get
            {
                return m_iType;
            }
            set
            {
                //Standard
                if (0x01 == value || 0x02 == value|| 0x03 == value)
                {
                    m_lstItemChild = null;
                    m_iType = value;
                }

                //Nested type
                if (0x05 == value || 0x06 == value || 0x07 == value || 0x08 == value)
                {
                    if (0x01 == m_iType ||0x02 == m_iType || 0x03 == m_iType)
                    {
                        m_lstItemChild = new List<dcmItem>();
                    }
                    m_iType = value;
                }


                m_isModified = true;
            }
        }

        public bool isEx
        {
            get
            {
                switch (m_iType)
                {
                    case 1:
                    case 2:
                    case 5:
                    case 6:
                        return true;
                    case 3:
                    case 4:
                    default:
                        return false;
                }
            }
        }

        public bool setExIm(bool isExArg)
        {
            if (isExArg)
            {
                switch (m_iType)
                {
                    case 3:
                        if (dcmEleStd.isInvalidVrType1(vrAct))
                            m_iType = 2;
                        else
                            m_iType = 1;
                        break;
                    case 7:
                        m_iType = 5;
                        break;
                    case 8:
                        m_iType = 6;
                        break;
                }

                if (m_vr == dcmEleStd.VR.empty ||
                    m_vr == dcmEleStd.VR.error ||
                    m_vr == dcmEleStd.VR.undefined)
                    m_vr = vrAct;
            }
            else
            {
                switch (m_iType)
                {
                    case 1:
                    case 2:
                        m_iType = 3;
                        break;
                    case 5:
                        m_iType = 7;
                        break;
                    case 6:
                        m_iType = 8;
                        break;
                }
            }

            m_isModified = true;

            if (m_lstItemChild == null)
                return false;

            foreach (dcmItem item in m_lstItemChild)
            {
                if (item.setExIm(isExArg))
                {
                    return true;
                }
            }

            return false;
        }

        public string strVrSafe                                                                   //property : strVrSafe
        {
            get
            {
                string strVr = dcmEleStd.getStrByVr(m_vr);
                if ("--" == strVr)
                    return "UN";
                return strVr;
            }
        }

        public dcmEleStd.VR vr                                                                  //property : vr
        {
            get
            {
                return m_vr;
            }
            set
            {
                if (m_vr == value)
                {
                    return;
                }

                m_vr = value;
                m_isModified = true;
            }
        }

        public dcmEleStd.VR vrAct                                                               //property : VR
        {
            get
            {
                switch (m_vr)
                {
                    case dcmEleStd.VR.undefined:
                    case dcmEleStd.VR.error:
                    case dcmEleStd.VR.empty:
                        if (m_eleStd == null)
                            m_eleStd = dcmEleStd.getEleStdByIGrpITagAssured(m_iTag1, m_iTag2);
                        if (m_eleStd != null)
                        {
                            dcmEleStd.VR vrHeadTmp = m_eleStd.vr1st;
                            if (vrHeadTmp == dcmEleStd.VR.empty)
                                return dcmEleStd.VR.UN;
                            if (vrHeadTmp == dcmEleStd.VR.undefined)
                                return dcmEleStd.VR.UN;
                            if (vrHeadTmp == dcmEleStd.VR.error)
                                return dcmEleStd.VR.UN;
                            return vrHeadTmp;
                        }
                        return dcmEleStd.VR.UN;
                    default:
                        return m_vr;
                }
            }
        }

        public string strVrActSafe                                                              //property : strVrActSafe
        {
            get
            {
                string strVrRet = dcmEleStd.getStrByVr(vrAct);
                if ("--" == strVrRet)
                    return "UN";
                return strVrRet;
            }
        }

        public string strAvrStd                                                                 //property：strAvrStd
        {
            get
            {
                if (m_eleStd == null)
                    m_eleStd = dcmEleStd.getEleStdByIGrpITagAssured(m_iTag1, m_iTag2);
                return m_eleStd.strAvr;
            }
        }

        public string strVm                                                                     //property : strVm
        {
            get
            {
                if (m_eleStd == null)
                    m_eleStd = dcmEleStd.getEleStdByIGrpITagAssured(m_iTag1, m_iTag2);
                return m_eleStd.strVms;
            }
        }

        /// <summary>
        /// iCount
        /// </summary>
        public int iCount
        {
            get
            {
                if (m_lstItemChild == null)
                {
                    return 0;
                }
                return m_lstItemChild.Count;
            }
        }

        public string strName                                                                   //property：strName
        {
            get
            {
                if (m_eleStd == null)
                    m_eleStd = dcmEleStd.getEleStdByIGrpITagAssured(m_iTag1, m_iTag2);
                return m_eleStd.strExp;
            }
        }
        //--------------------------------------------------------------------------------------

        //(Operation)

        /// <summary>
        /// Replacing and run-time environment of the Endian
        /// </summary>
        private bool setEndian(int iBlockSizeArg, bool isBigArg)
        {
            if (m_isBig == isBigArg)
                return false;

            if (m_lstItemChild == null)
            {
                if (m_bstrData.invEndian(iBlockSizeArg))
                {
                    addError(dcmElement_str.invEndian_DataFailed + "\n");
                    return true;
                }
            }
            else
            {
                foreach (dcmItem item in m_lstItemChild)
                {
                    if (item.setEndian(isBigArg))
                    {
                        addError("setEndian", item.strError);
                        return true;
                    }
                }
            }

            m_isBig = isBigArg; 
            m_isModified = true;

            return false;
        }

        /// <summary>
        /// Replacing and run-time environment of the Endian
        /// </summary>
        public bool setEndian(bool isBigArg)
        {
            int iBlockSize = dcmEleStd.getInvBlockSize(vrAct);

            return setEndian(iBlockSize, isBigArg);
        }

        /// <summary>
        /// property：isBig
        /// </summary>
        public bool isBig
        {
            get
            {
                return m_isBig;
            }
        }


        /// <summary>
        /// The byte length of the Element to create the abstract binary
        /// </summary>
        public int iHeaderLen
        {
            get
            {
                switch (m_iType)
                {
                    case 0x01: //Tag/VR/2byte/Len/
                        return (4 + 2 + 2 + 4);
                    case 0x02: //Tag/VR/Len(2byte)
                        return (4 + 2 + 2);
                    case 0x03: //Tag/Len
                        return (4 + 4);
                    case 0x05: //Tag/VR/2byte/Len
                        return (4 + 2 + 2 + 4);
                    case 0x06: //Tag/VR/2byte/UndefLen
                        return (4 + 2 + 2 + 4);
                    case 0x07: //Tag/Len
                        return (4 + 4);
                    case 0x08: //Tag/UndefLen
                        return (4 + 4);
                    default:
                        return 0;
                }
            }
        }

        /// <summary>
        /// The abstract binary of the Element
        /// </summary>
        public byte[] abyHeader
        {
            get
            {
                byte[] abyRet = new byte[iHeaderLen];
                bBuf bufAByRet = new bBuf(abyRet);
                bString bstrRet = new bString(bufAByRet, 0, 2);
                bstrRet.writeFromInt(m_iTag1, m_isBig);

                bstrRet = new bString(bufAByRet, 2, 2);
                bstrRet.writeFromInt(m_iTag2, m_isBig);

                string strVrTmp = strVrActSafe;
                if (strVrTmp == "==")
                {
                    strVrTmp = "UN";
                }

                switch (m_iType)
                {
                    case 1:
                        bstrRet = new bString(bufAByRet, 4, 2);
                        bstrRet.writeFromString(strVrTmp);

                        bstrRet = new bString(bufAByRet, 6, 2);
                        bstrRet.writeFromInt(0, m_isBig);

                        bstrRet = new bString(bufAByRet, 8, 4);
                        bstrRet.writeFromLong(lDataLen, m_isBig);

                        break;
                    case 2:
                        bstrRet = new bString(bufAByRet, 4, 2);
                        bstrRet.writeFromString(strVrTmp);

                        bstrRet = new bString(bufAByRet, 6, 2);
                        bstrRet.writeFromLong(lDataLen, m_isBig);
                        break;
                    case 3:
                        bstrRet = new bString(bufAByRet, 4, 4);
                        bstrRet.writeFromLong(lDataLen, m_isBig);
                        break;
                    case 5:
                        bstrRet = new bString(bufAByRet, 4, 2);
                        bstrRet.writeFromString(strVrTmp);

                        bstrRet = new bString(bufAByRet, 6, 2);
                        bstrRet.writeFromInt(0, m_isBig);

                        bstrRet = new bString(bufAByRet, 8, 4);
                        bstrRet.writeFromLong(lDataLen, m_isBig);

                        break;
                    case 6:
                        bstrRet = new bString(bufAByRet, 4, 2);
                        bstrRet.writeFromString(strVrTmp);

                        bstrRet = new bString(bufAByRet, 6, 2);
                        bstrRet.writeFromInt(0, m_isBig);

                        bstrRet = new bString(bufAByRet, 8, 4);
                        bstrRet.writeFromLong(0xFFFFFFFF, m_isBig);
                        break;
                    case 7:
                        bstrRet = new bString(bufAByRet, 4, 4);
                        bstrRet.writeFromLong(lDataLen, m_isBig);
                        break;
                    case 8:
                        bstrRet = new bString(bufAByRet, 4, 4);
                        bstrRet.writeFromLong(0xFFFFFFFF, m_isBig);
                        break;
                    default:
                        break;
                }

                return abyRet;
            }
        }

        /// <summary>
        /// The abstract binary of the Element
        /// </summary>
        public bString bstrHeader
        {
            get
            {
                return new bString(new bBuf(abyHeader));
            }
        }

        /// <summary>
        /// The real length of the Element.
        /// Also Item is included, and the Delimiter is not included.
        /// </summary>
        public long lDataNetLen
        {
            get
            {
                if (this == null)
                    return 0;

                if (m_bstrData == null)
                    return 0;

                if (m_bstrData.abyData == null)
                    return 0;

                if (m_lstItemChild == null)
                {
                    return m_bstrData.lLen;
                }

                //Nested Element: sum of the Items
                long iLenTmp = 0;
                foreach (dcmItem itemTmp in m_lstItemChild)
                {
                    iLenTmp = iLenTmp + itemTmp.iLenItem;
                }

                return iLenTmp;
            }
        }

        /// <summary>
        /// The length of the Delimiter.
        /// </summary>
        public int iTailLen
        {
            get
            {
                switch (m_iType)
                {
                    case 6:
                    case 8:
                        return 8;
                    default:
                        return 0;
                }
            }
        }

        
        /// <summary>
        /// The length of the Data part of the Element, and Item is included, and set the Delimiter to be added.
        /// </summary>
        public long lDataLen
        {
            get
            {
                if (this == null)
                    return 0;

                if (m_bstrData == null)
                    return 0;

                if (m_bstrData.abyData == null)
                    return 0;

                if (m_lstItemChild == null)
                {
                    return m_bstrData.lLen;
                }
                else
                {
                    return lDataNetLen + iTailLen;
                }
            }
        }

        /// <summary>
        /// The length of the entire Element
        /// </summary>
        public long lFullLen
        {
            get
            {
                return (iHeaderLen + lDataLen);
            }
        }

        /// <summary>
        /// The Data part of the Element, and Item is included, and set the Delimiter to be added.
        /// </summary>
        public bString bstrData
        {
            get
            {
                //When Nested and modified, the data is rebuilt from the Items
                if (m_lstItemChild == null || !m_isModified)
                {
                    if (m_bstrData == null)
                        return new bString(0);
                    else
                        return m_bstrData;
                }

                bString bstrNew = new bString(lDataLen);
                bString bstrNewChild = null;
                long iPos = 0;
                long item_lItemLenTmp = 0;
                for (int i = 0; i < m_lstItemChild.Count; i++)
                {
                    item_lItemLenTmp = m_lstItemChild[i].iLenItem;
                    bstrNewChild = new bString(bstrNew.bBufData, iPos, item_lItemLenTmp);
                    bstrNewChild.writeFromAby(m_lstItemChild[i].abyItem);
                    iPos += item_lItemLenTmp;
                }

                // Type undefined is, an 8-byte Delimiter.
                if (6 == m_iType || 8 == m_iType)
                {
                    bstrNewChild = new bString(bstrNew.bBufData, iPos, 8);
                    bstrNewChild.writeFromAby(dcmItem.abyEleUndefEnd(m_isBig));
                }

                return bstrNew;
            }
            set
            {
                m_bstrData = value;
                m_isModified = true;
            }
        }

        /// <summary>
        /// "m_bstrData", if the Type of the Element is "1,2,3"
        /// "The Item at the index position of m_lstItemChild", if the Type of the Element is "5,6,7,8"
        /// </summary>
        /// <param name="iArg">Get the index position of the Item to Nested Element</param>
        public bString bstrNestData(int iArg)
        {
            if (1 == m_iType || 2 == m_iType || 3 == m_iType)
            {
                return m_bstrData;
            }
            else if (m_iType < 1 || 4 == m_iType || 8 < m_iType)
            {
                throw new Exception("m_iType=" + m_iType);
            }

            //It does not rule against any error.
            if (iArg < 0 || m_lstItemChild.Count <= iArg)
            {
                return null;
            }

            return m_lstItemChild[iArg].bstrData;
        }

        /// <summary>
        /// Add the Item now that Element is Nested.
        /// An error is returned if the Element is not Nested.
        /// </summary>
        public bool addBstrNest(bString bstrDataArg)
        {
            if (m_lstItemChild == null)
            {
                return true;
            }

            dcmItem itemNew = new dcmItem(null, this, bstrDataArg, m_isBig, false, ref m_strError);
            m_lstItemChild.Add(itemNew);
            m_isModified = true;

            return false;
        }

        /// <summary>
        /// Insert to a position of the specified Item in the case of  Element that was Nested.
        /// An error is returned if the Element is not Nested.
        /// An error is retuned if the position of intended the Item is beyond the end.
        /// Shifted to the back of the eventually intended position of the Item that after insertion.
        /// </summary>
        public bool insBstrNestAt(bString bstrDataArg, int iPosArg)
        {
            if (m_lstItemChild == null)
            {
                return true;
            }

            if (iPosArg < 0 || m_lstItemChild.Count < iPosArg)
            {
                return true;
            }

            dcmItem itemNew = new dcmItem(null, this, bstrDataArg, m_isBig, false, ref m_strError);
            m_lstItemChild.Insert(iPosArg, itemNew);
            m_isModified = true;

            return false;
        }

        /// <summary>
        /// Overwrite of the Item for specified Nested Element (the number of items does not change).
        /// An error is returned if the Element is not Nested.
        /// An error is retuned if the position of intended the Item is beyond the end.
        /// </summary>
        public bool overBstrNestAt(bString bstrDataArg, int iPosArg)
        {
            if (m_lstItemChild == null)
            {
                return true;
            }

            if (iPosArg < 0 || m_lstItemChild.Count <= iPosArg)
            {
                return true;
            }

            dcmItem itemNew = new dcmItem(null, this, bstrDataArg, m_isBig, false, ref m_strError);
            m_lstItemChild[iPosArg] = itemNew;
            m_isModified = true;

            return false;
        }

        /// <summary>
        /// Remove of the Item for specified Nested Element.
        /// An error is returned if the Element is not Nested.
        /// An error is retuned if the position of intended the Item is beyond the end.
        /// </summary>
        public bool removeNestAt(int iPosArg)
        {
            if (m_lstItemChild == null)
            {
                return true;
            }

            if (iPosArg < 0 || m_lstItemChild.Count <= iPosArg)
            {
                return true;
            }

            m_lstItemChild.RemoveAt(iPosArg);
            m_isModified = true;

            return false;
        }

        /// <summary>
        /// Set Nested to zero, that is, the Item to be deleted.
        /// An error is returned if the Element is not Nested.
        /// </summary>
        public bool clearNest()
        {
            if (m_lstItemChild == null)
            {
                return true;
            }

            m_lstItemChild.Clear();
            m_isModified = true;

            return false;
        }

        /// <summary>
        /// obtainStringFit
        /// </summary>
        public string getStringFit(bool isShowTypeArg)
        {
            dcmEleStd.VR myvr = vrAct;
            string sTemp = "";
            //Fit the appropriate VR
            if (myvr == dcmEleStd.VR.PN)
            {
                bool checkId = true;

                //(1)Find the "Person Name" to use the Encoding of the File usually
                string strDfEnc = null;
                Iana anaDf = null;
                string strAnaMatch = null;
                string strParsed = null;

                if (isShowTypeArg)
                {
                    sTemp = "[NAME] ";
                }

                if (m_df == null)
                {
                    checkId = false;
                }

                if (checkId)
                {
                    strDfEnc = m_df.strEncoding;
                }

                if (strDfEnc == null)
                {
                    checkId = false;
                }
                else
                {
                    strDfEnc = strDfEnc.Trim();
                    strDfEnc = strDfEnc.Replace("\\", "");                                      //Remove the backslashes.
                }

                if (checkId)
                {
                    anaDf = Iana.getIanaByDcm(strDfEnc);
                }

                if (anaDf == null)
                {
                    checkId = false;
                }
                else
                {
                    strAnaMatch = anaDf.strIana;
                }

                //The Encoding exists -> try to convert from there
                if (strAnaMatch != null)
                {
                    strParsed = m_bstrData.toStringWithEncoding(strAnaMatch);
                }

                if (strParsed != null)
                {
                    return sTemp + strParsed;
                }

                return sTemp + m_bstrData.toStringAsciiPer();
            }

            if (dcmEleStd.isStrByVr(myvr))//"String Types"
            {
                if (isShowTypeArg)
                {
                    sTemp = "[STR] ";
                }
                return sTemp + m_bstrData.toStringAsciiPer();
            }

            //Numeric types
            if (isShowTypeArg)
            {
                sTemp = "[NUM] ";
            }
            switch (myvr)
            {
                case dcmEleStd.VR.SS:
                    return sTemp + m_bstrData.readToInt(m_isBig);
                case dcmEleStd.VR.SL:
                    return sTemp + m_bstrData.readToLong(m_isBig);
                case dcmEleStd.VR.US:
                    return sTemp + m_bstrData.readToUint(m_isBig);
                case dcmEleStd.VR.UL:
                    return sTemp + m_bstrData.readToUlong(m_isBig);
                case dcmEleStd.VR.FL:
                    return sTemp + m_bstrData.readToFloat();
                case dcmEleStd.VR.FD:
                    return sTemp + m_bstrData.readToDouble();
                default:
                    if (isShowTypeArg)
                    {
                        sTemp = "[???] ";
                    }
                    return sTemp + m_bstrData.toStringAsciiBs();
            }
        }

        //Identification of the matching Element

        /// <summary>
        /// isGroup
        /// </summary>
        /// <param name="iTag1Arg">Comparison of the upper Tag</param>
        public bool isGroup(int iTag1Arg)
        {
            if (m_iTag1 == iTag1Arg)
                return true;
            return false;
        }
        
        /// <summary>
        /// isTag
        /// </summary>
        /// <param name="iTag1Arg">Comparison of the upper Tag</param>
        /// <param name="iTag2Arg">Comparison of the lower Tag</param>
        public bool isTag(int iTag1Arg, int iTag2Arg)
        {
            if (m_iTag1 == iTag1Arg && m_iTag2 == iTag2Arg)
                return true;
            return false;
        }

        /// <summary>
        /// Identification of an Private tag
        /// </summary>
        public bool isPrivate()
        {
            return isPrivate(this);
        }

        /// <summary>
        /// isMatchTag
        /// </summary>
        /// <parameter name="strTag1Arg">Tag to be matched</parameter>
        /// <parameter name="strTag2Arg">Tag to be matched</parameter>
        /// <returns>
        /// true : Matched
        /// false: Unmatched
        /// </returns>
        public bool isMatchTag(string strTag1Arg, string strTag2Arg)
        {
            if (strTag1Arg.Length != 4 || strTag2Arg.Length != 4)
                return false;

            string _strTag1 = String.Format("{0:X4}", m_iTag1);
            string _strTag2 = String.Format("{0:X4}", m_iTag2);
            if (_strTag1.Length != 4 || 
                _strTag2.Length != 4)
                return false;

            for (int i = 0; i < 4; i++)
            {
                char _cTag1 = strTag1Arg[i];
                if (_cTag1 != 'x' && _cTag1 != _strTag1[i])
                {
                    return false;
                }
            }

            for (int i = 0; i < 4; i++)
            {
                char _cTag2 = strTag2Arg[i];
                if (_cTag2 != 'x' && _cTag2 != _strTag2[i])
                {
                    return false;
                }
            }

            return true;
        }

        //Read

        /// <summary>
        /// Default return value of the int until it is done normally.
        /// </summary>
        public int readToInt(int iDefaultArg)                                                    //Method
        {
            if (m_bstrData == null || 
                m_bstrData.abyData == null ||
                m_bstrData.abyData.Length == 0)
            {
                return iDefaultArg;
            }

            if (strVrSafe == "DS")                                                              //Read as double precision floating-point number if it is "DS".
            {
                    return (int)m_bstrData.readToStringToDouble(iDefaultArg);
            }
            else if (strVrSafe == "IS")                                                              //Read as integer if it is "IS".
            {
                return m_bstrData.readToStringToInt(iDefaultArg);
            }
            else if (
                strVrSafe == "US" ||                                                        //Read to integer if it is a numeric type.
                strVrSafe == "OB" ||
                strVrSafe == "OW"
                )
            {
                if(lDataLen <= 4)
                {
                    return m_bstrData.readToInt(m_isBig);
                }
            }

            bool isText = false;                                                           //Set when a byte outside the printable range is found.
            foreach (byte by in m_bstrData.abyData)
            {
                if (by < 0x20 || 0x7E < by)
                {
                    isText = true;
                    break;
                }
            }
            if (isText)
            {
                if (lDataLen > 4)//If the Data is longer than 4 bytes, it is considered as an illegal value.
                {
                    return iDefaultArg;
                }
                return m_bstrData.readToInt(m_isBig);
            }

            return (int)m_bstrData.readToStringToDouble(iDefaultArg);
        }

        /// <summary>
        /// Default return value of the double until it is done normally.
        /// </summary>
        public double readToDouble(double dDefaultArg)                                                  //Method
        {
            return m_bstrData.readToStringToDouble(dDefaultArg);
        }


        //Write

        /// <summary>
        /// Clear the data.
        /// </summary>
        public void emptify()
        {
            m_bstrData = null;
        }

        /// <summary>
        /// Convert the Type of the Element, and overwrite the new byte's date.
        /// </summary>
        /// <param name="abyArg">
        /// I placed null in here in the case where there is no data.
        /// </param>
        /// <param name="byArg">
        /// Pad data(When "1" byte odd number)
        /// </param>
        public bool overwrite(byte[] abyArg, byte byArg)
        {
            //It will be null if abyArg is null
            if (abyArg == null)
            {
                m_bstrData = null;
                return true;
            }
            int iLenIn = abyArg.Length;
            int iLenIn2 = 0;

            //Increase to an even number of bytes.
            if (iLenIn % 2 != 0)
            {
                iLenIn2 = iLenIn + 1;
            }
            else
            {
                iLenIn2 = iLenIn;
            }

            //Copy. Because the length may not equal (it is there in the case of odd), the length of the abyArg can not be used.
            byte[] abyData = new byte[iLenIn2];
            Array.Copy(abyArg, abyData, abyArg.Length);
            //After copying, increase the Last to Pad data.
            if (abyArg.Length < iLenIn2)
            {
                abyData[iLenIn2 - 1] = byArg;
            }

            m_bstrData = new bString(new bBuf(abyData));




            //Because of the data written in the，Type is converted to non-nested type.
            if (m_iType == (int)(0x05) || 
                m_iType == (int)(0x06))
            {
                m_iType = (int)(0x01);
            }
            else if (m_iType == (int)(0x07) || 
                m_iType == (int)(0x08))
            {
                m_iType = (int)(0x03);
            }

            return false;
        }

        /// <summary>
        /// Data part of the Element is encrypted.
        /// Use a decrypt method to decrypt.
        /// </summary>
        /// <param name="isTextArg">
        /// true: Encrypting to a character string.
        /// false: I am encrypting it to Byte.
        /// </param>
        public bool encrypt(string strKeyArg, bool isTextArg)
        {
            if (strKeyArg == null)
                throw new ArgumentNullException("strKeyArg");

            //Convert to an byte array
            bString bstrData = new bString(this.bstrData.lLen);
            bstrData.writeFromBstr(this.bstrData);
            byte[] data = bstrData.abyData;

            //Get abyte array of key
            System.Security.Cryptography.TripleDESCryptoServiceProvider des = new
                System.Security.Cryptography.TripleDESCryptoServiceProvider();
            bString bstrKey = new bString(des.LegalKeySizes[0].MinSize / 8, strKeyArg, '\0');     //the minimum key length / 8bit
            byte[] key = bstrKey.abyData;                                                       //Get the target secret key
            bString bstrIv = new bString(des.BlockSize / 8, strKeyArg, '\0');
            byte[] iv = bstrIv.abyData;                                                         //Initial value 

            //Encrypt

            System.IO.MemoryStream ms;
            System.Security.Cryptography.CryptoStream cs;

            try
            {
                ms = new System.IO.MemoryStream();
                cs = new System.Security.Cryptography.CryptoStream(ms,(System.Security.Cryptography.ICryptoTransform)des.CreateEncryptor(key, iv),
                                                                    System.Security.Cryptography.CryptoStreamMode.Write);


                cs.Write(data, 0, data.Length);
                cs.Close();
                data = ms.ToArray();
                ms.Close();
            }
            catch (Exception e)
            {
                m_strError = dcmElement_str.encrypt_Error + "\n"
                           + String.Format(dcmElement_str._EX_MSG, e.Message) + "\n"
                           + e.StackTrace;

                return true;
            }



            //Assign to the data area
            if (isTextArg)
            {
                //Character string
                string strBase64 = Convert.ToBase64String(data);
                int iLenStrBase64 = strBase64.Length;
                m_bstrData = new bString(iLenStrBase64 + (iLenStrBase64 % 2), strBase64, ' ');
            }
            else
            {
                //Binary
                int iLenDataBin = data.Length;
                m_bstrData = new bString(new bBuf(data), 0, iLenDataBin + (iLenDataBin % 2));
            }
            return false;
        }

        /// <summary>
        /// Data of the Element is decrypted
        /// An encrypt method is used to encrypt
        /// </summary>
        /// <parameter name="isTextArg">
        /// true: Decrypted from the character string.
        /// false: Decrypt from the Byte.
        /// </parameter>
        public bool decrypt(string strKeyArg, bool isTextArg)
        {
            if (strKeyArg == null)
                throw new ArgumentNullException("strKeyArg");

            //Convert to an byte array
            bString bstrData = new bString(this.bstrData.lLen);
            bstrData.writeFromBstr(this.bstrData);
            byte[] data;

            //Prepare for the byte array decryption
            if (isTextArg)
            {
                //Character string
                string strBase64 = bstrData.readToString();
                data = Convert.FromBase64String(strBase64);
            }
            else
            {
                //Binary
                data = bstrData.abyData;
            }

            //Prepare for the encrypted byte array
            System.Security.Cryptography.TripleDESCryptoServiceProvider des = new
                System.Security.Cryptography.TripleDESCryptoServiceProvider();
            bString bstrKey = new bString(des.LegalKeySizes[0].MinSize / 8, strKeyArg, '\0');     //the minimum key length / 8bit
            byte[] key = bstrKey.abyData;                   //Get the target secret key

            bString bstrIv = new bString(des.BlockSize / 8, strKeyArg, '\0');
            byte[] iv = bstrIv.abyData;         //Initial value 

            //decrypt

            System.IO.MemoryStream ms;
            System.Security.Cryptography.CryptoStream cs;

            try
            {
                ms = new System.IO.MemoryStream();
                cs = new System.Security.Cryptography.CryptoStream(ms,
                     des.CreateDecryptor(key, iv),
                     System.Security.Cryptography.CryptoStreamMode.Write);

                cs.Write(data, 0, data.Length);
                cs.Close();
                data = ms.ToArray();
                ms.Close();
            }
            catch (Exception e)
            {
                addError(dcmElement_str.decrypt_Error + "\n"
                           + String.Format(dcmElement_str._EX_MSG, e.Message) + "\n"
                           + e.StackTrace);

                return true;
            }

            int iLenData = data.Length;
            m_bstrData = new bString(new bBuf(data), 0, iLenData + (iLenData % 2));//The data part of the Element is replaced.
            return false;
        }



        //Output test

        /// <summary>
        /// Header information of the Element is dumped.
        /// </summary>
        public bool swHeader(StringWriter swArg, int iNestArg)
        {
            if (swArg == null)
                throw new ArgumentNullException("swArg");
            try
            {
                //"iNestArg" is to use for the indentation.
                string strSpace = "";
                for (int i = 0; i < iNestArg; i++)
                {
                    strSpace = strSpace + "    ";
                }
                string strVr = dcmEleStd.getStrByVr(this.m_vr);
                string strVrTmp = dcmEleStd.getStrByVr(this.vrAct);

                //_______Information of this element_______
                //TagList
                swArg.Write(strSpace);
                swArg.Write(String.Format(dcmElement_str.TAG, m_iTag1, m_iTag2) + " ");

                //Address
                swArg.Write(String.Format(dcmElement_str.ADDR, this.bstrData.lStart, this.bstrData.lLen) + " ");

                //Length(= the length of the data part of the element)
                swArg.Write(String.Format(dcmElement_str.LEN, this.bstrData.lLen) + " ");

                //Type
                swArg.Write(String.Format(dcmElement_str.TYPE, this.m_iType) + " ");

                //VR
                swArg.Write(dcmElement_str.VR + strVr + " ");

                //Standard VR
                swArg.Write(dcmElement_str.VRS + this.strAvrStd + " ");

                //Actual VR
                swArg.Write(dcmElement_str.VRACT + strVrTmp + " ");

                //VM
                swArg.Write(dcmElement_str.VM + this.strVm);
                swArg.WriteLine();

                //Gist
                swArg.Write(strSpace);
                swArg.Write(dcmElement_str.NAME + this.strName);
                swArg.WriteLine();

                //_______The nested element______________________

                //1:Regular element: Not nest
                if (4 > iType)
                {
                    swArg.Write(strSpace);
                    if (1 * 1024 < this.bstrData.lLen)
                    {
                        swArg.Write(dcmElement_str.VERY_LONG);
                    }
                    else
                    {
                        swArg.Write(this.getStringFit(true));
                    }
                    swArg.WriteLine();
                    swArg.WriteLine();
                }
                //2:Nesting element: It is called resursively, when it is nested.
                else
                {
                    int numOfItemTmp = 0;
                    if (m_lstItemChild != null)
                    {
                        numOfItemTmp = m_lstItemChild.Count;
                    }
                    //Number of Nested 
                    swArg.Write(strSpace);
                    swArg.Write(String.Format(dcmElement_str.NEST_START, numOfItemTmp));
                    swArg.WriteLine();

                    //Do it recursively all Element that was Nested.(indent)
                    if (0 < numOfItemTmp)
                    {
                        for (int i = 0; i < numOfItemTmp; i++)
                        {
                            //Nested information
                            swArg.Write(strSpace);
                            swArg.Write(String.Format(dcmElement_str.NEST_TITLE, (i + 1)) + " ");
                            swArg.Write(String.Format(dcmElement_str.ADDR, m_lstItemChild[i].bstrData.lStart) + " ");
                            swArg.Write(String.Format(dcmElement_str.LEN, m_lstItemChild[i].bstrData.lLen));
                            swArg.WriteLine();

                            //Recursively
                            this.m_lstItemChild[i].swHeader(swArg, iNestArg + 1);
                            swArg.WriteLine();
                        }
                    }
                    swArg.Write(strSpace);
                    swArg.Write(dcmElement_str.NEST_END);

                    swArg.WriteLine();
                    swArg.WriteLine();
                }

            }
            catch (Exception e)
            {
                addError( dcmElement_str.swHeader_Error + "\n" +
                               String.Format(dcmElement_str.ADDR, m_iTag1, m_iTag2) + "\n" +
                               String.Format(dcmElement_str._EX_MSG, e.Message) +  "\n" +
                               e.StackTrace + "\n"
                             );
                return true;
            }


            return false;
        }

        /// <summary>
        /// Header information of the Element is dumped by the xml format.
        /// </summary>
        public bool swXml(StringWriter swArg, int iNestArg)
        {
            if (swArg == null)
                throw new ArgumentNullException("swArg");
            try
            {
                //"iNestArg" is to use for the indentation.
                string strSpace = "";
                for (int i = 0; i < iNestArg; i++)
                {
                    strSpace = strSpace + "    ";
                }

                int iLen = (int)(this.bstrData.lLen);

                int numOfItem = ((m_lstItemChild == null) ? (0) : (m_lstItemChild.Count));

                //_______Information of this element_______
                swArg.Write(strSpace);

                //TagList
                if (iType < 4)
                {
                    swArg.Write("<element tag=\"");
                }
                else
                {
                    swArg.Write("<sequence tag=\"");
                }
                swArg.Write(String.Format("{0:X4},{1:X4}", m_iTag1, m_iTag2));
                swArg.Write("\"");

                //VR onto standard VR
                if (m_vr != dcmEleStd.VR.empty && 
                    m_vr != dcmEleStd.VR.error)
                {
                    swArg.Write(String.Format(" vr=\"{0}\"", dcmEleStd.getStrByVr(this.m_vr)));
                }

                if (iType < 4)
                {
                    //Contents
                    if (iLen == 0)
                    {
                        swArg.Write(" vm=\"0\" len=\"0\"");
                        swArg.WriteLine(String.Format(" name=\"{0}\"/>", this.strName));
                    }
                    else
                    {
                        swArg.Write(" vm=\"1\"");
                        swArg.Write(String.Format(" len=\"{0:D}\"", iLen));
                        swArg.Write(String.Format(" name=\"{0}\"", this.strName));
                        swArg.Write(">");
                        if (1 * 1024 < this.bstrData.lLen)
                        {
                            swArg.Write(dcmElement_str.VERY_LONG);
                        }
                        else
                        {
                            swArg.Write(this.getStringFit(false));
                        }
                        swArg.WriteLine("</element>");
                    }
                }
                //_______The nested element______________________
                else
                {
                    swArg.Write(String.Format(" vm=\"{0}\"", numOfItem));
                    swArg.Write(String.Format(" len=\"{0:D}\"", iLen));
                    swArg.Write(String.Format(" name=\"{0}\"", this.strName));
                    swArg.WriteLine(">");

                    //Do it recursively all Element that was Nested.(indent)
                    for (int i = 0; i < numOfItem; i++)
                    {
                        //Recursively
                        this.m_lstItemChild[i].swXml(swArg, iNestArg);
                    }

                    swArg.Write(strSpace);
                    swArg.WriteLine("</sequence>");
                }
            }
            catch (Exception e)
            {
                addError(dcmElement_str.swHeader_Error + "\n" +
                               String.Format(dcmElement_str.ADDR, m_iTag1, m_iTag2) + "\n" +
                               String.Format(dcmElement_str._EX_MSG, e.Message) + "\n" +
                               e.StackTrace + "\n"
                             );
                return true;
            }


            return false;
        }
        //--------------------------------------------------------------------------------------

        /// <summary>
        /// Taking out a Element with matched Tag from the tagPath
        /// </summary>
        /// <param name="alTagArg">Tag-path</param>
        /// <param name="isOneArg">Is it terminated as the moment when it founded one?</param>
        /// <param name="lstEleOutArg">list to store dcmEleemnt</param>
        public bool findAllEleWithAlPath(long[] alTagArg, bool isOneArg, List<dcmElement> lstEleOutArg)
        {
            //alTagArg is compared.
            if (alTagArg == null)
            {
                return true;
            }
            if (alTagArg.Length < 1)
            {
                return true;
            }

            if (lstEleOutArg == null)
            {
                return true;
            }

            bool isErr = false;

            //Comparison of the first element of Tag
            if (lTag == alTagArg[0])
            {
                //Former if you get exhausted Tag, it is found.
                if (alTagArg.Length == 1)
                {
                    lstEleOutArg.Add(this);
                }
                //If you have a rest Tag and the Nest is located, it goes recursively while reducing the Tag.
                else if (m_lstItemChild != null)
                {
                    int iLenPath = alTagArg.Length - 1;
                    long[] alTagPath = new long[iLenPath];
                    Array.Copy(alTagArg, 1, alTagPath, 0, iLenPath);
                    foreach (dcmItem item in m_lstItemChild)
                    {
                        isErr = (isErr | item.findAllEleWithAlPath(alTagPath, isOneArg, lstEleOutArg));

                        if (isOneArg && 0 < lstEleOutArg.Count)
                            return isErr;
                    }
                }
            }
            return isErr;
        }


        /// <summary>
        /// Taking out a Element with matched Tag
        /// </summary>
        public bool findAllEleWithLTag(long lTagArg, bool isNestOkArg, bool isOneArg, List<dcmElement> lstEleOutArg)
        {
            if (lstEleOutArg == null)
            {
                return true;
            }

            bool isErr = false;

            if (lTag == lTagArg)
            {
                lstEleOutArg.Add(this);
                if (isOneArg)
                    return isErr;
            }

            if (isNestOkArg && m_lstItemChild != null)
            {
                foreach (dcmItem item in m_lstItemChild)
                {
                    isErr = isErr | item.findAllEleWithLPath(lTagArg, isOneArg, lstEleOutArg);

                    if (isOneArg && 0 < lstEleOutArg.Count)
                        return isErr;
                }
            }
            return isErr;
        }


        /// <summary>
        /// Return the Element list which is appropriate to the provided delegate (nest is ok)
        /// </summary>
        /// <panameter name="deleIsByEleArg">delegate that judge by Element.</panameter>
        /// <parameter name="lstEleArg">List of dcmElemnet</parameter>
        public void findAllEleWithDele(Predicate<dcmElement> deleIsByEleArg, List<dcmElement> lstEleArg)
        {
            if (deleIsByEleArg == null)
                throw new ArgumentNullException("deleIsByEleArg");
            if (lstEleArg == null)
                throw new ArgumentNullException("lstEleArg");

            //If it is not Nested
            if (m_lstItemChild == null)
            {
                if (deleIsByEleArg(this) && 
                    !lstEleArg.Contains(this))
                {
                    lstEleArg.Add(this);
                }
                return;
            }

            //Search for all Item that is Nested.
            foreach (dcmItem item in m_lstItemChild)
            {
                if (item != null)
                    item.findAllEleWithDele(deleIsByEleArg, lstEleArg);
            }
        }
        #endregion

        #region (Members to be used in a convenient way.)

        /// <summary>
        /// Identification of individual information of (0010) group
        /// </summary>
        public static bool isGrp10(dcmElement eleArg)
        {
            if (eleArg == null)
                throw new ArgumentNullException("eleArg");

            if (eleArg.vrAct == dcmEleStd.VR.PN)
                return true;
            if (eleArg.iTag1 == 0x0010)
                return true;

            return false;
        }

        /// <summary>
        /// Determine whether it is a Person Name type
        /// </summary>
        public static bool isVrPn(dcmElement eleArg)
        {
            if (eleArg == null)
                throw new ArgumentNullException("eleArg");

            if (eleArg.vrAct == dcmEleStd.VR.PN)
                return true;

            return false;
        }

        /// <summary>
        /// Identification of an Private tag
        /// </summary>
        public static bool isPrivate(dcmElement eleArg)
        {
            if ((eleArg.m_iTag1 % 2) != 0)
                return true;
            return false;
        }
        #endregion

        /// <summary>
        /// In case of the Nested type, the length of the Data is calculated by taking a look the nest of the "Item"
        /// When it calculates the length, by the way, the "Item" is separated, Element will be produced.
        /// </summary>
        private long decodeNest()
        {
            long iLenDataOut = 0;
            m_lstItemChild = new List<dcmItem>();

            while (true)
            {
                if (m_bstrData.lLen < iLenDataOut + 8)
                    return -1;
                bString bstrTag1 = new bString(m_bstrData.bBufData, m_bstrData.lStart + iLenDataOut + 0, 2);
                bString bstrTag2 = new bString(m_bstrData.bBufData, m_bstrData.lStart + iLenDataOut + 2, 2);
                bString bstrLen  = new bString(m_bstrData.bBufData, m_bstrData.lStart + iLenDataOut + 4, 4);

                bString bstrObj = null;
                int iTag1Read = bstrTag1.readToInt(m_isBig);
                int iTag2Read = bstrTag2.readToInt(m_isBig);
                long lLenRead = bstrLen.readToLong(m_isBig);

                if (0xFFFE == iTag1Read && 0xE000 == iTag2Read && iLenDataOut + 8 + lLenRead <= m_bstrData.lLen)        //beginning of Item  /  because when the Item length is undefined, the length is 0xFFFFFFFF, then it checks the total length.
                {
                    bstrObj = new bString(m_bstrData.bBufData, m_bstrData.lStart + iLenDataOut + 8, (int)lLenRead);

                    m_lstItemChild.Add(new dcmItem(null, this, bstrObj, m_isBig, false, ref m_strError));

                    iLenDataOut = iLenDataOut + 8 + (int)lLenRead;
                }
                else if (0xFFFE == iTag1Read && 0xE000 == iTag2Read && 0xFFFFFFFF == lLenRead)//beginning of undefined Item
                {
                    long posEndDelimi = -1;
                    long posCur = iLenDataOut + 8;
                    long lenLastFound = 0;
                    //Escape counter
                    List<int> lstEscape = new List<int>();
                    lstEscape.Add(1);

                    //Find the end at the present, while the end is not found.
                    while (0 < lstEscape.Count)
                    {
                        //Escape processing(On mistake)
                        if (10 < lstEscape.Count)
                        {
                            posEndDelimi = -1;
                            break;
                        }

                        long posEnd = -1;

                        //Find the beginning of the undefined Length of Element.(It is considered to be the beginning of a nested Element.)
                        long posEleStart = m_bstrData.searchBstr(posCur, posEnd, dcmItem.bstrEleUndefStart(m_isBig));
                        if (iLenDataOut < posEleStart)
                        {
                            if (posEnd < 0 || posEleStart < posEnd)
                            {
                                posEnd = posEleStart;
                                lenLastFound = 4;
                            }
                        }


                        //Find the end of the undefined Length of Element.
                        long posEleEnd = m_bstrData.searchBstr(posCur, posEnd, dcmItem.bstrEleUndefEnd(m_isBig));
                        if (iLenDataOut < posEleEnd)
                        {
                            if (posEnd < 0 || posEleEnd < posEnd)
                            {
                                posEnd = posEleEnd;
                                lenLastFound = 8;
                            }
                        }

                        //Find the beginning of undefined of Item.
                        long posItemStart = m_bstrData.searchBstr(posCur, posEnd, dcmItem.bstrItemUndefStart(m_isBig));
                        if (iLenDataOut < posItemStart)
                        {
                            if (posEnd < 0 || posItemStart < posEnd)
                            {
                                posEnd = posItemStart;
                                lenLastFound = 8;
                            }
                        }

                        //Find the end of undefined of Item.
                        long posItemEnd = m_bstrData.searchBstr(posCur, posEnd, dcmItem.bstrItemUndefEnd(m_isBig));
                        if (iLenDataOut < posItemEnd)
                        {
                            if (posEnd < 0 || posItemEnd < posEnd)
                            {
                                posEnd = posItemEnd;
                                lenLastFound = 8;
                            }
                        }


                        //Found nothing.
                        if (posEnd < 0)
                        {
                            posEndDelimi = -1;
                            break;
                        }

                        //Item-undefined-Length
                        if (posEnd == posItemStart)
                        {
                            lstEscape.Add(1);
                        }
                        //Item-Delim-Item
                        else if (posEnd == posItemEnd)
                        {
                            //Not the end of an Element
                            if (lstEscape[lstEscape.Count - 1] != 0)
                            {
                                posEndDelimi = posEnd;
                                lstEscape.RemoveAt(lstEscape.Count - 1);
                            }
                        }
                        //Element-undefined-Length
                        else if (posEnd == posEleStart)
                        {
                            lstEscape.Add(0);
                        }
                        //Element-Delim-Element
                        else if (posEnd == posEleEnd)
                        {
                            //The end of an Element
                            if (lstEscape[lstEscape.Count - 1] == 0)
                            {
                                posEndDelimi = posEnd;
                                lstEscape.RemoveAt(lstEscape.Count - 1);
                            }
                        }
                        else
                        {
                            posEndDelimi = -1;
                            break;
                        }

                        posCur = posEnd + lenLastFound;
                    }

                    if (-1 == posEndDelimi)
                    {
                        addError(dcmElement_str.calcNest_EndNotFound + "\n" +
                                    String.Format(dcmElement_str.TAG, iTag1Read, iTag2Read) + "\n" +
                                    dcmElement_str.ELE_ADDR + m_bstrData.lStart + "\n" +
                                    dcmElement_str.NEST_ITEM_ADDR + (m_bstrData.lStart + iLenDataOut) + "\n" +
                                    String.Format(dcmElement_str.LEN, (int)(lLenRead)) + "\n");
                        return -1;
                    }

                    //The real data length
                    long iLenDataReal = posEndDelimi - iLenDataOut - 8;

                    bstrObj = new bString(m_bstrData.bBufData, m_bstrData.lStart + iLenDataOut + 8, iLenDataReal);
                    m_lstItemChild.Add(new dcmItem(null, this, bstrObj, m_isBig, true, ref m_strError));

                    iLenDataOut = iLenDataOut + 8 + iLenDataReal + 8;
                }
                //Termination (Sequence Delimitation Item)
                else if (0xFFFE == iTag1Read && 0xE0DD == iTag2Read && 0 == lLenRead)
                {
                    //Add only the length and terminate.
                    iLenDataOut = iLenDataOut + 8;
                    break;
                }
                else
                {
                    addError(dcmElement_str.calcNest_Invalid + "\n" +
                                String.Format(dcmElement_str.TAG, iTag1Read, iTag2Read) + "\n" +
                                dcmElement_str.ELE_ADDR + m_bstrData.lStart + "\n" +
                                dcmElement_str.NEST_ITEM_ADDR + (m_bstrData.lStart + iLenDataOut) + "\n" +
                                String.Format(dcmElement_str.LEN, (int)(lLenRead)) + "\n");
                    return -1;
                }
            }
            return iLenDataOut;
        }

        #region (Error process)
        public string strError
        {
            get
            {
                return m_strError;
            }
        }

        /// <summary>
        /// Additional of error message
        /// </summary>
        /// <parameter name="strErrorArg">Error message</parameter>
        private void addError(string strErrorArg)
        {
            if (strErrorArg == null)
                throw new ArgumentNullException("strErrorArg");
            if (m_strError == null)
                m_strError = "";

            m_strError = m_strError + strErrorArg + "\n";
        }

        /// <summary>
        /// Additional of error message
        /// </summary>
        /// <parameter name="strFuncArg">Function name where it occurs a error</parameter>
        /// <parameter name="strErrorArg">Error message</parameter>
        private void addError(string strFuncArg, string strErrorArg)
        {
            if (strFuncArg == null)
                throw new ArgumentNullException("strFuncArg");
            if (strErrorArg == null)
                throw new ArgumentNullException("strErrorArg");

            addError(strFuncArg + ": " + strErrorArg);
        }

        /// <summary>
        /// Erasing an error message
        /// </summary>
        public void clearErrMsg()
        {
            m_strError = null;
        }
        #endregion
    }
}
