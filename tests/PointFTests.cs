namespace C1.Win.C1Chart
{
    using Xunit;

    /// <summary>
    /// Tests of PointF.
    /// </summary>
    public class PointFTests
    {
        /// <summary>
        /// Equals compares the coordinates exactly; IsEmpty is true only at zero.
        /// </summary>
        [Fact]
        public void EqualsAndIsEmpty()
        {
            PointF p = new PointF(1.5f, 2f);
            PointF nan = new PointF(float.NaN, 0f);
            Assert.True(p.Equals(new PointF(1.5f, 2f)) && p.Equals((object)new PointF(1.5f, 2f)));
            Assert.False(p.Equals(new PointF(1.5f, 2.5f)) || p.Equals(new System.Drawing.PointF(1.5f, 2f)));
            Assert.True(new PointF(-0f, 0f).Equals(PointF.Empty));
            Assert.False(nan.Equals(nan));
            Assert.True(PointF.Empty.IsEmpty && new PointF(-0f, 0f).IsEmpty);
            Assert.False(nan.IsEmpty || new PointF(0, 1).IsEmpty);
        }
    }
}
