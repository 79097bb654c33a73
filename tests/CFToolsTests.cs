/*
 * Checks CFTools' invariant-text conversion in both directions, its IsSimpleType test on values
 * and on types, half-up rounding of numbers and rectangle edges, and interface lookup by name.
 * Each case pairs a value with its exact expected text, and parsing that text must give an equal
 * value.
 */
namespace C1.Win.C1ChartBase {
	using System ;
	using System.Drawing ;
	using C1.Win.C1Chart ;
	using Xunit ;

	public class CFToolsTests {
		[Fact]
		public void PropertyValuesRoundTripThroughInvariantText() {
			// Doubles keep enough digits to round-trip (0.1 + 0.2 needs 17). Enums are written as
			// their number, system colors by name, other colors as their ToArgb integer, and fonts
			// as name, size and style list.
			object[,] cases = {
				{ 42, "42" },
				{ 0.1 + 0.2, "0.30000000000000004" },
				{ 1.1f, "1.1" },
				{ true, "True" },
				{ "a, b", "a, b" },
				{ StringAlignment.Far, "2" },
				{ SystemColors.Control, "Control" },
				{ Color.FromArgb(128, 10, 20, 30), Color.FromArgb(128, 10, 20, 30).ToArgb().ToString() },
				{ new Font("DejaVu Sans", 8.25f, FontStyle.Bold | FontStyle.Italic), "DejaVu Sans,8.25, style=Bold, Italic" },
				{ new Point(3, -4), "3,-4" },
				{ new Size(5, 6), "5,6" },
			} ;
			for(int i = 0 ; i < cases.GetLength(0) ; i++) {
				object val = cases[i, 0] ;
				Assert.True(CFTools.IsSimpleType(val)) ;
				Assert.True(CFTools.IsSimpleType(val.GetType())) ;
				Assert.Equal(cases[i, 1], CFTools.ConvertToInvariantString(val)) ;
				Assert.Equal(val, CFTools.ConvertFromInvariantString(val.GetType(), (string)cases[i, 1])) ;
			}

			// baseChartMargin has no equality of its own, so its fields are compared in the order
			// top, left, bottom, right.
			baseChartMargin m = new baseChartMargin(1, 2, 3, 4) ;
			Assert.True(CFTools.IsSimpleType(m) && CFTools.IsSimpleType(typeof(baseChartMargin))) ;
			Assert.Equal("1,2,3,4", CFTools.ConvertToInvariantString(m)) ;
			m = (baseChartMargin)CFTools.ConvertFromInvariantString(typeof(baseChartMargin), "1,2,3,4") ;
			Assert.Equal(new[] { 1, 2, 3, 4 }, new[] { m.Top, m.Left, m.Bottom, m.Right }) ;
		}

		[Fact]
		public void UnreadableTextAndUnsupportedTypes() {
			// Text with too few parts reads back as null: one number for a point, three for a
			// margin, or a font without a size.
			Assert.Null(CFTools.ConvertFromInvariantString(typeof(Color), "")) ;
			Assert.Null(CFTools.ConvertFromInvariantString(typeof(Point), "12")) ;
			Assert.Null(CFTools.ConvertFromInvariantString(typeof(baseChartMargin), "1,2,3")) ;
			Assert.Null(CFTools.ConvertFromInvariantString(typeof(Font), "DejaVu Sans")) ;
			// An unknown color name gives Color.Empty rather than null.
			Assert.Equal(Color.Empty, CFTools.ConvertFromInvariantString(typeof(Color), "NoSuchColor")) ;
			Assert.False(CFTools.IsSimpleType(typeof(decimal)) || CFTools.IsSimpleType(1m)) ;
			Assert.Throws<NotSupportedException>(() => CFTools.ConvertToInvariantString(1m)) ;
		}

		[Fact]
		public void RoundSendsHalvesUpAndRoundsRectangleEdges() {
			// Halves go toward positive infinity, so -2.5 gives -2, and 2.5 gives 3 where
			// Math.Round's default gives 2.
			Assert.Equal(new[] { 3, 1, -2, 2, -3 }, new[] { CFTools.Round(2.5), CFTools.Round(0.5), CFTools.Round(-2.5), CFTools.Round(2.4), CFTools.Round(-2.6) }) ;
			Assert.Equal(new Rectangle(0, 1, 2, 1), CFTools.Round(new RectangleD(0.4, 0.5, 1.2, 1.0))) ;
		}

		[Fact]
		public void GetInterfaceMatchesTheSimpleName() {
			Assert.Equal(typeof(IComparable), CFTools.GetInterface(typeof(string), "IComparable")) ;
			// Only the simple name matches, so the namespace-qualified name finds nothing.
			Assert.Null(CFTools.GetInterface(typeof(string), "System.IComparable")) ;
		}
	}
}
