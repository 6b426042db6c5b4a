/*
 * Converts one input file: it loads the file as DICOM, filters it by exam date and slice location,
 * can rewrite its pixel data and header tags, and saves it as DICOM, as an image and/or as XML
 * under a computed output path; a file that does not load as DICOM is copied unchanged instead.
 * Failures write a line to the optional log writer, usually followed by "# Aborted", and show a
 * message box when isGuiArg is set, then return true. False marks a file that was written, skipped
 * by a filter, or declined at an overwrite prompt. All tag edits act on the in-memory dcmFile, so
 * nothing reaches disk until the save block near the end. Generated UIDs are kept in
 * m_dicStrNewUidByOldUid and numbered from m_iNumSerial, and both persist across calls.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Globalization;
using System.Drawing;
using System.Drawing.Imaging;
using buf_prinerix;
using img_prinerix;
using FileSysPrinerix;
using misc;
using path_scr;
using dcm_lib;

namespace dcm_conv {
		public partial class	FormMain : System.Windows.Forms.Form {
#region メソッド
		/********************/
		/* dcmファイル変換 */
		/********************/
		private bool	convCopyDcm(
			string				strIPathArg,
			string				strRdirArg,
			string				strFileArg,
			string				strExtArg,
			System.IO.StreamWriter		swArg,
			bool				isGuiArg
			) {
			// The four path strings must be non-null. swArg may be null, and then nothing is
			// logged. isGuiArg only decides whether failures also raise message boxes.
			if( strIPathArg == null ) {
				throw new ArgumentNullException("strIPathArg");
			}
			if( strRdirArg == null ) {
				throw new ArgumentNullException("strRdirArg");
			}
			if( strFileArg == null ) {
				throw new ArgumentNullException("strFileArg");
			}
			if( strExtArg == null ) {
				throw new ArgumentNullException("strExtArg");
			}

			dcmFile			dcmAct;
			string			strTmpErr;
			// strTmpData is scratch space. It is reused in turn for the exam date, the error text,
			// the photometric value, the UIDs and the dialog date strings.
			string			strTmpData;

			string			strOutFile;
			string			strOutDir;

			/* dcmオブジェクト生成 */
			dcmAct		= new dcmFile();
			/* dcmオブジェクトに各種パラメータを設定する */
			if( this.setDcmParams(dcmAct) ) {
				// setDcmParams returns true on failure. The run is then aborted as a program error
				// before any file is read.
				if( swArg != null ) {
					swArg.WriteLine("{0}\tProgram Error", strIPathArg);
					swArg.WriteLine("# Aborted");
					swArg.Flush();
				}
				return(true);
			}

			// loadFile returns true when the file cannot be loaded as DICOM, and that result
			// selects the plain-copy branch below. tmpBool is reused later, in the endian step.
			bool	tmpBool	= dcmAct.loadFile(strIPathArg);

			/* 書きだしpath作成 */
			strOutFile	= "";
			// The path command gets the loaded dcmAct, so this runs after loadFile. An empty
			// result, or an unchecked option, falls back to the default layout built below.
			if( this.chkBPath.Checked && this.m_lstCmd != null ) {
				strOutFile	= PathCmd.calcPath(
								this.m_lstCmd,
								this.m_strODir,
								strRdirArg,
								strFileArg,
								strExtArg,
								dcmAct
								);
			}
			// Default layout: output directory, then the relative subdirectory if it is non-empty,
			// then the file name. For example, "C:\out" with "a\b" and "x" gives "C:\out\a\b\x",
			// and with an empty subdirectory it gives "C:\out\x".
			if( "" == strOutFile ) {
				strOutFile	= this.m_strODir;
				if( 0 < strRdirArg.Length ) strOutFile += "\\" + strRdirArg;
				strOutFile	= strOutFile + "\\" + strFileArg;
			}
			// strOutDir is the directory part of strOutFile. It is created on demand before any
			// write.
			strOutDir	= MyPath.strPathDirFromFile(strOutFile);

			// Non-DICOM input. When copying is disabled the file is skipped with false and no log
			// line.
			if( tmpBool ) {
				/* DICOMでない場合は、潔くコピー */
				if( this.chkBCpNonDicom.Checked == false ) {
					/* DICOM以外コピーしない設定なら強制終了 */
					return(false);
				}
				// File.Copy is called with overwrite set to true, so an existing target is
				// replaced without the overwrite prompt that the converted outputs use.
				try {
					/* 書きだしpath作成。無ければ作る */
					if( !(Directory.Exists(strOutDir)) ) {
						Directory.CreateDirectory(strOutDir);
					}
					File.Copy(strIPathArg, strOutFile, true);

					if( swArg != null ) {
						swArg.WriteLine(
							"{0}\tNonDICOM\tCopied as {1}",
							strIPathArg,
							strOutFile
							);
					}
				} catch( Exception e ) {
					if( swArg != null ) {
						swArg.WriteLine(
							"{0}\tNonDICOM\tCopy Failed\t{1}",
							strIPathArg, e.Message
							);
						swArg.Flush();
					}
					// In GUI mode, answering No aborts the run and Yes logs "# Continued" and
					// falls through to false. Without a GUI, a failed copy always aborts.
					if( isGuiArg ) {
						/* 書きだしpathとか表示する */
						if( System.Windows.Forms.DialogResult.No
							== MessageBox.Show(
							this,
							FormMain_str.convCopyDcm_NoDcmCopyError
							+ "\n" + string.Format(FormMain_str._FILE1, strIPathArg)
							+ "\n" + string.Format(FormMain_str._FILE2, strOutFile)
							+ "\n" + string.Format(FormMain_str._EX_MSG, e.Message)
							+ "\n" + e.StackTrace,
							FormMain_str._CONV_NAME,
							MessageBoxButtons.YesNo,
							MessageBoxIcon.Exclamation
							) ) {
							if( swArg != null ) {
								swArg.WriteLine("# Aborted");
								swArg.Flush();
							}
							return(true);
						}
						else {
							if( swArg != null ) {
								swArg.WriteLine("# Continued");
								swArg.Flush();
							}
						}
					}
					else {
						return(true);
					}
				}
				// Reached after a successful copy or a copy failure the user chose to continue
				// past.
				return(false);
			}

			/* 日付で弾く */
			if( this.chkBDate.Checked ) {
				int		idate;

				/* 日付を試しに取ってみて、変な内容なら除外 */
				strTmpData	= dcmAct.getStringAsciiPerOfTag(
								8, 32
								).Trim();
				// Substring throws when the trimmed date has fewer than 8 characters, and ToInt32
				// throws on non-digits. For example, "2021-03-05" becomes "2021-03-", which fails
				// to parse. Either failure aborts the whole run rather than skipping this file.
				try {
					strTmpData	= strTmpData.Substring(0, 8);
					idate		= System.Convert.ToInt32(strTmpData);
				} catch( Exception e ) {
					if( swArg != null ) {
						swArg.WriteLine(
							"{0}\tExam Date Error.\tDATA:{1}",
							strIPathArg, strTmpData
							);
						swArg.WriteLine("# Aborted");
						swArg.Flush();
					}
					if( isGuiArg ) {
						MessageBox.Show(
							this,
							FormMain_str.convCopyDcm_DateError
							+ "\n" + string.Format(FormMain_str._FILE, strIPathArg)
							+ "\n" + string.Format(FormMain_str._EX_MSG, e.Message)
							+ "\n" + e.StackTrace,
							FormMain_str._CONV_NAME
							);
					}
					return(true);
				}

				/* 設定とDICOMが一致 ^ 逆条件チェック有効なら除外 */
				if(
					(this.m_iDateStart <= idate && idate <= this.m_iDateEnd)
					== this.chkBDateOut.Checked
					) {
					// Skip rule: the in-range test is compared with the inverse checkbox. With the
					// range 20200101 to 20201231, the date 20210305 and the inverse unchecked, the
					// test gives false == false, so the file is skipped. With the inverse checked,
					// only in-range dates are skipped.
					return(false);
				}
			}
			/* スライス位置で弾く */
			if( this.chkBLoc.Checked ) {
				double	sloc;

				// Same skip rule as the date filter, applied to the slice location with inclusive
				// bounds on both ends.
				sloc	= dcmAct.dSliceLoc;
				if(
					(this.m_dLocStart <= sloc && sloc <= this.m_dLocEnd)
					== this.chkBLocOut.Checked
					) {
					return(false);
				}
			}

			// Everything inside this block changes only the in-memory object, and it runs only
			// when output as DICOM is requested.
			if( this.chkBSaveAsDcm.Checked ) {
				/* -1. Allフレーム　かつ　(補正有 or 形式変換) */
				if( this.chkBImgAll.Checked
					&& (
						this.chkBMask.Checked
						|| this.cmbSpin.SelectedIndex != 0
						|| this.chkBMirror.Checked
					   )
					|| this.chkBConvFmtDcm.Checked
					) {
					// This branch runs when all frames are selected together with a mask, spin or
					// mirror, or whenever DICOM format conversion is on; && binds tighter than ||,
					// so the format check stands alone.
					Plane[]		arData;
					FmtDcm		fmtOut;

					// One processed plane per frame, filled in frame order.
					arData	= new Plane[dcmAct.iFrameCount];

					// A combo index outside FmtDcm.arW, including -1 when nothing is selected,
					// falls back to imLit.
					if( 0 <= this.cmBFmtDcm.SelectedIndex
						&& this.cmBFmtDcm.SelectedIndex < FmtDcm.arW.Length
						) {
						fmtOut	= FmtDcm.arW[this.cmBFmtDcm.SelectedIndex];
					}
					else {
						fmtOut	= FmtDcm.imLit;
					}

					for( int ilop = 0; ilop < dcmAct.iFrameCount; ++ilop ) {
						Plane	plAct;

						/* 画素データ読み出し */
						plAct	= dcmAct.plImgNo(ilop);
						// A frame that cannot be read ends the run before any data is written
						// back.
						if( plAct == null ) {
							if( isGuiArg ) {
								MessageBox.Show(
									this,
									FormMain_str.convCopyDcm_SrcReadFailed
									+ "\n" + string.Format(FormMain_str._FILE, strIPathArg)
									+ "\n" + dcmAct.strError,
									FormMain_str._CONV_NAME
									);
							}
							return(true);
						}
						/* 値域外を切り捨てる */
						arData[ilop]	= procPl(plAct);
					}

					/* EndianをImg向けにする */
					if( dcmAct.setEndian(fmtOut.isBig) ) {
						// setEndian returns true on failure. The object is switched to the target
						// byte order before the explicit/implicit flag is set and the pixels are
						// written.
						if( swArg != null ) {
							swArg.WriteLine("{0}\tInvert Endean Error", strIPathArg);
							swArg.WriteLine("# Aborted");
							swArg.Flush();
						}
						if( isGuiArg ) {
							MessageBox.Show(
								this,
								FormMain_str.convCopyDcm_invEndianFailed
								+ "\n" + string.Format(FormMain_str._FILE, strIPathArg)
								+ "\n" + dcmAct.strError,
								FormMain_str._CONV_NAME
								);
						}
						return(true);
					}
					/* 画素データのエンディアンと反転も修正する */
					if(
						fmtOut == FmtDcm.exBig
						|| fmtOut == FmtDcm.exLit
						) {
						// The two explicit formats get setExIm(true) and imLit gets
						// setExIm(false).
						tmpBool	= dcmAct.setExIm(true);
					}
					else if( fmtOut == FmtDcm.imLit ) {
						tmpBool	= dcmAct.setExIm(false);
					}
					// For any other format, tmpBool still holds the false left by loadFile, so
					// this check passes.
					if( tmpBool ) {
						if( swArg != null ) {
							swArg.WriteLine("{0}\tInvert Endean Error", strIPathArg);
							swArg.WriteLine("# Aborted");
							swArg.Flush();
						}
						if( isGuiArg ) {
							MessageBox.Show(
								this,
								FormMain_str.convCopyDcm_invEndianFailed
								+ "\n" + string.Format(FormMain_str._FILE, strIPathArg)
								+ "\n" + dcmAct.strError,
								FormMain_str._CONV_NAME
								);
						}
						return(true);
					}

					// All frames are written with the data type of frame 0. The call returns true
					// on failure.
					if(
						dcmAct.writeAplToImgAll(
							arData,
							arData[0].typData,
							fmtOut
							)
						) {
						if( swArg != null ) {
							swArg.WriteLine(
								"{0}\tFormat Conversion Error",
								strIPathArg
								);
							swArg.WriteLine("# Aborted");
							swArg.Flush();
						}
						if( isGuiArg ) {
							MessageBox.Show(
								this,
								FormMain_str.convCopyDcm_ConvDcmImgFailed
								+ "\n" + string.Format(FormMain_str._FILE, strIPathArg)
								+ "\n" + dcmAct.strError,
								FormMain_str._CONV_NAME
								);
						}
						return(true);
					}
				}
				/* 0. 補正チェック */
				else if( this.chkBMask.Checked
					|| this.cmbSpin.SelectedIndex != 0
					|| this.chkBMirror.Checked
					) {
					Plane	plIn;
					Plane	plOut;

					// Without the all-frames option, only the frame chosen in numImgNo is
					// corrected and written back.
					plIn	= dcmAct.plImgNo((int)this.numImgNo.Value);
					if( plIn == null ) {
						if( isGuiArg ) {
							MessageBox.Show(
								this,
								FormMain_str.convCopyDcm_SrcReadFailed
								+ "\n" + string.Format(FormMain_str._FILE, strIPathArg)
								+ "\n" + dcmAct.strError,
								FormMain_str._CONV_NAME
								);
						}
						return(true);
					}

						plOut	= null;
					if( plIn != null) {
						/* 値域外を切り捨てる */
						plOut	= this.procPl(plIn);
					}
					// writePlToImgNo returns true on failure. Its out message and dcmAct.strError
					// are joined, either of which may be null, and logged after the "# Aborted"
					// line.
					if( plOut != null
						&& dcmAct.writePlToImgNo(
							(int)this.numImgNo.Value,
							plOut,
							out	strTmpErr
							)
						) {
						/* エラー詳細を文字列に */
						strTmpData	= "";
						if( strTmpErr != null ) {
							strTmpData	+= strTmpErr;
						}
						if( dcmAct.strError != null ) {
							strTmpData	+= dcmAct.strError;
						}

						if( swArg != null ) {
							swArg.WriteLine(
								"{0}\tFormat Conversion Error",
								strIPathArg
								);
							swArg.WriteLine("# Aborted");
							swArg.WriteLine(strTmpData);
							swArg.Flush();
						}
						if( isGuiArg ) {
							MessageBox.Show(
								this,
								FormMain_str.convCopyDcm_invEndianFailed
								+ "\n" + string.Format(FormMain_str._FILE, strIPathArg)
								+ "\n" + strTmpData,
								FormMain_str._CONV_NAME
								);
						}
						return(true);
					}
				}
				/* 1. 白黒反転 */
				if( this.chkBInv.Checked ) {
					// The photometric value is swapped by prefix, ignoring case. "MONOCHROME1" has
					// 11 characters, so the buffer is 11 + 1 = 12 bytes long.
					strTmpData		= dcmAct.getStringAsciiPerOfTag(
										40, 4
										);
					if( strTmpData.ToUpper().StartsWith(
						"MONOCHROME2") ) {
						strTmpData	= "MONOCHROME1";
					}
					else if( strTmpData.ToUpper().StartsWith(
						"MONOCHROME1") ) {
						strTmpData	= "MONOCHROME2";
					}
					/* pad:space. Any other value (RGB ...) is written back as read. */
					bString		bstrData	= new bString(
															strTmpData.Length + strTmpData.Length % 2,
															strTmpData,
															' '
															);
					dcmAct.overWriteTag(
										40, 4,
										bstrData
										);
				}

				/* 2. スクリプト実行 */
				if( this.chkBOptFile.Checked ) {
					// Script lines are applied in list order and stop at the first line that
					// convEle rejects. Earlier lines have then changed only the in-memory object,
					// and no output is saved for this file.
					foreach( KvLine k_v in (List<KvLine>)this.m_lineList ) {
						if( dcmAct.convEle(k_v.strKey, k_v.strVal) ) {
							if( swArg != null ) {
								swArg.WriteLine(
									"{0}\tScript Error\tLine:{1}",
									strIPathArg,
									k_v.ToString()
									);
								swArg.WriteLine("# Aborted");
								swArg.Flush();
							}
							strTmpData	=
								FormMain_str.convCopyDcm_ScriptFailed
								+ "\n" + string.Format(FormMain_str._LINE, k_v.ToString())
								+ "\n" + string.Format(FormMain_str._FILE, strIPathArg);
							if(
								dcmAct != null
								&& dcmAct.strError != null
								) {
								strTmpData	= strTmpData + "\n" + dcmAct.strError;
							}
							if( isGuiArg ) {
								MessageBox.Show(
									this,
									strTmpData,
									FormMain_str._CONV_NAME
									);
							}
							return(true);
						}
					}
				}

				/* 3. ダイアログ設定項目修正 */
				if( this.chkBOptDlg.Checked ) {
					/* 3.0. 個人情報削除 */
					List<dcmElement>	lstDeleEle	= new List<dcmElement>();
					// All three searches append to one list, and emptying starts only after every
					// search has run. Each search starts from the entries of lstElement.
					if( m_FrmOpt.isDeleGrp10 ) {
						foreach( dcmElement eleAct in dcmAct.lstElement ) {
							eleAct.findAllEleWithDele(
								new Predicate<dcmElement>(dcmElement.isGrp10),
								lstDeleEle
								);
						}
					}
					if( m_FrmOpt.isDeleVrPn ) {
						foreach( dcmElement eleAct in dcmAct.lstElement ) {
							eleAct.findAllEleWithDele(
								new Predicate<dcmElement>(dcmElement.isVrPn),
								lstDeleEle
								);
						}
					}
					if( m_FrmOpt.isDelePrivate ) {
						foreach( dcmElement eleAct in dcmAct.lstElement ) {
							eleAct.findAllEleWithDele(
								new Predicate<dcmElement>(dcmElement.isPrivate),
								lstDeleEle
								);
						}
					}
					// An exception while emptying any collected element aborts the run.
					try {
						foreach( dcmElement eleAct in lstDeleEle ) {
							eleAct.emptify();
						}
					} catch( Exception e ) {
						if( swArg != null ) {
							swArg.WriteLine(
								"{0}\tGUI Error", strIPathArg
								);
							swArg.WriteLine("# Aborted");
							swArg.Flush();
						}
						if( isGuiArg ) {
							MessageBox.Show(
								this,
								FormMain_str.convCopyDcm_delePrivateFailed
								+ "\n" + string.Format(FormMain_str._EX_MSG, e.Message)
								+ "\n" + e.StackTrace,
								FormMain_str._CONV_NAME
								);
						}
						return(true);
					}
					/* 3.1. 日付の変更をする */
					int	iShift	= 0;
					/* -3.0 指定日にシフト */
					switch( m_FrmOpt.typeDate ) {
						// iShift stays 0 for date types other than the two shift types. For those
						// other types the second switch does no shifting.
						case FormOption.DateType.shiftById:
							/* シフト日に指定 */
							iShift	= m_FrmOpt.iDateShiftById;
							/* 患者IDの各文字コードを合計し80で割ったときの余りに従って */
							/* 患者IDごとにシフト量をずらし、ねつ造した日付でもNGとして */
							/* 抽出できるようにする */
							if( true ) {
								// The patient ID is read without Trim, so every character the
								// getter returns counts in the hash.
								string	strArg;
								int		ixor;
								int		iabs;
								int		ijlop;

								/* 患者IDを得ておく */
								strArg	= dcmAct.getStringAsciiPerOfTag(
											16, 32
											);
								/* 計算の母数を設定 */
								ixor	= 0x40;

								iabs	= 1;
								// ixor is 64 plus the sum of the character codes. iabs then runs
								// through iabs = ((iabs + 1) * c) % ixor for each character,
								// starting from 1.
								for( ijlop = 0; ijlop < strArg.Length; ++ijlop ) {
									ixor	+= (int)(strArg[ijlop]);
								}
								// Example: the ID "AB" gives ixor = 64 + 65 + 66 = 195. iabs
								// becomes (2*65)%195 = 130, then (131*66)%195 = 66. The factor is
								// 1 - 132/195 ≈ 0.323, so a shift of 100 becomes 32 after
								// truncation toward zero. Since 0 <= iabs < ixor, the factor lies
								// in (-1, 1]. An empty ID gives 1 - 2/64, so 100 becomes 96.
								for( ijlop = 0; ijlop < strArg.Length; ++ijlop ) {
									iabs	= ((iabs + 1) * (int)(strArg[ijlop])) % ixor;
								}
								/* 0<=iabs<ixor を ±1の範囲で出力 */
								iShift	= (int)(iShift * (1.0 - 2.0 * iabs / ixor));
							}
							break;
						// One shift value for every file, with no dependence on the patient ID.
						case FormOption.DateType.shiftAll:
							iShift	= this.m_FrmOpt.iDateShiftAll;
							break;
						default:
							break;
					}
					// Both shift types share one loop. The indivi type instead overwrites six
					// fixed date/time tags with the values from the dialog.
					switch( m_FrmOpt.typeDate ) {
						case FormOption.DateType.shiftAll:
						case FormOption.DateType.shiftById:
							// This walks the entries of lstElement itself, not through
							// findAllEleWithDele as the deletion step does, and acts only on DA
							// and DT values.
							for( int ilop = 0; ilop < dcmAct.lstElement.Count; ++ilop ) {
								if( dcmAct.lstElement[ilop].vrAct
									== dcmEleStd.VR.DA
									|| dcmAct.lstElement[ilop].vrAct
									== dcmEleStd.VR.DT
									) {
									int			iyear;
									int			imonth;
									int			iday;
									string		strActDate;
									string		strNewDate;
									DateTime	dtAct;
									Calendar	calAct;

									strActDate	= dcmAct.lstElement[ilop].bstrData.readToString();
									// Values shorter than 8 characters cannot hold yyyyMMdd, so
									// they are emptied rather than shifted.
									if( strActDate.Length < 8 ) {
										dcmAct.lstElement[ilop].emptify();
										continue;
									}
									// Only the first 8 characters are parsed, as year, month and
									// day. Non-numeric parts empty the element.
									try {
										iyear	= System.Convert.ToInt32(strActDate.Substring(0, 4));
										imonth	= System.Convert.ToInt32(strActDate.Substring(4, 2));
										iday	= System.Convert.ToInt32(strActDate.Substring(6, 2));
									} catch {
										dcmAct.lstElement[ilop].emptify();
										continue;
									}
									dtAct	= new DateTime(
												iyear,
												imonth,
												iday,
												new GregorianCalendar()
												);
									calAct	= CultureInfo.InvariantCulture.Calendar;
									// Day arithmetic handles month and leap-year boundaries. For
									// example, 20200301 shifted by -1 gives 20200229.
									dtAct	= calAct.AddDays(dtAct, iShift);
									strNewDate	= string.Format(
													"{0:d4}{1:d2}{2:d2}",
													dtAct.Year,
													dtAct.Month,
													dtAct.Day
													);
									// Only the eight-digit yyyyMMdd string is written.
									// writeFromString returns true on failure, which aborts the
									// run.
									if( dcmAct.lstElement[ilop].bstrData.writeFromString(
										strNewDate
										) ) {
										if( swArg != null ) {
											swArg.WriteLine(
												"{0}\tProgram Error", strIPathArg
												);
											swArg.WriteLine("# Aborted");
											swArg.Flush();
										}
										if( isGuiArg ) {
											MessageBox.Show(
												this,
												FormMain_str.convCopyDcm_writeDataFailed
												+ string.Format(
														FormMain_str._TAG_DATA,
														dcmAct.lstElement[ilop].iTag1,
														dcmAct.lstElement[ilop].iTag2,
														strNewDate
														),
												FormMain_str._CONV_NAME
												);
										}
										return(true);
									}
								}
							}
							break;
						// Each enabled field is written separately. The tag numbers are decimal,
						// so 8, 32 is (0008,0020) and 8, 48 is (0008,0030).
						case FormOption.DateType.indivi:
							if( m_FrmOpt.isStDate ) {
								strTmpData	= dcmFile.convDt2StrDa(
												this.m_FrmOpt.dtStDate
												);
								if( overwriteTag(
									dcmAct,
									8, 32,
									strTmpData,
									strIPathArg,
									swArg,
									isGuiArg
									) ) {
									return(true);
								}
							}
							if( m_FrmOpt.isStTime ) {
								strTmpData	= dcmFile.convDt2StrTm(
												this.m_FrmOpt.dtStTime
												);
								if( overwriteTag(
									dcmAct,
									8, 48,
									strTmpData,
									strIPathArg,
									swArg,
									isGuiArg
									) ) {
									return(true);
								}
							}
							if( m_FrmOpt.isSeDate ) {
								strTmpData	= dcmFile.convDt2StrDa(
												this.m_FrmOpt.dtSeDate
												);
								if( overwriteTag(
									dcmAct,
									8, 33,
									strTmpData,
									strIPathArg,
									swArg,
									isGuiArg
									) ) {
									return(true);
								}
							}
							if( m_FrmOpt.isSeTime ) {
								strTmpData	= dcmFile.convDt2StrTm(
												this.m_FrmOpt.dtSeTime
												);
								if( overwriteTag(
									dcmAct,
									8, 49,
									strTmpData,
									strIPathArg,
									swArg,
									isGuiArg
									) ) {
									return(true);
								}
							}
							if( m_FrmOpt.isAcDate ) {
								strTmpData	= dcmFile.convDt2StrDa(
												this.m_FrmOpt.dtAcDate
												);
								if( overwriteTag(
									dcmAct,
									8, 34,
									strTmpData,
									strIPathArg,
									swArg,
									isGuiArg
									) ) {
									return(true);
								}
							}
							if( m_FrmOpt.isAcTime ) {
								strTmpData	= dcmFile.convDt2StrTm(
												this.m_FrmOpt.dtAcTime
												);
								if( overwriteTag(
									dcmAct,
									8, 50,
									strTmpData,
									strIPathArg,
									swArg,
									isGuiArg
									) ) {
									return(true);
								}
							}
							break;
						default:
							break;
					}
					/* 3.2. ID */
					if( m_FrmOpt.isStId ) {
						// In replace mode this configured number is written as it is. Otherwise it
						// is an offset applied to the value already in the file.
						int		iTmp = this.m_FrmOpt.iStId;
						if( m_FrmOpt.typeStId != FormOption.IdType.replace ) {
							/* 追加・減算 */
							DateTime	dtActTime;
							bString		bstrActData;
							int			iOrg;

							// captureDcm and releaseDcm bracket the read, and the DateTime
							// returned by the first call is handed back to the second.
							dtActTime	= dcmAct.captureDcm();
							bstrActData	= dcmAct.getBstrDataOfTag(
											32, 16
											);
							iOrg		= bstrActData.readToStringToInt(0);
							// Any type other than add and replace subtracts. For example, a stored
							// value of 5 with 100 gives 105 when adding and -95 when subtracting.
							if( m_FrmOpt.typeStId == FormOption.IdType.add ) {
								iTmp	= iOrg + iTmp;
							}
							else {
								iTmp	= iOrg - iTmp;
							}

							dcmAct.releaseDcm(dtActTime);
						}
						/* 書き込み */
						if( overwriteTag(
							dcmAct,
							32, 16,
							iTmp.ToString(),
							strIPathArg,
							swArg,
							isGuiArg
							) ) {
							return(true);
						}
					}
					/* 3.3. UID */
					if( m_FrmOpt.isStUid ) {
						// The old UID is read first, because both the append mode and the
						// generated mode need it. Tag 32, 13 is (0020,000D) in hex.
						strTmpData	= dcmAct.getStringAsciiPerOfTag(
										32, 13
										);
						switch( m_FrmOpt.typeStUid ) {
							case FormOption.UidType.add:
								if( m_FrmOpt.strStUid.StartsWith(".") == false ) {
									strTmpData	+= ".";
								}
								/* 書き込み */
								if( overwriteTag(
									dcmAct,
									32, 13,
									strTmpData + m_FrmOpt.strStUid,
									strIPathArg,
									swArg,
									isGuiArg
									) ) {
									return(true);
								}
								break;
							case FormOption.UidType.replace:
								/* 書き込み */
								if( overwriteTag(
									dcmAct,
									32, 13,
									m_FrmOpt.strStUid,
									strIPathArg,
									swArg,
									isGuiArg
									) ) {
									return(true);
								}
								break;
							default:
								// Generated mode is used for any type other than add and replace.
								// A UID seen before, in this call or an earlier one, gets the same
								// new value, so files that shared a UID still share its
								// replacement.
								string		strUidTmp	= "";
								/* ハッシュが入れ物 */
								if( m_dicStrNewUidByOldUid.ContainsKey(
									strTmpData
									) ) {
									strUidTmp	=
										m_dicStrNewUidByOldUid[strTmpData];
								}
								else {
									// The new UID is the fixed root, then the install number, the
									// application instance number and the next serial. For
									// example, with install 7, instance 3 and a serial of 41
									// before the increment, it ends in ".7.3.42".
									strUidTmp	=
										/* インストールID */
										"1.2.826.0.1.3680043.8.582.1.2."
										+ m_iNumInstall.ToString()
										+ "."
										/* アプリケーションインスタンスID */
										/* ctor時に作成済み */
										+ m_iNumAppIns.ToString()
										+ "."
										/* 実行内シリアル */
										+ (++m_iNumSerial).ToString();
									// The map is keyed only by the old UID and is shared by all
									// four UID kinds. An old value mapped earlier under another
									// prefix is therefore reused as it stands.
									m_dicStrNewUidByOldUid.Add(
										strTmpData,
										strUidTmp
										);
								}
								/* 書き込み */
								if( overwriteTag(
									dcmAct,
									32, 13,
									strUidTmp,
									strIPathArg,
									swArg,
									isGuiArg
									) ) {
									return(true);
								}
								break;
						}
					}
					/* 3.4. Num */
					if( m_FrmOpt.isSeNum ) {
						int		iTmp = m_FrmOpt.iSeNum;
						if( m_FrmOpt.typeSeNum != FormOption.IdType.replace ) {
							/* 追加・減算 */
							DateTime	dtActTime;
							bString		bstrActData;
							int			iOrg;

							dtActTime	= dcmAct.captureDcm();
							bstrActData	= dcmAct.getBstrDataOfTag(
											32, 17
											);
							iOrg		= bstrActData.readToStringToInt(0);
							if( m_FrmOpt.typeSeNum == FormOption.IdType.add ) {
								iTmp	= iOrg + iTmp;
							}
							else {
								iTmp	= iOrg - iTmp;
							}

							dcmAct.releaseDcm(dtActTime);
						}
						/* 書き込み */
						if( overwriteTag(
							dcmAct,
							32, 17,
							iTmp.ToString(),
							strIPathArg,
							swArg,
							isGuiArg
							) ) {
							return(true);
						}
					}
					/* 3.5. UID */
					if( m_FrmOpt.isSeUid ) {
						strTmpData	= dcmAct.getStringAsciiPerOfTag(
										32, 14
										);
						switch( m_FrmOpt.typeSeUid ) {
							case FormOption.UidType.add:
								if( m_FrmOpt.strSeUid.StartsWith(".") == false ) {
									strTmpData	+= ".";
								}
								/* 書き込み */
								if( overwriteTag(
									dcmAct,
									32, 14,
									strTmpData + m_FrmOpt.strSeUid,
									strIPathArg,
									swArg,
									isGuiArg
									) ) {
									return(true);
								}
								break;
							case FormOption.UidType.replace:
								/* 書き込み */
								if( overwriteTag(
									dcmAct,
									32, 14,
									m_FrmOpt.strSeUid,
									strIPathArg,
									swArg,
									isGuiArg
									) ) {
									return(true);
								}
								break;
							default:
								string		strUidTmp	= "";
								/* ハッシュが入れ物 */
								if( m_dicStrNewUidByOldUid.ContainsKey(
									strTmpData
									) ) {
									strUidTmp	=
										m_dicStrNewUidByOldUid[strTmpData];
								}
								else {
									strUidTmp	=
										/* インストールID */
										"1.2.826.0.1.3680043.8.582.1.3."
										+ m_iNumInstall.ToString()
										+ "."
										/* アプリケーションインスタンスID */
										/* ctor時に作成済み */
										+ m_iNumAppIns.ToString()
										+ "."
										/* 実行内シリアル */
										+ (++m_iNumSerial).ToString();
									m_dicStrNewUidByOldUid.Add(
										strTmpData,
										strUidTmp
										);
								}
								/* 書き込み */
								if( overwriteTag(
									dcmAct,
									32, 14,
									strUidTmp,
									strIPathArg,
									swArg,
									isGuiArg
									) ) {
									return(true);
								}
								break;
						}
					}
					/* 3.6. Num */
					if( m_FrmOpt.isAcNum ) {
						int		iTmp = m_FrmOpt.iAcNum;
						if( m_FrmOpt.typeAcNum != FormOption.IdType.replace ) {
							/* 追加・減算 */
							DateTime	dtActTime;
							bString		bstrActData;
							int			iOrg;

							dtActTime	= dcmAct.captureDcm();
							bstrActData	= dcmAct.getBstrDataOfTag(
											32, 18
											);
							iOrg		= bstrActData.readToStringToInt(0);
							if( m_FrmOpt.typeAcNum == FormOption.IdType.add ) {
								iTmp	= iOrg + iTmp;
							}
							else {
								iTmp	= iOrg - iTmp;
							}

							dcmAct.releaseDcm(dtActTime);
						}
						/* 書き込み */
						if( overwriteTag(
							dcmAct,
							32, 18,
							iTmp.ToString(),
							strIPathArg,
							swArg,
							isGuiArg
							) ) {
							return(true);
						}
					}
					/* 3.7. Num */
					if( m_FrmOpt.isInNum ) {
						int		iTmp = m_FrmOpt.iInNum;
						if( m_FrmOpt.typeInNum != FormOption.IdType.replace ) {
							/* 追加・減算 */
							DateTime	dtActTime;
							bString		bstrActData;
							int			iOrg;

							dtActTime	= dcmAct.captureDcm();
							bstrActData	= dcmAct.getBstrDataOfTag(
											32, 19
											);
							iOrg		= bstrActData.readToStringToInt(0);
							if( m_FrmOpt.typeInNum == FormOption.IdType.add ) {
								iTmp	= iOrg + iTmp;
							}
							else {
								iTmp	= iOrg - iTmp;
							}

							dcmAct.releaseDcm(dtActTime);
						}
						/* 書き込み */
						if( overwriteTag(
							dcmAct,
							32, 19,
							iTmp.ToString(),
							strIPathArg,
							swArg,
							isGuiArg
							) ) {
							return(true);
						}
					}
					/* 3.8. UID */
					if( m_FrmOpt.isInUid ) {
						// Same three modes as the study UID, with prefix digit 4 for generated
						// values.
						strTmpData	= dcmAct.getStringAsciiPerOfTag(
										8, 24
										);
						switch( m_FrmOpt.typeInUid ) {
							case FormOption.UidType.add:
								if( m_FrmOpt.strInUid.StartsWith(".") == false ) {
									strTmpData	+= ".";
								}
								/* 書き込み */
								if( overwriteTag(
									dcmAct,
									8, 24,
									strTmpData + m_FrmOpt.strInUid,
									strIPathArg,
									swArg,
									isGuiArg
									) ) {
									return(true);
								}
								break;
							case FormOption.UidType.replace:
								/* 書き込み */
								if( overwriteTag(
									dcmAct,
									8, 24,
									m_FrmOpt.strInUid,
									strIPathArg,
									swArg,
									isGuiArg
									) ) {
									return(true);
								}
								break;
							default:
								string		strUidTmp	= "";
								/* ハッシュが入れ物 */
								if( m_dicStrNewUidByOldUid.ContainsKey(
									strTmpData
									) ) {
									strUidTmp	=
										m_dicStrNewUidByOldUid[strTmpData];
								}
								else {
									strUidTmp	=
										/* インストールID */
										"1.2.826.0.1.3680043.8.582.1.4."
										+ m_iNumInstall.ToString()
										+ "."
										/* アプリケーションインスタンスID */
										/* ctor時に作成済み */
										+ m_iNumAppIns.ToString()
										+ "."
										/* 実行内シリアル */
										+ (++m_iNumSerial).ToString();
									m_dicStrNewUidByOldUid.Add(
										strTmpData,
										strUidTmp
										);
								}
								/* 書き込み */
								if( overwriteTag(
									dcmAct,
									8, 24,
									strUidTmp,
									strIPathArg,
									swArg,
									isGuiArg
									) ) {
									return(true);
								}
								break;
						}
					}
					/* 3.9. UID2 */
					if( m_FrmOpt.isInUidS ) {
						// The old (0002,0003) value is read here, for the append and generated
						// modes.
						strTmpData	= dcmAct.getStringAsciiPerOfTag(
										2, 3
										);
						switch( m_FrmOpt.typeInUidS ) {
							case FormOption.UidType.same:
								// "same" copies the current 8, 24 value. Because the 8, 24 step
								// runs just before this one, the copy gets the rewritten UID when
								// that step is enabled.
								if( overwriteTag(
									dcmAct,
									2, 3,
									dcmAct.getStringAsciiPerOfTag(
											8, 24
										),
									strIPathArg,
									swArg,
									isGuiArg
									) ) {
									return(true);
								}
								break;
							case FormOption.UidType.add:
								if( m_FrmOpt.strInUidS.StartsWith(".") == false ) {
									strTmpData	+= ".";
								}
								/* 書き込み */
								if( overwriteTag(
									dcmAct,
									2, 3,
									strTmpData + m_FrmOpt.strInUidS,
									strIPathArg,
									swArg,
									isGuiArg
									) ) {
									return(true);
								}
								break;
							case FormOption.UidType.replace:
								/* 書き込み */
								if( overwriteTag(
									dcmAct,
									2, 3,
									m_FrmOpt.strInUidS,
									strIPathArg,
									swArg,
									isGuiArg
									) ) {
									return(true);
								}
								break;
							default:
								string		strUidTmp	= "";
								/* ハッシュが入れ物 */
								if( m_dicStrNewUidByOldUid.ContainsKey(
									strTmpData
									) ) {
									strUidTmp	=
										m_dicStrNewUidByOldUid[strTmpData];
								}
								else {
									strUidTmp	=
										/* インストールID */
										"1.2.826.0.1.3680043.8.582.1.5."
										+ m_iNumInstall.ToString()
										+ "."
										/* アプリケーションインスタンスID */
										/* ctor時に作成済み */
										+ m_iNumAppIns.ToString()
										+ "."
										/* 実行内シリアル */
										+ (++m_iNumSerial).ToString();
									m_dicStrNewUidByOldUid.Add(
										strTmpData,
										strUidTmp
										);
								}
								/* 書き込み */
								if( overwriteTag(
									dcmAct,
									2, 3,
									strUidTmp,
									strIPathArg,
									swArg,
									isGuiArg
									) ) {
									return(true);
								}
								break;
						}
					}
					/* 3.10. SeDesc */
					if( m_FrmOpt.isSeDesc ) {
						// From here on, each enabled option writes its dialog string over one
						// fixed tag, and a failure aborts the run. The tag numbers are decimal, so
						// 8, 4158 is (0008,103E).
						if( overwriteTag(
							dcmAct,
							8, 4158,
							this.m_FrmOpt.strSeDesc,
							strIPathArg,
							swArg,
							isGuiArg
							) ) {
							return(true);
						}
					}
					/* 3.11. ManuName */
					if( m_FrmOpt.isManuName ) {
						if( overwriteTag(
							dcmAct,
							8, 112,
							this.m_FrmOpt.strManuName,
							strIPathArg,
							swArg,
							isGuiArg
							) ) {
							return(true);
						}
					}
					/* 3.12. Model */
					if( m_FrmOpt.isModel ) {
						if( overwriteTag(
							dcmAct,
							8, 4240,
							this.m_FrmOpt.strModel,
							strIPathArg,
							swArg,
							isGuiArg
							) ) {
							return(true);
						}
					}
					/* 3.13. InstiName */
					if( m_FrmOpt.isInstiName ) {
						if( overwriteTag(
							dcmAct,
							8, 128,
							this.m_FrmOpt.strInstiName,
							strIPathArg,
							swArg,
							isGuiArg
							) ) {
							return(true);
						}
					}
					/* 3.14. InstiAddr */
					if( m_FrmOpt.isInstiAddr ) {
						if( overwriteTag(
							dcmAct,
							8, 129,
							this.m_FrmOpt.strInstiAddr,
							strIPathArg,
							swArg,
							isGuiArg
							) ) {
							return(true);
						}
					}
					/* 3.15. InstiCode */
					if( m_FrmOpt.isInstiCode ) {
						if( overwriteTag(
							dcmAct,
							8, 130,
							this.m_FrmOpt.strInstiCode,
							strIPathArg,
							swArg,
							isGuiArg
							) ) {
							return(true);
						}
					}
					/* 3.16. Department */
					if( m_FrmOpt.isDepartment ) {
						if( overwriteTag(
							dcmAct,
							8, 4160,
							this.m_FrmOpt.strDepartment,
							strIPathArg,
							swArg,
							isGuiArg
							) ) {
							return(true);
						}
					}
					/* 3.17. PhName */
					if( m_FrmOpt.isPhysiName ) {
						if( overwriteTag(
							dcmAct,
							8, 144,
							this.m_FrmOpt.strPhysiName,
							strIPathArg,
							swArg,
							isGuiArg
							) ) {
							return(true);
						}
					}
					/* 3.18. PhAddr */
					if( m_FrmOpt.isPhysiAddr ) {
						if( overwriteTag(
							dcmAct,
							8, 146,
							this.m_FrmOpt.strPhysiAddr,
							strIPathArg,
							swArg,
							isGuiArg
							) ) {
							return(true);
						}
					}
					/* 3.19. PhTel */
					if( m_FrmOpt.isPhysiTel ) {
						if( overwriteTag(
							dcmAct,
							8, 148,
							this.m_FrmOpt.strPhysiTel,
							strIPathArg,
							swArg,
							isGuiArg
							) ) {
							return(true);
						}
					}
					/* 3.20. PhId */
					if( m_FrmOpt.isPhysiId ) {
						if( overwriteTag(
							dcmAct,
							8, 150,
							this.m_FrmOpt.strPhysiId,
							strIPathArg,
							swArg,
							isGuiArg
							) ) {
							return(true);
						}
					}
					/* 3.22. PerformName */
					if( m_FrmOpt.isPerformName ) {
						if( overwriteTag(
							dcmAct,
							8, 4176,
							this.m_FrmOpt.strPerformName,
							strIPathArg,
							swArg,
							isGuiArg
							) ) {
							return(true);
						}
					}
					/* 3.23. PerformId */
					if( m_FrmOpt.isPerformId ) {
						if( overwriteTag(
							dcmAct,
							8, 4178,
							this.m_FrmOpt.strPerformId,
							strIPathArg,
							swArg,
							isGuiArg
							) ) {
							return(true);
						}
					}
					/* 3.24. ReadName */
					if( m_FrmOpt.isReadName ) {
						if( overwriteTag(
							dcmAct,
							8, 4192,
							this.m_FrmOpt.strReadName,
							strIPathArg,
							swArg,
							isGuiArg
							) ) {
							return(true);
						}
					}
					/* 3.25. ReadId */
					if( m_FrmOpt.isReadId ) {
						if( overwriteTag(
							dcmAct,
							8, 4194,
							this.m_FrmOpt.strReadId,
							strIPathArg,
							swArg,
							isGuiArg
							) ) {
							return(true);
						}
					}
					/* 3.26. OpeName */
					if( m_FrmOpt.isOpeName ) {
						if( overwriteTag(
							dcmAct,
							8, 4208,
							this.m_FrmOpt.strOpeName,
							strIPathArg,
							swArg,
							isGuiArg
							) ) {
							return(true);
						}
					}
					/* 3.27. OpeId */
					if( m_FrmOpt.isOpeId ) {
						if( overwriteTag(
							dcmAct,
							8, 4210,
							this.m_FrmOpt.strOpeId,
							strIPathArg,
							swArg,
							isGuiArg
							) ) {
							return(true);
						}
					}
					/* 3.28.1. PatName */
					if( m_FrmOpt.isName ) {
						if( overwriteTag(
							dcmAct,
							16, 16,
							this.m_FrmOpt.strName,
							strIPathArg,
							swArg,
							isGuiArg
							) ) {
							return(true);
						}
					}
					/* 3.28.2. PatID */
					if( m_FrmOpt.isId ) {
						if( overwriteTag(
							dcmAct,
							16, 32,
							this.m_FrmOpt.strId,
							strIPathArg,
							swArg,
							isGuiArg
							) ) {
							return(true);
						}
					}
					/* 3.28.3. PatBirth */
					if( m_FrmOpt.isBirth ) {
						if( overwriteTag(
							dcmAct,
							16, 48,
							this.m_FrmOpt.strBirth,
							strIPathArg,
							swArg,
							isGuiArg
							) ) {
							return(true);
						}
					}
					/* 3.28.4. PatSex */
					if( m_FrmOpt.isSex ) {
						if( overwriteTag(
							dcmAct,
							16, 64,
							this.m_FrmOpt.strSex,
							strIPathArg,
							swArg,
							isGuiArg
							) ) {
							return(true);
						}
					}
					/* 3.28.9. PatAge */
					if( m_FrmOpt.isAge ) {
						if( overwriteTag(
							dcmAct,
							16, 4112,
							this.m_FrmOpt.strAge,
							strIPathArg,
							swArg,
							isGuiArg
							) ) {
							return(true);
						}
					}
					/* 3.28.10. PatSize */
					if( m_FrmOpt.isSize ) {
						if( overwriteTag(
							dcmAct,
							16, 4128,
							this.m_FrmOpt.strSize,
							strIPathArg,
							swArg,
							isGuiArg
							) ) {
							return(true);
						}
					}
					/* 3.28.11. PatWeight */
					if( m_FrmOpt.isWeight ) {
						if( overwriteTag(
							dcmAct,
							16, 4144,
							this.m_FrmOpt.strWeight,
							strIPathArg,
							swArg,
							isGuiArg
							) ) {
							return(true);
						}
					}
					/* 3.28.12. PatAddr */
					if( m_FrmOpt.isAddr ) {
						if( overwriteTag(
							dcmAct,
							16, 4160,
							this.m_FrmOpt.strAddr,
							strIPathArg,
							swArg,
							isGuiArg
							) ) {
							return(true);
						}
					}
					/* 3.28.-1. Grp:0010空 */
					if( m_FrmOpt.is0010
						&& this.emptifyGrp0010(dcmAct, strIPathArg, swArg) ) {
						return(true);
					}
					/* 3.29.1. SponserName */
					if( m_FrmOpt.isTrialSponserName ) {
						if( overwriteTag(
							dcmAct,
							18, 16,
							this.m_FrmOpt.strTrialSponserName,
							strIPathArg,
							swArg,
							isGuiArg
							) ) {
							return(true);
						}
					}
					/* 3.29.2. ProtocolId */
					if( m_FrmOpt.isTrialProtoId ) {
						if( overwriteTag(
							dcmAct,
							18, 32,
							this.m_FrmOpt.strTrialProtoId,
							strIPathArg,
							swArg,
							isGuiArg
							) ) {
							return(true);
						}
					}
					/* 3.29.3. ProtocolName */
					if( m_FrmOpt.isTrialProtoName ) {
						if( overwriteTag(
							dcmAct,
							18, 33,
							this.m_FrmOpt.strTrialProtoName,
							strIPathArg,
							swArg,
							isGuiArg
							) ) {
							return(true);
						}
					}
					/* 3.29.4. SiteId */
					if( m_FrmOpt.isTrialSiteId ) {
						if( overwriteTag(
							dcmAct,
							18, 48,
							this.m_FrmOpt.strTrialSiteId,
							strIPathArg,
							swArg,
							isGuiArg
							) ) {
							return(true);
						}
					}
					/* 3.29.5. SiteName */
					if( m_FrmOpt.isTrialSiteName ) {
						if( overwriteTag(
							dcmAct,
							18, 49,
							this.m_FrmOpt.strTrialSiteName,
							strIPathArg,
							swArg,
							isGuiArg
							) ) {
							return(true);
						}
					}
					/* 3.29.6. SubjectId */
					if( m_FrmOpt.isTrialSubjId ) {
						if( overwriteTag(
							dcmAct,
							18, 64,
							this.m_FrmOpt.strTrialSubjId,
							strIPathArg,
							swArg,
							isGuiArg
							) ) {
							return(true);
						}
					}
					/* 3.29.7. ReaderId */
					if( m_FrmOpt.isTrialReadId ) {
						if( overwriteTag(
							dcmAct,
							18, 66,
							this.m_FrmOpt.strTrialReadId,
							strIPathArg,
							swArg,
							isGuiArg
							) ) {
							return(true);
						}
					}
					/* 3.29.8. TimePtId */
					if( m_FrmOpt.isTrialTimeId ) {
						if( overwriteTag(
							dcmAct,
							18, 80,
							this.m_FrmOpt.strTrialTimeId,
							strIPathArg,
							swArg,
							isGuiArg
							) ) {
							return(true);
						}
					}
					/* 3.29.9. TimePtDesc */
					if( m_FrmOpt.isTrialTimeDesc ) {
						if( overwriteTag(
							dcmAct,
							18, 81,
							this.m_FrmOpt.strTrialTimeDesc,
							strIPathArg,
							swArg,
							isGuiArg
							) ) {
							return(true);
						}
					}
					/* 3.29.10. CenterName */
					if( m_FrmOpt.isTrialCenterName ) {
						if( overwriteTag(
							dcmAct,
							18, 96,
							this.m_FrmOpt.strTrialCenterName,
							strIPathArg,
							swArg,
							isGuiArg
							) ) {
							return(true);
						}
					}
					/* 3.30.1. SeName */
					if( m_FrmOpt.isSeName ) {
						if( overwriteTag(
							dcmAct,
							24, 36,
							this.m_FrmOpt.strSeName,
							strIPathArg,
							swArg,
							isGuiArg
							) ) {
							return(true);
						}
					}
					/* 3.30.2. ProtoName */
					if( m_FrmOpt.isProtoName ) {
						if( overwriteTag(
							dcmAct,
							24, 4144,
							this.m_FrmOpt.strProtoName,
							strIPathArg,
							swArg,
							isGuiArg
							) ) {
							return(true);
						}
					}
				}

				/* 無条件実行 */
				if( overwriteTag(
					dcmAct,
					2, 18,
					"1.2.826.0.1.3680043.8.582.1.1",
					strIPathArg,
					swArg,
					isGuiArg
					) ) {
					return(true);
				}
				// Together with the write just above, this stamps (0002,0012) with the fixed root
				// UID and (0002,0013) with m_str_DCMC_VER on every DICOM save, whatever options
				// are set.
				if( overwriteTag(
					dcmAct,
					2, 19,
					m_str_DCMC_VER,
					strIPathArg,
					swArg,
					isGuiArg
					) ) {
					return(true);
				}
				/* 4. 圧縮解除フラグ強制解除 */
				if( this.chkBUnsuppress.Checked ) {
					// A 128-byte block of spaces (0x20) is handed to set128.
					bString		bstrData	= new bString(128);
					bstrData.fill(0x20);
					dcmAct.set128(bstrData, false);
				}
			}/* if of DICOM保存 */
			/* 形式変換して保存 */

			/* 書きだしpath作成。無ければ作る */
			try {
				// This try covers directory creation and all three saves. Any exception they throw
				// is logged as a save error and aborts the run.
				string		strTmpLoc;
				if( !(Directory.Exists(strOutDir)) ) {
					Directory.CreateDirectory(strOutDir);
				}
				/* Saving */
				/* .dcm */
				if( this.chkBSaveAsDcm.Checked ) {
					// EndsWith is case-sensitive here, so "x.DCM" becomes "x.DCM.dcm" when the
					// extension option is on.
					strTmpLoc	= strOutFile;
					if( strTmpLoc.EndsWith(".dcm") == false
						&& this.chkBExt.Checked
						) {
						strTmpLoc	= strTmpLoc + ".dcm";
					}
					// Cancel is the default and aborts the run. No skips this file entirely,
					// including the image and XML outputs. Yes asks a second time, and any answer
					// but Yes there unchecks chkBOverWrite, so later existing files are written
					// without asking. The current file is written either way. These prompts do not
					// look at isGuiArg.
					if( this.chkBOverWrite.Checked
						&& File.Exists(strTmpLoc)
						) {
						switch(
							MessageBox.Show(
								this,
								FormMain_str.convCopyDcm_ConfirmOverwrite
								+ "\n" + strTmpLoc,
								FormMain_str._CONV_NAME,
								MessageBoxButtons.YesNoCancel,
								MessageBoxIcon.Question,
								MessageBoxDefaultButton.Button3
								)
							) {
							case DialogResult.Cancel:
								return(true);
							case DialogResult.No:
								return(false);
							case DialogResult.Yes:
							default:
								if( DialogResult.Yes != MessageBox.Show(
									this,
									FormMain_str.convCopyDcm_ConfirmOverwriteAgain,
									FormMain_str._CONV_NAME,
									MessageBoxButtons.YesNo,
									MessageBoxIcon.Question,
									MessageBoxDefaultButton.Button2
									) ) {
									/* 同じ処理を解除 */
									this.chkBOverWrite.Checked	= false;
								}
								break;
						}
					}
					// saveFile returns true on failure.
					if( dcmAct.saveFile(strTmpLoc) ) {
						if( swArg != null ) {
							swArg.WriteLine(
								"{0}\tDICOM Save Error\t{1}",
								strIPathArg,
								strTmpLoc
								);
							swArg.WriteLine("# Aborted");
							swArg.Flush();
						}
						if( isGuiArg ) {
							MessageBox.Show(
								this,
								FormMain_str.convCopyDcm_SaveDcmFailed
								+ "\n" + string.Format(FormMain_str._FILE1, strIPathArg)
								+ "\n" + string.Format(FormMain_str._FILE2, strTmpLoc)
								+ "\n" + dcmAct.strError,
								FormMain_str._CONV_NAME
								);
						}
						return(true);
					}
				}/* .dcm */

				/* 画像基本 */
				if( this.chkBSaveAsImg.Checked ) {
					ImageFormat		ifmtOut;
					string			strExt;
					string			strOut;
					Wlww			wwTmp;
					Plane			plTmp;
					Bitmap			bitmap;

					/* 出力形式切替 */
					ifmtOut		= ImageFormat.Bmp;
					strExt		= ".bmp";
					// Index 0, or any index not listed, keeps BMP. Index 4 also uses ".bmp".
					switch( this.cmBConvImg.SelectedIndex ) {
						case 1:
							ifmtOut	= ImageFormat.Jpeg;
							strExt	= ".jpg";
							break;
						case 2:
							ifmtOut	= ImageFormat.Png;
							strExt	= ".png";
							break;
						case 3:
							ifmtOut	= ImageFormat.Tiff;
							strExt	= ".tif";
							break;
						case 4:
							ifmtOut	= ImageFormat.MemoryBmp;
							strExt	= ".bmp";
							break;
						case 5:
							ifmtOut	= ImageFormat.Gif;
							strExt	= ".gif";
							break;
						case 6:
							ifmtOut	= ImageFormat.Exif;
							strExt	= ".exf";
							break;
						case 7:
							ifmtOut	= ImageFormat.Wmf;
							strExt	= ".wmf";
							break;
						case 8:
							ifmtOut	= ImageFormat.Emf;
							strExt	= ".emf";
							break;
						case 9:
							ifmtOut	= ImageFormat.Icon;
							strExt	= ".ico";
							break;
						case 0:
							break;
					}

					// The extension is appended to the base output path, so the image sits beside
					// the .dcm output under a different extension.
					strOut		= strOutFile;
					if( strOut.EndsWith(strExt) == false
						&& this.chkBExt.Checked
						) {
						strOut	= strOut + strExt;
					}
					if( this.chkBOverWrite.Checked && File.Exists(strOut) ) {
						switch(
							MessageBox.Show(
								this,
								FormMain_str.convCopyDcm_ConfirmOverwrite
								+ "\n" + strOut,
								FormMain_str._CONV_NAME,
								MessageBoxButtons.YesNoCancel,
								MessageBoxIcon.Question,
								MessageBoxDefaultButton.Button3
								)
							) {
							case DialogResult.Cancel:
								return(true);
							case DialogResult.No:
								return(false);
							case DialogResult.Yes:
							default:
								if( DialogResult.Yes != MessageBox.Show(
									this,
									FormMain_str.convCopyDcm_ConfirmOverwriteAgain,
									FormMain_str._CONV_NAME,
									MessageBoxButtons.YesNo,
									MessageBoxIcon.Question,
									MessageBoxDefaultButton.Button2
									) ) {
									/* 同じ処理を解除 */
									this.chkBOverWrite.Checked	= false;
								}
								break;
						}
					}

					/* WLWW取得 */
					if( this.chkBConvWlww.Checked ) {
						// Manual window level and width come from the numeric controls. Otherwise
						// a copy of the values read from the file is used.
						wwTmp	= new Wlww(
									(int)this.numConvWl.Value,
									(int)this.numConvWw.Value
									);
					}
					else {
						wwTmp	= new Wlww(dcmAct.wlwwOrg);
					}

					/* 画像データ読み出し */
					plTmp	= dcmAct.plImgNo((int)this.numImgNo.Value);
					// The frame is read from dcmAct, which already carries any pixel edits made
					// above when saving as DICOM.
					if( plTmp == null) {
						if( isGuiArg ) {
							MessageBox.Show(
								this,
								FormMain_str.convCopyDcm_SrcReadFailed
								+ "\n" + string.Format(FormMain_str._FILE, strIPathArg)
								+ "\n" + dcmAct.strError,
								FormMain_str._CONV_NAME
								);
						}
						return(true);
					}
					/* 画像作成。Bitmapにしてしまうので、以降操作しない */
					else {
						// With "Save as DICOM" the plane comes from the DICOM already turned and
						// mirrored above, so it is not turned again.
						bitmap	= Plane.calcBmpFromPlane(
								plTmp,
								this.chkBSaveAsDcm.Checked ? 0 : this.cmbSpin.SelectedIndex,
								!this.chkBSaveAsDcm.Checked && this.chkBMirror.Checked,
								(this.chkBInv.Checked
								^ dcmAct.isMono1),
								wwTmp,
								out	strTmpErr
								);
						// A null bitmap is treated as failure. Its out message and the object's
						// error are joined for the report.
						if( bitmap == null ) {
							/* エラー詳細を文字列に */
							strTmpData	= "";
							if( strTmpErr != null ) {
								strTmpData	= strTmpData + strTmpErr + "\n";
							}
							if( dcmAct.strError != null ) {
								strTmpData	+= dcmAct.strError;
								// The object's error text is cleared once it has been copied, so
								// it does not show up again in a later report.
								dcmAct.clearErrMsg();
							}

							if( swArg != null ) {
								swArg.WriteLine(
									"{0}\tImage conversion Error 2\t{1}",
									strIPathArg,
									strOut
									);
								swArg.WriteLine(strTmpData);
								swArg.WriteLine("# Aborted");
								swArg.Flush();
							}
							if( isGuiArg ) {
								MessageBox.Show(
									this,
									FormMain_str.convCopyDcm_ConvImgFailed
									+ "\n" + string.Format(FormMain_str._FILE1, strIPathArg)
									+ "\n" + string.Format(FormMain_str._FILE2, strOut)
									+ "\n" + strTmpData,
									FormMain_str._CONV_NAME
									);
							}
							return(true);
						}

						/* 保存 (through a stream: GDI+ does not see MONO_IOMAP paths) */
						using( FileStream fsImg = File.Create(strOut) ) {
							// File.Create truncates an existing file. When the fallback runs, the
							// content is PNG even though the path keeps the chosen extension.
							try {
								bitmap.Save(fsImg, ifmtOut);
							} catch( ArgumentException ) {
								/* no encoder (Exif, WMF, EMF, Icon): PNG as .NET writes it; Mono throws */
								bitmap.Save(fsImg, ImageFormat.Png);
							}
						}
					}
				}
				/* 画像基本 */

				/* XMLタグ */
				if( this.chkBSaveAsXml.Checked ) {
					StringWriter	sw;
					string			strWout;
					string			strXext;
					string			strOut;

					// The XML is built in memory first, so a failing swXml leaves no partial
					// output file. swXml returns true on failure.
					sw	= new StringWriter();
					/* エラー取得のため、とりあえず文字列にして */
					if( dcmAct.swXml(sw) ) {
						/* エラー */
						if( isGuiArg ) {
							MessageBox.Show(
								this,
								FormMain_str.convCopyDcm_SaveDcmError
								+ "\n" + string.Format(FormMain_str._FILE1, strIPathArg)
								+ "\n" + string.Format(FormMain_str._FILE2, strOutFile)
								+ "\n" + dcmAct.strError,
								FormMain_str._CONV_NAME
								);
						}
						return(true);
					}
					else {
						strWout	= sw.ToString();
						sw.Close();
						sw.Dispose();
						sw		= null;
					}
					/* .xml */
					strOut	= strOutFile;
					strXext	= ".xml";
					// The check is made against strOutFile, and ".xml" is appended only when the
					// extension option is on.
					if( this.chkBExt.Checked && strOutFile.EndsWith(strXext) == false) {
						strOut	+= strXext;
					}
					// Same two-step overwrite prompt as for the .dcm output.
					if( this.chkBOverWrite.Checked && File.Exists(strOut) ) {
						switch(
							MessageBox.Show(
								this,
								FormMain_str.convCopyDcm_ConfirmOverwrite
								+ "\n" + strOut,
								FormMain_str._CONV_NAME,
								MessageBoxButtons.YesNoCancel,
								MessageBoxIcon.Question,
								MessageBoxDefaultButton.Button3
								)
							) {
							case DialogResult.Cancel:
								return(true);
							case DialogResult.No:
								return(false);
							case DialogResult.Yes:
							default:
								if( DialogResult.Yes != MessageBox.Show(
									this,
									FormMain_str.convCopyDcm_ConfirmOverwriteAgain,
									FormMain_str._CONV_NAME,
									MessageBoxButtons.YesNo,
									MessageBoxIcon.Question,
									MessageBoxDefaultButton.Button2
									) ) {
									/* 同じ処理を解除 */
									this.chkBOverWrite.Checked	= false;
								}
								break;
						}
					}
					/* Saving */
					StreamWriter	str	= new StreamWriter(strOut);
					// StreamWriter(path) replaces any existing file and writes UTF-8.
					str.Write(strWout);
					str.Flush();
					str.Close();
					str.Dispose();
					str		= null;
				}
				/* XMLタグ */

				/* 本体処理後処理 */
				if( swArg != null ) {
					// The log records the base output path, without any extensions appended above.
					swArg.WriteLine(
						"{0}\tDICOM\tConverted and saved as\t{1}",
						strIPathArg,
						strOutFile
						);
					swArg.Flush();
				}
			} catch( Exception e ) {
				// Directory creation, the saves and the prompts all land here on exception, and
				// the result is the same abort as other failures.
				if( swArg != null ) {
					swArg.WriteLine(
						"{0}\tDICOM Save Error\t{1}",
						strIPathArg,
						strOutFile
						);
					swArg.WriteLine("# Aborted");
					swArg.Flush();
				}
				if( isGuiArg ) {
					MessageBox.Show(
						this,
						FormMain_str.convCopyDcm_SaveDcmError
						+ "\n" + string.Format(FormMain_str._FILE1, strIPathArg)
						+ "\n" + string.Format(FormMain_str._FILE2, strOutFile)
						+ "\n" + string.Format(FormMain_str._EX_MSG, e.Message)
						+ "\n" + e.StackTrace,
						FormMain_str._CONV_NAME
						);
				}
				return(true);
			}

			// Reached only when every requested output was written or nothing was requested.
			return(false);
		}/* convCopyDcm() */
#endregion /* owari : method */
}/* owari of class FormMain */
}/* DCM_CONV */
