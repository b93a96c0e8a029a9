/*
 * Holds an axis-aligned rectangle with double-precision origin and size, and converts to and from
 * WPF's Rect and from RectangleF. The struct is mutable: the instance Inflate, Intersect and
 * Offset methods change it in place, while the static overloads work on a copy and return it.
 * Right and Bottom are computed from position plus size, and the intersection, union and
 * containment tests compare those edges.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows;

namespace Rendario.Drawing
{
    /// <summary>
	/// 与<see cref="RectangleF"/>含义一样，只是坐标系中的坐标和尺寸类型为Double类型。
	/// </summary>
	[Serializable]
	[TypeConverter(typeof(ExpandableObjectConverter))] 
	public struct RectangleD
	{
		/// <summary>
		/// <see cref="RectangleD.RectangleD(double, double, double, double)"/>
		/// </summary>
		public static readonly RectangleD Empty;

		/// <summary>
		/// Position of the top-left corner; together with width and height these four fields are
		/// the whole state, so Empty is all zeros.
		/// </summary>
		double xCoordinate;
		double yCoordinate;
		double width;
		double height;

		/// <summary>
		/// <see cref="RectangleF.FromLTRB(float, float, float, float)"/>
		/// </summary>
		/// <param name="left">X 坐标的最小值。</param>
		/// <param name="top">Y 坐标的最小值。</param>
		/// <param name="right">X 坐标的最大值。</param>
		/// <param name="bottom">Y 坐标的最大值。</param>
		/// <returns>分别由指定的左、上、右和下坐标构成的新的 <see cref="RectangleD"/>。</returns>
		public static RectangleD FromLTRB(double left, double top, double right, double bottom)
		{
			// Width and height are differences of the edges, so right less than left gives a
			// negative width rather than swapping the edges.
			return new RectangleD(left, top, right - left, bottom - top);
		}

		public static RectangleD Inflate(
			RectangleD r,
			double x,
			double y
			)
		{
			// The copy keeps the argument untouched, since the instance Inflate mutates the struct
			// it is called on.
			RectangleD result = new RectangleD(r.X, r.Y, r.Width, r.Height);
			result.Inflate(x, y);
			return result;
		}

		public void Inflate(
			double width,
			double height
			)
		{
			Inflate(new SizeD(width, height));
		}

		public void Inflate(SizeD sz)
		{
			// Grows by the given amount on every side, so each dimension grows by twice that; e.g.
			// (10,10,20,20) inflated by (5,3) becomes (5,7,30,26). Negative amounts shrink it.
			xCoordinate -= sz.Width;
			yCoordinate -= sz.Height;
			width += sz.Width * 2;
			height += sz.Height * 2;
		}

        public static RectangleD Intersect(RectangleD r1, RectangleD r2)
		 {
			// Rectangles that only touch along an edge do not intersect here, so they also yield
			// Empty instead of a zero-width strip.
			if (!r1.IntersectsWith(r2))
			 {
				return Empty;
			 }
			 return FromLTRB(Math.Max(r1.Left, r2.Left), Math.Max(r1.Top, r2.Top), Math.Min(r1.Right, r2.Right), Math.Min(r1.Bottom, r2.Bottom));
		 }

		 public void Intersect(RectangleD r)
		 {
			// Replaces the whole value; called on a copy such as a property's returned value, the
			// change is lost.
			this = Intersect(this, r);
		 }

         public static RectangleD Union(RectangleD r1, RectangleD r2)
		 {
			 // Takes the outermost edges of both inputs, so a zero-size rectangle still pulls the
			 // result toward its position.
			 return FromLTRB(Math.Min(r1.Left, r2.Left), Math.Min(r1.Top, r2.Top), Math.Max(r1.Right, r2.Right), Math.Max(r1.Bottom, r2.Bottom));
		 }

		public static bool operator ==(RectangleD left, RectangleD right)
		{
			// double.CompareTo treats two NaN values as equal, unlike the == operator on doubles,
			// so rectangles with NaN fields can compare equal.
			return left.X.CompareTo(right.X) == 0 &&
				left.Y.CompareTo(right.Y) == 0 &&
				left.Width.CompareTo(right.Width) == 0 &&
				left.Height.CompareTo(right.Height) == 0;

		}

		public static bool operator !=(RectangleD left, RectangleD right)
		{
			return !(left == right);
		}

		public static explicit operator RectangleD(RectangleF r)
		{
			return new RectangleD(r.X, r.Y, r.Width, r.Height);
		}

		public static implicit operator Rect(RectangleD rect)
		{
			// WPF's Rect rejects a negative width or height with an exception, so a rectangle
			// built from reversed edges cannot be converted.
			return new Rect(rect.xCoordinate, rect.yCoordinate, rect.width, rect.height);
		}

		public static implicit operator RectangleD(Rect rect)
		{
			return new RectangleD(rect.X, rect.Y, rect.Width, rect.Height);
		}

		public RectangleD(PointD loc, SizeD sz)
		{
			this.xCoordinate = loc.X;
			this.yCoordinate = loc.Y;
			this.width = sz.Width;
			this.height = sz.Height;
		}

		public RectangleD(double x, double y, double width, double height)
		{
			this.width = width;
			this.height = height;
			this.xCoordinate = x;
			this.yCoordinate = y;
		}

		[Browsable(false)]
		public double Bottom
		{
			get { return Y + Height; }
		}

		public double Height
		{
			get { return height; }
			set { this.height = value; }
		}

		[Browsable(false)]
		public bool IsEmpty
		{
			// Only an exact zero counts; a negative width or height is not treated as empty.
			get { return (width.CompareTo(0) == 0 || height.CompareTo(0) == 0); }
		}

		[Browsable(false)]
		public double Left
		{
			get { return X; }
		}

		[Browsable(false)]
		public PointD Location
		{
			get { return new PointD(xCoordinate, yCoordinate); }
			set
			{
				this.xCoordinate = value.X;
				this.yCoordinate = value.Y;
			}
		}

		[Browsable(false)]
		public double Right { get { return X + Width; } }

		[Browsable(false)]
		public SizeD Size
		{
			get { return new SizeD(width, height); }
			set
			{
				this.width = value.Width;
				this.height = value.Height;
			}
		}

		[Browsable(false)]
		public double Top
		{
			get { return Y; }
		}

		public double Width
		{
			get { return width; }
			set { this.width = value; }
		}

		public double X
		{
			get { return xCoordinate; }
			set { this.xCoordinate = value; }
		}

		public double Y
		{
			get { return yCoordinate; }
			set { this.yCoordinate = value; }
		}

		public bool Contains(double x, double y)
		{
			// Left and top edges are inclusive, right and bottom exclusive: (0,0,10,10) contains
			// (0,0) but not (10,5).
			return this.X.CompareTo(x) <= 0 && x.CompareTo(this.X + this.Width) < 0 &&
				this.Y.CompareTo(y) <= 0 && y.CompareTo(this.Y + this.Height) < 0;

		}

		public bool Contains(PointD pt)
		{
			return Contains(pt.X, pt.Y);
		}

		public bool Contains(RectangleD rect)
		{
			// Here all four edges are inclusive, so a rectangle contains itself.
			return this.X.CompareTo(rect.X) <= 0 && (rect.X + rect.Width).CompareTo(this.X + Width) <= 0 &&
				this.Y.CompareTo(rect.Y) <= 0 && (rect.Y + rect.Height).CompareTo(this.Y + Height) <= 0;
		}

		public override bool Equals(object obj)
		{
			if (!(obj is RectangleD))
				return false;

			RectangleD comp = (RectangleD)obj;

			return
				(comp.X.CompareTo(this.X) == 0) &&
				(comp.Y.CompareTo(this.Y) == 0) &&
				(comp.Width.CompareTo(this.Width) == 0) &&
				(comp.Height.CompareTo(this.Height) == 0);
		}

		public override int GetHashCode()
		{
			return (int)((uint)this.X ^ (((uint)this.Y << 13) | ((uint)this.Y >> 19)) ^ (((uint)this.Width << 26) | ((uint)this.Width >> 6)) ^ (((uint)this.Height << 7) | ((uint)this.Height >> 25)));
		}

		public bool IntersectsWith(RectangleD r)
		{
			// (0,0,10,10) and (10,0,5,5) share only the line x=10, which the >= and <= tests
			// reject.
			return !(this.Left.CompareTo(r.Right) >= 0 || this.Right.CompareTo(r.Left) <= 0 ||
				this.Top.CompareTo(r.Bottom) >= 0 || this.Bottom.CompareTo(r.Top) <= 0);
		}

		public void Offset(double dx, double dy)
		{
			this.X += dx;
			this.Y += dy;
		}

		public void Offset(PointD pt)
		{
			Offset(pt.X, pt.Y);
		}

		public override string ToString()
		{
			// Uses the current culture, so the decimal separator varies between machines.
			return string.Format(CultureInfo.CurrentCulture, "{{X={0},Y={1},Width={2},Height={3}}}", this.xCoordinate, this.yCoordinate, this.width, this.height);
		}
	}
}
