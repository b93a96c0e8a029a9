/*
 * A double-precision width and height set only by the constructor; negative values are kept as
 * given, and the tests use this to shrink rectangles.
 */
namespace Rendario.Drawing
{
	/// <summary>
	/// 与<see cref="System.Drawing.SizeF"/>含义一样，只是尺寸类型为Double类型。
	/// </summary>
	public struct SizeD
	{
		double width;
		double height;

		public SizeD(double width, double height)
		{
			this.width = width;
			this.height = height;
		}

		public double Width
		{
			get { return width; }
		}

		public double Height
		{
			get { return height; }
		}
	}
}
