using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using TELREVIO.Core;
using TELREVIO.Entities;
using TELREVIO.Manager.Controls;
using TELREVIO.Manager.Controls.Shapes;
using TELREVIO.Manager.Entities;
using Xunit;

namespace TELREVIO.Tests
{
	public class PictureTests
	{
		/// <summary>
		/// Opens a picture editor on a new project; the shapes are placed on its display.
		/// </summary>
		static ImageEditor OpenEditor(Form form, out ImageDisplay display)
		{
			ImageEditor editor = new ImageEditor { Dock = DockStyle.Fill };
			form.ClientSize = new Size(700, 500);
			form.Controls.Add(editor);
			form.Show();
			editor.Project = new Project(new ProjectSettings { PartNumber = "TR-16A" }, true);
			Application.DoEvents();
			display = (ImageDisplay)typeof(ImageEditor).GetField("display", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(editor);
			return editor;
		}

		static void Apply(ImageEditor editor, ImageDisplay display, Shape shape, ShapeApplyMode mode)
		{
			shape.ApplyMode = mode;
			display.CurrentShape = shape;
			editor.ApplyShape();
		}

		/// <summary>
		/// The screen point in the middle of a cell, from the display's geometry: column 0 below
		/// the centre, the columns running clockwise, ring 0 next to the hub.
		/// </summary>
		static Point CellPoint(ImageDisplay display, int column, int row)
		{
			double angle = ((column + 0.5) * display.AngleStep + 90) * Math.PI / 180;
			double radius = display.RotorSize + (row + 0.5) * display.RowSize;
			return new Point(display.Center.X + (int)Math.Round(radius * Math.Cos(angle)),
				display.Center.Y + (int)Math.Round(radius * Math.Sin(angle)));
		}

		/// <summary>
		/// Presses the left button at the first point, moves through all of them and releases.
		/// </summary>
		static void Stroke(ImageDisplay display, params Point[] points)
		{
			Mouse(display, "OnMouseDown", points[0]);
			foreach (Point point in points)
				Mouse(display, "OnMouseMove", point);
			Mouse(display, "OnMouseUp", points[points.Length - 1]);
		}

		static void Mouse(Control control, string handler, Point point)
		{
			typeof(Control).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance)
				.Invoke(control, new object[] { new MouseEventArgs(MouseButtons.Left, 1, point.X, point.Y, 0) });
		}

