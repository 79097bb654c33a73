namespace C1.Win.C1Chart
{

    /// <summary>
    /// Represent a rectangle at double precision.
    /// </summary>
	public struct RectangleD
	{
		private double xd;
		private double yd;
		private double wd;
		private double hd;

        /// <summary>
        /// Creates with location x, y and size width, height.
        /// </summary>
        /// <param name="x">Left</param>
        /// <param name="y">Top</param>
        /// <param name="width">Width</param>
        /// <param name="height">Height</param>
		public RectangleD(double x, double y, double width, double height)
		{
			xd = x; yd = y; wd = width; hd = height;
		}

        /// <summary>
        /// Horizontal coordinate of the left edge.
        /// </summary>
		public double X
		{
			get { return xd; }
		}

        /// <summary>
        /// Vertical coordinate of the top edge.
        /// </summary>
		public double Y
		{
			get { return yd; }
		}

        /// <summary>
        /// Width.
        /// </summary>
		public double Width
		{
			get { return wd; }
		}

        /// <summary>
        /// Height.
        /// </summary>
		public double Height
		{
			get { return hd; }
		}
	}
}
