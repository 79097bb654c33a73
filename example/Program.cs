/*
 * Prints, for each sample value, the invariant text CFTools writes and the value read back from
 * that text. It then shows pixel rounding, an interface lookup by simple name and a PointF
 * comparison. Show spells out fonts and margins field by field.
 */
namespace C1.Win.C1ChartBase {
	using System ;
	using System.Drawing ;
	using C1.Win.C1Chart ;

	/// <summary>
	/// Writes chart property values as invariant text and reads them back, rounds plot
	/// coordinates to pixels, finds an interface by name and compares two points.
	/// </summary>
	internal class Program {
		static void Main() {
			object[] values = { new Font("DejaVu Sans", 9f, FontStyle.Bold), SystemColors.Window,
				Color.FromArgb(200, 255, 128, 0), new Point(10, -5), new baseChartMargin(5, 10, 5, 10), StringAlignment.Center } ;
			foreach(object val in values) {
				string text = CFTools.ConvertToInvariantString(val) ;
				Console.WriteLine("{0}: \"{1}\" reads back as {2}", val.GetType().Name, text, Show(CFTools.ConvertFromInvariantString(val.GetType(), text))) ;
			}
			// The tests expect empty text for a Color to read back as null, so Show prints "null".
			Console.WriteLine("Color \"\" reads back as {0}", Show(CFTools.ConvertFromInvariantString(typeof(Color), ""))) ;

			// Halves round up: 2.5 gives 3, and 1.4 gives 1.
			Console.WriteLine("Round(2.5) = {0}, Round(1.4) = {1}", CFTools.Round(2.5), CFTools.Round(1.4)) ;
			// The edges are rounded, not the size. Left 0.4 gives 0 and right 1.6 gives 2, so the
			// width is 2. Top 0.5 gives 1 and bottom 1.5 gives 2, so the height is 1.
			Console.WriteLine("Round(RectangleD 0.4, 0.5, 1.2, 1.0) = {0}", CFTools.Round(new RectangleD(0.4, 0.5, 1.2, 1.0))) ;

			Console.WriteLine("string's IComparable: {0}", CFTools.GetInterface(typeof(string), "IComparable")) ;

			// This is C1Chart's PointF, not System.Drawing's. Here b sits at zero, so this prints
			// False; False, True.
			C1Chart.PointF a = new C1Chart.PointF(1.5f, 2f), b = new C1Chart.PointF(0, 0) ;
			Console.WriteLine("(1.5, 2) equals (0, 0): {0}; empty: {1}, {2}", a.Equals(b), a.IsEmpty, b.IsEmpty) ;
		}

		static string Show(object val) {
			Font f = val as Font ;
			if(f != null)
				return string.Format("font {0}, {1}, {2}", f.Name, f.Size, f.Style) ;
			baseChartMargin m = val as baseChartMargin ;
			if(m != null)
				return string.Format("margin top {0}, left {1}, bottom {2}, right {3}", m.Top, m.Left, m.Bottom, m.Right) ;
			// Conversion can return null for unreadable text, so null is guarded here.
			return val == null ? "null" : val.ToString() ;
		}
	}
}
