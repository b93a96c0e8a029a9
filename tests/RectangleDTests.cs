/*
 * These xUnit tests fix RectangleD's expected behaviour: construction, inflating, intersection and
 * union, containment, offsetting, equality, conversions, text output, property-grid exposure and
 * binary serialization. Each test builds fresh values, so no test depends on another's state.
 */
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows;
using Xunit;

namespace Rendario.Drawing.Tests
{
	public class RectangleDTests
	{
		[Fact]
		public void MakeAndRead()
		{
			RectangleD r = new RectangleD(new PointD(1, 2), new SizeD(3, 4));
			Assert.Equal(new RectangleD(1, 2, 3, 4), r);
			// FromLTRB takes edges, not a size: right 4 minus left 1 gives width 3, and bottom 6
			// minus top 2 gives height 4.
			Assert.Equal(r, RectangleD.FromLTRB(1, 2, 4, 6));
			Assert.Equal(new double[] { 1, 2, 4, 6 }, new[] { r.Left, r.Top, r.Right, r.Bottom });
			Assert.Equal(new double[] { 1, 2, 3, 4 }, new[] { r.Location.X, r.Location.Y, r.Size.Width, r.Size.Height });
			r.Location = new PointD(5, 6);
			r.Size = new SizeD(7, 8);
			Assert.Equal(new RectangleD(5, 6, 7, 8), r);
			Assert.False(r.IsEmpty);
			Assert.True(new RectangleD(1, 1, 0, 5).IsEmpty);
			Assert.True(new RectangleD(1, 1, 5, 0).IsEmpty);
		}

		[Fact]
		public void Inflate()
		{
			RectangleD r = new RectangleD(10, 10, 4, 6);
			// Static Inflate grows every side by the amounts given: x becomes 10-1=9 and width
			// 4+2=6, y becomes 10-2=8 and height 6+4=10.
			Assert.Equal(new RectangleD(9, 8, 6, 10), RectangleD.Inflate(r, 1, 2));
			Assert.Equal(new RectangleD(10, 10, 4, 6), r);
			r.Inflate(1, 2);
			Assert.Equal(new RectangleD(9, 8, 6, 10), r);
			r.Inflate(new SizeD(-1, -2));
			Assert.Equal(new RectangleD(10, 10, 4, 6), r);
		}

		[Fact]
		public void IntersectAndUnion()
		{
			RectangleD a = new RectangleD(0, 0, 10, 5);
			RectangleD b = new RectangleD(4, 2, 10, 10);
			Assert.True(a.IntersectsWith(b));
			// The overlap runs from x 4 to 10 and y 2 to 5, giving width 6 and height 3; the union
			// spans x 0 to 14 and y 0 to 12.
			Assert.Equal(new RectangleD(4, 2, 6, 3), RectangleD.Intersect(a, b));
			Assert.Equal(new RectangleD(0, 0, 14, 12), RectangleD.Union(a, b));
			a.Intersect(b);
			Assert.Equal(new RectangleD(4, 2, 6, 3), a);

			// These rectangles only touch along x=10, and that touching edge is expected to count
			// as no overlap.
			Assert.Equal(RectangleD.Empty, RectangleD.Intersect(new RectangleD(10, 0, 5, 5), new RectangleD(0, 0, 10, 5)));
		}

		[Fact]
		public void Contains()
		{
			RectangleD r = new RectangleD(1, 2, 3, 4);
			Assert.True(r.Contains(1, 2));
			// The right and bottom edges are outside: x=4 is Left+Width and y=6 is Top+Height,
			// while the corner (1,2) counts as inside.
			Assert.False(r.Contains(4, 3));
			Assert.False(r.Contains(2, 6));
			Assert.True(r.Contains(new PointD(3.5, 5.5)));
			Assert.True(r.Contains(new RectangleD(1, 2, 3, 4)));
			Assert.False(r.Contains(new RectangleD(2, 3, 3, 1)));
		}

		[Fact]
		public void Offset()
		{
			RectangleD r = new RectangleD(1, 2, 3, 4);
			r.Offset(10, 20);
			Assert.Equal(new RectangleD(11, 22, 3, 4), r);
			r.Offset(new PointD(-1, -2));
			Assert.Equal(new RectangleD(10, 20, 3, 4), r);
		}

		[Fact]
		public void Compare()
		{
			RectangleD a = new RectangleD(1.5, 2, 3, 4);
			RectangleD b = new RectangleD(1.5, 2, 3, 4);
			RectangleD c = new RectangleD(1.5, 2, 3, 5);
			Assert.True(a == b);
			Assert.True(a != c);
			Assert.True(a.Equals((object)b));
			Assert.False(a.Equals((object)c));
			Assert.False(a.Equals("{X=1.5,Y=2,Width=3,Height=4}"));
			Assert.Equal(a.GetHashCode(), b.GetHashCode());
		}

		[Fact]
		public void Convert()
		{
			// RectangleF needs an explicit cast, while Rect converts without one in both
			// directions.
			Assert.Equal(new RectangleD(1.5, 2, 3, 4), (RectangleD)new RectangleF(1.5f, 2, 3, 4));
			Rect rect = new RectangleD(1.5, 2, 3, 4);
			Assert.Equal(new Rect(1.5, 2, 3, 4), rect);
			RectangleD back = new Rect(5, 6, 7, 8);
			Assert.Equal(new RectangleD(5, 6, 7, 8), back);
		}

		[Fact]
		public void ShowAsText()
		{
			Assert.Equal("{X=1,Y=-2,Width=3,Height=4}", new RectangleD(1, -2, 3, 4).ToString());
		}

		[Fact]
		public void PropertyGridAndStorage()
		{
			RectangleD r = new RectangleD(1.5, 2, 3, 4);
			TypeConverter converter = TypeDescriptor.GetConverter(r);
			Assert.IsType<ExpandableObjectConverter>(converter);
			string[] names = converter.GetProperties(r).Cast<PropertyDescriptor>().Select(p => p.Name).OrderBy(n => n).ToArray();
			Assert.Equal(new[] { "Height", "Width", "X", "Y" }, names);

			BinaryFormatter formatter = new BinaryFormatter();
			MemoryStream stream = new MemoryStream();
			// The round trip through BinaryFormatter must give back a rectangle equal to the
			// original.
			formatter.Serialize(stream, r);
			stream.Position = 0;
			Assert.Equal(r, (RectangleD)formatter.Deserialize(stream));
		}
	}
}
