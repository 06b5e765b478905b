/*
 * Draws a crosshair in an 800 by 700 window that follows the mouse. Pressing a mouse button paints
 * a random-coloured disc and shrinks the crosshair, and releasing restores its size. A yellow
 * smiley face, built once and hidden at once, shows only while a key is held. The event handlers
 * Main attaches share the shapes through static fields.
 */
using Microsoft.SmallBasic.Library;
using Microsoft.SmallBasic.Library.Internal;

internal sealed class _SmallBasicProgram
{
	private static Primitive x_move;

	private static Primitive x_fire;

	private static Primitive smiley;

	private static Primitive y_move;

	private static Primitive crosshair_circle;

	private static Primitive crosshair_squares_horizontal;

	private static Primitive crosshair_squares_vertical;

	private static Primitive y_fire;

	internal static void Main()
	{
		SmallBasicApplication.BeginProgram();
		GraphicsWindow.Title = "Crosshair";
		GraphicsWindow.Width = 800;
		GraphicsWindow.Height = 700;
		GraphicsWindow.Show();
		buildcrosshair();
		buildsmileyface();
		smileyfacehide();
		GraphicsWindow.PenColor = "Black";
		GraphicsWindow.MouseMove += movecrosshair;
		GraphicsWindow.MouseDown += fire;
		GraphicsWindow.MouseUp += returntonormal;
		GraphicsWindow.KeyDown += smileyfaceshow;
		GraphicsWindow.KeyUp += smileyfacehide;
		TextWindow.PauseIfVisible();
		SmallBasicApplication.EndProgram();
	}

	internal static void movecrosshair()
	{
		x_move = GraphicsWindow.MouseX;
		y_move = GraphicsWindow.MouseY;
		// Offsets roughly centre each shape on the pointer: with the mouse at (400, 300), the
		// 50-wide circle's top-left goes to (374, 274).
		Shapes.Move(crosshair_circle, x_move - 26, y_move - 26);
		Shapes.Move(crosshair_squares_horizontal, x_move - 27, y_move - 5);
		Shapes.Move(crosshair_squares_vertical, x_move - 5, y_move - 27);
	}

	internal static void fire()
	{
		x_fire = GraphicsWindow.MouseX;
		y_fire = GraphicsWindow.MouseY;
		GraphicsWindow.BrushColor = GraphicsWindow.GetRandomColor();
		// The disc is painted on the window, not added as a shape, so it stays after release. The
		// minus 50 centres the 100-pixel disc on the pointer.
		GraphicsWindow.FillEllipse(x_fire - 50, y_fire - 50, 100, 100);
		// Zoom sets an absolute scale, so returntonormal's factor of 1 undoes this rather than
		// compounding it.
		Shapes.Zoom(crosshair_circle, 0.75, 0.75);
		Shapes.Zoom(crosshair_squares_horizontal, 0.75, 0.75);
		Shapes.Zoom(crosshair_squares_vertical, 0.75, 0.75);
	}

	internal static void returntonormal()
	{
		Shapes.Zoom(crosshair_circle, 1, 1);
		Shapes.Zoom(crosshair_squares_horizontal, 1, 1);
		Shapes.Zoom(crosshair_squares_vertical, 1, 1);
	}

	internal static void buildcrosshair()
	{
		GraphicsWindow.BrushColor = "White";
		GraphicsWindow.PenColor = "Red";
		crosshair_circle = Shapes.AddEllipse(50, 50);
		GraphicsWindow.BrushColor = "White";
		// A white pen leaves the bars as plain white strips; added after the circle, they lie
		// across it.
		GraphicsWindow.PenColor = "White";
		crosshair_squares_vertical = Shapes.AddRectangle(10, 55);
		crosshair_squares_horizontal = Shapes.AddRectangle(55, 10);
	}

	internal static void buildsmileyface()
	{
		GraphicsWindow.BrushColor = "Yellow";
		// The face is never moved, so it sits at the window's top-left; the eyes and mouth are
		// added later and so drawn over it.
		smiley["Face"] = Shapes.AddEllipse(600, 600);
		GraphicsWindow.BrushColor = "Black";
		smiley["Eye1"] = Shapes.AddEllipse(50, 150);
		Shapes.Move(smiley["Eye1"], 150, 100);
		smiley["Eye2"] = Shapes.AddEllipse(50, 150);
		Shapes.Move(smiley["Eye2"], 300, 100);
		smiley["Mouth"] = Shapes.AddRectangle(300, 75);
		Shapes.Move(smiley["Mouth"], 100, 350);
	}

	internal static void smileyfaceshow()
	{
		Shapes.ShowShape(smiley["Face"]);
		Shapes.ShowShape(smiley["Eye1"]);
		Shapes.ShowShape(smiley["Eye2"]);
		Shapes.ShowShape(smiley["Mouth"]);
	}

	internal static void smileyfacehide()
	{
		Shapes.HideShape(smiley["Face"]);
		Shapes.HideShape(smiley["Eye1"]);
		Shapes.HideShape(smiley["Eye2"]);
		Shapes.HideShape(smiley["Mouth"]);
	}
}
