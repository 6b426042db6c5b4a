/*
 * Converts colours, fonts, points and sizes to and from single-line text, and uses those
 * conversions to save an application settings object as name=value lines sorted by name and to
 * load such lines back into it. Each to-text method has a matching parser that takes a fallback,
 * which it returns when the text cannot be read. iniWriter and iniReader share the line format,
 * and both return true on failure.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Configuration;

namespace misc {
	public class TxtConv {

		public static string toTxt( Color colArg ) {
			// ToArgb includes alpha, so "x6" only sets a minimum width: opaque red gives
			// "ffff0000", eight digits.
			return colArg.ToArgb().ToString( "x6" );
		}

		public static Color toColor( string strArg, Color colDefArg ) {
			try {
				// Reading "ffff0000" as base 16 into an Int32 gives -65536, the same bits that
				// ToArgb produced, so the colour comes back with its alpha.
				int iArgb	= Convert.ToInt32( strArg, 16 );
				return Color.FromArgb( iArgb );
			} catch {
			}
			return colDefArg;
		}

		public static string toTxt( Font fontArg ) {
			string s = "";
			try {
				// Writes six tab-separated fields: family name, size, style, unit, GDI character
				// set and vertical flag, with the enums as numbers. If reading the font throws,
				// the text built up to that point is returned.
				s		=						fontArg.FontFamily.Name	+ "\t";
				s		+= 						fontArg.Size			.ToString() + "\t";
				s		+= ((int)				fontArg.Style)			.ToString() + "\t";
				s		+= ((int)				fontArg.Unit)			.ToString() + "\t";
				s		+= ((int)				fontArg.GdiCharSet)		.ToString() + "\t";
				s		+= 						fontArg.GdiVerticalFont	.ToString();
			} catch { }
			return s;
		}

		public static Font toFont( string strArg, Font fontDefArg ) {
			
			Font	fontRet	= null;

			try {
				//分割
				char[]		cSp		= new char[]{ '\t' };
				// A limit of six keeps any extra tabs inside the last field. Fewer than six fields
				// make an index below throw, which returns the default.
				string[]	strSep	= strArg.Split( cSp, 6 );

				//要素作成
				string		strFontFamily	= strSep[0];
				// The size is written and read with the current culture, so it must be read under
				// the same decimal separator it was written with.
				float		fSize			= (float) Convert.ToDouble( strSep[1] );
				FontStyle	fs				= (FontStyle)				Convert.ToInt16( strSep[2] );
				GraphicsUnit	gu			= (GraphicsUnit)			Convert.ToInt16( strSep[3] );
				byte		bGdiCharSet		= Convert.ToByte(						strSep[4] );
				Boolean		blnGdiVertical	= Convert.ToBoolean(					strSep[5] );
				
				//フォント生成
				fontRet		= new Font( strFontFamily, fSize, fs, gu, bGdiCharSet, blnGdiVertical );
			
			} catch {
				return fontDefArg;
			}

			return fontRet;
		}

		public static string toTxt( Point ptArg ) {
			return ptArg.X.ToString() + "," + ptArg.Y.ToString();
		}

		public static Point toPoint( string strArg, Point ptDefArg ) {
			try {
				char[]		cSp		= new char[]{ ',' };
				// Text such as "10,20" gives Point(10, 20). Fields after the second are ignored,
				// and fewer than two give the default.
				string[]	strSep	= strArg.Split( cSp );
				if ( strSep.Length < 2 ) {
					return ptDefArg;
				}
				int	x = Convert.ToInt32( strSep[0] );
				int	y = Convert.ToInt32( strSep[1] );
				return new Point( x, y );
			} catch {
				return ptDefArg;
			}
		}

		public static string toTxt( Size szArg ) {
			return szArg.Width.ToString() + "," + szArg.Height.ToString();
		}

		public static Size toSize( string strArg, Size szDefArg ) {
			try {
				char[]		cSp		= new char[]{ ',' };
				// Uses the same rule as toPoint, so "640,480" gives Size(640, 480).
				string[]	strSep	= strArg.Split( cSp );
				if ( strSep.Length < 2 ) {
					return szDefArg;
				}
				int	w = Convert.ToInt32( strSep[0] );
				int	h = Convert.ToInt32( strSep[1] );
				return new Size( w, h );
			} catch {
				return szDefArg;
			}
		}




		/// <summary>
		/// The declared default, converted from its invariant text when it is stored as a string.
		/// </summary>
		private static object defVal( SettingsProperty q ) {
			// iniReader uses this as the fallback for colour, font, point and size entries whose
			// text fails to parse.
			if ( q.DefaultValue is string ) {
				return System.ComponentModel.TypeDescriptor.GetConverter( q.PropertyType ).ConvertFromInvariantString( (string) q.DefaultValue );
			}
			return q.DefaultValue;
		}

		/// <summary>
		/// Orders by name with the culture-aware String.Compare, which gives iniWriter its sorted
		/// output.
		/// </summary>
		private static int compPro( SettingsProperty p1, SettingsProperty p2 ) {
			return String.Compare( p1.Name, p2.Name );
		}

		public static bool iniWriter( string strFileArg, ApplicationSettingsBase setArg ) {
			try {
				System.IO.StreamWriter sw = new System.IO.StreamWriter( strFileArg );
				
				string	strN	= "";
				string	strV	= "";
				
				List<SettingsProperty>				listSetPro;
				
				listSetPro = new List<SettingsProperty>();

				// The properties are copied into a list so they can be sorted.
				foreach ( SettingsProperty sp in setArg.Properties ) {
					listSetPro.Add( sp );
				}
				listSetPro.Sort( new Comparison<SettingsProperty>( compPro ) );
				

				foreach ( SettingsProperty p in listSetPro ){
					strN = p.Name;

					// Primitive, date, time span and Guid values use their own ToString. Colour,
					// font, point and size go through the toTxt methods so that iniReader can
					// parse them back.
					if ( typeof( String )			== p.PropertyType ) {
						strV = (String)			setArg[ strN ];		
					} else if ( typeof( Boolean )	== p.PropertyType ) {
						strV = ((Boolean)		setArg[ strN ]).ToString();
					} else if ( typeof( Byte )		== p.PropertyType ) {
						strV = ((Byte)			setArg[ strN ]).ToString();
					} else if ( typeof( Char )		== p.PropertyType ) {
						strV = ((Char)			setArg[ strN ]).ToString();
					} else if ( typeof( Decimal )	== p.PropertyType ) {
						strV = ((Decimal)		setArg[ strN ]).ToString();
					} else if ( typeof( Double )	== p.PropertyType ) {
						strV = ((Double)		setArg[ strN ]).ToString();
					} else if ( typeof( Single )	== p.PropertyType ) {
						strV = ((Single)		setArg[ strN ]).ToString();
					} else if ( typeof( Int32 )		== p.PropertyType ) {
						strV = ((Int32)			setArg[ strN ]).ToString();
					} else if ( typeof( Int64 )		== p.PropertyType ) {
						strV = ((Int64)			setArg[ strN ]).ToString();
					} else if ( typeof( SByte )		== p.PropertyType ) {
						strV = ((SByte)			setArg[ strN ]).ToString();
					} else if ( typeof( Int16 )		== p.PropertyType ) {
						strV = ((Int16)			setArg[ strN ]).ToString();
					} else if ( typeof( UInt32 )	== p.PropertyType ) {
						strV = ((UInt32)		setArg[ strN ]).ToString();
					} else if ( typeof( UInt64 )	== p.PropertyType ) {
						strV = ((UInt64)		setArg[ strN ]).ToString();
					} else if ( typeof( UInt16 )	== p.PropertyType ) {
						strV = ((UInt16)		setArg[ strN ]).ToString();
					} else if ( typeof( DateTime )	== p.PropertyType ) {
						strV =	((DateTime)		setArg[ strN ] ).ToString();

					} else if ( typeof( Color )		== p.PropertyType ) {
						strV = toTxt( (Color)	setArg[ strN ] );

					} else if ( typeof( Font )		== p.PropertyType ) {
						strV = toTxt( (Font)	setArg[ strN ] );

					} else if ( typeof( Guid )		== p.PropertyType ) {
						strV = ((Guid)setArg[ strN ]).ToString();

					} else if ( typeof( Point )		== p.PropertyType ) {
						strV = toTxt( (Point)	setArg[ strN ] );

					} else if ( typeof( Size )		== p.PropertyType ) {
						strV = toTxt( (Size)	setArg[ strN ] );

					} else if ( typeof( TimeSpan )	== p.PropertyType ) {
						strV =	((TimeSpan)		setArg[ strN ] ).ToString();
					}
					// Nothing is escaped, so when the line is read back the name is everything
					// before the first '='.
					sw.WriteLine( strN + "=" + strV );
				}
				
				sw.Flush();
				sw.Close();
				sw.Dispose();
			} catch {
				return true;
			}

			return false;
		}

		public static bool iniReader( string strFileArg, ApplicationSettingsBase setArg ) {
			try {
				System.IO.StreamReader sr = new System.IO.StreamReader( strFileArg );	
				string			s;
				
				while ( ( s = sr.ReadLine() ) != null ) {
					// Only trailing blanks are removed, so a '#' after leading spaces does not
					// mark a comment, and the value keeps any blanks after the '='.
					s = s.TrimEnd();
					if ( s.Length < 1 || s.StartsWith("#") ) {
						continue;
					}
					
					int		e = s.IndexOf( '=' );
					string	strN;
					string	strV;

					// e must be at least 1, so a line that starts with '=' is skipped, like a line
					// with no '='.
					if ( 1 <= e ) {
						//キーでバリューを分割
						strN						= s.Substring(0,e).Trim();
						// The name must match a setting exactly, letter case included, and unknown
						// names are skipped.
						SettingsProperty	q		= null;

						//一致するキー名を探す
						foreach ( SettingsProperty p in setArg.Properties ){
							if ( p.Name == strN ) {
								q	= p;
								break;
							}
						}

						if ( q != null ) {
							
							// The value is everything after the first '=' and is not trimmed.
							// "Count= 5" gives " 5", which Convert.ToInt32 still accepts because
							// it allows surrounding white space, but a String setting keeps the
							// space.
							strV = s.Substring( e+1 );

							// A value that fails to convert is dropped by the empty catch below,
							// which leaves that setting unchanged while the rest of the file is
							// still read.
							try {
							if ( typeof( String ) == q.PropertyType ) {
										setArg[ strN ] = strV;
							} else if ( typeof( Boolean ) == q.PropertyType ) {
										setArg[ strN ] = Convert.ToBoolean( strV );
							} else if ( typeof( Byte ) == q.PropertyType ) {
										setArg[ strN ] = Convert.ToByte( strV );
							} else if ( typeof( Char ) == q.PropertyType ) {
										setArg[ strN ] = Convert.ToChar( strV );
							} else if ( typeof( Decimal ) == q.PropertyType ) {
										setArg[ strN ] = Convert.ToDecimal( strV );
							} else if ( typeof( Double ) == q.PropertyType ) {
										setArg[ strN ] = Convert.ToDouble( strV );
							} else if ( typeof( Single ) == q.PropertyType ) {
										setArg[ strN ] = Convert.ToSingle( strV );
							} else if ( typeof( Int32 ) == q.PropertyType ) {
										setArg[ strN ] = Convert.ToInt32( strV );
							} else if ( typeof( Int64 ) == q.PropertyType ) {
										setArg[ strN ] = Convert.ToInt64( strV );
							} else if ( typeof( SByte ) == q.PropertyType ) {
										setArg[ strN ] = Convert.ToSByte( strV );
							} else if ( typeof( Int16 ) == q.PropertyType ) {
										setArg[ strN ] = Convert.ToInt16( strV );
							} else if ( typeof( UInt32 ) == q.PropertyType ) {
										setArg[ strN ] = Convert.ToUInt32( strV );
							} else if ( typeof( UInt64 ) == q.PropertyType ) {
										setArg[ strN ] = Convert.ToUInt64( strV );
							} else if ( typeof( UInt16 ) == q.PropertyType ) {
										setArg[ strN ] = Convert.ToUInt16( strV );
							} else if ( typeof( DateTime ) == q.PropertyType ) {
										setArg[ strN ] = Convert.ToDateTime( strV );

							} else if ( typeof( Font ) == q.PropertyType ) {
										// The composite types pass the setting's declared default
										// as the fallback, so bad text here resets the setting to
										// its default instead of keeping the current value.
										setArg[ strN ] = toFont( strV, (Font) defVal( q ) );

							} else if ( typeof( Color ) == q.PropertyType ) {
										setArg[ strN ] = toColor( strV, (Color) defVal( q ) );

							} else if ( typeof( Guid ) == q.PropertyType ) {
										setArg[ strN ] = new Guid( strV );
							} else if ( typeof( Point ) == q.PropertyType ) {
										setArg[ strN ] = toPoint( strV, (Point) defVal( q ) );
							} else if ( typeof( Size ) == q.PropertyType ) {
										setArg[ strN ] = toSize( strV, (Size) defVal( q ) );
							} else if ( typeof( TimeSpan ) == q.PropertyType ) {
										setArg[ strN ] = TimeSpan.Parse( strV );
							}
							} catch {
							}
							
						}
					}
				}
				sr.Close();
				sr.Dispose();
			
			} catch {
				return true;
			}

			// Returns false after a complete read, and true on an open or read failure.
			return false;
		}
	
	}






}
