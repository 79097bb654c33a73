/*
 * Converts chart property values to and from culture-independent strings, and rounds chart
 * coordinates to whole pixels. IsSimpleType lists the types that ConvertToInvariantString writes
 * and ConvertFromInvariantString reads back, so a caller can check a value before converting it.
 * Colors round-trip either as a system color name or as an ARGB integer. Fonts round-trip as a
 * comma-separated name, size and style list. The static colorHash table is built on first use to
 * map color names back.
 */
namespace C1.Win.C1ChartBase {
	using System ;
	using System.Drawing ;
	using System.Globalization ;
	using C1.Win.C1Chart ;

	internal class CFTools {
		/// <summary>
		/// Covers the same types as the Type overload and the converters below. Any other value
		/// makes ConvertToInvariantString throw NotSupportedException.
		/// </summary>
		public static bool IsSimpleType(object obj) {
			if(obj is int || obj is float || obj is double || obj is bool || obj is string || obj.GetType().IsEnum
				|| obj is Color || obj is Font || obj is Point || obj is Size || obj is baseChartMargin)
				return true ;
			else
				return false ;
		}

		public static bool IsSimpleType(Type tp) {
			if(tp.Equals(typeof(int)) || tp.Equals(typeof(float)) || tp.Equals(typeof(double)) || tp.Equals(typeof(bool))
				|| tp.Equals(typeof(string)) || tp.IsEnum || tp.Equals(typeof(Color)) || tp.Equals(typeof(Font))
				|| tp.Equals(typeof(Point)) || tp.Equals(typeof(Size)) || tp.Equals(typeof(baseChartMargin)))
				return true ;
			else
				return false ;
		}

		/// <summary>
		/// Returns null instead of throwing. The empty catch swallows any parse exception, and all
		/// of these fall through to the final return: an unsupported type, a Point or Size string
		/// without a comma, and a margin string without exactly four parts.
		/// </summary>
		public static object ConvertFromInvariantString(Type tp, string s) {
			try {
				if(tp.Equals(typeof(int))) {
					return int.Parse(s) ;
				}
				if(tp.Equals(typeof(double))) {
					return double.Parse(s, CultureInfo.InvariantCulture) ;
				}
				if(tp.Equals(typeof(bool))) {
					return bool.Parse(s) ;
				}
				if(tp.Equals(typeof(float))) {
					return float.Parse(s, CultureInfo.InvariantCulture) ;
				}
				if(tp.Equals(typeof(string)))
					return s ;

				// Enums are stored as their integer value, so "2" becomes the value 2 even if no
				// named member has it.
				if(tp.IsEnum) {
					int n = int.Parse(s) ;
					return Enum.ToObject(tp, n) ;
				}
				if(tp.Equals(typeof(Color))) {
					// A leading letter marks a system color name written by SysColorToString.
					// Anything else is an ARGB integer, possibly negative, such as "-16777216" for
					// opaque black. An empty string throws here and ends up as null.
					if(Char.IsLetter(s[0]))
						return StringToSysColor(s) ;
					int val = int.Parse(s) ;
					return Color.FromArgb(val) ;
				}
				if(tp.Equals(typeof(Font)))
					return ConvertFont(s) ;

				int idx ;
				if(tp.Equals(typeof(Point))) {
					idx = s.IndexOf(',') ;
					if(idx != -1) {
						return new Point(int.Parse(s.Substring(0, idx)), int.Parse(s.Substring(idx + 1))) ;
					}
				}
				if(tp.Equals(typeof(Size))) {
					idx = s.IndexOf(',') ;
					if(idx != -1) {
						return new Size(int.Parse(s.Substring(0, idx)), int.Parse(s.Substring(idx + 1))) ;
					}
				}
				if(tp.Equals(typeof(baseChartMargin))) {
					string[] arr = s.Split(',') ;
					if(arr.Length == 4) {
						int top = int.Parse(arr[0]) ;
						int left = int.Parse(arr[1]) ;
						int bottom = int.Parse(arr[2]) ;
						int right = int.Parse(arr[3]) ;
						return new baseChartMargin(top, left, bottom, right) ;
					}
				}
			} catch { }
			return null ;
		}

		/// <summary>
		/// Needs at least a name and a size. Style words match as substrings in the third and later
		/// parts, so "Arial,10, style=Bold, Italic" from the Font overload splits into "
		/// style=Bold" and " Italic" and gives Bold | Italic.
		/// </summary>
		private static Font ConvertFont(string s) {
			// font attributes (name, size and style) are separated with commas.
			string[] comps = s.Split(',') ;
			string name = comps[0] ;
			float size = float.Parse(comps[1], CultureInfo.InvariantCulture) ;
			FontStyle style = FontStyle.Regular ;
			if(comps.Length > 2) {
				for(int i = 2 ; i < comps.Length ; i++) {
					if(comps[i].IndexOf("Bold") != -1)
						style |= FontStyle.Bold ;
					if(comps[i].IndexOf("Italic") != -1)
						style |= FontStyle.Italic ;
					if(comps[i].IndexOf("Strikeout") != -1)
						style |= FontStyle.Strikeout ;
					if(comps[i].IndexOf("Underline") != -1)
						style |= FontStyle.Underline ;
				}
			}
			return new Font(name, size, style) ;
		}

