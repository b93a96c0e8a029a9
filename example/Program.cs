/*
 * Builds two overlapping rectangles, one from coordinates and one from a point and size, then
 * prints their text form, intersection, union, containment checks and WPF Rect form.
 */
using System;
using System.Windows;

namespace Rendario.Drawing.Example
{
	/// <summary>
	/// 示例：创建几个<see cref="RectangleD"/>并打印常用运算的结果。
	/// </summary>
	static class Program
	{
		static void Main()
		{
			RectangleD a = new RectangleD(0, 0, 10, 5);
			RectangleD b = new RectangleD(new PointD(4, 2), new SizeD(10, 10));
			Console.WriteLine("a = " + a);
			Console.WriteLine("b = " + b);
			Console.WriteLine("Intersect(a, b) = " + RectangleD.Intersect(a, b));
			Console.WriteLine("Union(a, b) = " + RectangleD.Union(a, b));
			Console.WriteLine("a.Contains(2.5, 2.5) = " + a.Contains(2.5, 2.5));
			Console.WriteLine("b.Contains(a) = " + b.Contains(a));
			// This assignment needs no cast, so RectangleD converts implicitly to Rect.
			Rect rect = b;
			Console.WriteLine("(Rect)b = " + rect);
		}
	}
}