		static void Click(ImageEditor editor, string button)
		{
			((ToolStripButton)typeof(ImageEditor).GetField(button, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(editor)).PerformClick();
		}

		static int CountLit(ImageData image, int fromRow, int toRow)
		{
			int count = 0;
			for (int column = 0; column < image.Columns; column++)
				for (int row = fromRow; row <= toRow; row++)
					if (image[column, row] == Color.Black)
						count++;
			return count;
		}

		[Fact]
		public void FilledRectangleAddsSubtractRemovesNegativeFlips()
		{
			using (Form form = new Form())
			{
				ImageDisplay display;
				ImageEditor editor = OpenEditor(form, out display);
				ImageData image = editor.Image;
				// The new shape covers the middle half of the wheel; the outer ring lies outside it.
				image[0, 15] = Color.Black;

				Apply(editor, display, new RectangleShape(display) { Fill = true }, ShapeApplyMode.Add);
				int lit = CountLit(image, 0, 14);
				Assert.Equal(image.Columns, CountLit(image, 0, 0));
				Assert.True(lit > image.Columns * 6);
				Assert.Null(display.CurrentShape);

				Apply(editor, display, new RectangleShape(display) { Fill = true }, ShapeApplyMode.Negative);
				Assert.Equal(0, CountLit(image, 0, 14));
				Apply(editor, display, new RectangleShape(display) { Fill = true }, ShapeApplyMode.Negative);
				Assert.Equal(lit, CountLit(image, 0, 14));

				Apply(editor, display, new RectangleShape(display) { Fill = true }, ShapeApplyMode.Subtract);
				Assert.Equal(0, CountLit(image, 0, 14));
				Assert.Equal(Color.Black, image[0, 15]);

				// Without Fill only the outline, one ring thick, is stamped.
				Apply(editor, display, new RectangleShape(display), ShapeApplyMode.Add);
				Assert.Equal(0, CountLit(image, 0, 0));
				Assert.True(CountLit(image, 0, 14) > 0);
			}
		}

		[Fact]
		public void ImageOfABlackDiscSetsTheCellsUnderIt()
		{
			using (Form form = new Form())
			using (Bitmap picture = new Bitmap(100, 100))
			{
				ImageDisplay display;
				ImageEditor editor = OpenEditor(form, out display);
				using (Graphics g = Graphics.FromImage(picture))
				{
					g.Clear(Color.White);
					g.FillEllipse(Brushes.Black, 0, 0, 100, 100);
				}

				// The disc spans half the wheel, out to the middle of the rings.
				Apply(editor, display, new ImageShape(display, picture), ShapeApplyMode.Add);
				Assert.Equal(4 * editor.Image.Columns, CountLit(editor.Image, 0, 3));
				Assert.Equal(0, CountLit(editor.Image, 8, 15));
			}
		}

		[Fact]
		public void TextLiesAlongTheUpperArcOfTheRim()
		{
			using (Form form = new Form())
			{
				ImageDisplay display;
				ImageEditor editor = OpenEditor(form, out display);
				Apply(editor, display, new TextShape(display) { Text = "HELLO", FontSize = 8, SweepAngle = 90 }, ShapeApplyMode.Add);

				Assert.True(CountLit(editor.Image, 8, 15) > 20);
				Assert.Equal(0, CountLit(editor.Image, 0, 4));
				// Column 0 is at the bottom, so the top quarter of the circle is columns 192 to 320.
				for (int column = 0; column < editor.Image.Columns; column++)
					if (column < 180 || column > 332)
						for (int row = 0; row < 16; row++)
							Assert.Equal(Color.White, editor.Image[column, row]);
			}
		}

		[Fact]
		public void PencilCircleAndLineSetTheCellsUnderTheStroke()
		{
			using (Form form = new Form())
			{
				ImageDisplay display;
				ImageEditor editor = OpenEditor(form, out display);
				ImageData image = editor.Image;

				// The pencil sets only the cells the pointer stops on, here three of column 40.
				Click(editor, "tsbPencil");
				Stroke(display, CellPoint(display, 40, 15), CellPoint(display, 40, 13), CellPoint(display, 41, 10));
				Assert.Equal(Color.Black, image[40, 15]);
				Assert.Equal(Color.Black, image[40, 13]);
				Assert.Equal(Color.Black, image[41, 10]);
				Assert.Equal(3, CountLit(image, 0, 15));
				// The last column lies just before six o'clock, beside column 0.
				Stroke(display, CellPoint(display, image.Columns - 1, 5));
				Assert.Equal(Color.Black, image[image.Columns - 1, 5]);
				Assert.Equal(Color.White, image[0, 5]);

				// The circle sets the whole ring under the pointer, and the next ring it is dragged to.
				Click(editor, "tsbCircle");
				Stroke(display, CellPoint(display, 300, 5), CellPoint(display, 310, 6));
				Assert.Equal(2 * image.Columns, CountLit(image, 5, 6));
				Assert.Equal(0, CountLit(image, 4, 4) + CountLit(image, 7, 7));

				// The line sets every ring of the column under the pointer, and of the next one.
				Click(editor, "tsbLine");
				Stroke(display, CellPoint(display, 200, 12), CellPoint(display, 201, 9));
				for (int row = 0; row < image.Rows; row++)
				{
					Assert.Equal(Color.Black, image[200, row]);
					Assert.Equal(Color.Black, image[201, row]);
					Assert.Equal(row == 5 || row == 6 ? Color.Black : Color.White, image[202, row]);
				}
				Assert.Equal(2 * image.Columns + 3 + 2 * (image.Rows - 2), CountLit(image, 0, 15));
			}
		}

		[Fact]
		public void HandlesResizeTheirEdgesAndTheInsideDrags()
		{
			Shape shape = new EllipseShape(new ImageDisplay()) { Bounds = new Rectangle(100, 100, 200, 100) };

			Assert.Equal(Shape.HitStatus.ResizeTopLeft, shape.GetHitTest(new Point(102, 98)));
			Assert.Equal(Shape.HitStatus.ResizeTop, shape.GetHitTest(new Point(200, 100)));
			Assert.Equal(Shape.HitStatus.ResizeBottomRight, shape.GetHitTest(new Point(300, 200)));
			Assert.Equal(Shape.HitStatus.ResizeLeft, shape.GetHitTest(new Point(100, 150)));
			Assert.Equal(Shape.HitStatus.Drag, shape.GetHitTest(new Point(150, 120)));
			Assert.Equal(Shape.HitStatus.None, shape.GetHitTest(new Point(310, 150)));

			// The pointer's place moves the held edges only.
			shape.Resize(Shape.HitStatus.ResizeRight, 350, 999);
			Assert.Equal(new Rectangle(100, 100, 250, 100), shape.Bounds);
			shape.Resize(Shape.HitStatus.ResizeTopLeft, 80, 90);
			Assert.Equal(new Rectangle(80, 90, 270, 110), shape.Bounds);
			// An edge dragged over the opposite one stops short of it.
			shape.Resize(Shape.HitStatus.ResizeBottom, 0, 0);
			Assert.Equal(new Rectangle(80, 90, 270, Shape.MinimumSize), shape.Bounds);

			shape.Move(-30, 10);
			Assert.Equal(new Point(50, 100), shape.Location);
			Assert.Equal(Shape.HitStatus.Drag, shape.GetHitTest(shape.Center));
		}
	}
}