		/// <summary>
		/// Adds ", style=" and the comma-joined set flags only when the style is not Regular. The
		/// string overload reads this format back.
		/// </summary>
		private static string ConvertFont(Font f) {
			// style
			string fontStyle = string.Empty ;
			if((f.Style & FontStyle.Bold) != 0)
				fontStyle = "Bold" ;
			if((f.Style & FontStyle.Italic) != 0) {
				if(fontStyle.Length > 0)
					fontStyle += ", Italic" ;
				else
					fontStyle = "Italic" ;
			}
			if((f.Style & FontStyle.Strikeout) != 0) {
				if(fontStyle.Length > 0)
					fontStyle += ", Strikeout" ;
				else
					fontStyle = "Strikeout" ;
			}
			if((f.Style & FontStyle.Underline) != 0) {
				if(fontStyle.Length > 0)
					fontStyle += ", Underline" ;
				else
					fontStyle = "Underline" ;
			}
			if(fontStyle.Length == 0) {
				return String.Format(CultureInfo.InvariantCulture, "{0},{1}", f.Name, f.Size) ;
			} else {
				return String.Format(CultureInfo.InvariantCulture, "{0},{1}, style={2}", f.Name, f.Size, fontStyle) ;
			}
		}

		public static string ConvertToInvariantString(object obj) {
			// The inverse of ConvertFromInvariantString. Double and float use the round-trip "r"
			// format, so parsing gives back the same value.
			if(obj is int)
				return Convert.ToString((int)obj) ;
			else if(obj is double)
				return ((double)obj).ToString("r", CultureInfo.InvariantCulture) ;
			else if(obj is bool)
				return Convert.ToString((bool)obj) ;
			else if(obj is float) {
				return ((float)obj).ToString("r", CultureInfo.InvariantCulture) ;
			} else if(obj is string)
				return (string)obj ;
			else if(obj.GetType().IsEnum)
				return ((int)obj).ToString() ;
			else if(obj is Color) {
				Color clr = (Color)obj ;
				// System colors are written by name and restored from SystemColors when read.
				if(clr.IsSystemColor)
					return SysColorToString(clr) ;
				else
					return clr.ToArgb().ToString() ;
			} else if(obj is Font) {
				return ConvertFont((Font)obj) ;
			} else if(obj is Point) {
				Point p = (Point)obj ;
				return string.Format("{0},{1}", p.X, p.Y) ;
			} else if(obj is Size) {
				Size s = (Size)obj ;
				return string.Format("{0},{1}", s.Width, s.Height) ;
			} else if(obj is baseChartMargin) {
				baseChartMargin m = (baseChartMargin)obj ;
				return string.Format("{0},{1},{2},{3}", m.Top, m.Left, m.Bottom, m.Right) ;
			} else throw new NotSupportedException() ;
		}

		/// <summary>
		/// Each name here must match a key in StringToSysColor's table, or the color cannot be read
		/// back as the same system color.
		/// </summary>
		private static string SysColorToString(Color clr) {
			if(clr == SystemColors.ActiveBorder)
				return "ActiveBorder" ;
			else if(clr == SystemColors.ActiveCaption)
				return "ActiveCaption" ;
			else if(clr == SystemColors.ActiveCaptionText)
				return "ActiveCaptionText" ;
			else if(clr == SystemColors.AppWorkspace)
				return "AppWorkspace" ;
			else if(clr == SystemColors.Control)
				return "Control" ;
			else if(clr == SystemColors.ControlDark)
				return "ControlDark" ;
			else if(clr == SystemColors.ControlDarkDark)
				return "ControlDarkDark" ;
			else if(clr == SystemColors.ControlLight)
				return "ControlLight" ;
			else if(clr == SystemColors.ControlLightLight)
				return "ControlLightLight" ;
			else if(clr == SystemColors.ControlText)
				return "ControlText" ;
			else if(clr == SystemColors.Desktop)
				return "Desktop" ;
			else if(clr == SystemColors.GrayText)
				return "GrayText" ;
			else if(clr == SystemColors.Highlight)
				return "Highlight" ;
			else if(clr == SystemColors.HighlightText)
				return "HighlightText" ;
			else if(clr == SystemColors.HotTrack)
				return "HotTrack" ;
			else if(clr == SystemColors.InactiveBorder)
				return "InactiveBorder" ;
			else if(clr == SystemColors.InactiveCaption)
				return "InactiveCaption" ;
			else if(clr == SystemColors.InactiveCaptionText)
				return "InactiveCaptionText" ;
			else if(clr == SystemColors.Info)
				return "Info" ;
			else if(clr == SystemColors.Menu)
				return "Menu" ;
			else if(clr == SystemColors.MenuText)
				return "MenuText" ;
			else if(clr == SystemColors.ScrollBar)
				return "ScrollBar" ;
			else if(clr == SystemColors.Window)
				return "Window" ;
			else if(clr == SystemColors.WindowFrame)
				return "WindowFrame" ;
			else if(clr == SystemColors.WindowText)
				return "WindowText" ;
			else
				return clr.ToArgb().ToString() ;
		}

