// Stand-in for the Small Basic library, which no registry serves: drawn with Windows Forms.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Microsoft.SmallBasic.Library
{
	public struct Primitive
	{
		private double number;

		private Dictionary<string, Primitive> items;

		public Primitive this[string key]
		{
			// Reading a key that was never set throws in this stub, whereas Small Basic gives an
			// empty value.
			get => items[key];
			set
			{
				items = items ?? new Dictionary<string, Primitive>();
				items[key] = value;
			}
		}

		public static implicit operator Primitive(double number) => new Primitive { number = number };

		public static implicit operator double(Primitive primitive) => primitive.number;
	}

	public static class GraphicsWindow
	{
		private static Random random = new Random();

		internal static Form Window;

		public static string Title, PenColor, BrushColor;

		public static double Width, Height;

		public static double MouseX => Window.PointToClient(Cursor.Position).X;

		public static double MouseY => Window.PointToClient(Cursor.Position).Y;

		public static event Action MouseMove, MouseDown, MouseUp, KeyDown, KeyUp;

		public static void Show()
		{
			Window = new Form { Text = Title, ClientSize = new Size((int)Width, (int)Height), BackColor = Color.White, BackgroundImage = new Bitmap((int)Width, (int)Height) };
			Window.Paint += (sender, arguments) =>
			{
				foreach (var shape in Shapes.All)
				{
					if (shape.Visible)
					{
						var bounds = shape.Path.GetBounds();
						arguments.Graphics.Transform = new Matrix(shape.Scale.Width, 0, 0, shape.Scale.Height, shape.Location.X - bounds.X, shape.Location.Y - bounds.Y);
						arguments.Graphics.FillPath(shape.Brush, shape.Path);
						arguments.Graphics.DrawPath(shape.Pen, shape.Path);
					}
				}
			};
			Window.MouseMove += (sender, arguments) => Raise(MouseMove);
			Window.MouseDown += (sender, arguments) => Raise(MouseDown);
			Window.MouseUp += (sender, arguments) => Raise(MouseUp);
			Window.KeyDown += (sender, arguments) => Raise(KeyDown);
			Window.KeyUp += (sender, arguments) => Raise(KeyUp);
			Window.Show();
		}

		private static void Raise(Action handler)
		{
			handler?.Invoke();
			Window.Invalidate();
		}

		public static string GetRandomColor() => $"#{random.Next(0x1000000):X6}";

		public static void FillEllipse(double x, double y, double width, double height) => Graphics.FromImage(Window.BackgroundImage).FillEllipse(new SolidBrush(ColorTranslator.FromHtml(BrushColor)), (float)x, (float)y, (float)width, (float)height);
	}

	internal class Shape
	{
		public GraphicsPath Path = new GraphicsPath();

		public Pen Pen = new Pen(ColorTranslator.FromHtml(GraphicsWindow.PenColor), 2);

		public Brush Brush = new SolidBrush(ColorTranslator.FromHtml(GraphicsWindow.BrushColor));

		public PointF Location;

		public SizeF Scale = new SizeF(1, 1);

		public bool Visible = true;
	}

	public static class Shapes
	{
		internal static List<Shape> All = new List<Shape>();

		/// <summary>
		/// This stub returns the shape's list index as a number, whereas Small Basic returns a
		/// generated text name for the shape.
		/// </summary>
		public static Primitive AddEllipse(double width, double height) => Add(width, height, (path, bounds) => path.AddEllipse(bounds));

		public static Primitive AddRectangle(double width, double height) => Add(width, height, (path, bounds) => path.AddRectangle(bounds));

		private static Primitive Add(double width, double height, Action<GraphicsPath, RectangleF> addFigure)
		{
			var shape = new Shape();
			addFigure(shape.Path, new RectangleF((float)-width / 2, (float)-height / 2, (float)width, (float)height));
			All.Add(shape);
			return All.Count - 1;
		}

		public static void Move(Primitive shapeName, double x, double y) => All[(int)shapeName].Location = new PointF((float)x, (float)y);

		public static void Zoom(Primitive shapeName, double scaleX, double scaleY) => All[(int)shapeName].Scale = new SizeF((float)scaleX, (float)scaleY);

		public static void HideShape(Primitive shapeName) => All[(int)shapeName].Visible = false;

		public static void ShowShape(Primitive shapeName) => All[(int)shapeName].Visible = true;
	}

	public static class TextWindow
	{
		/// <summary>
		/// This stub does nothing here, whereas Small Basic's PauseIfVisible waits for a key press
		/// when the text window is visible.
		/// </summary>
		public static void PauseIfVisible()
		{
		}
	}
}

namespace Microsoft.SmallBasic.Library.Internal
{
	public static class SmallBasicApplication
	{
		public static void BeginProgram()
		{
		}

		public static void EndProgram() => Application.Run(GraphicsWindow.Window);
	}
}
