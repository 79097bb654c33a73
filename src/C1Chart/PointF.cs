namespace C1.Win.C1Chart
{

    /// <summary>
    /// Represent a point at floating point.
    /// </summary>
	public struct PointF
	{
		private float xd;
		private float yd;

        /// <summary>
        /// Creates an empty one.
        /// </summary>
        public static PointF Empty
        {
            get { return new PointF(0, 0); }
        }

        /// <summary>
        /// Creates with coordinates x and y.
        /// </summary>
        /// <param name="x">Horizontal</param>
        /// <param name="y">Vertical</param>
		public PointF(int x, int y)
		{
			// Ints above 2^24 in magnitude lose precision as float, e.g. 16777217 is stored as
			// 16777216.
			xd = x; yd = y;
		}

        /// <summary>
        /// Creates with coordinates x and y.
        /// </summary>
        /// <param name="x">Horizontal</param>
        /// <param name="y">Vertical</param>
        public PointF(float x, float y)
        {
            xd = x; yd = y;
        }

        /// <summary>
        /// Builts from given point.
        /// </summary>
        /// <param name="p">Point</param>
        public PointF(System.Drawing.Point p)
        {
            xd = p.X; yd = p.Y;
        }

        /// <summary>
        /// Contructs from give one.
        /// </summary>
        /// <param name="p">PointF</param>
        public PointF(PointF p)
        {
            xd = p.X; yd = p.Y;
        }
        
        /// <summary>
        /// Horizontal coordinate.
        /// </summary>
		public float X
		{
			get { return xd; }
			set { xd = value; }
		}

        /// <summary>
        /// Vertical coordinate.
        /// </summary>
		public float Y
		{
			get { return yd; }
			set { yd = value; }
		}

        /// <summary>
        /// Whether both coordinates are zero.
        /// </summary>
        public bool IsEmpty
        {
            // A negative zero coordinate also counts as empty, while NaN never does.
            get { return xd == 0 && yd == 0; }
        }

        /// <summary>
        /// Compare two instance
        /// </summary>
        /// <param name="p">Another instance</param>
        /// <returns>True/False</returns>
        public bool Equals(PointF p)
        {
            // Exact float comparison: -0 equals 0, but a NaN coordinate makes a point unequal even
            // to itself.
            return xd == p.xd && yd == p.yd;
        }

        /// <summary>
        /// Compare two instance.
        /// </summary>
        /// <param name="o">Another instance</param>
        /// <returns>True/False</returns>
        public override bool Equals(object o)
        {
            // Null, boxed values of other types and System.Drawing.PointF all give false; only
            // this struct is compared by coordinates.
            return o is PointF && Equals((PointF)o);
       }

        /// <summary>
        /// HashCode of this instance.
        /// </summary>
        /// <returns>HashCode</returns>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