		private static Color StringToSysColor(string s) {
			if(colorHash == null) {
				colorHash = new System.Collections.Hashtable(50, 0.5F) ;
				colorHash.Add("ActiveBorder", 0) ;
				colorHash.Add("ActiveCaption", 1) ;
				colorHash.Add("ActiveCaptionText", 2) ;
				colorHash.Add("AppWorkspace", 3) ;
				colorHash.Add("Control", 4) ;
				colorHash.Add("ControlDark", 5) ;
				colorHash.Add("ControlDarkDark", 6) ;
				colorHash.Add("ControlLight", 7) ;
				colorHash.Add("ControlLightLight", 8) ;
				colorHash.Add("ControlText", 9) ;
				colorHash.Add("Desktop", 10) ;
				colorHash.Add("GrayText", 11) ;
				colorHash.Add("Highlight", 12) ;
				colorHash.Add("HighlightText", 13) ;
				colorHash.Add("HotTrack", 14) ;
				colorHash.Add("InactiveBorder", 15) ;
				colorHash.Add("InactiveCaption", 16) ;
				colorHash.Add("InactiveCaptionText", 17) ;
				colorHash.Add("Info", 18) ;
				colorHash.Add("Menu", 19) ;
				colorHash.Add("MenuText", 20) ;
				colorHash.Add("ScrollBar", 21) ;
				colorHash.Add("Window", 22) ;
				colorHash.Add("WindowFrame", 23) ;
				colorHash.Add("WindowText", 24) ;
			}
			// The null check keeps a null key away from the Hashtable. A null or unknown name
			// gives -1, which matches no case, so the result is Color.Empty. The lookup is
			// case-sensitive.
			switch(s == null ? -1 : (int)(colorHash[s] ?? -1)) {
				case 0: return SystemColors.ActiveBorder ;
				case 1: return SystemColors.ActiveCaption ;
				case 2: return SystemColors.ActiveCaptionText ;
				case 3: return SystemColors.AppWorkspace ;
				case 4: return SystemColors.Control ;
				case 5: return SystemColors.ControlDark ;
				case 6: return SystemColors.ControlDarkDark ;
				case 7: return SystemColors.ControlLight ;
				case 8: return SystemColors.ControlLightLight ;
				case 9: return SystemColors.ControlText ;
				case 10: return SystemColors.Desktop ;
				case 11: return SystemColors.GrayText ;
				case 12: return SystemColors.Highlight ;
				case 13: return SystemColors.HighlightText ;
				case 14: return SystemColors.HotTrack ;
				case 15: return SystemColors.InactiveBorder ;
				case 16: return SystemColors.InactiveCaption ;
				case 17: return SystemColors.InactiveCaptionText ;
				case 18: return SystemColors.Info ;
				case 19: return SystemColors.Menu ;
				case 20: return SystemColors.MenuText ;
				case 21: return SystemColors.ScrollBar ;
				case 22: return SystemColors.Window ;
				case 23: return SystemColors.WindowFrame ;
				case 24: return SystemColors.WindowText ;
			}
			return Color.Empty ;
		}
		/// <summary>
		/// Compares only the simple interface name, without its namespace, and returns the first
		/// match or null.
		/// </summary>
		public static object GetInterface(Type tp, string iname) {
			Type[] ifs = tp.GetInterfaces() ;
			foreach(Type t in ifs) {
				if(t.Name == iname)
					return t ;
			}
			return null ;
		}


		/// <summary>
		/// Math.Round sends halves to the even neighbour. This step moves a half that went down
		/// back up, so 2.5 gives 3 instead of 2, while -2.5 already rounds up to -2 and is left
		/// alone.
		/// </summary>
		public static int Round(double d) {
			double val = Math.Round(d);
			if( val < d ) {
				if( d-val == val + 1 - d )
					val ++;
			}
			return (int)val;
		}

		/// <summary>
		/// Rounds the edges rather than the size, so rectangles that touch in double coordinates
		/// still touch in pixels. For example, X 1.4 and Width 2.2 give a left edge of 1 and a
		/// right edge of 3.6 rounded to 4, so the width is 3.
		/// </summary>
		public static System.Drawing.Rectangle Round(RectangleD rd) {
			int x = Round(rd.X);
			int y = Round(rd.Y);
			int w = Round(rd.X + rd.Width) - x;
			int h = Round(rd.Y + rd.Height) - y;
			return new Rectangle(x, y, w, h);
		}
		#region Private Data
		/// <summary>
		/// Null until StringToSysColor first parses a name.
		/// </summary>
		static System.Collections.Hashtable colorHash = null ;
		#endregion
	}
}
