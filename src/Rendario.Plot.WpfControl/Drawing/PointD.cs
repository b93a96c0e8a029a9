/*
 * A double-precision point whose coordinates are set only by the constructor and are read through
 * X and Y.
 */
namespace Rendario.Drawing
{
	/// <summary>
	/// 与<see cref="System.Drawing.PointF"/>含义一样，只是坐标类型为Double类型。
	/// </summary>
	public struct PointD
	{
		double x;
		double y;

		public PointD(double x, double y)
		{
			this.x = x;
			this.y = y;
		}

		public double X
		{
			get { return x; }
		}

		public double Y
		{
			get { return y; }
		}
	}
}
