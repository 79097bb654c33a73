namespace C1.Win.C1ChartBase {
	/// <summary>
	/// The four margins of a chart area, in pixels.
	/// </summary>
	public class baseChartMargin {
		public baseChartMargin(int top, int left, int bottom, int right) {
			Top = top ;
			Left = left ;
			Bottom = bottom ;
			Right = right ;
		}

		public int Top { get ; }
		public int Left { get ; }
		public int Bottom { get ; }
		public int Right { get ; }
	}
}
